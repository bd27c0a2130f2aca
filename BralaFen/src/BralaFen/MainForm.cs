/*
 * Loads a report design file and runs the designer around it. Prepare reads the file, relinks the
 * zones, fits the page width to the paper, and builds the designer panel and four side panels that
 * share one ReportDesignerData. Toolbar buttons and spinners forward changes to the designer form.
 * Save gathers rows and cells from the three grids in ReogridList (0 top, 1 main, 2 foot) back
 * into the data and writes the .frx and .cxrp files.
 */
using BralaFen.Business;
using BralaFen.Forms;
using BralaFen.Views;
using JaltaDex;
using JaltaDex.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using unvell.ReoGrid;

namespace BralaFen
{
    /// <summary>
    /// 报表设计器主窗体：设计面板、右侧面板、工具栏与保存
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Shared statics: UpdateMenuAndToolStrips and the save handler read CurrentReogrid, so it
        /// must be non-null by the end of Prepare.
        /// </summary>
        public static ReoGridControl CurrentReogrid { get; set; }
        public static List<ReoGridControl> ReogridList { get; set; }
        public static Worksheet CurrentWorkSheet { get; set; }

        string designFilename;
        ParameterClass parameterClass;
        Func<string, Dictionary<string, DataTable>> funtTables;   //返回数据源表
        ReportDesignerData myReportDesignerData;
        DesignerForm designerForm;
        bool updatingToolStrips = false;   //工具栏按单元格刷新时不回写

        public MainForm(string designFilename, ParameterClass parameterClass, Func<string, Dictionary<string, DataTable>> funtTables)
        {
            InitializeComponent();
            this.designFilename = designFilename;
            this.parameterClass = parameterClass;
            this.funtTables = funtTables;
        }

        /// <summary>
        /// 加载报表，建立设计面板及右侧面板
        /// </summary>
        public void Prepare()
        {
            // LinkZones must run before anything uses the data, so that rows and the zone tree
            // share the same Zone objects.
            myReportDesignerData = ReportFileReadHelper.LoadMyReportFile(designFilename, parameterClass);
            LinkZones(myReportDesignerData);

            //设计器打开时按纸张更新页宽（边距只在第一次）
            double width = myReportDesignerData.ReportWidth;
            // The width is passed by ref, so the value PaperHelper computes is stored back into
            // ReportWidth.
            new PaperHelper().IsUpdReportAttr(myReportDesignerData, ref width);
            myReportDesignerData.ReportWidth = width;
            myReportDesignerData.IsFirstModifyMargin = false;

            // The designer form is built first because every side panel receives it and is then
            // registered back on it.
            designerForm = new DesignerForm(this, tabPageDesign, myReportDesignerData);

            var editFieldForm = new EditFieldForm { _DesignerForm = designerForm, myReportDesignerData = myReportDesignerData };
            editFieldForm.Init();
            var sourceOptionForm = new SourceOptionForm { _DesignerForm = designerForm, myReportDesignerData = myReportDesignerData };
            var dataSourceRightForm = new DataSourceRightForm { _DesignerForm = designerForm, myReportDesignerData = myReportDesignerData };
            var publicFieldsForm = new PublicFieldsForm { _DesignerForm = designerForm, myReportDesignerData = myReportDesignerData };
            designerForm._EditFieldForm = editFieldForm;
            designerForm._sourceOptionForm = sourceOptionForm;
            designerForm._dataSourceRightForm = dataSourceRightForm;
            designerForm._publicFieldsForm = publicFieldsForm;
            ShowInPage(editFieldForm, tabPageField);
            ShowInPage(dataSourceRightForm, tabPageSource);
            ShowInPage(sourceOptionForm, tabPageOption);
            ShowInPage(publicFieldsForm, tabPageParam);

            btn页头.Checked = myReportDesignerData.HavePageHeader;
            btn页统.Checked = myReportDesignerData.HavePageCount;
            btn表统.Checked = myReportDesignerData.HaveTableCount;
            btn标题.Checked = myReportDesignerData.HaveTitle;
            btn页眉.Checked = myReportDesignerData.HavePageTop;
            Text = "报表设计器 - " + Path.GetFileName(designFilename);
            UpdateMenuAndToolStrips();
        }

