/*
 * Opens a saved report package by unzipping it into a fixed rfg folder under the cache directory.
 * It then builds a ReportDesignerData from DesignerData, using the BZip2-compressed
 * DesignerData.zip when present and otherwise DesignerData.json. The full overload goes on to load
 * the top, main and foot workbooks and to refresh parameters, view data sources and data filters
 * from the current ParameterClass. Both overloads wipe and reuse the same folder, so each call
 * replaces what an earlier call extracted.
 */
using System.IO;
using JaltaDex;
using Newtonsoft.Json;

namespace BralaFen.Business
{
    /// <summary>
    /// 报表读取业务类
    /// </summary>
    public class ReportFileReadHelper
    {
        /// <summary>
        /// 加载报表设计文件
        /// </summary>
        /// <param name="path"></param>
        /// <param name="parameterClass"></param>
        /// <returns></returns>
        public static ReportDesignerData LoadMyReportFile(string path, ParameterClass parameterClass)
        {
            //1.解压缩
            string tempPath = Path.Combine(QDPath.GetTempPath(), "rfg");

            if (Directory.Exists(tempPath))
            {
                Directory.Delete(tempPath, true);
            }
            Directory.CreateDirectory(tempPath);
            ZipHelper.UnZip(path, tempPath);

            //2.读值到MyReportDesignerData
            ReportDesignerData MyReportDesignerData = null;
            //解压
            string zipPath = Path.Combine(tempPath, "DesignerData.zip");
            string jsonPath = Path.Combine(tempPath, "DesignerData.json");
            // When DesignerData.zip exists it is decompressed over DesignerData.json, so the
            // compressed form wins over a plain JSON file in the same package.
            if (File.Exists(zipPath))
            {
                ZipHelper.DecompressBZip2(zipPath, jsonPath);
            }
            if (File.Exists(jsonPath))
            {
                MyReportDesignerData = JsonConvert.DeserializeObject<ReportDesignerData>(File.ReadAllText(jsonPath));
            }

            //3.加载rfg
            MyReportDesignerData.TopWorkbook.Load(Path.Combine(tempPath, "Top.rgf"));
            // The workbooks are loaded into the objects the deserializer created, so this step has
            // to follow step 2. The .rgf files are read from the root of the extracted package.
            MyReportDesignerData.MainWorkbook.Load(Path.Combine(tempPath, "Main.rgf"));
            MyReportDesignerData.FootWorkbook.Load(Path.Combine(tempPath, "Foot.rgf"));

            //4.其他
            Init(MyReportDesignerData);

            //5.加载公共参数
            LoadPublicParam(MyReportDesignerData, parameterClass);

            //6.加载数据表
            LoadTableSource(MyReportDesignerData, parameterClass);

            //7.加载数据过滤
            LoadDataFilter(MyReportDesignerData,parameterClass?.RationVersion, parameterClass?.BaseZyPath);

            //8.重新赋值parameterClass
            MyReportDesignerData.ParameterClass = parameterClass;

            // The ParameterClass saved in the file has just been replaced by the caller's, even
            // when that argument is null.
            return MyReportDesignerData;
        }

        private static void Init(ReportDesignerData reportDesignerData)
        {
            // Only a null or empty TitleShowCondition gets the default "每页显示"; a saved value is
            // kept.
            if (string.IsNullOrEmpty(reportDesignerData.TitleShowCondition))
                reportDesignerData.TitleShowCondition = "每页显示";
        }

        /// <summary>
        /// 仅加载json数据
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static ReportDesignerData LoadMyReportFile(string path)
        {

            // As in the overload above, old contents are deleted first so an old DesignerData.json
            // cannot be read when the package lacks one.
            string tempPath = Path.Combine(QDPath.GetTempPath(), "rfg");
            if (Directory.Exists(tempPath))
            {
                Directory.Delete(tempPath, true);
            }
            // Errors while creating the folder are swallowed here, unlike in the overload above.
            if (!Directory.Exists(tempPath))
            {
                try
                {
                    Directory.CreateDirectory(tempPath);
                }
                catch
                {
                }
            }
            ZipHelper.UnZip(path, tempPath);

            ReportDesignerData MyReportDesignerData = null;
            string zipPath = Path.Combine(tempPath, "DesignerData.zip");
            string jsonPath = Path.Combine(tempPath, "DesignerData.json");
            //解压
            if (File.Exists(zipPath))
            {
                ZipHelper.DecompressBZip2(zipPath, jsonPath);
            }

            if (File.Exists(jsonPath))
            {
                MyReportDesignerData = JsonConvert.DeserializeObject<ReportDesignerData>(File.ReadAllText(jsonPath));
            }

            // Returns null when the package has neither DesignerData file. This overload loads no
            // workbooks, parameters or filters.
            return MyReportDesignerData;
        }

        private static void LoadDataFilter(ReportDesignerData data,string rationVersion, string path)
        {
            // Either argument can be null when the caller passed no ParameterClass.
            data.DataFilters = DataFilterHelper.GetDataFilters(rationVersion, path);
        }

        private static void LoadRelationTable(ReportDesignerData data)
        {
            data.ViewTableRelation = ViewRelationTableHelper.GetViewTableRelations();
        }
 
        /// <summary>
        /// 加载公共参数
        /// </summary>
        /// <param name="data"></param>
        private static void LoadPublicParam(ReportDesignerData data, ParameterClass parameterClass)
        {
            // Without a ParameterClass, the deserialized ParamList and Parameters are kept as
            // saved.
            if (parameterClass == null) return;
            data.ParamList = parameterClass.ParamList;
            // Parameters is rebuilt from scratch, one Parameter per PublicParamItem across all
            // groups, so repeated loads do not duplicate entries.
            data.Parameters.Clear();
            foreach (JaltaDex.Models.PublicParam paramItem in parameterClass.ParamList)
            {
                foreach(JaltaDex.Models.PublicParamItem item in paramItem.ParamItemList)
                {
                    data.Parameters.Add(new JaltaDex.Parameter(item.Name, item.DataType));
                }
            }
        }

        /// <summary>
        /// 加载数据表
        /// </summary>
        private static void LoadTableSource(ReportDesignerData data, ParameterClass parameterClass)
        {
            // Replaces both ViewDataSources and DataSources with what the helper produces for this
            // ParameterClass, discarding any that were saved in the file.
            ViewDataSourceHelper helper = new ViewDataSourceHelper(parameterClass);
            data.ViewDataSources = helper.GetViewDataSources();
            data.DataSources = helper.DataSources;
        }
    }
}
