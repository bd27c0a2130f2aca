/*
 * Saves a report design as a .cxrp file. It writes the three ReoGrid workbooks and a JSON copy of
 * the design data into a folder, hands that folder to ZipHelper.CompressionFile with the folder
 * path plus ".cxrp" as target, then deletes the folder.
 */
using System.IO;
using JaltaDex.Model;
using JaltaDex;
using Newtonsoft.Json;

namespace BralaFen.Business
{
    public class DataSave
    {
        public void SaveCxrp(ReportDesignerData myReportDesignerData, string path)
        {
            if (!Directory.Exists(path))
            {
                try
                {
                    Directory.CreateDirectory(path);
                }
                catch
                {
                }
            }

            // 保存工作簿
            myReportDesignerData.TopWorkbook.Save(Path.Combine(path, "Top.rgf"), unvell.ReoGrid.IO.FileFormat.ReoGridFormat);
            myReportDesignerData.MainWorkbook.Save(Path.Combine(path, "Main.rgf"), unvell.ReoGrid.IO.FileFormat.ReoGridFormat);
            myReportDesignerData.FootWorkbook.Save(Path.Combine(path, "Foot.rgf"), unvell.ReoGrid.IO.FileFormat.ReoGridFormat);

            SaveMyFile(Path.Combine(path, "DesignerData.json"), myReportDesignerData);

            // For the folder Reports/Sales the target is Reports/Sales.cxrp, next to the folder
            // removed below.
            ZipHelper.CompressionFile(path, path + ".cxrp");

            if (Directory.Exists(path))
            {
                 Directory.Delete(path, true);
            }
        }

        private void SaveMyFile(string path, ReportDesignerData myReportDesignerData)
        {
            if (!File.Exists(path))
            {
                FileStream fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
                fs.Close();
            }

            var jsonSetting = new JsonSerializerSettings();
            // Ignore skips properties that point back to an object already being serialized
            // instead of throwing on the loop.
            jsonSetting.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;

            File.WriteAllText(path, JsonConvert.SerializeObject(myReportDesignerData, jsonSetting));           
        }
    }
}
