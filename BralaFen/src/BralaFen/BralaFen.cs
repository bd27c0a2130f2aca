/*
 * Static entry points that open report files, change one aspect of the loaded report data and
 * write it back out. The writing methods load a ReportDesignerData with ReportFileReadHelper and
 * apply one ReportDataHelper operation. They then save an .frx with DataWriteHelper and, for
 * range, attribute and paper changes, a .cxrp with DataSave beside it. Most of them first copy the
 * caller's settings into App through SetApp. The getters return an empty string instead of loading
 * when the file is missing.
 */
using JaltaDex;
using JaltaDex.Model;
using BralaFen.Business;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using unvell.ReoGrid;

namespace BralaFen
{
	public class bralaFen
	{
		/// <summary>
		///  运行设计器
		/// </summary>
		/// <param name="designFilename"></param>
		/// <param name="parameterClass"></param>
		/// <param name="funtTables">返回数据源表：data0,data1,data2</param>
		public static void RunDesigner(string designFilename, ParameterClass parameterClass, Func<string, Dictionary<string, DataTable>> funtTables)
		{
			// The App paths are set before MainForm is constructed, so they are in place for
			// everything the designer does.
			SetApp(parameterClass);
			using (MainForm form = new MainForm(designFilename, parameterClass, funtTables))
			{
				// Prepare runs before the modal ShowDialog, and the using block disposes the form
				// once the dialog closes.
				form.Prepare();
				form.ShowDialog();
			}
		}

		/// <summary>
		/// 数据转报表
		/// </summary>
		/// <param name="Filename"></param>
		/// <param name="SaveFile"></param>
		/// <param name="parameterClass"></param>
		public static void DataTranFrx(string Filename,string SaveFile, ParameterClass parameterClass)
		{
			SetApp(parameterClass);
			var MyReportDesignerData = ReportFileReadHelper.LoadMyReportFile(Filename, parameterClass);
			DataWriteHelper DataWriteHelper = new DataWriteHelper(MyReportDesignerData, Filename);
			// The output keeps SaveFile's folder and base name but always takes the .frx
			// extension, e.g. out\r1.xlsx becomes out\r1.frx.
			DataWriteHelper.SaveDocument(Path.Combine(Path.GetDirectoryName(SaveFile), Path.GetFileNameWithoutExtension(SaveFile) + ".frx"));
		}

		/// <summary>
		/// 数据源：行范围-数据源名称
		/// </summary>
		public static string GetDataSource(string Filename)
		{
			if (!File.Exists(Filename))
				return "";
			var MyReportDesignerData = ReportFileReadHelper.LoadMyReportFile(Filename);
			string DataRange = MyReportDesignerData.DataRange;
			string DataSourceName = new ReportDataHelper().GetDataSourcesNames(MyReportDesignerData);
			// The two parts are joined by a hyphen, e.g. range R and names N give "R-N".
			return DataRange + "-" + DataSourceName;
		}

		/// <summary>
		/// 数据行范围
		/// </summary>
		public static string GetDataRange(string Filename)
		{
			if (!File.Exists(Filename))
				return "";
			var MyReportDesignerData = ReportFileReadHelper.LoadMyReportFile(Filename);
			return MyReportDesignerData.DataRange;
		}

		public static string GetDataSourcesNames(string Filename)
		{
			if (!File.Exists(Filename))
				return "";
			var MyReportDesignerData = ReportFileReadHelper.LoadMyReportFile(Filename);
			return new ReportDataHelper().GetDataSourcesNames(MyReportDesignerData);
		}

		/// <summary>
		/// Recomputes the data range, then rebuilds TopRows and FootRows from the top and foot
		/// sheets and writes both the .frx and the .cxrp next to Filename. A missing file is
		/// ignored without any error.
		/// </summary>
		public static void SetDataRange(string Filename, ParameterClass parameterClass)
		{
			if (!File.Exists(Filename))
				return;
			ReportDesignerData MyReportDesignerData = ReportFileReadHelper.LoadMyReportFile(Filename, parameterClass);
			new ReportDataHelper().SetDataRange(MyReportDesignerData);

			// Rewrites legacy placeholder text in the first sheet. For Top and Foot it also
			// rebuilds the matching zone-row list, one ZoneRow per sheet row, stored as the Tag of
			// column 0 so the row and its zone stay linked.
			Action<IWorkbook, string> writeZoneRow = (IWorkbook workBooks, string area) =>
			{
				var ws = workBooks.Worksheets[0];
				// The lists are cleared first, so running this again on a converted file does not
				// duplicate zone rows.
				if (area == "Top")
					MyReportDesignerData.TopRows.Clear();
				if (area == "Foot")
					MyReportDesignerData.FootRows.Clear();
				for (int r = 0; r < ws.RowCount; r++)
				{
					for (int c = 0; c < ws.ColumnCount; c++)
					{
						var cell = ws.Cells[r, c];
						if (cell.DisplayText != null)
						{
							//旧模式直接转换
							if (cell.DisplayText.Contains("[工程信息表.合同编号]"))
								ws.SetCellData(r, c, cell.DisplayText.Replace("[工程信息表.合同编号]", "[合同编号]"));
							// This rewrite happens before column 0's label is read below, so a row
							// still carrying the old header label is classified as PageBrowsRow in
							// the same pass.
							if (area == "Top" && cell.DisplayText.Contains("表眉"))
								ws.SetCellData(r, c, cell.DisplayText.Replace("表眉", "页眉"));
						}
					}
					if (area == "Top")
					{
						//区域类型
						ZoneType RowType = ZoneType.HeadRow;
						ZoneRow newRow = new ZoneRow();
						newRow.ID = r;
						// An empty or unrecognised label leaves RowType at the HeadRow default.
						string label = (ws.GetCellData(r, 0) ?? "").ToString();
						if (label == "标题")
							RowType = ZoneType.HeadRow;
						else if (label == "页眉")
							RowType = ZoneType.PageBrowsRow;
						newRow.ZoneType = RowType;
						ws.Cells[r, 0].Tag = newRow;
						MyReportDesignerData.TopRows.Add(newRow);
					}
					if (area == "Foot")
					{
						ZoneRow newRow = new ZoneRow();
						newRow.ID = r;
						// Every foot row becomes a page-foot row, and no label is consulted.
						newRow.ZoneType = ZoneType.PageFootRow;
						ws.Cells[r, 0].Tag = newRow;
						MyReportDesignerData.FootRows.Add(newRow);
					}
				}
			};
			writeZoneRow(MyReportDesignerData.TopWorkbook, "Top");
			// Main gets only the placeholder rewrite and has no zone list to rebuild.
			writeZoneRow(MyReportDesignerData.MainWorkbook, "Main");
			writeZoneRow(MyReportDesignerData.FootWorkbook, "Foot");

			DataWriteHelper DataWriteHelper = new DataWriteHelper(MyReportDesignerData, Filename);
			// The .frx is written after the zone lists are rebuilt because DataWriteHelper
			// receives this same object.
			DataWriteHelper.SaveDocument(Path.Combine(Path.GetDirectoryName(Filename), Path.GetFileNameWithoutExtension(Filename) + ".frx"));
			DataSave ds = new DataSave();
			// SaveCxrp receives the path without an extension, e.g. dir\rep.cxrp passes dir\rep.
			ds.SaveCxrp(MyReportDesignerData, Path.Combine(Path.GetDirectoryName(Filename), Path.GetFileNameWithoutExtension(Filename)));
		}

