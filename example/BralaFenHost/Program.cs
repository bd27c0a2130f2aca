/*
 * An example command-line host. It builds a ParameterClass pointing at the example data folder and
 * adds one public parameter group. It then sends a single command to a bralaFen method and prints
 * the result or the path of the file. The argument count is checked first: a wrong count or an
 * unknown command prints Usage and returns 1, and success returns 0.
 */
using BralaFen;
using DevExpress.UserSkins;
using JaltaDex;
using JaltaDex.Models;
using System;
using System.IO;

namespace BralaFenHost
{
    /// <summary>
    /// Example host: points a ParameterClass at example/data and runs one bralaFen call.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Printed for a wrong argument count or an unknown command.
        /// </summary>
        const string Usage =
@"用法: BralaFenHost <命令> [参数]
  design FILE                 打开设计器
  frx FILE SAVEFILE           生成 .frx
  datasource FILE             数据行范围-数据源名称
  datarange FILE              数据行范围
  sourcenames FILE            数据源名称
  setdatarange FILE           按设计器数据源重设数据行范围
  reportattr FILE PAPERFILE   按纸张文件重设报表属性
  paperinfo FILE              纸张信息
  setpaperinfo FILE INFO      设置纸张信息 (FILE 为 .frx, 如 Size=A3,Direction=横向)
  printpaper FILE             生成打印用 .frx
  skins                       皮肤信息";

        [STAThread]
        static int Main(string[] args)
        {
            string command = args.Length > 0 ? args[0] : "";
            // The expected length of args, command included: 1 for skins, 3 for frx, reportattr
            // and setpaperinfo, 2 for the rest. "frx a b" passes, "design" alone has 1 instead of
            // 2, and no arguments at all gives command "" with a required 2.
            int count = command == "skins" ? 1 : command == "frx" || command == "reportattr" || command == "setpaperinfo" ? 3 : 2;
            if (args.Length != count)
            {
                Console.WriteLine(Usage);
                return 1;
            }

            // The configuration folder sits four levels above bin/Debug/net48.
            string dataDir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "data"));
            // BasePath and BaseZyPath both point at the data folder, and the report database file
            // lies inside it.
            var pc = new ParameterClass
            {
                BasePath = dataDir,
                BaseZyPath = dataDir,
                ReportDataPath = Path.Combine(dataDir, "report.db"),
            };
            // The host's public parameters, offered by the designer's 公共参数 panel.
            var unit = new PublicParam("单位");
            // A group 单位 holding one item, 单位名称, with the value 示例公司.
            unit.ParamItemList.Add(new PublicParamItem("单位名称", "示例公司"));
            pc.ParamList.Add(unit);

            switch (command)
            {
                case "design":
                    bralaFen.RunDesigner(args[1], pc, null);
                    break;
                case "frx":
                    bralaFen.DataTranFrx(args[1], args[2], pc);
                    // Prints SAVEFILE with its extension replaced, so out.xml is shown as out.frx.
                    Console.WriteLine(Path.ChangeExtension(args[2], ".frx"));
                    break;
                case "datasource":
                    Console.WriteLine(bralaFen.GetDataSource(args[1]));
                    break;
                case "datarange":
                    Console.WriteLine(bralaFen.GetDataRange(args[1]));
                    break;
                case "sourcenames":
                    Console.WriteLine(bralaFen.GetDataSourcesNames(args[1]));
                    break;
                case "setdatarange":
                    bralaFen.SetDataRange(args[1], pc);
                    // Prints FILE with its extension changed to .frx.
                    Console.WriteLine(Path.ChangeExtension(args[1], ".frx"));
                    break;
                case "reportattr":
                    bralaFen.SetReportAttr(args[1], pc, args[2]);
                    Console.WriteLine(Path.ChangeExtension(args[1], ".frx"));
                    break;
                case "paperinfo":
                    Console.WriteLine(bralaFen.GetPaperInfo(args[1]));
                    break;
                case "setpaperinfo":
                    bralaFen.SetPaperInfo(args[1], pc, args[2]);
                    // Prints FILE as given, because for this command FILE is already the .frx.
                    Console.WriteLine(args[1]);
                    break;
                case "printpaper":
                    Console.WriteLine(bralaFen.SetPrintPaperInfo(args[1], pc));
                    break;
                case "skins":
                    var skin = new newSkin();
                    // Prints the two skin lists, each joined with commas.
                    Console.WriteLine(string.Join(", ", skin.SkinInfo1));
                    Console.WriteLine(string.Join(", ", skin.SkinInfo2));
                    break;
                // Reached only by an unknown command that has two arguments, such as "foo x".
                default:
                    Console.WriteLine(Usage);
                    return 1;
            }
            return 0;
        }
    }
}
