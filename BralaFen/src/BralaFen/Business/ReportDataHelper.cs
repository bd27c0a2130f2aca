/*
 * Links a report design to its data. It gathers the distinct source names used by main rows and
 * looks up each name's SQL in 报表数据源.xml for the current ration version. It runs those queries
 * against the report's SQLite file and turns the result columns into table data sources. It also
 * builds the report's comma-separated data range. It keeps paper settings, report width and
 * worksheet column widths in step, using PaperHelper to find the matching paper and
 * ResetSheetColWidth to rescale the top, main and foot sheets. Paper settings round-trip through
 * the string GetPaperInfo writes and SetPaperInfo reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using JaltaDex;
using JaltaDex.Model;

namespace BralaFen.Business
{
    /// <summary>
    /// 报表数据业务类
    /// </summary>
    public class ReportDataHelper
    {
        /// <summary>
        /// 获取数据源名称
        /// </summary>
        /// <returns></returns>
        public string GetDataSourcesNames(ReportDesignerData reportDesignerData)
        {
            // Collects each non-empty SourceName of a main row once, in first-seen order, then
            // joins them with commas. Example: rows naming A, B, A and an empty name give "A,B",
            // and no named rows give an empty string.
            ArrayList lst = new ArrayList();
            IEnumerable<ZoneRow> zoneRows = reportDesignerData.ZoneRows.Where(p => p.ZoneType == ZoneType.MainRow);

            foreach (ZoneRow zoneRow in zoneRows)
            {
                if (!string.IsNullOrEmpty(zoneRow.Zone.SourceName) && (!lst.Contains(zoneRow.Zone.SourceName)))
                    lst.Add(zoneRow.Zone.SourceName);
            }

            string result = string.Empty;
            foreach (string sourceName in lst)
            {
                result = result + sourceName + ",";
            }
            if(!string.IsNullOrEmpty(result))
            {
                // Removes the trailing comma that the loop leaves after the last name.
                result = result.Substring(0, result.Length - 1);
            }
            return result;
        }

        /// <summary>
        /// 获取报表所包含的数据源table
        /// </summary>
        /// <param name="reportDesignerData"></param>
        /// <returns></returns>
        public Dictionary<string,DataTable> GetDataSourcesTable(ReportDesignerData reportDesignerData)
        {
            // Builds the same distinct, first-seen list of source names as GetDataSourcesNames.
            ArrayList lst = new ArrayList();
            IEnumerable<ZoneRow> zoneRows = reportDesignerData.ZoneRows.Where(p => p.ZoneType == ZoneType.MainRow);

            foreach (ZoneRow zoneRow in zoneRows)
            {
                if (!string.IsNullOrEmpty(zoneRow.Zone.SourceName) && (!lst.Contains(zoneRow.Zone.SourceName)))
                    lst.Add(zoneRow.Zone.SourceName);
            }
            string path = Path.Combine(reportDesignerData.ParameterClass.BaseZyPath, "报表数据源.xml");
            XDocument xdoc = XDocument.Load(path);
            IEnumerable<XElement> elements = xdoc.Root?.Element("SViews")?.Elements("View");
            Hashtable sqlht = new Hashtable();
            var version = reportDesignerData.ParameterClass.RationVersion;
            foreach (string key in lst)
            {
                // A view qualifies only when its Name equals the source name, its RationVersion
                // equals the parameter's version and its Sql is non-empty. The first qualifying
                // view wins. Sources without one are left out, so the returned dictionary can have
                // fewer entries than there are source names.
                XElement element = elements.FirstOrDefault(p => p.Attribute("Name").Value == key && p.Attribute("RationVersion")?.Value == version && !string.IsNullOrEmpty(p.Attribute("Sql")?.Value));
                if (element != null)
                {
                    // Keys are unique here because lst holds each name once, so Hashtable.Add
                    // never meets a duplicate.
                    sqlht.Add(key, element.Attribute("Sql").Value);
                }
            }

            return GetDataTable(reportDesignerData.ParameterClass.ReportDataPath, sqlht);
        }

        /// <summary>
        /// 添加表数据源
        /// </summary>
        /// <param name="reportDesignerData"></param>
        public void AddTableDataSources(ReportDesignerData reportDesignerData)
        {
            // The queries run in full, but only the column schema of each result is used. Each
            // column's Caption, which defaults to the column name, and its DataType become a
            // Column of a TableDataSource named after the source.
            Dictionary<string, DataTable> dicResult = GetDataSourcesTable(reportDesignerData);
            foreach(string key in dicResult.Keys)
            {
                DataTable dataTable = dicResult[key];
                TableDataSource tableDataSource = new TableDataSource();
                tableDataSource.Name = key;
                tableDataSource.ReferenceName = key;
                foreach (DataColumn dc in dataTable.Columns)
                {
                    Column column = new Column();
                    tableDataSource.Columns.Add(column);
                    column.Name = dc.Caption;
                    column.DataType = dc.DataType;
                }
                // Appends without clearing, so each call adds another set of entries to
                // TableDataSources.
                reportDesignerData.TableDataSources.Add(tableDataSource);
            }
        }


        /// <summary>
        /// 获取表格值
        /// </summary>
        /// <param name="path"></param>
        /// <param name="sqlht"></param>
        /// <returns></returns>
        private Dictionary<string, DataTable> GetDataTable(string path, Hashtable sqlht)
        {
            // Runs every query in sqlht against one SQLite file and returns one DataTable per key,
            // named after that key. A failing query throws out of the method, so no partial
            // dictionary is returned.
            Dictionary<string, DataTable> dicResult = new Dictionary<string, DataTable>();

            string connStr = GetConnectionString(path, "DB_PASSWORD_PLACEHOLDER");
            // One connection is shared by all queries; when it is closed, the data adapter opens
            // and closes it around each Fill.
            using (SQLiteConnection conn = new SQLiteConnection(connStr))
            {
                foreach (string name in sqlht.Keys)
                {
                    using (SQLiteDataAdapter sda = new SQLiteDataAdapter(sqlht[name].ToString(), conn))
                    {
                        DataTable dt = new DataTable(name);
                        sda.Fill(dt);
                        dicResult.Add(name, dt);
                    }
                }
            }

            return dicResult;
        }

        /// <summary>
        /// 获得联接字串
        /// </summary>
        /// <param name="file"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        private string GetConnectionString(string file, string password)
        {
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = file;
            // An empty password leaves the Password key out of the connection string entirely.
            if (!string.IsNullOrEmpty(password)) builder.Password = password;
            return builder.ToString();
        }

        /// <summary>
        /// 设置数据表范围
        /// </summary>
        public void SetDataRange(ReportDesignerData reportDesignerData)
        {
            // For each distinct main-row source, takes the DataRange of the ViewDataSource whose
            // LinkedDataSourceName matches and splits it on commas. Each table is kept once across
            // all sources, in first-seen order. Example: A with "t1,t2" and B with "t2,t3" give
            // "t1,t2,t3", and sources with no matching view add nothing.
            ArrayList lstKey = new ArrayList();
            ArrayList lstRange = new ArrayList();
            string dataRange = string.Empty;
            IEnumerable<ZoneRow> zoneRows = reportDesignerData.ZoneRows.Where(p => p.ZoneType == ZoneType.MainRow);

            foreach (ZoneRow row in zoneRows)
            {
                if (!string.IsNullOrEmpty(row.Zone.SourceName) && (!lstKey.Contains(row.Zone.SourceName)))
                {
                    lstKey.Add(row.Zone.SourceName);
                    ViewDataSource viewDataSource = reportDesignerData.DataSources.FirstOrDefault(p => p.LinkedDataSourceName == row.Zone.SourceName);
                    if(viewDataSource != null)
                    {
                        // Empty pieces, such as those from a trailing or doubled comma, are
                        // skipped below.
                        string[] dataRanges = viewDataSource.DataRange.Split(',');
                        foreach (string rangeItem in dataRanges)
                        {
                            if (!string.IsNullOrEmpty(rangeItem) && (!lstRange.Contains(rangeItem)))
                            {
                                lstRange.Add(rangeItem);
                                dataRange = dataRange + rangeItem + ",";
                            }
                        }
                    }
                }
            }
            // The result is assigned in every case, so a report with no ranges gets an empty
            // DataRange.
            if (!string.IsNullOrEmpty(dataRange)) dataRange = dataRange.TrimEnd(',');
            reportDesignerData.DataRange = dataRange;
        }

        /// <summary>
        /// 设置数据表范围
        /// </summary>
        public void SetDataRange(ReportDesignerData reportDesignerData, Hashtable ht)
        {
            // Works like the overload above, but each source's range string comes from ht, keyed
            // by source name, instead of from the view data sources.
            ArrayList lstKey = new ArrayList();
            ArrayList lstRange = new ArrayList();
            string dataRange = string.Empty;
            IEnumerable<ZoneRow> zoneRows = reportDesignerData.ZoneRows.Where(p => p.ZoneType == ZoneType.MainRow);

            foreach (ZoneRow row in zoneRows)
            {
                if (!string.IsNullOrEmpty(row.Zone.SourceName) && (!lstKey.Contains(row.Zone.SourceName)))
                {
                    lstKey.Add(row.Zone.SourceName);
                    if (ht.ContainsKey(row.Zone.SourceName))
                    {
                        string[] dataRanges = ht[row.Zone.SourceName].ToString().Split(',');

                        foreach (string rangeItem in dataRanges)
                        {
                            if (!string.IsNullOrEmpty(rangeItem) && (!lstRange.Contains(rangeItem)))
                            {
                                lstRange.Add(rangeItem);
                                dataRange = dataRange + rangeItem + ",";
                            }
                        }
                    }
                    
                }
            }
            if (!string.IsNullOrEmpty(dataRange)) dataRange = dataRange.TrimEnd(',');
            reportDesignerData.DataRange = dataRange;
        }

        #region 报表属性业务(用于读取保存的)
        public void SetReportAttr(ReportDesignerData MyReportDesignerData, string path)
        {
            // Applies a paper definition read from the given file, such as one stored with a saved
            // report. Width and all four margins are taken from it, with 1 for any margin left
            // empty.
            PaperHelper paperHelper = new PaperHelper();
            List<PaperItem> paperItems = paperHelper.LoadConfigData(path);
            PaperItem paperItem = paperItems.FirstOrDefault(p => p.Direction == MyReportDesignerData.Direction && p.ItemName == MyReportDesignerData.PaperModel);
            if (paperItem != null)
            {
                // Clearing the flag stops IsUpdReportAttr from later overwriting these saved
                // margins with the default paper margins.
                MyReportDesignerData.IsFirstModifyMargin = false;  //保存的去掉第一读取次数
                MyReportDesignerData.ReportWidth = paperItem.Width;
                if (!string.IsNullOrEmpty(paperItem.Top)) MyReportDesignerData.TopMargin = decimal.Parse(paperItem.Top);
                else MyReportDesignerData.TopMargin = 1;
                if (!string.IsNullOrEmpty(paperItem.Bottom)) MyReportDesignerData.BottomMargin = decimal.Parse(paperItem.Bottom);
                else MyReportDesignerData.BottomMargin = 1;
                if (!string.IsNullOrEmpty(paperItem.Left)) MyReportDesignerData.LeftMargin = decimal.Parse(paperItem.Left);
                else MyReportDesignerData.LeftMargin = 1;
                if (!string.IsNullOrEmpty(paperItem.Right)) MyReportDesignerData.RightMargin = decimal.Parse(paperItem.Right);
                 else MyReportDesignerData.RightMargin = 1;
            }
                    

            // Column widths are rescaled even when no paper matched, using the ReportWidth the
            // report already has.
            ResetSheetColWidth(MyReportDesignerData.TopWorkbook.Worksheets[0], MyReportDesignerData);
            ResetSheetColWidth(MyReportDesignerData.MainWorkbook.Worksheets[0], MyReportDesignerData);
            ResetSheetColWidth(MyReportDesignerData.FootWorkbook.Worksheets[0], MyReportDesignerData);
        }
        #endregion 报表属性业务

        #region 纸张信息
        /// <summary>
        /// 获取纸张信息
        /// </summary>
        /// <returns></returns>
        public string GetPaperInfo(ReportDesignerData report)
        {
            // Produces the string SetPaperInfo parses, for example
            // "Size=A4,Direction=横向,TopMargin=1,LeftMargin=1,RightMargin=1,BottomMargin=1".
            string paperInfoFormat = "Size={0},Direction={1},TopMargin={2},LeftMargin={3},RightMargin={4},BottomMargin={5}";

            string result = string.Format(paperInfoFormat, report.PaperModel, report.Direction, report.TopMargin, report.LeftMargin, report.RightMargin, report.BottomMargin);

            return result;
        }

        /// <summary>
        /// 设置纸张信息
        /// </summary>
        /// <returns></returns>
        public void SetPaperInfo(ReportDesignerData report, string paperInfo)
        {
            string tmp = string.Empty;
            // Reads comma-separated key=value pairs. Pairs without exactly one '=' and unknown
            // keys are ignored, and a non-numeric margin makes decimal.Parse throw.
            string[] configs = paperInfo.Split(',');
            foreach (string item in configs)
            {
                string[] arrItem = item.Split('=');
                if (arrItem.Length == 2)
                {
                    tmp = arrItem[1];
                    switch (arrItem[0])
                    {
                        case "Size":
                            // Size and Direction are not stored directly. A changed Size sets IsA3
                            // to true for anything other than "A4", and a changed Direction sets
                            // Landscape only for "横向". Either change then recomputes the report
                            // width and column widths, while an unchanged value does nothing.
                            if (report.PaperModel != tmp)
                            {
                                report.IsA3 = tmp != "A4";
                                SetReportWidth(report);
                            }
                            break;

                        case "Direction":
                            if (report.Direction != tmp)
                            {
                                report.Landscape = tmp == "横向";
                                SetReportWidth(report);
                            }
                            break;
                        case "TopMargin":
                            report.TopMargin = decimal.Parse(tmp);
                            break;
                        case "LeftMargin":
                            report.LeftMargin = decimal.Parse(tmp);
                            break;
                        case "RightMargin":
                            report.RightMargin = decimal.Parse(tmp);
                            break;
                        case "BottomMargin":
                            report.BottomMargin = decimal.Parse(tmp);
                            break;
                    }
                }
            }
        }

        
        private void SetReportWidth(ReportDesignerData report)
        {
            // Reloads Paper.xml on every call rather than using a cached PaperHelper. It looks up
            // the report's current PaperModel and Direction and takes the width from that entry;
            // with no match, ReportWidth keeps its value.
            PaperHelper paperHelper = new PaperHelper();
            List<PaperItem> paperItems = paperHelper.LoadConfigData();
            PaperItem paperItem = paperItems.FirstOrDefault(p => p.ItemName == report.PaperModel && p.Direction == report.Direction);
            if (paperItem != null)
            {
                report.ReportWidth = paperItem.Width;
            }

            ResetSheetColWidth(report.TopWorkbook.Worksheets[0], report);
            ResetSheetColWidth(report.MainWorkbook.Worksheets[0], report);
            ResetSheetColWidth(report.FootWorkbook.Worksheets[0], report);
        }

        public void SetPrintReportWidth(ReportDesignerData report)
        {
            // Works like SetReportWidth, but the width is the paper's Width minus PrintWidth,
            // which only the parameterless loader reads. Example: Width 800 and PrintWidth 40 give
            // 760.
            PaperHelper paperHelper = new PaperHelper();
            List<PaperItem> paperItems = paperHelper.LoadConfigData();
            PaperItem paperItem = paperItems.FirstOrDefault(p => p.ItemName == report.PaperModel && p.Direction == report.Direction);
            if (paperItem != null)
            {
                if (paperItem.Direction == "横向") report.ReportWidth = paperItem.Width - paperItem.PrintWidth;
                else  report.ReportWidth = paperItem.Width - paperItem.PrintWidth;
            }

            ResetSheetColWidth(report.TopWorkbook.Worksheets[0], report);
            ResetSheetColWidth(report.MainWorkbook.Worksheets[0], report);
            ResetSheetColWidth(report.FootWorkbook.Worksheets[0], report);
        }

        /// <summary>
        /// 设置页列宽
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="report"></param>
        private void ResetSheetColWidth(unvell.ReoGrid.Worksheet sheet, ReportDesignerData report)
        {
            // Scales columns 1 to Count-2 by their share of the combined width of every column
            // except column 0, and leaves column 0 as it is. The last column gets whatever width
            // remains, so the total equals ReportWidth exactly. Example: widths 40, 100, 100, 200
            // with ReportWidth 800 give totalWidth 400. Columns 1 and 2 then become 200 each, sum
            // is 400, and the last column gets 800 - 400 = 400.
            ushort labelWidth = sheet.ColumnHeaders[0].Width;
            double maxWidth = report.ReportWidth;
            int totalWidth = sheet.ColumnHeaders.Sum(p => p.Width) - labelWidth;

            double sum = 0;
            for (int i = 1; i < sheet.ColumnHeaders.Count() - 1; i++)
            {
                unvell.ReoGrid.ColumnHeader ch = sheet.ColumnHeaders[i];
                double prec = (double)ch.Width / (double)totalWidth;
                // Each scaled width is rounded to a whole number before it is added to sum, so
                // rounding differences collect in the last column.
                ch.Width = (ushort)Math.Round(maxWidth * prec, 0);
                sum += ch.Width;
            }

            //尾调整
            sheet.ColumnHeaders.LastOrDefault().Width =(ushort)( maxWidth - sum);
        }
        #endregion 纸张信息
    }
}