        /// <summary>
        /// 读入的JSON中每行带着自己的Zone副本：行改指向带区树中的同ID对象，并补回Parent
        /// </summary>
        private static void LinkZones(ReportDesignerData data)
        {
            // Maps zone ID to the tree's instance; with a duplicate ID in the tree, the zone
            // visited last wins.
            var zones = new Dictionary<Guid, Zone>();
            Action<List<Zone>, Zone> link = null;
            link = (list, parent) =>
            {
                foreach (Zone zone in list)
                {
                    zone.Parent = parent;
                    zones[zone.ID] = zone;
                    link(zone.ChildRow, zone);
                }
            };
            link(data.Zones, null);
            foreach (ZoneRow row in data.ZoneRows)
            {
                if (row.Zone == null) continue;
                // A zone missing from the tree is registered under its own ID, so later rows with
                // that ID share the first row's copy instead of each keeping its own.
                if (!zones.ContainsKey(row.Zone.ID)) zones.Add(row.Zone.ID, row.Zone);
                row.Zone = zones[row.Zone.ID];
            }
        }

        private void ShowInPage(Form form, TabPage page)
        {
            // TopLevel must be false before the form is added as a child control; WinForms rejects
            // a top-level form there.
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            page.Controls.Add(form);
            form.Show();
            Shown += (s, e) => form.Enabled = true;   //Mono的ShowDialog会禁用所有已打开的窗体，嵌入的面板也在其中
        }

        /// <summary>
        /// 按当前焦点单元格刷新工具栏
        /// </summary>
        public void UpdateMenuAndToolStrips()
        {
            var sheet = CurrentReogrid.CurrentWorksheet;
            updatingToolStrips = true;
            // NumericUpDown.Value throws outside its range, so sizes are clamped to Maximum
            // (2000). A row of 2500 shows as 2000, and the flag keeps that clamped value from
            // being written back.
            numRowHeight.Value = Math.Min(sheet.GetRowHeight(sheet.FocusPos.Row), numRowHeight.Maximum);
            numColWidth.Value = Math.Min(sheet.GetColumnWidth(sheet.FocusPos.Col), numColWidth.Maximum);
            updatingToolStrips = false;
        }

        /// <summary>
        /// 页头、页统、表统、标题、页眉
        /// </summary>
        private void PageStructure_Click(object sender, EventArgs e)
        {
            var data = myReportDesignerData;
            // CheckOnClick toggles Checked before Click is raised, so this is the button's new
            // state: true adds the row, false removes it.
            bool isAdd = ((ToolStripButton)sender).Checked;
            //页头、页统、表统改的是表内数据，设计面板按当前面板重排行列表，先选中表内数据
            if (sender == btn页头 || sender == btn页统 || sender == btn表统) ReogridList[1].Select();
            if (sender == btn页头) { data.HavePageHeader = isAdd; designerForm.SetPageHeaderRow(isAdd); }
            else if (sender == btn页统) { data.HavePageCount = isAdd; designerForm.SetPageCountRow(isAdd); }
            else if (sender == btn表统) { data.HaveTableCount = isAdd; designerForm.SetTableCountRow(isAdd); }
            else if (sender == btn标题) { data.HaveTitle = isAdd; designerForm.SetTitleRow(isAdd); }
            else if (sender == btn页眉) { data.HavePageTop = isAdd; designerForm.SetPageTopRow(isAdd); }
        }

        private void numRowHeight_ValueChanged(object sender, EventArgs e)
        {
            // Skipped while UpdateMenuAndToolStrips loads the focused cell's size, so only user
            // edits reach the designer.
            if (!updatingToolStrips) designerForm.ToolSetRowHeight(numRowHeight.Value);
        }