		public static void SetReportAttr(string Filename, ParameterClass parameterClass, string path)
		{
			if (!File.Exists(Filename))
				return;
			SetApp(parameterClass);
			var MyReportDesignerData = ReportFileReadHelper.LoadMyReportFile(Filename, parameterClass);
			new ReportDataHelper().SetReportAttr(MyReportDesignerData, path);

			DataWriteHelper DataWriteHelper = new DataWriteHelper(MyReportDesignerData, Filename);
			DataWriteHelper.SaveDocument(Path.Combine(Path.GetDirectoryName(Filename), Path.GetFileNameWithoutExtension(Filename) + ".frx"));
			DataSave ds = new DataSave();
			ds.SaveCxrp(MyReportDesignerData, Path.Combine(Path.GetDirectoryName(Filename), Path.GetFileNameWithoutExtension(Filename)));
		}

		public static string GetPaperInfo(string Filename)
		{
			// Replace changes every ".frx" in the string, not only the extension, e.g. a.frx
			// becomes a.cxrp.
			var cxrpFilename = Filename.Replace(".frx", ".cxrp");
			if (!File.Exists(cxrpFilename))
				return "";
			var MyReportDesignerData = ReportFileReadHelper.LoadMyReportFile(cxrpFilename);
			return new ReportDataHelper().GetPaperInfo(MyReportDesignerData);
		}


		public static void SetPaperInfo(string Filename, ParameterClass parameterClass, string paperInfo)
		{
			var cxrpFilename = Filename.Replace(".frx", ".cxrp");
			if (!File.Exists(cxrpFilename))
				return;
			SetApp(parameterClass);
			var MyReportDesignerData = ReportFileReadHelper.LoadMyReportFile(cxrpFilename, parameterClass);
			new ReportDataHelper().SetPaperInfo(MyReportDesignerData, paperInfo);

			DataWriteHelper DataWriteHelper = new DataWriteHelper(MyReportDesignerData, Filename);
			// The settings were read from the .cxrp, but the .frx is written to Filename itself
			// rather than to a derived name.
			DataWriteHelper.SaveDocument(Filename);

			DataSave ds = new DataSave();
			ds.SaveCxrp(MyReportDesignerData, Path.Combine(Path.GetDirectoryName(Filename), Path.GetFileNameWithoutExtension(Filename)));

		}

		/// <summary>
		/// Copies four settings into static App members. They stay set after the call, so a later
		/// call with a different ParameterClass overwrites them for the whole process.
		/// </summary>
		static void SetApp(ParameterClass parameterClass)
		{
			App.BasePath = parameterClass.BasePath;
			App.BaseZyPath = parameterClass.BaseZyPath;
			App.ReportDataPath = parameterClass.ReportDataPath;
			App.RationVersion = parameterClass.RationVersion;
		}


		/// <summary>
		/// 设置打印源文件：返回打印报表名称
		/// </summary>
		/// <param name="Filename"></param>
		/// <param name="parameterClass"></param>
		/// <returns></returns>
		public static string SetPrintPaperInfo(string Filename, ParameterClass parameterClass)
		{
			SetApp(parameterClass);
			var MyReportDesignerData = ReportFileReadHelper.LoadMyReportFile(Filename, parameterClass);
			new ReportDataHelper().SetPrintReportWidth(MyReportDesignerData);
			// The .frx name is made by replacing every ".cxrp" in Filename. If there is none, the
			// save overwrites the input path, and that same name is returned.
			string frxFilename = Filename.Replace(".cxrp", ".frx");
			DataWriteHelper DataWriteHelper = new DataWriteHelper(MyReportDesignerData, frxFilename);
			DataWriteHelper.SaveDocument(frxFilename);
			return frxFilename;
		}
	}
}