        private void numColWidth_ValueChanged(object sender, EventArgs e)
        {
            if (!updatingToolStrips) designerForm.ToolSetColWidth(numColWidth.Value, false);
        }

        private void btn列对齐_Click(object sender, EventArgs e)
        {
            designerForm.ResetSheetColAlignment();
        }

        private void btn保存_Click(object sender, EventArgs e)
        {
            // Ends any open cell edit first, so the typed value is in the cell before it is
            // collected.
            CurrentReogrid.CurrentWorksheet.EndEdit(EndEditReason.NormalFinish);
            var data = myReportDesignerData;
            CollectRows(ReogridList[0].CurrentWorksheet, data.TopRows, ZoneType.HeadRow);
            CollectRows(ReogridList[1].CurrentWorksheet, data.ZoneRows, ZoneType.MainRow);
            CollectRows(ReogridList[2].CurrentWorksheet, data.FootRows, ZoneType.PageFootRow);

            CollectCells(ReogridList[0].CurrentWorksheet, data.TopCells);
            CollectCells(ReogridList[1].CurrentWorksheet, data.MainCells);
            CollectCells(ReogridList[2].CurrentWorksheet, data.FootCells);

            // Data ranges are derived only after all rows and cells are collected, and both
            // writers use that result.
            new ReportDataHelper().SetDataRange(data);
            // 与批处理调用一样：.frx放在同目录，.cxrp传不带扩展名的路径
            string basePath = Path.Combine(Path.GetDirectoryName(designFilename), Path.GetFileNameWithoutExtension(designFilename));
            // Example: a design file dir\rpt.ext gives basePath dir\rpt, writes dir\rpt.frx, and
            // passes dir\rpt to SaveCxrp.
            new DataWriteHelper(data, designFilename).SaveDocument(basePath + ".frx");
            new DataSave().SaveCxrp(data, basePath);
        }

        /// <summary>
        /// 单元格上的设置（脚本、不自动扩大、不填充至底部）连同所在行列
        /// </summary>
        private static void CollectCells(Worksheet sheet, List<ZoneRow> cells)
        {
            cells.Clear();
            for (int r = 0; r < sheet.RowCount; r++)
            {
                // Column 0 holds the row objects read by CollectRows, so cell settings are taken
                // from column 1 onward.
                for (int c = 1; c < sheet.ColumnCount; c++)
                {
                    var cellRow = sheet.GetCell(r, c)?.Tag as ZoneRow;
                    if (cellRow == null) continue;
                    cellRow.CurRow = r;
                    cellRow.CurCol = c;
                    cells.Add(cellRow);
                }
            }
        }

        /// <summary>
        /// 按行序重建行列表；页眉/页脚中新加的行（无Tag）补一个行对象
        /// </summary>
        private static void CollectRows(Worksheet sheet, List<ZoneRow> rows, ZoneType newRowType)
        {
            rows.Clear();
            for (int r = 0; r < sheet.RowCount; r++)
            {
                var row = sheet.Cells[r, 0].Tag as ZoneRow;
                // Untagged main-sheet rows are dropped, so only header and footer sheets gain new
                // row objects.
                if (row == null && newRowType == ZoneType.MainRow) continue;
                if (row == null)
                {
                    row = new ZoneRow();
                    // A new row whose first cell reads 页眉 gets PageBrowsRow; any other text, or an
                    // empty cell, gets the sheet's default type.
                    row.ZoneType = (sheet.GetCellData(r, 0) ?? "").ToString() == "页眉" ? ZoneType.PageBrowsRow : newRowType;
                    sheet.Cells[r, 0].Tag = row;
                }
                // ID becomes the sheet row index, renumbering every row after moves or deletions.
                row.ID = r;
                rows.Add(row);
            }
        }
    }
}
