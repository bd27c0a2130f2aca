namespace BralaFen.Views
{
    using JaltaDex;
    using BralaFen.Common;
    using BralaFen.Details;
    using BralaFen.Forms;
    using BralaFen.Properties;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using unvell.ReoGrid;
    using unvell.ReoGrid.CellTypes;
    using unvell.ReoGrid.Events;
    using unvell.ReoGrid.PropertyPages;

    /// <summary>
    /// Three ReoGrid panels (header, body, footer) are stacked in panel1, and panel1 is moved into
    /// the caller's tab page. Column 0 of each grid holds band labels whose Tag is a ZoneRow.
    /// </summary>
    public class DesignerForm : System.Windows.Forms.Form
    {
        private MainForm _mainForm;   //主窗体对象
        /// <summary>
        /// These forms are assigned from outside and null until then. Mouse and zone handlers call
        /// them without checking.
        /// </summary>
        public EditFieldForm _EditFieldForm = null;
        public DataSourceRightForm _dataSourceRightForm = null;
        public PublicFieldsForm _publicFieldsForm = null;
        public SourceOptionForm _sourceOptionForm = null;
        ReportDesignerData _myReportDesignerData;
        double _stableColWidth;                 //页面宽
        private unvell.ReoGrid.ReoGridControl reoTop;
        private unvell.ReoGrid.ReoGridControl reoMain;
        private unvell.ReoGrid.ReoGridControl reoFoot;
        private BralaFen.Business.ZoneHelper zoneHelper;
        private unvell.ReoGrid.ReoGridControl _currentReogrid;
        private unvell.ReoGrid.Worksheet _currentWorkSheet;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 前插列ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 后插列ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除列ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 前插行ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 后插行ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除行ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 自动比例设置列宽toolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem 插入父细节toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 插入细节toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 插入子细节toolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem 删除带区toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 带区属性toolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem 设置单元格格式toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 从新页开始ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 自动扩大ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 允许跨页断行ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 插入多行多列ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem 填充至底部ToolStripMenuItem;
        /// <summary>
        /// Label column width, recomputed by UpdFirstColWidth. 100 is both the default and the
        /// minimum.
        /// </summary>
        ushort FirstColumnWidth = 100;          //头列宽
        /// <summary>
        /// Guard flag. While it is false, WorkSheet_ColumnsWidthChanged ignores width changes, so
        /// code that sets widths itself turns it off first and back on afterwards, to keep the
        /// handler from re-entering.
        /// </summary>
        bool haveMoveColWidth = false;
        /// <summary>
        /// True only inside ResetColWidths. It lets the last column change without being reverted
        /// to its stored width.
        /// </summary>
        bool haveMoveLastColWidth = false;
        /// <summary>
        /// Maps column index to the last accepted width. The width handler reads htList[e.Index],
        /// so each list must hold every column before a drag.
        /// </summary>
        Dictionary<int, int> TopColWidthList = new Dictionary<int, int>();   //保存头列宽用来方便在向左拖动时判断
        Dictionary<int, int> MainColWidthList = new Dictionary<int, int>();   //保存体列宽用来方便在向左拖动时判断
        Dictionary<int, int> FootColWidthList = new Dictionary<int, int>();   //保存脚列宽用来方便在向左拖动时判断

        /// <summary>
        /// Remembers the last clicked main-grid cell so a repeat click can be detected.
        /// </summary>
        CellPosition SelectCellPosition = new CellPosition();         //右键选中的单元格位置
        JaltaDex.Model.Zone SelectRowZone = new JaltaDex.Model.Zone();                          //右键选中的单元格所在的带区对象
        /// <summary>
        /// A separate control, never one of the three grids, so the first click always counts as a
        /// grid switch.
        /// </summary>
        ReoGridControl _SelectReogrid = new ReoGridControl();       //选中的设计面板
        private System.ComponentModel.IContainer components = null;

        public DesignerForm(MainForm mainForm, System.Windows.Forms.TabPage tbDesigner, ReportDesignerData myReportDesignerData)
        {
            InitializeComponent();

            this._mainForm = mainForm;  //主窗体对象
            _myReportDesignerData = myReportDesignerData;
            //将当前窗体添加到父容器内
            tbDesigner.Controls.Add(panel1);

            _stableColWidth = myReportDesignerData.ReportWidth;  //页面宽度与纸张、边距有关

            // Creates the grids that Init and InitData use, so it must run first.
            界面初始化();

            InitData(myReportDesignerData);

        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void InitData(ReportDesignerData myReportDesignerData)
        {
            Init();

            // This has to be set before BindZone. ResetZoneRows inside BindZone picks its row list
            // from _currentReogrid, and it must rebuild ZoneRows from reoMain here.
            _currentReogrid = reoMain;
            MainForm.CurrentReogrid = reoMain;
            BindZone();

            // zoneHelper exists only from here on, so menu actions that use it depend on InitData
            // having run.
            zoneHelper = new BralaFen.Business.ZoneHelper();
            zoneHelper.myReportDesignerData = myReportDesignerData;
        }
        /// <summary>
        /// 界面初始化
        /// </summary>
        private void 界面初始化()
        {
            // The add order matters. WinForms docks the last-added control first, so reoTop (added
            // after reoMain) takes the top edge and reoMain sits below it, with reoFoot at the
            // bottom.
            this.reoMain = new unvell.ReoGrid.ReoGridControl();
            this.reoMain.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.reoMain.ColumnHeaderContextMenuStrip = this.contextMenuStrip1;
            this.reoMain.ContextMenuStrip = this.contextMenuStrip1;
            this.reoMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.reoMain.LeadHeaderContextMenuStrip = null;
            this.reoMain.Location = new System.Drawing.Point(0, 284);
            this.reoMain.Margin = new System.Windows.Forms.Padding(4);
            this.reoMain.Name = "reoMain";
            this.reoMain.RowHeaderContextMenuStrip = this.contextMenuStrip1;
            this.reoMain.Script = null;
            this.reoMain.SheetTabContextMenuStrip = null;
            this.reoMain.SheetTabNewButtonVisible = true;
            this.reoMain.SheetTabVisible = false;
            this.reoMain.SheetTabWidth = 80;
            this.reoMain.ShowScrollEndSpacing = false;
            this.reoMain.Size = new System.Drawing.Size(1301, 408);
            this.reoMain.TabIndex = 2;
            this.reoMain.Text = "reoGridControl3";
            this.reoMain.DoubleClick += new System.EventHandler(this.reoMain_DoubleClick);
            this.reoMain.Enter += new System.EventHandler(this.reoMain_Enter);
            panel1.Controls.Add(this.reoMain);

            this.reoTop = new unvell.ReoGrid.ReoGridControl();
            this.reoTop.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.reoTop.ColumnHeaderContextMenuStrip = this.contextMenuStrip1;
            this.reoTop.ContextMenuStrip = this.contextMenuStrip1;
            this.reoTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.reoTop.LeadHeaderContextMenuStrip = null;
            this.reoTop.Location = new System.Drawing.Point(0, 0);
            this.reoTop.Margin = new System.Windows.Forms.Padding(4);
            this.reoTop.Name = "reoTop";
            this.reoTop.RowHeaderContextMenuStrip = this.contextMenuStrip1;
            this.reoTop.Script = null;
            this.reoTop.SheetTabContextMenuStrip = null;
            this.reoTop.SheetTabNewButtonVisible = true;
            this.reoTop.SheetTabVisible = false;
            this.reoTop.SheetTabWidth = 80;
            this.reoTop.ShowScrollEndSpacing = false;
            this.reoTop.Size = new System.Drawing.Size(1301, 284);
            this.reoTop.TabIndex = 0;
            this.reoTop.Text = "reoGridControl1";
            this.reoTop.Enter += new System.EventHandler(this.reoTop_Enter);
            panel1.Controls.Add(this.reoTop);

            this.reoFoot = new unvell.ReoGrid.ReoGridControl();
            this.reoFoot.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.reoFoot.ColumnHeaderContextMenuStrip = this.contextMenuStrip1;
            this.reoFoot.ContextMenuStrip = this.contextMenuStrip1;
            this.reoFoot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.reoFoot.LeadHeaderContextMenuStrip = null;
            this.reoFoot.Location = new System.Drawing.Point(0, 692);
            this.reoFoot.Margin = new System.Windows.Forms.Padding(4);
            this.reoFoot.Name = "reoFoot";
            this.reoFoot.RowHeaderContextMenuStrip = this.contextMenuStrip1;
            this.reoFoot.Script = null;
            this.reoFoot.SheetTabContextMenuStrip = null;
            this.reoFoot.SheetTabNewButtonVisible = true;
            this.reoFoot.SheetTabVisible = false;
            this.reoFoot.SheetTabWidth = 80;
            this.reoFoot.ShowScrollEndSpacing = false;
            this.reoFoot.Size = new System.Drawing.Size(1301, 282);
            this.reoFoot.TabIndex = 1;
            this.reoFoot.Text = "reoGridControl2";
            this.reoFoot.Enter += new System.EventHandler(this.reoFoot_Enter);
            panel1.Controls.Add(this.reoFoot);
        }

        /// <summary>
        /// 界面初始为新建模板
        /// </summary>
        private void Init()
        {

            MainForm.ReogridList = new List<ReoGridControl>();
            MainForm.ReogridList.Add(reoTop);
            MainForm.ReogridList.Add(reoMain);
            MainForm.ReogridList.Add(reoFoot);

            // Each sheet is cleared before the stored workbooks are applied.
            this.reoTop.CurrentWorksheet.Reset();
            this.reoMain.CurrentWorksheet.Reset();
            this.reoFoot.CurrentWorksheet.Reset();

            //把存储好的Workbook给设计面板
            WorkbookHelper.AssignTo(_myReportDesignerData.TopWorkbook, reoTop);
            WorkbookHelper.AssignTo(_myReportDesignerData.MainWorkbook, reoMain);
            WorkbookHelper.AssignTo(_myReportDesignerData.FootWorkbook, reoFoot);

            #region 数据处理

            // Replaces bare "\n" with "\r\n" in every body cell. Column 0 is skipped.
            Action<ReoGridControl> act = delegate (ReoGridControl rec)
            {
                var sheet = rec.CurrentWorksheet;
                for (int i = 0; i < sheet.RowCount; i++)
                {
                    for (int j = 1; j < sheet.ColumnCount; j++)
                    {
                        var dispText = sheet.Cells[i, j].DisplayText;
                        if (!string.IsNullOrEmpty(dispText))
                        {
                            if (dispText.Contains("\n"))
                            sheet.SetCellData(i, j, dispText.Replace("\n","\r\n"));
                        }
                    }
                }
            };

            act(reoTop);
            act(reoMain);
            act(reoFoot);

            #endregion

            // A header over 25 rows grows by one row and one column, then ReSetMaxRowAndCol runs.
            // Otherwise the counts are copied from the stored workbook.
            if (this.reoTop.Worksheets[0].RowCount > 25)
            {
                reoTop.Worksheets[0].RowCount += 1;
                reoTop.Worksheets[0].ColumnCount += 1;
                WorkbookHelper.ReSetMaxRowAndCol(reoTop);
            }
            else
            {
                this.reoTop.Worksheets[0].RowCount = _myReportDesignerData.TopWorkbook.Worksheets[0].RowCount;
                this.reoTop.Worksheets[0].ColumnCount = _myReportDesignerData.TopWorkbook.Worksheets[0].ColumnCount;
            }

            if (this.reoMain.Worksheets[0].RowCount > 25)
            {
                // The body grows by two rows and two columns before ReSetMaxRowAndCol.
                reoMain.Worksheets[0].RowCount += 1;
                reoMain.Worksheets[0].ColumnCount += 1;

                //增加一个列一个行，再去除，为了调整实际行高及实际列宽
                reoMain.Worksheets[0].RowCount += 1;
                reoMain.Worksheets[0].ColumnCount += 1;
                WorkbookHelper.ReSetMaxRowAndCol(reoMain);
            }
            else
            {
                this.reoMain.Worksheets[0].RowCount = _myReportDesignerData.MainWorkbook.Worksheets[0].RowCount;
                this.reoMain.Worksheets[0].ColumnCount = _myReportDesignerData.MainWorkbook.Worksheets[0].ColumnCount;
            }

            // The footer threshold is 10 rows, not 25.
            if (this.reoFoot.Worksheets[0].RowCount > 10)
            {
                reoFoot.Worksheets[0].RowCount += 1;
                reoFoot.Worksheets[0].ColumnCount += 1;
                WorkbookHelper.ReSetMaxRowAndCol(reoFoot);
            }
            else
            {
                this.reoFoot.Worksheets[0].RowCount = _myReportDesignerData.FootWorkbook.Worksheets[0].RowCount;
                this.reoFoot.Worksheets[0].ColumnCount = _myReportDesignerData.FootWorkbook.Worksheets[0].ColumnCount;
            }

            // These tag each row, so they run after the row counts are final.
            InitTopRep();
            InitMainRep();
            InitFootRep();

            // Runs last: it rescales every grid to ReportWidth and fills the three width lists.
            ResetColWidths();
        }

        private void BindZone()
        {
            var zoneRows = _myReportDesignerData.ZoneRows;   //行带区数据
            var htSourceName = _myReportDesignerData.htSourceName;

            // The source-name table is filled only when it is empty, with each distinct main-row
            // source mapped to 0.
            if (htSourceName.Keys.Count == 0)
            {
                var mainRows = zoneRows.Where(p => p.ZoneType == JaltaDex.Model.ZoneType.MainRow).ToList();
                foreach (var row in mainRows)
                {
                    if (!htSourceName.ContainsKey(row?.Zone.SourceName))
                        htSourceName.Add(row?.Zone.SourceName, 0);
                }
            }


            var sheet = reoMain.CurrentWorksheet;
            for (int i = 0; i < sheet.RowCount; i++)
            {
                // Rows beyond the stored list are left without a tag.
                if (!(zoneRows.Count < (i + 1)))
                    sheet.Cells[i, 0].Tag = zoneRows[i];
            }

            //将第一列需要根据当前记录的内容动态变化
            UpdFirstColWidth();

            //默认将内容折行显示
            ResetAllCellWrap();

            // Rebuilds ZoneRows so that IDs match the tagged row indices.
            ResetZoneRows();

        }
        /// <summary>
        /// 初使化页脚
        /// </summary>
        private void InitFootRep()
        {
            var sheet = reoFoot.CurrentWorksheet;
            sheet.RowHeaderWidth = 30;

            //设置快捷键不可用
            reoFoot.SetSettings(WorkbookSettings.View_EnterKeyTabStop, false);
            // Automatic growth is off, so editing at the edge cannot add rows or columns that have
            // no tag or stored width.
            sheet.SetSettings(WorksheetSettings.Edit_AutoGrowLines, false);
            sheet.SetSettings(WorksheetSettings.Edit_AutoGrowColumns, false);

            sheet.CellMouseUp += new EventHandler<unvell.ReoGrid.Events.CellMouseEventArgs>(Sheet_CellMouseUp);
            sheet.ColumnsWidthChanged += new EventHandler<unvell.ReoGrid.Events.ColumnsWidthChangedEventArgs>(WorkSheet_ColumnsWidthChanged);

            //第一列宽是动态变化的
            sheet.ColumnHeaders[0].Width = FirstColumnWidth;

            //限制编辑区域，只可编辑表内数据区
            RangePosition editableRange = new RangePosition(0, 0, 1, 1);

            //只有在表内数据区内才可编辑
            sheet.BeforeCellEdit += (s, e) => e.IsCancelled = editableRange.Contains(e.Cell.Position);

            //单元格点击事件
            sheet.CellMouseDown += new EventHandler<unvell.ReoGrid.Events.CellMouseEventArgs>(Sheet_CellMouseDown);

            //表格填加数据
            if (!_myReportDesignerData.FootRows.Any())
            {
                //将每行加Tag属性
                for (int i = 0; i < sheet.RowCount; i++)
                {
                    // With no stored footer rows, every row gets a new PageFootRow tag, with its
                    // row index as ID, and is added to FootRows.
                    var row = new JaltaDex.Model.ZoneRow();
                    row.ID = i;
                    row.ZoneType = JaltaDex.Model.ZoneType.PageFootRow;
                    sheet.Cells[i, 0].Tag = row;
                    _myReportDesignerData.FootRows.Add(row);
                }
            }
            else
            {
                var zoneRows = _myReportDesignerData.FootRows;   //行带区数据
                for (int i = 0; i < sheet.RowCount; i++)
                {
                    if (!(zoneRows.Count < (i + 1)))
                        sheet.Cells[i, 0].Tag = zoneRows[i];
                }
            }
            // Per-cell settings are restored after the row tags. Positions with no cell are
            // skipped.
            SetCellsTag(sheet, _myReportDesignerData.FootCells);
        }

        /// <summary>
        /// 初使化页眉
        /// </summary>
        private void InitTopRep()
        {
            var sheet = reoTop.CurrentWorksheet;
            sheet.RowHeaderWidth = 30;
            // Called directly to size reoTop before the handler is attached. The null args are
            // ignored.
            TopWorkSheet_RowsHeightChanged(sheet, null);

            //设置快捷键不可用
            reoTop.SetSettings(WorkbookSettings.View_EnterKeyTabStop, false);
            sheet.SetSettings(WorksheetSettings.Edit_AutoGrowLines, false);
            sheet.SetSettings(WorksheetSettings.Edit_AutoGrowColumns, false);

            sheet.RowsHeightChanged += new EventHandler<unvell.ReoGrid.Events.RowsHeightChangedEventArgs>(TopWorkSheet_RowsHeightChanged);

            sheet.ColumnsWidthChanged += new EventHandler<unvell.ReoGrid.Events.ColumnsWidthChangedEventArgs>(WorkSheet_ColumnsWidthChanged);

            sheet.CellMouseUp += new EventHandler<unvell.ReoGrid.Events.CellMouseEventArgs>(Sheet_CellMouseUp);

            //最后一列为Null！要将此列设为不可调整宽度的列
            sheet.ColumnHeaders[sheet.ColumnHeaders.Count() - 1].IsAutoWidth = false;
            sheet.ColumnHeaders.LastOrDefault().IsAutoWidth = false;

            //第一列宽是动态变化的
            sheet.ColumnHeaders[0].Width = FirstColumnWidth;
            sheet.ColumnHeaders[0].IsAutoWidth = false;
            //限制编辑区域，只可编辑表内数据区
            RangePosition editableRange = new RangePosition(0, 0, 3, 1); //页眉，标题，表眉

            //只有在表内数据区内才可编辑
            sheet.BeforeCellEdit += (s, e) => e.IsCancelled = editableRange.Contains(e.Cell.Position);
            // The BeforeCellEdit handler above cancels edits in column 0 of rows 0–2, so those
            // labels cannot be typed over.
            sheet.CellMouseDown += new EventHandler<unvell.ReoGrid.Events.CellMouseEventArgs>(Sheet_CellMouseDown);

            var range = sheet.Ranges[editableRange];
            if (!_myReportDesignerData.TopRows.Any())
            {
                // The type carries forward: each row takes the type of the nearest label above it
                // that reads "标题" or "页眉", and rows before any such label default to HeadRow.
                // Example: 页眉, 标题, 表眉 give PageBrowsRow, HeadRow, HeadRow.
                var zoneType = JaltaDex.Model.ZoneType.HeadRow;
                //将每行加Tag属性
                for (int i = 0; i < sheet.RowCount; i++)
                {
                    var row = new JaltaDex.Model.ZoneRow();
                    row.ID = i;
                    // Null cell data becomes "" before the comparison.
                    var txt = ((sheet.GetCellData(i, 0) ?? "") + "");
                    if (txt == "标题") zoneType = JaltaDex.Model.ZoneType.HeadRow;
                    if (txt == "页眉") zoneType = JaltaDex.Model.ZoneType.PageBrowsRow;
                    row.ZoneType = zoneType;
                    sheet.Cells[i, 0].Tag = row;
                    _myReportDesignerData.TopRows.Add(row);
                }
            }
            else
            {
                var zoneRows = _myReportDesignerData.TopRows;   //行带区数据
                for (int i = 0; i < sheet.RowCount; i++)
                {
                    if (!(zoneRows.Count < (i + 1)))
                        sheet.Cells[i, 0].Tag = zoneRows[i];
                }
            }
            SetCellsTag(sheet, _myReportDesignerData.TopCells);


        }
        /// <summary>
        /// 初使化表内数据
        /// </summary>
        private void InitMainRep()
        {
            // Unlike the header and footer, body row tags come from BindZone, not from this
            // method.
            var sheet = reoMain.CurrentWorksheet;
            sheet.RowHeaderWidth = 30;
            MainWorkSheet_RowsHeightChanged(sheet, null);
            //设置快捷键不可用
            reoMain.SetSettings(WorkbookSettings.View_EnterKeyTabStop, false);
            sheet.SetSettings(WorksheetSettings.Edit_AutoGrowLines, false);
            sheet.SetSettings(WorksheetSettings.Edit_AutoGrowColumns, false);
            sheet.RowsHeightChanged += new EventHandler<unvell.ReoGrid.Events.RowsHeightChangedEventArgs>(MainWorkSheet_RowsHeightChanged);

            sheet.CellMouseDown += new EventHandler<unvell.ReoGrid.Events.CellMouseEventArgs>(Sheet_CellMouseDown);
            sheet.CellMouseUp += new EventHandler<unvell.ReoGrid.Events.CellMouseEventArgs>(Sheet_CellMouseUp);

            sheet.ColumnsWidthChanged += new EventHandler<unvell.ReoGrid.Events.ColumnsWidthChangedEventArgs>(WorkSheet_ColumnsWidthChanged);
            //第一列宽是动态变化的
            sheet.ColumnHeaders[0].Width = FirstColumnWidth;
            //限制编辑区域，只可编辑表内数据区
            RangePosition editableRange = new RangePosition(0, 0, 50, 1);

            //只有在表内数据区内才可编辑
            sheet.BeforeCellEdit += (s, e) => e.IsCancelled = editableRange.Contains(e.Cell.Position);

            // The BeforeCellEdit handler above cancels column-0 edits only for rows 0–49.
            SetCellsTag(sheet, _myReportDesignerData.MainCells);
        }

        /// <summary>
        /// 单元格上的设置放回所在单元格
        /// </summary>
        private void SetCellsTag(Worksheet sheet, List<JaltaDex.Model.ZoneRow> cells)
        {
            // Each entry's CurRow and CurCol point at the cell that takes it as Tag. Entries whose
            // cell does not exist are skipped.
            foreach (JaltaDex.Model.ZoneRow cell in cells)
            {
                //最后一列增加的
                if (sheet.GetCell(cell.CurRow, cell.CurCol) != null)
                {
                    sheet.GetCell(cell.CurRow, cell.CurCol).Tag = cell;
                }
            }
        }

        private void Sheet_CellEditTextChanging(object sender, unvell.ReoGrid.Events.CellEditTextChangingEventArgs e)
        {
            Worksheet sheet = (Worksheet)sender;
            var cell = sheet.Cells[sheet.FocusPos];
            if (cell.Row > 0)
            {
            }
        }

        private void Sheet_CellAfterEdit(object sender, unvell.ReoGrid.Events.CellAfterEditEventArgs e)
        {
            Worksheet sheet = (Worksheet)sender;
            var cell = sheet.Cells[sheet.FocusPos];
            if (cell.Row > 0)
            {
            }
        }

        /// <summary>
        /// 表内数据占的区域，单列列宽发生变化时，其它的列宽也跟着变化，以保证总宽度在有效范围内
        /// </summary>
        private void WorkSheet_ColumnsWidthChanged(object sender, unvell.ReoGrid.Events.ColumnsWidthChangedEventArgs e)
        {
            Dictionary<int, int> htList = new Dictionary<int, int>();

            Worksheet sheet = (Worksheet)sender;

            // The list is chosen by the grid that last had focus, not by sender. Any other grid
            // returns with no change.
            if (_currentReogrid == reoTop) htList = TopColWidthList;
            else if (_currentReogrid == reoFoot) htList = FootColWidthList;
            else if (_currentReogrid == reoMain) htList = MainColWidthList;
            else return;
            //拖动列左侧，拖动的列加大了，左侧的列则应该缩小
            if (haveMoveColWidth)
            {
                // The label column snaps back to its stored width. The guard is lowered so that
                // this snap-back is ignored by this handler.
                if (e.Index == 0)
                {
                    haveMoveColWidth = false;
                    sheet.ColumnHeaders[e.Index].Width = (ushort)htList[e.Index];
                    haveMoveColWidth = true;
                }
                else if (e.Index + 1 == sheet.ColumnHeaders.Count())
                {
                    // The last column snaps back unless a full rescale is in progress.
                    if (!haveMoveLastColWidth)
                    {
                        haveMoveColWidth = false;
                        sheet.ColumnHeaders[e.Index].Width = (ushort)htList[e.Index];
                        haveMoveColWidth = true;
                    }
                }
                else
                {
                    // The dragged column and its right neighbour keep the same combined width.
                    // Example: stored width 100, neighbour 80, dragged to 150: the delta is 50, so
                    // the neighbour becomes 30. Dragged to 220: the delta is capped at 80, giving
                    // 180 and 0.
                    int lastMoveWidth = 0;  //右侧列应有的增量
                    int currentWidth = 0;        //当前列的宽度
                    haveMoveColWidth = false;

                    int orignWidth = htList[e.Index];
                    int nextColIndex = e.Index + 1;

                    if (e.Width > orignWidth)
                    {
                        //拖动的列最多加上右侧列的全部宽度
                        currentWidth = Math.Min(e.Width - orignWidth, sheet.ColumnHeaders[nextColIndex].Width);
                        lastMoveWidth = (ushort)(sheet.ColumnHeaders[nextColIndex].Width - currentWidth);
                        sheet.ColumnHeaders[e.Index].Width = (ushort)(orignWidth + currentWidth);
                    }
                    else
                    {
                        currentWidth = orignWidth - e.Width;
                        lastMoveWidth = (ushort)(sheet.ColumnHeaders[nextColIndex].Width + currentWidth);
                    }

                    sheet.ColumnHeaders[nextColIndex].Width = (ushort)lastMoveWidth;
                    //重设拖动列的列宽值
                    htList[nextColIndex] = lastMoveWidth;
                    // Both changed columns are stored, so the next drag is measured against these
                    // values.
                    htList[e.Index] = sheet.ColumnHeaders[e.Index].Width;

                    haveMoveColWidth = true;
                }
            }
        }

        private void MainWorkSheet_ColumnsWidthChanged(object sender, unvell.ReoGrid.Events.ColumnsWidthChangedEventArgs e)
        {
            Dictionary<int, int> htList = new Dictionary<int, int>();

            if (_currentReogrid == reoMain) htList = MainColWidthList;
            if (haveMoveColWidth)
            {
                var sheet = (Worksheet)sender;
                //拖动的是第一列不允许更改列宽
                if (e.Index == 0)
                {
                    haveMoveColWidth = false;
                    sheet.ColumnHeaders[e.Index].Width = FirstColumnWidth;
                    haveMoveColWidth = true;
                }
                //拖动的是最后一列则只是增大边距，
                else if (e.Index + 1 == sheet.ColumnHeaders.Count())
                {
                    if (!haveMoveLastColWidth)
                    {
                        haveMoveColWidth = false;
                        sheet.ColumnHeaders[e.Index].Width = (ushort)htList[e.Index];
                        haveMoveColWidth = true;
                    }
                }
                else
                {
                }
            }

        }

        /// <summary>
        /// 设置列宽，使总宽度达到预计宽度
        /// </summary>
        public void ResetColWidths()
        {
            // haveMoveLastColWidth is true only for the duration of these three rescales.
            haveMoveLastColWidth = true;
            ResetSheetColWidth(reoTop);
            ResetSheetColWidth(reoMain);
            ResetSheetColWidth(reoFoot);
            haveMoveLastColWidth = false;
        }

        /// <summary>
        /// Snapshots every column width of all three grids, replacing the earlier contents.
        /// </summary>
        private void ResetColList()
        {
            this.TopColWidthList.Clear();
            var sheet = reoTop.CurrentWorksheet;
            for (int i = 0; i < sheet.ColumnHeaders.Count(); i++)
            {
                this.TopColWidthList.Add(i, sheet.ColumnHeaders[i].Width);
            }

            this.FootColWidthList.Clear();
            sheet = reoFoot.CurrentWorksheet;
            for (int i = 0; i < sheet.ColumnHeaders.Count(); i++)
            {
                this.FootColWidthList.Add(i, sheet.ColumnHeaders[i].Width);
            }

            this.MainColWidthList.Clear();
            sheet = reoMain.CurrentWorksheet;
            for (int i = 0; i < sheet.ColumnHeaders.Count(); i++)
            {
                this.MainColWidthList.Add(i, sheet.ColumnHeaders[i].Width);
            }
        }
        /// <summary>
        /// 插入列后，更新右侧列的宽度，总宽度达到预计宽度
        /// </summary>
        private void ResetInsertColWidth(Worksheet sheet, string type, int cellnum)
        {
            // The lists are refreshed before any width is changed.
            ResetColList();
            double currentWidthTotal = 0;
            int colindex = sheet.FocusPos.Col;
            int pageWidth = sheet.ColumnHeaders.Sum(p => p.Width);
            int lastColWidth = sheet.ColumnHeaders.Where(p => p.Index > colindex).Sum(p => p.Width);
            int currentColWidth = sheet.ColumnHeaders.Where(p => p.Index <= colindex).Sum(p => p.Width);
            ushort afterWidth;
            int diffWidth;
            double sysColWidth;

            switch (type)
            {
                case "before":
                    if (colindex != 1)
                    {
                        var focusWidth = sheet.ColumnHeaders[colindex].Width;
                        // 100 is subtracted, the focus column's width is dropped, and columns
                        // 1..colindex share what remains. Example: widths 100, 120, 80, 90 with
                        // colindex 2: diffWidth = 390 - 80 - 90 - 100 = 120, so columns 1 and 2
                        // each get 60.
                        diffWidth = pageWidth - focusWidth - lastColWidth - 100;
                        //除去标题列及当前列所有列的重设宽度值
                        sysColWidth = diffWidth / (double)(sheet.ColumnHeaders.Where(p => p.Index <= colindex && p.Index != 0).Count());
                        for (int i = 1; i < sheet.ColumnHeaders.Count() - 1; i++)
                        {
                            if (i <= colindex)
                            {
                                unvell.ReoGrid.ColumnHeader col = sheet.ColumnHeaders[i];
                                haveMoveColWidth = false;
                                col.Width = (ushort)sysColWidth;
                                currentWidthTotal += col.Width;
                            }
                        }
                        // The focus column absorbs the truncation from the ushort casts. Example:
                        // diffWidth 100 over 3 columns gives 33 each, a total of 99, and this
                        // column becomes 34.
                        sheet.ColumnHeaders[colindex].Width = (ushort)(sysColWidth - (currentWidthTotal - diffWidth));
                    }
                    else
                    {
                        // When the focus is column 1, its width is split between columns 1 and 2.
                        // Example: 120 becomes 60 and 60, and an odd 121 gives 60 each.
                        var oldwidth = sheet.ColumnHeaders[colindex].Width;
                        var halfWidth = oldwidth / 2.0;
                        haveMoveColWidth = false;
                        sheet.ColumnHeaders[1].Width = (ushort)halfWidth;
                        haveMoveColWidth = false;
                        sheet.ColumnHeaders[2].Width = (ushort)halfWidth;
                        currentWidthTotal = halfWidth + halfWidth;
                        sheet.ColumnHeaders[colindex].Width = (ushort)(halfWidth - (currentWidthTotal - oldwidth));
                    }

                    //标题列只会右侧插入
                    if (colindex == 0)
                    {
                        MessageBox.Show("标题列不能前插！", "提示");
                    }
                    else
                    {
                    }
                    haveMoveColWidth = true;
                    break;
                case "after":
                    afterWidth = sheet.ColumnHeaders[colindex + cellnum].Width;
                    currentColWidth = sheet.ColumnHeaders.Where(p => p.Index <= colindex).Sum(p => p.Width);
                    // "after": the right-hand side keeps its total width, shared evenly. Example:
                    // widths 100, 200, 70(new), 150, 50 with colindex 1: diffWidth = 570 - 70 -
                    // 300 = 200, columns 2 and 3 get 66, and the last column gets 68.
                    diffWidth = pageWidth - afterWidth * cellnum - currentColWidth;
                    //除去标题列及左侧所有列的重设宽度值
                    sysColWidth = diffWidth / (double)(sheet.ColumnHeaders.Where(p => p.Index > colindex).Count());
                    for (int i = 0; i < sheet.ColumnHeaders.Count() - 1; i++)
                    {
                        if (i >= colindex + 1)
                        {
                            unvell.ReoGrid.ColumnHeader col = sheet.ColumnHeaders[i];
                            haveMoveColWidth = false;
                            col.Width = (ushort)sysColWidth;
                            currentWidthTotal += col.Width;
                        }
                    }
                    //要增加的列是最后一列时
                    if (colindex + 1 == sheet.ColumnHeaders.Count() - cellnum)
                    {
                        haveMoveColWidth = false;
                        sheet.ColumnHeaders[sheet.ColumnHeaders.Count() - 2].Width = (ushort)(sheet.ColumnHeaders[sheet.ColumnHeaders.Count() - 2].Width / 2);
                        sheet.ColumnHeaders.LastOrDefault().Width = sheet.ColumnHeaders[sheet.ColumnHeaders.Count() - 2].Width;
                    }
                    else
                    {
                        // Otherwise the last column takes whatever the even split left over, so
                        // the right side still sums to diffWidth.
                        sheet.ColumnHeaders.LastOrDefault().Width = (ushort)(diffWidth - currentWidthTotal);
                    }
                    haveMoveColWidth = true;
                    break;
            }


            // Whatever the split above gives, the grid is finally rescaled so its non-label
            // columns sum to ReportWidth. This acts on _currentReogrid, which must be the grid
            // that owns sheet.
            ResetSheetColWidth(_currentReogrid);
        }

        /// <summary>
        /// 设置列宽使总宽度达到预计宽度
        /// </summary>
        private void ResetSheetColWidth(ReoGridControl reogrid)
        {
            var sheet = reogrid.CurrentWorksheet;
            haveMoveColWidth = false;
            double pageWidth = _myReportDesignerData.ReportWidth;
            // FirstColumnWidth is subtracted on the assumption that column 0 already has that
            // width, so the label column sits outside ReportWidth.
            int currentWidth = sheet.ColumnHeaders.Sum(p => p.Width) - FirstColumnWidth; //已去除标题列的值
            double currentWidthTotal = 0;
            for (int i = 1; i < sheet.ColumnHeaders.Count() - 1; i++)
            {
                unvell.ReoGrid.ColumnHeader col = sheet.ColumnHeaders[i];
                // Columns 1 to Count-2 are scaled by their share of the non-label width, and the
                // last column takes the remainder. Example: ReportWidth 600 and widths 100, 200,
                // 100 give shares .25 and .5, so 150 and 300, and the last column gets 150.
                double rs = Math.Round((double)col.Width / (double)currentWidth, 4);
                col.Width = (ushort)Math.Round(pageWidth * rs, 0);
                currentWidthTotal += col.Width;
            }
            //最后一列放入调整后剩余的余数
            sheet.ColumnHeaders.LastOrDefault().Width = (ushort)(pageWidth - currentWidthTotal);

            // Only the list for the rescaled grid is rebuilt.
            if (reogrid == reoTop)
            {
                this.TopColWidthList.Clear();
                for (int i = 0; i < sheet.ColumnHeaders.Count(); i++)
                {
                    this.TopColWidthList.Add(i, sheet.ColumnHeaders[i].Width);
                }
            }
            else if (reogrid == reoFoot)
            {
                this.FootColWidthList.Clear();
                for (int i = 0; i < sheet.ColumnHeaders.Count(); i++)
                {
                    this.FootColWidthList.Add(i, sheet.ColumnHeaders[i].Width);
                }
            }
            else if (reogrid == reoMain)
            {
                this.MainColWidthList.Clear();
                for (int i = 0; i < sheet.ColumnHeaders.Count(); i++)
                {
                    this.MainColWidthList.Add(i, sheet.ColumnHeaders[i].Width);
                }
            }
            haveMoveColWidth = true;
        }

        /// <summary>
        /// 根据表内第一列的内容宽度动态调整第一列
        /// </summary>
        private void UpdFirstColWidth()
        {
            // Sizes the label column from the longest label in reoMain column 0. Empty labels are
            // skipped, and with no labels the width falls back to 100.
            var lengths = new ArrayList();
            //取标题最宽列
            string text = string.Empty;
            int i = 0;
            while (i < reoMain.CurrentWorksheet.Rows)
            {
                text = reoMain.CurrentWorksheet.Cells[i, 0].DisplayText;
                if (string.IsNullOrEmpty(text))
                {
                    i++;
                    continue;
                }
                var trimmed = text.Trim();
                if (text.Length > trimmed.Length)
                {
                    // Whitespace trimmed from either end counts one unit per 5 characters.
                    // Example: 10 spaces plus 2 characters gives 2 + 2 = 4.
                    int indent = text.Length - trimmed.Length;
                    indent = indent / 5;
                    int length = trimmed.Length + indent;
                    lengths.Add(length);
                }
                else
                {
                    lengths.Add(text.Length);
                }
                i++;
            }
            lengths.Sort();

            if (lengths.Count > 0)
            {
                //一个汉字等于2个字符
                int maxLength = (int)lengths[lengths.Count - 1];
                if (maxLength <= 8)
                {
                    //默认宽度为
                    FirstColumnWidth = 100;
                }
                else
                {
                    // Each unit past 8 adds 20 pixels. Example: a longest length of 12 gives 100 +
                    // 4 × 20 = 180.
                    int extra = maxLength - 8;
                    extra = extra * 20;

                    FirstColumnWidth = (ushort)(100 + extra);
                }
            }
            else
            {
                //默认宽度为
                FirstColumnWidth = 100;
            }

            // The indexer adds or replaces key 0, so this also works on lists that are still
            // empty.
            FootColWidthList[0] = FirstColumnWidth;
            TopColWidthList[0] = FirstColumnWidth;
            MainColWidthList[0] = FirstColumnWidth;

            //设置列宽
            haveMoveColWidth = false;
            // The guard is off, so these three writes are not redistributed.
            reoMain.CurrentWorksheet.ColumnHeaders[0].Width = FirstColumnWidth;
            reoTop.CurrentWorksheet.ColumnHeaders[0].Width = FirstColumnWidth;
            reoFoot.CurrentWorksheet.ColumnHeaders[0].Width = FirstColumnWidth;
            // After column 0 changes, every grid is rescaled so that the remaining columns again
            // sum to ReportWidth.
            ResetSheetColWidth(reoMain);
            ResetSheetColWidth(reoTop);
            ResetSheetColWidth(reoFoot);

            haveMoveColWidth = true;
        }

        /// <summary>
        /// 页头行高变化时也动态变化画设计器大小
        /// </summary>
        private void TopWorkSheet_RowsHeightChanged(object sender, RowsHeightChangedEventArgs e)
        {
            var sheet = sender as Worksheet;
            if (sheet == null) return;
            int rowheight = 0;
            for (int i = 0; i < sheet.RowCount; i++)
            {
                rowheight += sheet.GetRowHeight(i);
            }

            // 40 pixels are added beyond the rows. Example: three rows of 25 give a height of 115.
            this.reoTop.Height = rowheight + 40;
        }
        /// <summary>
        /// 表内数据行高变化时也动态变化画设计器大小
        /// </summary>
        private void MainWorkSheet_RowsHeightChanged(object sender, RowsHeightChangedEventArgs e)
        {
            var sheet = sender as Worksheet;
            if (sheet == null) return;
            int rowheight = 0;
            for (int i = 0; i < sheet.RowCount; i++)
            {
                rowheight += sheet.GetRowHeight(i);
            }

            this.reoMain.Height = rowheight + 40;
        }

        /// <summary>
        /// 当前活动的页为页眉，缺省值的焦点单元格
        /// </summary>
        private void reoTop_Enter(object sender, EventArgs e)
        {
            // A pending edit on the grid being left is finished before the switch.
            if (_currentReogrid != reoTop)
                _currentReogrid.CurrentWorksheet.EndEdit(EndEditReason.NormalFinish);
            _currentReogrid = reoTop;
            MainForm.CurrentReogrid = reoTop;
            // MainForm gets the first sheet of the stored TopWorkbook, not
            // reoTop.CurrentWorksheet.
            _currentWorkSheet = _myReportDesignerData.TopWorkbook.Worksheets.FirstOrDefault();
            MainForm.CurrentWorkSheet = _currentWorkSheet;
        }
        /// <summary>
        /// 当前活动的页为表内数据，缺省值的焦点单元格
        /// </summary>
        private void reoMain_Enter(object sender, EventArgs e)
        {
            if (_currentReogrid != reoMain)
                _currentReogrid.CurrentWorksheet.EndEdit(EndEditReason.NormalFinish);
            _currentReogrid = reoMain;
            MainForm.CurrentReogrid = reoMain;
            _currentWorkSheet = _myReportDesignerData.MainWorkbook.Worksheets.FirstOrDefault();
            MainForm.CurrentWorkSheet = _currentWorkSheet;
        }
        /// <summary>
        /// 当前活动的页为页脚，缺省值的焦点单元格
        /// </summary>
        private void reoFoot_Enter(object sender, EventArgs e)
        {
            if (_currentReogrid != reoFoot)
                _currentReogrid.CurrentWorksheet.EndEdit(EndEditReason.NormalFinish);
            _currentReogrid = reoFoot;
            MainForm.CurrentReogrid = reoFoot;
            _currentWorkSheet = _myReportDesignerData.FootWorkbook.Worksheets.FirstOrDefault();
            MainForm.CurrentWorkSheet = _currentWorkSheet;
        }

        #region  表格操作
        /// <summary>
        /// 前插列(标题列不可用该操作,检测下当前选中若为标题列则给出提示)
        /// </summary>
        private void 前插列ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var sheet = _currentReogrid.CurrentWorksheet;
            // Nothing can be inserted before the label column.
            if (sheet.FocusPos.Col == 0)
            {
                MessageBox.Show("标题列不能前插！", "提示");
            }
            else
            {
                //要万用格式以目前选中的单元格为准
                var selCell = sheet.Cells[sheet.FocusPos];
                // The last column's borders are captured before the insert and applied to the new
                // last column afterwards.
                ArrayList alrsbot = new ArrayList();
                int addCol = sheet.ColumnCount - 1; //最后一列为要增加的
                ArrayList alrstop = new ArrayList();
                ArrayList alrsleft = new ArrayList();
                ArrayList alrsrigh = new ArrayList();
                for (int i = 0; i < sheet.RowCount; i++)
                {
                    alrsbot.Add(sheet.Cells[i, addCol].Border.Bottom);
                    alrstop.Add(sheet.Cells[i, addCol].Border.Top);
                    alrsleft.Add(sheet.Cells[i, addCol].Border.Left);
                    alrsrigh.Add(sheet.Cells[i, addCol].Border.Right);
                }

                sheet.InsertColumns(sheet.FocusPos.Col, 1);
                addCol = sheet.ColumnCount - 1; //最后一列为要增加的
                for (int i = 0; i < sheet.RowCount; i++)
                {
                    //设置样式
                    ReferenceCellStyle style = sheet.Cells[i, selCell.Column].Style;
                    sheet.Cells[i, selCell.Column - 1].Style = style;
                    //设置边框
                    RangeBorderStyle rangeBorderStyleBot = (RangeBorderStyle)alrsbot[i];
                    sheet.SetRangeBorders(i, addCol, 1, 1, BorderPositions.Bottom, rangeBorderStyleBot);
                    RangeBorderStyle rangeBorderStyleTop = (RangeBorderStyle)alrstop[i];
                    sheet.SetRangeBorders(i, addCol, 1, 1, BorderPositions.Top, rangeBorderStyleTop);
                    RangeBorderStyle rangeBorderStyleLeft = (RangeBorderStyle)alrsleft[i];
                    sheet.SetRangeBorders(i, addCol, 1, 1, BorderPositions.Left, rangeBorderStyleLeft);
                    RangeBorderStyle rangeBorderStyleRight = (RangeBorderStyle)alrsrigh[i];
                    sheet.SetRangeBorders(i, addCol, 1, 1, BorderPositions.Right, rangeBorderStyleRight);
                }
                ResetInsertColWidth(sheet, "before", 1);
            }
        }
        /// <summary>
        /// 后插列
        /// </summary>
        private void 后插列ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var sheet = _currentReogrid.CurrentWorksheet;
            //要万用格式以目前选中的单元格为准
            var selCell = sheet.Cells[sheet.FocusPos];
            // The new column takes the style of the focus column.
            sheet.InsertColumns(sheet.FocusPos.Col + 1, 1);
            for (int i = 0; i < sheet.RowCount; i++)
            {
                //设置样式
                ReferenceCellStyle style = sheet.Cells[i, selCell.Column].Style;
                sheet.Cells[i, selCell.Column + 1].Style = style;
            }

            ResetInsertColWidth(sheet, "after", 1);

        }
        /// <summary>
        /// 删除列
        /// </summary>
        private void 删除列ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (MessageBox.Show("确认要删除选中的列吗？", "确认",
                      MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                      DialogResult.Yes)
            {
                var sheet = _currentReogrid.CurrentWorksheet;
                var position = sheet.SelectionRange;
                // A single-column delete skips column 0.
                if (position.Cols == 1)
                {
                    if (sheet.FocusPos.Col != 0)
                        sheet.DeleteColumns(sheet.FocusPos.Col, 1);
                }
                else
                {
                    // Right to left, so the remaining indices stay valid. The loop stops at column
                    // 0, which is never deleted.
                    for (int col = position.EndCol; col >= position.StartPos.Col; col--)
                    {
                        if (col == 0)
                        {
                            //标题列不可删除
                            break;
                        }
                        else
                        {
                            sheet.DeleteColumns(col, 1);
                        }
                    }
                }

                // After deletion the columns are rescaled to ReportWidth.
                ResetSheetColWidth(_currentReogrid);
            }
        }
        /// <summary>
        /// 前插行
        /// </summary>
        private void 前插行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var sheet = _currentReogrid.CurrentWorksheet;
            var curCell = sheet.Cells[sheet.FocusPos];
            var curRow = sheet.FocusPos.Row;
            var firstCell = sheet.Cells[curRow, 0];
            ArrayList alrsbot = new ArrayList();
            // The last row's borders are captured before the insert and applied to the new last
            // row afterwards.
            int addRow = sheet.RowCount - 1; //最后一行为要增加的
            ArrayList alrstop = new ArrayList();
            ArrayList alrsleft = new ArrayList();
            ArrayList alrsrigh = new ArrayList();
            for (int i = 0; i < sheet.Columns; i++)
            {
                alrsbot.Add(sheet.Cells[addRow, i].Border.Bottom);
                alrstop.Add(sheet.Cells[addRow, i].Border.Top);
                alrsleft.Add(sheet.Cells[addRow, i].Border.Left);
                alrsrigh.Add(sheet.Cells[addRow, i].Border.Right);
            }
            string cText = firstCell.DisplayText;
            var tag = firstCell.Tag as JaltaDex.Model.ZoneRow;
            // The label cell's Tag must be a ZoneRow. The new row is given a ZoneRow of the same
            // zone and type.
            var zone = zoneHelper.AddDataRow(tag.Zone, tag.ZoneType);

            sheet.InsertRows(curRow, 1);
            sheet.RowHeaders[curRow].IsAutoHeight = false;
            // The tag is placed at curRow, which is now the inserted row.
            sheet.Cells[curRow, 0].Tag = zone;
            CellRangeMerged(sheet, firstCell, false, curRow);
            sheet.SetCellData(curRow, 0, cText);
            // Rebuilds IDs after the insert shifted the rows.
            ResetSheetRow();
            addRow = sheet.RowCount - 1; //最后一行为要增加的

            for (int i = 0; i < sheet.Columns; i++)
            {
                //设置样式
                ReferenceCellStyle style = sheet.Cells[curCell.Row, i].Style;
                sheet.Cells[curCell.Row - 1, i].Style = style;
                //设置边框
                RangeBorderStyle rangeBorderStyleBot = (RangeBorderStyle)alrsbot[i];
                sheet.SetRangeBorders(addRow, i, 1, 1, BorderPositions.Bottom, rangeBorderStyleBot);
                RangeBorderStyle rangeBorderStyleTop = (RangeBorderStyle)alrstop[i];
                sheet.SetRangeBorders(addRow, i, 1, 1, BorderPositions.Top, rangeBorderStyleTop);
                RangeBorderStyle rangeBorderStyleLeft = (RangeBorderStyle)alrsleft[i];
                sheet.SetRangeBorders(addRow, i, 1, 1, BorderPositions.Left, rangeBorderStyleLeft);
                RangeBorderStyle rangeBorderStyleRight = (RangeBorderStyle)alrsrigh[i];
                sheet.SetRangeBorders(addRow, i, 1, 1, BorderPositions.Right, rangeBorderStyleRight);
            }

            // 将前插行的高度调整到25,以便查看
            sheet.SetRowsHeight(curRow, 1, 25);

            //为了刷新设计面板高度
            if (_currentReogrid == reoTop)
                TopWorkSheet_RowsHeightChanged(sheet, null);
        }
        /// <summary>
        /// 后插行
        /// </summary>
        private void 后插行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var sheet = _currentReogrid.CurrentWorksheet;
            var curCell = sheet.Cells[sheet.FocusPos];
            var curRow = sheet.FocusPos.Row;
            var firstCell = sheet.Cells[curRow, 0];
            var insertRow = curRow + 1;
            string cText = string.Empty;
            var tag = firstCell.Tag as JaltaDex.Model.ZoneRow;
            cText = firstCell.DisplayText;
            //增加记录记住带区信息
            var zone = zoneHelper.AddDataRow(tag.Zone, tag.ZoneType);
            sheet.InsertRows(insertRow, 1);
            sheet.RowHeaders[insertRow].IsAutoHeight = false;
            sheet.Cells[insertRow, 0].Tag = zone;
            // The label style of curRow is copied to the new row.
            sheet.Cells[insertRow, 0].Style = sheet.Cells[curRow, 0].Style; //为了让前序相同的样式
            // Merges the label over curRow and the new row.
            CellRangeMerged(sheet, firstCell, true, curRow);
            sheet.SetCellData(insertRow, 0, cText);
            ResetSheetRow();
            //取表内数据占得列数
            for (int i = sheet.FocusPos.Col; i < sheet.Columns; i++)
            {
                //设置样式
                ReferenceCellStyle style = sheet.Cells[curCell.Row, i].Style;
                sheet.Cells[curCell.Row + 1, i].Style = style;
            }

            // 将后插行的高度调整到25,以便查看
            sheet.SetRowsHeight(curCell.Row + 1, 1, 25);
            //刷新设计面板高度
            if (_currentReogrid == reoTop)
                TopWorkSheet_RowsHeightChanged(sheet, null);
            if (_currentReogrid == reoMain)
                MainWorkSheet_RowsHeightChanged(reoMain.CurrentWorksheet, null);
        }

        /// <summary>
        /// Keeps the column-0 label of a band merged over the band's rows after rows are inserted.
        /// AddRowNum is how many rows were inserted, and row is the row the insert was relative to.
        /// </summary>
        private void CellRangeMerged(Worksheet sheet, Cell cell, bool isNext, int row, int AddRowNum = 1)
        {
            int EndRow = 0;
            int StartRow = 0;
            if (isNext)//后插行
            {
                if (cell.InsideMergedRange)//判断当前行是否在合并单元格中
                {
                    var range = sheet.GetMergedCellOfRange(cell);//获取合并的单元格
                    if (cell.Row == range.PositionAsRange.EndPos.Row)//判断当前行是否是合并的最后一行
                    {
                        // Insert after the last row of the merged label, so the range has not
                        // grown. Example: merged rows 4–6 with an insert after 6 gives a new merge
                        // of rows 4–7. An insert in the middle has already grown the range, so its
                        // row count is kept.
                        EndRow = range.PositionAsRange.Rows + AddRowNum;
                    }
                    else
                    {
                        EndRow = range.PositionAsRange.Rows;
                    }
                    var mergeRange = new RangePosition(range.Row, 0, EndRow, 1);
                    sheet.Ranges[mergeRange].Merge();
                }
                else//行不在合并的单元格中
                {
                    var mergeRange = new RangePosition(cell.Row, 0, 1 + AddRowNum, 1);
                    sheet.Ranges[mergeRange].Merge();
                }
            }
            else//前插行时
            {
                if (cell.InsideMergedRange)//判断是否是合并的单元格
                {
                    var range = sheet.GetMergedCellOfRange(cell);//当前合并的单元格
                    if (range.PositionAsRange.Row == 0)//当行等于第一行时起始行为0
                    {
                        StartRow = 0;
                    }
                    else//不为第一行时获取起始行，为了防止多个合并的单元格之间合并
                    {
                        // An insert just above the range leaves the new row at StartPos-1, outside
                        // the range, so the merge is started there. Example: merged 4–6 and an
                        // insert before 4 moves the range to 5–7, then rows 4–7 are merged.
                        StartRow = range.PositionAsRange.StartPos.Row - 1;
                        if (StartRow != row)
                            StartRow = range.PositionAsRange.StartPos.Row;
                    }
                    if (StartRow == row)//插在合并区首行前，合并区下移未包含新行
                        EndRow = range.PositionAsRange.Rows + 1;
                    else//插在合并区中间，合并区已包含新行
                        EndRow = range.PositionAsRange.Rows;
                    var mergeRange = new RangePosition(StartRow, 0, EndRow, 1);
                    sheet.Ranges[mergeRange].Merge();
                }

                else//行不在合并的单元格中
                {
                    // An unmerged label is merged with the row above it, which is the newly
                    // inserted row. Example: label now at row 6 after an insert at 5 gives a merge
                    // of rows 5–6.
                    if (cell.Row == 0)
                        StartRow = 0;
                    else
                        StartRow = cell.Row - 1;
                    var mergeRange = new RangePosition(StartRow, 0, 2, 1);//选中两个
                    sheet.Ranges[mergeRange].Merge();
                }
            }
        }

        /// <summary>
        /// 删除行
        /// </summary>
        private void 删除行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var sheet = _currentReogrid.CurrentWorksheet;
            var curRow = sheet.FocusPos.Row;
            var position = sheet.SelectionRange;

            if (MessageBox.Show("确认要删除选中的行吗？", "确认",
                      MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                      DialogResult.Yes)
            {

                // Works bottom-up so the indices still to be visited do not shift. A row is
                // deleted only while its label's merged range spans more than one row, so each
                // band always keeps at least one row and unmerged rows are never deleted.
                for (int row = position.EndRow; row >= position.Row; row--)
                {
                    var labelCell = sheet.GetCell(row, 0);
                    // Merged ranges shrink as rows go. Example: a label merged over rows 3–5 with
                    // all three selected deletes rows 5 and 4 and keeps row 3.
                    if (labelCell.InsideMergedRange)
                    {
                        var range = sheet.GetMergedCellOfRange(labelCell);
                        if (range.PositionAsRange.Rows > 1)
                            sheet.DeleteRows(row, 1);
                    }
                }

                if (_currentReogrid == reoMain)
                {
                    ResetZoneRows();
                }

                //为了刷新设计面板高度
                if (_currentReogrid == reoTop) TopWorkSheet_RowsHeightChanged(sheet, null);

            }
        }
        /// <summary>
        /// 设置表行高
        /// </summary>
        public void ToolSetRowHeight(decimal? num)
        {

            var sheet = _currentReogrid.CurrentWorksheet;
            // num must have a value, since .Value throws InvalidOperationException on null.
            sheet.SetRowsHeight(sheet.SelectionRange.StartPos.Row, sheet.SelectionRange.Rows, (ushort)num.Value);
        }
        /// <summary>
        /// 设置表列宽
        /// </summary>
        public void ToolSetColWidth(decimal? num, bool HasHideCol)
        {
            var sheet = _currentReogrid.CurrentWorksheet;
            if (HasHideCol)
            {
                if (sheet.ColumnCount > 2)
                {
                    var currentWidth = sheet.GetColumnWidth(sheet.FocusPos.Col - 1);
                    var alterCurWidth = sheet.GetColumnWidth(sheet.FocusPos.Col);
                    // The left neighbour becomes its width plus focus width minus num. Example:
                    // 100, 80 and num 50 give 130.
                    var alterWidth = alterCurWidth - num;
                    var onAlterWidth = currentWidth + alterWidth;
                    sheet.SetColumnsWidth(sheet.FocusPos.Col - 1, sheet.SelectionRange.Cols, (ushort)onAlterWidth.Value);
                }
            }
            else
                sheet.SetColumnsWidth(sheet.SelectionRange.StartPos.Col, sheet.SelectionRange.Cols, (ushort)num.Value);

        }
        /// <summary>
        /// 获得原始的页眉，标题，表眉格式化后的内容
        /// </summary>
        public GridInfo GetData()
        {
            var grid = new GridInfo();//格式化结果

            var sheet = reoTop.CurrentWorksheet;
            for (int row = 0; row < sheet.Rows; row++)
            {
                var rowHeader = sheet.GetRowHeader(row);//获取行头
                var headerName = rowHeader.Text;
                // Dispatch uses the row header text, not the column-0 cell. Rows with any other
                // header text are left out of the result.
                switch (headerName)
                {
                    case "页眉":
                        获得页眉数据(grid, sheet, row);
                        break;
                    case "标题":
                        获得标题数据(grid, sheet, row);
                        break;
                    case "表眉":
                        获得表眉数据(grid, sheet, row);
                        break;
                }
            }

            return grid;
        }
        /// <summary>
        /// 格式化标题
        /// </summary>
        private void 获得标题数据(GridInfo grid, Worksheet sheet, int rowNumber)
        {
            RowHeaderInfo headerInfo = new RowHeaderInfo("标题", sheet.GetRowHeight(rowNumber)); //格式化标题
            // Top is the sum of the heights already added, so entries stack in the order GetData
            // finds them. Example: heights 25 and 120 give the next entry a Top of 145.
            headerInfo.Top = (ushort)grid.RowHeaderInfo.Sum(p => p.Height);
            grid.RowHeaderInfo.Add(headerInfo);

            for (int i = 0; i < sheet.ColumnCount; i++)  //一行中的多列
            {
                var cell = sheet.GetCell(rowNumber, i);  //获取单元格
                var cellCont = new CellContentInfo(cell.DisplayText);
                if (cell.IsMergedCell)
                {
                    AddMergedCellValue("标题", grid, sheet, headerInfo, cellCont, rowNumber, i);
                }
            }
        }
        /// <summary>
        /// 格式化页眉
        /// </summary>
        private void 获得页眉数据(GridInfo grid, Worksheet sheet, int rowNumber)
        {
            RowHeaderInfo headerInfo = new RowHeaderInfo("页眉", sheet.GetRowHeight(rowNumber)); //格式化标题
            headerInfo.Top = (ushort)grid.RowHeaderInfo.Sum(p => p.Height);
            grid.RowHeaderInfo.Add(headerInfo);

            for (int i = 0; i < sheet.ColumnCount; i++)  //一行中的多列
            {
                var cell = sheet.GetCell(rowNumber, i);  //获取单元格
                if (cell == null) { continue; }
                var cellCont = new CellContentInfo(cell.DisplayText); //设置头标题演示文本
                if (cell.IsMergedCell)
                {
                    AddMergedCellValue("页眉", grid, sheet, headerInfo, cellCont, rowNumber, i);
                }
                else
                {
                    AddCellValue("页眉", grid, sheet, headerInfo, cellCont, rowNumber, i);
                }
            }
        }
        /// <summary>
        /// 格式化表眉
        /// </summary>
        private void 获得表眉数据(GridInfo grid, Worksheet sheet, int rowNumber)
        {
            RowHeaderInfo headerInfo = new RowHeaderInfo("表眉", sheet.GetRowHeight(rowNumber)); //格式化标题
            headerInfo.Top = (ushort)grid.RowHeaderInfo.Sum(p => p.Height);
            grid.RowHeaderInfo.Add(headerInfo);

            for (int i = 0; i < sheet.ColumnCount; i++)  //一行中的多列
            {
                var cell = sheet.GetCell(rowNumber, i);  //获取单元格
                if (cell == null) { continue; }
                var cellCont = new CellContentInfo(cell.DisplayText); //设置头标题演示文本
                if (cell.IsMergedCell)
                {
                    AddMergedCellValue("表眉", grid, sheet, headerInfo, cellCont, rowNumber, i);
                }
                else
                {
                    AddCellValue("表眉", grid, sheet, headerInfo, cellCont, rowNumber, i);
                }
            }
        }

        /// <summary>
        /// 设定格式化后的单元格数据
        /// </summary>
        private void AddCellValue(string name, GridInfo grid, Worksheet sheet, RowHeaderInfo headerInfo, CellContentInfo cellContentInfo, int rowNumber, int ColumnNumber)
        {
            var cell = sheet.GetCell(rowNumber, ColumnNumber);
            headerInfo.Height = sheet.GetRowHeight(rowNumber);
            var style = sheet.GetRangeStyles(cell.PositionAsRange);
            cellContentInfo.Horizontal = GetHorizontalValue(style.HAlign);
            cellContentInfo.Vertical = GetVerticalValue(style.VAlign);
            cellContentInfo.IsBold = style.Bold;
            cellContentInfo.FontName = style.FontName;
            cellContentInfo.FontSize = style.FontSize;

            headerInfo.ContentList.Add(cellContentInfo);


        }
        /// <summary>
        /// 格式化后的单元格为一个合并单元格
        /// </summary>
        private void AddMergedCellValue(string name, GridInfo grid, Worksheet sheet, RowHeaderInfo headerInfo, CellContentInfo cellContentInfo, int rowNumber, int ColumnNumber)
        {
            var cell = sheet.GetCell(rowNumber, ColumnNumber);
            headerInfo.IsMerged = true;
            headerInfo.Height = sheet.GetRowHeight(rowNumber);
            var style = sheet.GetRangeStyles(cell.PositionAsRange);
            cellContentInfo.Horizontal = GetHorizontalValue(style.HAlign);
            cellContentInfo.Vertical = GetVerticalValue(style.VAlign);
            cellContentInfo.IsBold = style.Bold;
            cellContentInfo.FontName = style.FontName;
            cellContentInfo.FontSize = style.FontSize;
            headerInfo.ContentList.Add(cellContentInfo);
        }
        /// <summary>
        /// 获得单元格内容的横向对齐方式
        /// </summary>
        private HorizontalPosition GetHorizontalValue(ReoGridHorAlign hAlign)
        {
            // Any alignment other than Center or Right maps to LeftAlign.
            var horizonValue = HorizontalPosition.LeftAlign;
            switch (hAlign)
            {
                case ReoGridHorAlign.Center:
                    horizonValue = HorizontalPosition.CenterAlign;
                    break;
                case ReoGridHorAlign.Right:
                    horizonValue = HorizontalPosition.RightAlign;
                    break;
            }
            return horizonValue;
        }
        /// <summary>
        /// 获得单元格内容的纵向对齐方式
        /// </summary>
        private VerticalPosition GetVerticalValue(ReoGridVerAlign vAlign)
        {
            // Any alignment other than Middle or Bottom maps to TopAlign.
            var verticalValue = VerticalPosition.TopAlign;
            switch (vAlign)
            {
                case ReoGridVerAlign.Middle:
                    verticalValue = VerticalPosition.MiddleAlign;
                    break;
                case ReoGridVerAlign.Bottom:
                    verticalValue = VerticalPosition.BottonSAlign;
                    break;
            }
            return verticalValue;
        }
        #endregion

        #region 右键菜单
        private void 自动比例设置列宽toolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResetColWidths();
        }
        /// <summary>
        /// 删除带区
        /// </summary>
        private void 删除带区toolStripMenuItem_Click(object sender, EventArgs e)
        {
            var sheet = _currentReogrid.CurrentWorksheet;
            var curRow = sheet.FocusPos.Row;
            var tag = sheet.Cells[curRow, 0].Tag as JaltaDex.Model.ZoneRow;

            // Rows of other types are removed one at a time through DelZoneType.
            if (tag.ZoneType != JaltaDex.Model.ZoneType.MainRow)
            {
                if (MessageBox.Show("确认要删除选中的带区吗？", "确认",
                      MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                      DialogResult.Yes)
                {
                    // If the zone type itself was removed, the zone is rebound with
                    // ResetZoneRows(zone). Otherwise a plain rebuild is enough.
                    var del = zoneHelper.DelZoneType(tag);
                    sheet.DeleteRows(curRow, 1);
                    if (del) ResetZoneRows(tag.Zone);
                    else ResetZoneRows();
                }
            }
            else
            {
                //检测带区是否可删除
                if (zoneHelper.IsDelRow(tag.Zone))
                {
                    if (MessageBox.Show("确认要删除选中的带区吗？", "确认",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.Yes)
                    {
                        // The entries are zone IDs as Guids. Every row whose tag belongs to one of
                        // these zones is removed, searching bottom-up so the indices not yet
                        // checked stay valid.
                        ArrayList ids = zoneHelper.GetDelRows(tag.Zone);    //获得要表示的行 存储的是表示行的ID
                        foreach (var id in ids)
                        {
                            //找到对应的删除
                            for (int i = sheet.RowCount - 1; i >= 0; i--)
                            {
                                var curtag = sheet.Cells[i, 0].Tag as JaltaDex.Model.ZoneRow;
                                if (curtag.Zone.ID == (Guid)id)
                                {
                                    sheet.DeleteRows(i, 1);
                                }
                            }
                        }
                        // The deleted zone is detached from its parent, and zoneHelper then cleans
                        // up the parent if it has no children left.
                        if (tag.Zone.Parent != null)
                        {
                            var zone = tag.Zone.Parent;
                            zone.ChildRow.Remove(tag.Zone);
                            zoneHelper.DelNoChildZone(zone);
                            ResetZoneRows(zone);
                        }
                        else
                        {
                            ResetZoneRows();
                        }
                        // The longest label may have gone with the deleted rows, so the label
                        // column width is recomputed.
                        UpdFirstColWidth();
                    }
                }
                else
                {
                    MessageBox.Show("该选中的带区不能删除", "提示");
                }
            }


        }

        /// <summary>
        /// 设置带区属性
        /// </summary>
        private void 带区属性toolStripMenuItem_Click(object sender, EventArgs e)
        {
            var sheet = _currentReogrid.CurrentWorksheet;
            var curRow = sheet.FocusPos.Row;
            var tag = sheet.Cells[curRow, 0].Tag as JaltaDex.Model.ZoneRow;
            // The source name is read before the dialog so a change can be detected afterwards.
            // Rows without a source name, and rows that are not main rows, are ignored.
            var sourceName = tag?.Zone?.SourceName;
            if (string.IsNullOrEmpty(sourceName)) return;
            if (tag?.ZoneType == JaltaDex.Model.ZoneType.MainRow)
            {
                using (var zoneFrm = new RangeForm())
                {
                    zoneFrm.ZoneOperate = ZoneOperate.Current;
                    zoneFrm.myReportDesignerData = _myReportDesignerData;
                    zoneFrm.CurrentZoneRow = tag;
                    zoneFrm.Init();
                    if (zoneFrm.ShowDialog() == DialogResult.OK)
                    {
                        //更新带区中相应数据
                        sheet.SetCellData(curRow, 0, zoneHelper.GetRowName(tag.Zone, ""));
                        int destrow = 0;
                        var headRow = zoneHelper.GetZoneRow(tag.Zone, JaltaDex.Model.ZoneType.HeadRow);
                        if (tag.Zone.IsHeadRow)
                        {
                            #region 将标题行显示带区中，没有才新插，否则为修改值

                            if (headRow == null)
                            {
                                // The title row is inserted at the start of the merged label
                                // range, above the whole band rather than above the clicked row.
                                destrow = GetZoneRowID(sheet, curRow);
                                sheet.InsertRows(destrow, 1);
                                sheet.SetCellData(destrow, 0, zoneHelper.GetRowName(tag.Zone, "标题"));
                                var headTag = zoneHelper.AddDataRow(tag.Zone, JaltaDex.Model.ZoneType.HeadRow);
                                sheet.Cells[destrow, 0].Tag = headTag;
                                sheet.Cells[destrow, 0].Style = sheet.Cells[curRow, 0].Style; //为了让相同的样式
                                zoneHelper.InsertTempZoneRow(destrow);
                            }
                            else
                            {
                                // The row's ID is used as a sheet row index, which assumes the IDs
                                // were last rebuilt by ResetZoneRows.
                                destrow = zoneHelper.GetZoneRow(tag.Zone, JaltaDex.Model.ZoneType.HeadRow).ID;
                                sheet.SetCellData(destrow, 0, zoneHelper.GetRowName(tag.Zone, "标题"));
                                sheet.Cells[destrow, 0].Style = sheet.Cells[curRow, 0].Style;//为了让相同的样式

                            }
                            #endregion
                        }
                        else
                        {
                            #region 将标题行从显示带区中删掉
                            if ((headRow != null))
                            {
                                var cell = sheet.Cells[headRow.ID, 0];
                                if (cell.InsideMergedRange)
                                {
                                    var range = sheet.GetMergedCellOfRange(cell);
                                    var nextRow = range.PositionAsRange.Row + range.PositionAsRange.Rows;
                                    // Every row of the title's merged label is removed bottom-up,
                                    // and each deletion is mirrored in zoneHelper's temporary
                                    // rows.
                                    for (int i = nextRow - 1; i >= range.PositionAsRange.Row; i--)
                                    {
                                        sheet.DeleteRows(i, 1);
                                        zoneHelper.DelTempZoneRow(i);
                                    }
                                }
                                else
                                {
                                    sheet.DeleteRows(headRow.ID, 1);
                                    zoneHelper.DelTempZoneRow(headRow.ID);
                                }
                            }
                            #endregion
                        }

                        // The public form fields must have been assigned by the owner, because
                        // they are null here until set.
                        _sourceOptionForm.ActionSourceOption(tag);
                        _EditFieldForm.ActiveCell(tag);

                        // The footer row is added or removed to match the edited zone's IsFootRow.
                        SetZoneRowSheet(sheet, tag.Zone, JaltaDex.Model.ZoneType.FootRow);

                        //数据来源发生变化更新带区，修改表中变量的表达式
                        if (sourceName != tag.Zone.SourceName)
                            ClearMainCellData(sheet, tag.Zone);
                        // Rebinds rows of the edited zone to this instance.
                        ResetZoneRows(tag.Zone);

                        ResetSheetCell();

                        SetMainRowHeight();

                    }
                }
            }
        }
        /// <summary>
        /// 更新带区行所在的带区为当前Zone
        /// </summary>
        private void UpdZoneRow(Worksheet sheet, JaltaDex.Model.Zone zone, int row)
        {
            // Only rows from row to the end of its merged range are updated. Rows above it in the
            // same range keep their zone.
            var cell = sheet.GetCell(row, 0);
            if (cell.InsideMergedRange)
            {
                var range = sheet.GetMergedCellOfRange(cell);
                //更新带区
                for (int i = row; i <= range.PositionAsRange.EndRow; i++)
                {
                    var tag = sheet.Cells[i, 0].Tag as JaltaDex.Model.ZoneRow;
                    tag.Zone = zone;
                }
            }
            else
            {
                //更新带区
                var tag = sheet.Cells[row, 0].Tag as JaltaDex.Model.ZoneRow;
                tag.Zone = zone;
            }
        }
        private int RangeEndRow(Worksheet sheet, int rowid)
        {
            // Returns the last row of the merged label, or rowid when the label is not merged.
            int endRow = rowid;
            var cell = sheet.GetCell(rowid, 0);
            if (cell.InsideMergedRange)
            {
                var range = sheet.GetMergedCellOfRange(cell);
                endRow = range.PositionAsRange.EndRow;
            }
            return endRow;
        }
        /// <summary>
        /// 更新带区对应的行
        /// </summary>
        private void SetZoneRowSheet(Worksheet sheet, JaltaDex.Model.Zone zone, JaltaDex.Model.ZoneType zoneType)
        {
            var selCell = sheet.Cells[sheet.FocusPos];
            var destrow = 0;
            var sign = false;
            var name = string.Empty;
            // Only FootRow, PageRow and TableRow map to a zone flag. With any other type, sign
            // stays false and an existing row of that type is removed.
            if (zoneType == JaltaDex.Model.ZoneType.FootRow)
            {
                sign = zone.IsFootRow;
                name = "脚注";
            }
            else if (zoneType == JaltaDex.Model.ZoneType.PageRow)
            {
                sign = zone.IsPageRow;
                name = "页统";
            }
            else if (zoneType == JaltaDex.Model.ZoneType.TableRow)
            {
                sign = zone.IsTableRow;
                name = "表统";
            }

            var zoneRow = zoneHelper.GetZoneRow(zone, zoneType);
            if (sign)
            {
                #region 将脚注显示带区中，没有才新插，否则为修改值
                if (zoneRow == null)
                {
                    // A missing row is inserted where zoneHelper places that type, and
                    // InsertTempZoneRow keeps its row indices in step with the sheet.
                    destrow = zoneHelper.GetZoneRowIndexByType(zone, zoneType);
                    sheet.InsertRows(destrow, 1);
                    sheet.SetCellData(destrow, 0, zoneHelper.GetRowName(zone, name));
                    sheet.SetRowsHeight(destrow, 1, 25);
                    sheet.RowHeaders[destrow].IsAutoHeight = false;
                    var zoneTag = zoneHelper.AddDataRow(zone, zoneType);
                    sheet.Cells[destrow, 0].Tag = zoneTag;
                    zoneHelper.InsertTempZoneRow(destrow);
                }
                else
                {
                    destrow = zoneHelper.GetZoneRow(zone, zoneType).ID;
                    sheet.SetCellData(destrow, 0, zoneHelper.GetRowName(zone, name));
                    sheet.SetRowsHeight(destrow, 1, 25);
                    sheet.RowHeaders[destrow].IsAutoHeight = false;
                }


                #endregion
            }
            else
            {
                #region 将脚注行从显示带区中删掉
                // The ID serves as the row index here too, so the IDs must be current.
                if ((zoneRow != null))
                {
                    sheet.DeleteRows(zoneRow.ID, 1);
                    zoneHelper.DelTempZoneRow(zoneRow.ID);
                }
                #endregion
            }
        }
        #region 插入带区
        /// <summary>
        /// 插入父细节
        /// </summary>
        private void 插入父细节toolStripMenuItem_Click(object sender, EventArgs e)
        {
            var sheet = _currentReogrid.CurrentWorksheet;
            var curRow = sheet.FocusPos.Row;
            var destRow = sheet.FocusPos.Row;
            var tag = zoneHelper.FindZoneRow(sheet.FocusPos.Row);
            if (tag == null) return;
            if (tag.ZoneType == JaltaDex.Model.ZoneType.MainRow)
            {
                using (var zoneFrm = new RangeForm())
                {
                    zoneFrm.ZoneOperate = ZoneOperate.InsParent;
                    zoneFrm.myReportDesignerData = _myReportDesignerData;
                    zoneFrm.CurrentZoneRow = tag;
                    zoneFrm.Init();
                    if (zoneFrm.ShowDialog() == DialogResult.OK)
                    {
                        //更新相应的各区表内的标题统等好标为True的行
                        //将当前行下移，插入，标题等
                        var zone = zoneFrm.NewZone;

                        int dRow = destRow;
                        if (tag.Zone.IsHeadRow)
                        {
                            // If the current zone has a title row, that row sits just above its
                            // main row, so the parent's rows go in above the title.
                            dRow = dRow - 1;
                        }
                        // count records how many rows were inserted above the current zone.
                        // GetLevelLastIndex still returns pre-insert indices, so count shifts the
                        // later rows. Example: last index 6, with a parent title and main row
                        // inserted, gives count 2, so the footer row goes at 9.
                        int count = 1;
                        if (zone.IsHeadRow)
                        {
                            AddSheetZoneRow(sheet, zone, dRow, JaltaDex.Model.ZoneType.HeadRow);
                            dRow++;
                            count++;
                        }

                        AddSheetZoneRow(sheet, zone, dRow, JaltaDex.Model.ZoneType.MainRow);

                        dRow = zoneHelper.GetLevelLastIndex(tag.Zone);
                        dRow = dRow + count;

                        if (zone.IsFootRow)
                        {
                            dRow++;
                            AddSheetZoneRow(sheet, zone, dRow, JaltaDex.Model.ZoneType.FootRow);
                        }
                        if (zone.IsPageRow)
                        {
                            dRow++;
                            AddSheetZoneRow(sheet, zone, dRow, JaltaDex.Model.ZoneType.PageRow);
                        }
                        if (zone.IsTableRow)
                        {
                            dRow++;
                            AddSheetZoneRow(sheet, zone, dRow, JaltaDex.Model.ZoneType.TableRow);
                        }

                        zoneHelper.AddParentZone(tag.Zone, zone);

                        ResetSheetCell();
                    }
                }
            }
        }
        private void 插入子细节toolStripMenuItem_Click(object sender, EventArgs e)
        {
            var sheet = _currentReogrid.CurrentWorksheet;
            var curRow = sheet.FocusPos.Row;
            var endRow = RangeEndRow(sheet, sheet.FocusPos.Row);
            var destRow = endRow;
            var tag = zoneHelper.FindZoneRow(sheet.FocusPos.Row);
            if (tag == null) return;
            if (tag.ZoneType == JaltaDex.Model.ZoneType.MainRow)
            {
                using (var zoneFrm = new RangeForm())
                {
                    zoneFrm.ZoneOperate = ZoneOperate.InsChildNode;
                    zoneFrm.myReportDesignerData = _myReportDesignerData;
                    zoneFrm.CurrentZoneRow = tag;
                    zoneFrm.Init();
                    if (zoneFrm.ShowDialog() == DialogResult.OK)
                    {
                        //更新相应的各区表内的标题统等好标为True的行
                        //将当前行下移，插入，标题等
                        var zone = zoneFrm.NewZone;
                        // The child is linked before its rows are inserted after the end of the
                        // focused band.
                        zoneHelper.AddChildZone(tag.Zone, zone);

                        if (zone.IsHeadRow)
                        {
                            // Each flagged row goes directly below the one before it.
                            destRow++;
                            AddSheetZoneRow(sheet, zone, destRow, JaltaDex.Model.ZoneType.HeadRow);
                        }
                        destRow++;
                        AddSheetZoneRow(sheet, zone, destRow, JaltaDex.Model.ZoneType.MainRow);
                        if (zone.IsFootRow)
                        {
                            destRow++;
                            AddSheetZoneRow(sheet, zone, destRow, JaltaDex.Model.ZoneType.FootRow);
                        }
                        if (zone.IsPageRow)
                        {
                            destRow++;
                            AddSheetZoneRow(sheet, zone, destRow, JaltaDex.Model.ZoneType.PageRow);
                        }
                        if (zone.IsTableRow)
                        {
                            destRow++;
                            AddSheetZoneRow(sheet, zone, destRow, JaltaDex.Model.ZoneType.TableRow);
                        }


                        ResetZoneRows(tag.Zone);
                        ResetSheetCell();
                    }
                }
            }
        }
        private void 插入细节toolStripMenuItem_Click(object sender, EventArgs e)
        {
            var sheet = _currentReogrid.CurrentWorksheet;
            var curRow = sheet.FocusPos.Row;
            var destRow = sheet.FocusPos.Row;
            var tag = zoneHelper.FindZoneRow(sheet.FocusPos.Row);
            if (tag == null) return;
            if (tag.ZoneType == JaltaDex.Model.ZoneType.MainRow)
            {
                using (var zoneFrm = new RangeForm())
                {
                    zoneFrm.ZoneOperate = ZoneOperate.InsSameNode;
                    zoneFrm.myReportDesignerData = _myReportDesignerData;
                    zoneFrm.CurrentZoneRow = tag;
                    zoneFrm.Init();
                    if (zoneFrm.ShowDialog() == DialogResult.OK)
                    {
                        //更新相应的各区表内的标题统等好标为True的行
                        //将当前行下移，插入，标题等
                        var zone = zoneFrm.NewZone;
                        var parentzone = zoneHelper.AddSameLevelZone(tag.Zone, zone);

                        //找同一级的最后一行
                        var last = zoneHelper.GetSameLevelLastIndex(destRow, tag.Zone);
                        // A sibling gets only title, main and footer rows, inserted after the last
                        // row of its level.
                        if (zone.IsHeadRow)
                        {
                            last++;
                            AddSheetZoneRow(sheet, zone, last, JaltaDex.Model.ZoneType.HeadRow);
                        }

                        last++;
                        AddSheetZoneRow(sheet, zone, last, JaltaDex.Model.ZoneType.MainRow);
                        if (zone.IsFootRow)
                        {
                            last++;
                            AddSheetZoneRow(sheet, zone, last, JaltaDex.Model.ZoneType.FootRow);
                        }

                        // ResetSheetCell rebuilds the rows once more afterwards, even when
                        // parentzone is null.
                        if (parentzone != null) ResetZoneRows(parentzone);
                        ResetSheetCell();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 将行号转换为原合并单元格的开始行号
        /// </summary>
        private int GetZoneRowID(Worksheet sheet, int rowid)
        {
            // Maps any row inside a merged label to the first row of that merge.
            var startRow = rowid;
            var cell = sheet.Cells[rowid, 0];
            var range = sheet.GetMergedCellOfRange(cell);
            if (cell.InsideMergedRange)
            {
                startRow = range.PositionAsRange.Row;
            }
            return startRow;
        }
        private void AddSheetZoneRow(Worksheet sheet, JaltaDex.Model.Zone zone, int rowid, JaltaDex.Model.ZoneType zoneType)
        {
            string name = string.Empty;
            // MainRow and other types get an empty suffix.
            switch (zoneType)
            {
                case JaltaDex.Model.ZoneType.HeadRow:
                    name = "标题";
                    break;
                case JaltaDex.Model.ZoneType.FootRow:
                    name = "脚注";
                    break;
                case JaltaDex.Model.ZoneType.PageRow:
                    name = "页统";
                    break;
                case JaltaDex.Model.ZoneType.TableRow:
                    name = "表统";
                    break;
            }

            sheet.InsertRows(rowid, 1);
            sheet.SetCellData(rowid, 0, zoneHelper.GetRowName(zone, name));
            sheet.RowHeaders[rowid].IsAutoHeight = false;
            sheet.SetRowsHeight(rowid, 1, 25);
            var zoneTag = zoneHelper.AddDataRow(zone, zoneType);
            sheet.Cells[rowid, 0].Tag = zoneTag;
        }

        /// <summary>
        /// 设置设计行的单元格格式
        /// </summary>
        private void 设置单元格格式toolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var f = new PropertyForm(_currentReogrid))
            {
                f.ShowDialog(this);
            }
        }
        private void reoMain_DoubleClick(object sender, EventArgs e)
        {
            var sheet = reoMain.CurrentWorksheet;
            // Replaces whatever body the focus cell had, such as a dropdown, with a plain one.
            sheet[sheet.FocusPos] = new CellBody();
        }
        private void Sheet_CellMouseDown(object sender, unvell.ReoGrid.Events.CellMouseEventArgs e)
        {
            var sheet = _currentReogrid.CurrentWorksheet;

            // A click on another grid resets the remembered position, so the same coordinates on a
            // different grid do not count as a second click.
            if (_SelectReogrid != _currentReogrid)
            {
                SelectCellPosition = new CellPosition();
            }
            if (e.Buttons == MouseButtons.Right)
            {
                ShowRightFormButton(e);
            }
            // Called for every grid, so _publicFieldsForm must be set before the first click.
            _publicFieldsForm.ActiveCell(e);
            if (_currentReogrid == reoMain)
            {
                var tag = sheet.Cells[e.CellPosition.Row, 0].Tag as JaltaDex.Model.ZoneRow;
                // A second click on the same main-grid cell outside column 0 turns it into a
                // dropdown for the row's zone.
                if (SelectCellPosition == e.CellPosition)
                {
                    var range = new RangePosition(0, 0, e.Worksheet.Rows, 1);
                    if ((!range.Contains(e.Worksheet.FocusPos)) && (tag.Zone != null))
                    {
                        e.Worksheet[e.Worksheet.FocusPos] = new ListViewDropdownCell(tag.Zone);
                    }
                }
                else
                {
                    // A click elsewhere turns the previously clicked cell back into a plain body,
                    // so at most one dropdown cell exists.
                    var range = new RangePosition(0, 0, e.Worksheet.Rows, e.Worksheet.ColumnCount);
                    if ((range.Contains(SelectCellPosition)))
                    {
                        e.Worksheet[SelectCellPosition] = new CellBody();
                    }

                    if (tag.Zone != null)
                    {
                        // The side forms get true only when the clicked zone differs from the last
                        // one, so staying within a zone refreshes them with false.
                        if (SelectRowZone == null || SelectRowZone.ID != tag.Zone.ID)
                        {
                            _dataSourceRightForm.ActiveCell(tag, e, true);
                            _EditFieldForm.ActiveCell(tag, e, true);
                            _sourceOptionForm.ActionSourceOption(tag);
                        }
                        else
                        {
                            _dataSourceRightForm.ActiveCell(tag, e, false);
                            _EditFieldForm.ActiveCell(tag, e, false);
                            _sourceOptionForm.ActionSourceOption(tag);
                        }
                    }
                    SelectRowZone = tag.Zone;
                }
                SelectCellPosition = e.CellPosition;
            }
            else
            {
                // Outside reoMain the remembered zone is replaced with a fresh Zone object and the
                // side forms are cleared.
                SelectRowZone = new JaltaDex.Model.Zone();
                _EditFieldForm.ActiveCell(null, e, true);
                _dataSourceRightForm.ActiveCell(null, e, true);
                _sourceOptionForm.ActionSourceOption(null);
            }
            _SelectReogrid = _currentReogrid;
        }

        /// <summary>
        /// 右击菜单可用性
        /// </summary>
        private void ShowRightFormButton(CellMouseEventArgs e)
        {
            var curRow = e.CellPosition.Row;
            删除带区toolStripMenuItem.Enabled = true;
            删除行ToolStripMenuItem.Enabled = true;
            带区属性toolStripMenuItem.Enabled = true;
            var sheet = _currentReogrid.CurrentWorksheet;
            var tag = sheet.Cells[curRow, 0].Tag as JaltaDex.Model.ZoneRow;

            if (_currentReogrid == reoMain)
            {
                // The delete-band item is enabled on a main row only when zoneHelper allows
                // deleting that zone. On the header and footer grids it is always disabled.
                if (tag.ZoneType == JaltaDex.Model.ZoneType.MainRow && !zoneHelper.IsDelRow(tag.Zone))
                {
                    删除带区toolStripMenuItem.Enabled = false;
                }

            }
            else
            {
                删除带区toolStripMenuItem.Enabled = false;

                var sourceName = tag?.Zone?.SourceName;
                if (string.IsNullOrEmpty(sourceName))
                {
                    带区属性toolStripMenuItem.Enabled = false;
                }
            }

            //判断当前选中的行的行头字段若只有一行将将不可用
            var curcell = sheet.GetCell(curRow, 0);
            // Delete-row stays enabled only for a label merged over more than one row. This
            // matches the row-delete handler, which never removes a band's last row.
            if (curcell.InsideMergedRange)
            {
                var range = sheet.GetMergedCellOfRange(curcell);
                if (range.PositionAsRange.Rows == 1)
                    删除行ToolStripMenuItem.Enabled = false;
            }
            else 删除行ToolStripMenuItem.Enabled = false;

        }
        private void Sheet_CellMouseUp(object sender, unvell.ReoGrid.Events.CellMouseEventArgs e)
        {
            _mainForm.UpdateMenuAndToolStrips();
        }
        /// <summary>
        /// 编辑区活动单元格
        /// </summary>
        public void EditActiveCell(CellPosition cellPosition, string value)
        {
            // Column 0 holds band labels, so edits aimed at it are dropped.
            if (cellPosition.Col == 0) return;
            _currentReogrid.CurrentWorksheet.SetCellData(cellPosition, value);
        }
        /// <summary>
        /// 更新带区的数据来源及游离表
        /// </summary>
        public void UpdZoneRowSource(CellPosition cellPosition, string SourceName, JaltaDex.ViewDataSource viewDataSource)
        {
            var sheet = reoMain.CurrentWorksheet;
            var row = cellPosition.Row;
            var zoneRow = zoneHelper.FindZoneRow(row);
            // The data source cannot be changed once the zone has child zones.
            if (zoneRow.Zone.ChildRow.Count > 0) return;  //有子带区的时候不能更改数据源
            var oldSource = zoneRow.Zone.SourceName;
            zoneHelper.UpdZoneSource(zoneRow.Zone, SourceName, viewDataSource);
            _sourceOptionForm.ActionSourceOption(zoneRow);
            int dRow = zoneHelper.GetZoneRow(zoneRow.Zone, JaltaDex.Model.ZoneType.MainRow).ID;
            sheet.SetCellData(dRow, 0, zoneHelper.GetRowName(zoneRow.Zone, ""));
            if (zoneRow.Zone.IsHeadRow)
            {
                dRow = zoneHelper.GetZoneRow(zoneRow.Zone, JaltaDex.Model.ZoneType.HeadRow).ID;
                sheet.SetCellData(dRow, 0, zoneHelper.GetRowName(zoneRow.Zone, "标题"));
                // A new ZoneRow from AddDataRow replaces the tag on the title row.
                var tag = zoneHelper.AddDataRow(zoneRow.Zone, JaltaDex.Model.ZoneType.HeadRow);
                sheet.Cells[dRow, 0].Tag = tag;
            }
            SetZoneRowSheet(sheet, zoneRow.Zone, JaltaDex.Model.ZoneType.FootRow);

            _EditFieldForm.ActiveCell(zoneRow);
            //数据来源发生变化更新带区，修改表中变量的表达式
            if (oldSource != SourceName)
                ClearMainCellData(sheet, zoneRow.Zone);
            ResetZoneRows(zoneRow.Zone);
            ResetSheetCell();
        }
        /// <summary>
        /// 将关联当带区游离表中的的格式代码清除，保持向带区中换数据源中的字段系统才不会报错
        /// </summary>
        private void ClearMainCellData(Worksheet sheet, JaltaDex.Model.Zone zone)
        {
            // Clears expressions so that fields from the old source are not left in the zone's
            // rows.
            for (int i = 0; i < sheet.RowCount; i++)
            {
                var tag = (JaltaDex.Model.ZoneRow)sheet.Cells[i, 0].Tag;
                if (tag == null) { continue; }
                // Only the zone's MainRow rows are cleared, and only from column 1 on. Column-0
                // tags must be ZoneRow or null, or the cast throws.
                if (tag.Zone?.ID == zone.ID && tag.ZoneType == JaltaDex.Model.ZoneType.MainRow)
                {
                    for (int j = 1; j < sheet.ColumnCount; j++)
                    {
                        sheet.SetCellData(i, j, "");
                    }
                }
            }
            _EditFieldForm.ClearExp();
        }

        private void SetMainCellWrap(ReoGridControl grid = null)
        {
            // With no grid passed, the grid that last had focus is used.
            var reogrid = grid ?? _currentReogrid;
            var sheet = reogrid.CurrentWorksheet;
            var range = new RangePosition(0, 1, sheet.Rows, sheet.Columns - 1);
            sheet.Ranges[range].Style.TextWrap = TextWrapMode.WordBreak;
            ResetCell(sheet);
        }

        private void ResetAllCellWrap()
        {
            var sheet = reoTop.CurrentWorksheet;
            var range = new RangePosition(0, 1, sheet.Rows, sheet.Columns - 1);
            sheet.Ranges[range].Style.TextWrap = TextWrapMode.WordBreak;
            ResetCell(sheet);

            sheet = reoFoot.CurrentWorksheet;
            range = new RangePosition(0, 1, sheet.Rows, sheet.Columns - 1);
            sheet.Ranges[range].Style.TextWrap = TextWrapMode.WordBreak;
            ResetCell(sheet);

            sheet = reoMain.CurrentWorksheet;
            range = new RangePosition(0, 1, sheet.Rows, sheet.Columns - 1);
            sheet.Ranges[range].Style.TextWrap = TextWrapMode.WordBreak;
            ResetCell(sheet);
        }


        private void ResetCell(Worksheet sheet)
        {
            // Every cell in columns 1 onward ends with Indent 1. Missing cells are first created
            // with empty data, so afterwards none of these cells is null.
            for (int i = 0; i < sheet.RowCount; i++)
            {
                for (int j = 1; j < sheet.ColumnCount; j++)
                {
                    var cell = sheet.GetCell(i, j);
                    if (cell != null)
                        cell.Style.Indent = 1;
                    else
                    {
                        sheet.SetCellData(i, j, "");
                        sheet.GetCell(i, j).Style.Indent = 1;
                    }
                }
            }
        }
        /// <summary>
        /// 重设高刷新显示
        /// </summary>
        private void SetMainRowHeight()
        {
            var sheet = _currentReogrid.CurrentWorksheet;
            for (int i = 0; i < sheet.Rows; i++)
            {
                sheet.RowHeaders[i].Height = sheet.RowHeaders[i].Height;
            }
        }


        /// <summary>
        /// 重刷设计面板
        /// </summary>
        private void ResetSheetCell()
        {
            //整理下行
            ResetZoneRows();

            //自动更新首列宽度
            UpdFirstColWidth();

            //将所有折行
            SetMainCellWrap(null);

        }

        /// <summary>
        /// 不需要刷新第一行,宽度等
        /// </summary>
        private void ResetSheetRow()
        {
            //整理下行
            ResetZoneRows();

            //将所有折行
            SetMainCellWrap(null);
        }

        /// <summary>
        /// 重置内容区带区
        /// </summary>
        private void ResetZoneRows()
        {
            // The list is chosen by the active grid, and its IDs are rebuilt from the column-0
            // tags of that grid's sheet.
            var sheet = _currentReogrid.CurrentWorksheet;
            List<JaltaDex.Model.ZoneRow> zoneRows = null;
            if (_currentReogrid == reoMain)
                zoneRows = _myReportDesignerData.ZoneRows;   //行带区数据
            else if (_currentReogrid == reoTop)
                zoneRows = _myReportDesignerData.TopRows;
            else if (_currentReogrid == reoFoot)
                zoneRows = _myReportDesignerData.FootRows;

            // Untagged rows are skipped, so list positions match row indices only when every row
            // has a tag.
            zoneRows.Clear();
            int i = 0;
            while (i < sheet.RowCount)
            {
                var tag = (JaltaDex.Model.ZoneRow)sheet.Cells[i, 0].Tag;
                if (tag == null) { i++; continue; }
                // Rule: after this pass, each tagged ZoneRow.ID equals its current row index, and
                // many later lookups use ID as a row number. Any insert or delete made before the
                // next rebuild leaves the IDs stale.
                tag.ID = i;
                zoneRows.Add(tag);

                i++;
            }
        }

        /// <summary>
        /// Always works on reoMain, whichever grid is active.
        /// </summary>
        public void ResetZoneRows(JaltaDex.Model.Zone zone)
        {
            var sheet = reoMain.CurrentWorksheet;
            _myReportDesignerData.ZoneRows.Clear();
            int i = 0;
            while (i < sheet.RowCount)
            {
                var tag = (JaltaDex.Model.ZoneRow)sheet.Cells[i, 0].Tag;
                if (tag == null) { i++; continue; }
                tag.ID = i;
                // Rows of the same zone are rebound to the instance passed in, so every row of the
                // band shares one Zone object after it was edited.
                if (tag.Zone?.ID == zone.ID) tag.Zone = zone;
                _myReportDesignerData.ZoneRows.Add(tag);

                i++;
            }
            // The live reoMain sheet is stored back into the design data's main workbook.
            _myReportDesignerData.MainWorkbook.Worksheets[0] = sheet;

        }

        /// <summary>
        /// 重置Zone对应的行中的Tag对象
        /// </summary>
        public void ResetWorksheet()
        {
            // The reverse of ResetZoneRows: list entries are put back on rows by position. This
            // assumes list index equals row index, which holds only when no row in between was
            // untagged.
            var zoneRows = _myReportDesignerData.ZoneRows;
            var sheet = reoMain.CurrentWorksheet;
            for (int i = 0; i < sheet.RowCount; i++)
            {
                if (!(zoneRows.Count < (i + 1)))
                    sheet.Cells[i, 0].Tag = zoneRows[i];
            }
            var topRows = _myReportDesignerData.TopRows;
            var topSheet = reoTop.CurrentWorksheet;
            for (int i = 0; i < topSheet.RowCount; i++)
            {
                if (!(topRows.Count < (i + 1)))
                    topSheet.Cells[i, 0].Tag = topRows[i];
            }

            var footRows = _myReportDesignerData.FootRows;
            var footSheet = reoFoot.CurrentWorksheet;
            for (int i = 0; i < footSheet.RowCount; i++)
            {
                if (!(footRows.Count < (i + 1)))
                    footSheet.Cells[i, 0].Tag = footRows[i];
            }
        }
        /// <summary>
        /// 从新页开始
        /// </summary>
        private void 从新页开始ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Always reads reoMain, even when another grid has focus.
            var sheet = reoMain.CurrentWorksheet;
            var cell = sheet.GetCell(sheet.FocusPos.Row, 0);
            var tag = cell.Tag as JaltaDex.Model.ZoneRow;
            // This toggles a flag on the zone, so it applies to every row of the band, and it
            // always reads reoMain.
            if (tag != null) tag.Zone.从新页开始 = !tag.Zone.从新页开始;
        }
        /// <summary>
        /// 是否同页单元格跨页自动延长
        /// </summary>
        private void 自动扩大ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var sheet = _currentReogrid.CurrentWorksheet;
            var cell = sheet.GetCell(sheet.FocusPos.Row, 0);
            var tag = cell.Tag as JaltaDex.Model.ZoneRow;
            // A per-row flag, read from whichever grid last had focus.
            if (tag != null) tag.自动扩大 = !tag.自动扩大;
        }


        /// <summary>
        /// 是否填充至底部
        /// </summary>
        private void 填充至底部ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var sheet = _currentReogrid.CurrentWorksheet;
            var cell = sheet.GetCell(sheet.FocusPos.Row, 0);
            var tag = cell.Tag as JaltaDex.Model.ZoneRow;
            if (tag != null) tag.填充至底部 = !tag.填充至底部;
        }

        /// <summary>
        /// 行是否允许跨页断行
        /// </summary>
        private void 允许跨页断行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var sheet = reoMain.CurrentWorksheet;
            var cell = sheet.GetCell(sheet.FocusPos.Row, 0);
            var tag = cell.Tag as JaltaDex.Model.ZoneRow;
            if (tag != null) tag.Zone.允许跨页断行 = !tag.Zone.允许跨页断行;
        }



        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            var sheet = _currentReogrid.CurrentWorksheet;
            var cell = sheet.GetCell(sheet.FocusPos.Row, 0);
            var tag = cell.Tag as JaltaDex.Model.ZoneRow;
            // Rows without a tag leave the check marks as they were from the last opening.
            if (tag != null)
            {
                if (tag.Zone != null && tag.Zone.从新页开始) 从新页开始ToolStripMenuItem.Checked = true;
                else 从新页开始ToolStripMenuItem.Checked = false;

                if (tag.自动扩大) 自动扩大ToolStripMenuItem.Checked = true;
                else 自动扩大ToolStripMenuItem.Checked = false;

                if (tag.填充至底部) 填充至底部ToolStripMenuItem.Checked = true;
                else 填充至底部ToolStripMenuItem.Checked = false;

                if (tag.Zone != null && tag.Zone.允许跨页断行) 允许跨页断行ToolStripMenuItem.Checked = true;
                else 允许跨页断行ToolStripMenuItem.Checked = false;
            }

        }

        #region 插入多行多列
        /// <summary>
        /// 插入多行多列
        /// </summary>
        private void 插入多行多列ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var insertform = new BralaFen.Forms.InsertRowOrCol())
            {
                if (insertform.ShowDialog() == DialogResult.OK)
                {
                    var sheet = _currentReogrid.CurrentWorksheet;
                    if (_currentReogrid == reoMain)
                    {
                        sheet = reoMain.CurrentWorksheet;

                    }
                    var selCell = sheet.Cells[sheet.FocusPos];
                    var curRow = sheet.FocusPos.Row;
                    var firstCell = sheet.Cells[curRow, 0];
                    var tagRow = sheet.Cells[curRow, 0].Tag as JaltaDex.Model.ZoneRow;
                    if (tagRow == null) return;
                    var insertRow = curRow + 1;
                    string cText = firstCell.DisplayText;
                    // The row part runs only for a positive count, and so does the column part.
                    if (insertform.SetRowNum > 0)
                    {
                        // The inserted rows are curRow+1 to endrow inclusive, each with its own
                        // ZoneRow for the same zone. Example: curRow 4 and 3 rows give rows 5–7,
                        // and the label is then merged over rows 4–7.
                        var endrow = curRow + insertform.SetRowNum;
                        sheet.InsertRows(insertRow, insertform.SetRowNum);
                        //增加记录记住带区信息
                        for (int i = insertRow; i <= endrow; i++)
                        {
                            var zone = zoneHelper.AddDataRow(tagRow.Zone, tagRow.ZoneType);
                            sheet.RowHeaders[i].IsAutoHeight = false;
                            sheet.Cells[i, 0].Tag = zone;
                            sheet.Cells[i, 0].Style = sheet.Cells[curRow, 0].Style; //为了让前序相同的样式
                            sheet.SetCellData(i, 0, cText);
                        }
                        CellRangeMerged(sheet, firstCell, true, curRow, insertform.SetRowNum);
                        ResetSheetRow();
                        //取表内数据占得列数
                        for (int i = sheet.FocusPos.Col; i < sheet.Columns; i++)
                        {
                            //设置样式
                            ReferenceCellStyle style = sheet.Cells[selCell.Row, i].Style;
                            sheet.Cells[selCell.Row + 1, i].Style = style;
                        }
                        sheet.SetRowsHeight(selCell.Row + 1, insertform.SetRowNum, 25);
                    }
                    if (insertform.SetColNum > 0)
                    {
                        // New columns go right of the focus column, and their widths are then
                        // worked out by the "after" rule using cellnum.
                        sheet.InsertColumns(sheet.FocusPos.Col + 1, insertform.SetColNum);
                        sheet.GetColumnHeader(sheet.FocusPos.Col + 1).Text = "";
                        for (int i = 0; i < sheet.RowCount; i++)
                        {
                            ReferenceCellStyle style = sheet.Cells[i, selCell.Column].Style;
                            sheet.Cells[i, selCell.Column + 1].Style = style;
                        }
                        ResetInsertColWidth(sheet, "after", insertform.SetColNum);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 缺省的设计代码页头
        /// </summary>
        public void SetPageHeaderRow(bool isAdd)
        {
            var sheet = reoMain.CurrentWorksheet;
            if (isAdd)
            {
                // A new, empty zone is created for the page-header row, which is inserted at the
                // top of the body.
                JaltaDex.Model.Zone zone = new JaltaDex.Model.Zone();
                zone.自动扩大 = true;
                var zoneTag = zoneHelper.AddDataRow(zone, JaltaDex.Model.ZoneType.PageHeaderRow);

                sheet.InsertRows(0, 1);
                sheet.RowHeaders[0].IsAutoHeight = false;

                sheet.Cells[0, 0].Tag = zoneTag;
                sheet.SetCellData(0, 0, "页头");
                ResetZoneRows();
                SetMainCellWrap(reoMain);
                sheet.SetRowsHeight(0, 1, 25);

            }
            else
            {
                var text = sheet.GetCellData(0, 0).ToString();
                if (text != "页头") return;
                var cell = sheet.Cells[0, 0];
                var range = sheet.GetMergedCellOfRange(cell);
                if (cell.InsideMergedRange)
                {
                    // If row 0's label is merged, every row from the end of that range up to row 0
                    // is removed.
                    for (int i = range.PositionAsRange.EndRow; i >= 0; i--)
                    {
                        sheet.DeleteRows(i, 1);
                    }
                }
                else
                    sheet.DeleteRows(0, 1);
                ResetZoneRows();
            }
        }
        /// <summary>
        /// 缺省的页统
        /// </summary>
        public void SetPageCountRow(bool isAdd)
        {
            var sheet = reoMain.CurrentWorksheet;
            string text = string.Empty;
            bool sign = false;
            if (isAdd)
            {
                int actRow = 0;
                JaltaDex.Model.Zone zone = new JaltaDex.Model.Zone();
                zone.自动扩大 = true;
                var zoneTag = zoneHelper.AddDataRow(zone, JaltaDex.Model.ZoneType.PageRow);
                //检测是否已经有表统了，有则可以插入，否则抛出提示
                for (int i = 0; i < sheet.RowCount; i++)
                {
                    // Scans the labels. An existing "页统" stops the add, so none is duplicated, and
                    // the first "表统" row becomes the insert point so page totals sit above table
                    // totals.
                    text = (sheet.GetCellData(i, 0))?.ToString();
                    if (text == "页统")
                    {
                        sign = true;
                        break;
                    }
                    if (text == "表统")
                    {
                        actRow = i;
                        break;
                    }
                }

                if (sign) return;

                var destRow = 0;
                // Without a "表统" row, the page-total row is appended at the end.
                if (actRow == 0)
                {
                    destRow = sheet.RowCount;
                    sheet.AppendRows(1);
                }
                else
                {
                    destRow = actRow;
                    sheet.InsertRows(destRow, 1);
                }

                sheet.RowHeaders[destRow].IsAutoHeight = false;
                sheet.Cells[destRow, 0].Tag = zoneTag;
                sheet.SetCellData(destRow, 0, "页统");
                ResetZoneRows();
                SetMainCellWrap(reoMain);
                sheet.SetRowsHeight(destRow, 1, 25);
            }
            else
            {
                // Rows go in descending ID order so that deleting one row does not shift the rows
                // still to be deleted. This relies on IDs being current row indices.
                var selRows = _myReportDesignerData.ZoneRows.Where(p => p.ZoneType == JaltaDex.Model.ZoneType.PageRow)
                                                            .OrderByDescending(n => n.ID);


                foreach (var item in selRows)
                {
                    sheet.DeleteRows(item.ID, 1);
                }
                ResetZoneRows();
            }
        }
        /// <summary>
        /// 缺省的表统
        /// </summary>
        public void SetTableCountRow(bool isAdd)
        {
            var sheet = reoMain.CurrentWorksheet;
            string text = string.Empty;
            if (isAdd)
            {
                // Table totals are always appended as the last row.
                var destRow = sheet.RowCount;
                sheet.AppendRows(1);

                sheet.RowHeaders[destRow].IsAutoHeight = false;
                JaltaDex.Model.Zone zone = new JaltaDex.Model.Zone();
                zone.自动扩大 = true;
                var tag = zoneHelper.AddDataRow(zone, JaltaDex.Model.ZoneType.TableRow);

                sheet.Cells[destRow, 0].Tag = tag;
                sheet.SetCellData(destRow, 0, "表统");
                ResetZoneRows();
                SetMainCellWrap(reoMain);
                sheet.SetRowsHeight(destRow, 1, 25);
            }
            else
            {
                var selRows = _myReportDesignerData.ZoneRows.Where(p => p.ZoneType == JaltaDex.Model.ZoneType.TableRow)
                                                            .OrderByDescending(n => n.ID);

                foreach (var item in selRows)
                {
                    sheet.DeleteRows(item.ID, 1);
                }
                ResetZoneRows();
            }
        }
        /// <summary>
        /// 缺省的标题
        /// </summary>
        public void SetTitleRow(bool isAdd)
        {
            var sheet = reoTop.CurrentWorksheet;
            if (isAdd)
            {
                sheet.InsertRows(0, 1);
                sheet.SetCellData(0, 0, "标题");
                SetMainCellWrap(reoTop);
                sheet.SetRowsHeight(0, 1, 120);
                // Row 0 is merged across the columns from 1 onward, and the style is set on the
                // merged cell: bold, size 20, centred.
                RangePosition otherRange = new RangePosition(0, 1, 1, sheet.ColumnCount);
                sheet.Ranges[otherRange].Merge();
                ReferenceCellStyle style = sheet.Cells[0, 1].Style;
                style.Bold = true;
                style.FontSize = 20;
                style.FontName = "宋体";
                style.VAlign = ReoGridVerAlign.Middle;
                style.HAlign = ReoGridHorAlign.Center;
                TopWorkSheet_RowsHeightChanged(sheet, null);
            }
            else
            {
                int index = -1;
                for (int iRow = 0; iRow < sheet.RowCount; iRow++)
                {
                    string text = ((sheet.GetCellData(iRow, 0) ?? "") + "");
                    if (text == "标题")
                    {
                        index = iRow;
                        break;
                    }
                }
                if (index > -1)
                {
                    var cell = sheet.Cells[index, 0];
                    var range = sheet.GetMergedCellOfRange(cell);
                    // A merged title label removes as many rows as the merged range spans,
                    // starting at the label row.
                    if (cell.InsideMergedRange) sheet.DeleteRows(index, range.PositionAsRange.Rows);
                    else sheet.DeleteRows(index, 1);
                }
            }
        }
        /// <summary>
        /// 缺省的页眉
        /// </summary>
        public void SetPageTopRow(bool isAdd)
        {
            var sheet = reoTop.CurrentWorksheet;
            int index = -1;
            if (isAdd)
            {
                sheet.AppendRows(1);
                index = sheet.RowCount - 1;
                sheet.SetCellData(index, 0, "页眉");
                SetMainCellWrap(reoTop);
                sheet.SetRowsHeight(index, 1, 25);
                // [Page] and [TotalPages] are kept as literal text in the last column.
                sheet.SetCellData(index, sheet.ColumnCount - 1, "第 [Page] 页共 [TotalPages] 页");
                ReferenceCellStyle style = sheet.Cells[index, sheet.ColumnCount - 1].Style;
                style.FontSize = 9;
                style.FontName = "宋体";
                style.VAlign = ReoGridVerAlign.Middle;
                style.HAlign = ReoGridHorAlign.Right;
                TopWorkSheet_RowsHeightChanged(sheet, null);
            }
            else
            {
                for (int iRow = 0; iRow < sheet.RowCount; iRow++)
                {
                    string text = ((sheet.GetCellData(iRow, 0) ?? "") + "");
                    if (text == "页眉")
                    {
                        index = iRow;
                        break;
                    }
                }
                if (index > -1)
                {
                    var lastRow = index;
                    var cell = sheet.Cells[index, 0];
                    var range = sheet.GetMergedCellOfRange(cell);
                    if (cell.InsideMergedRange)
                    {
                        lastRow = range.PositionAsRange.EndPos.Row;
                    }
                    // Bottom-up, from the end of the label's merged range to its first row.
                    for (int i = lastRow; i >= index; i--)
                    {
                        sheet.DeleteRows(i, 1);
                    }
                }
            }
        }

        /// <summary>
        /// 保持所有列宽跟表内数据和页头才脚的列宽及数量一致
        /// </summary>
        public void ResetSheetColAlignment()
        {
            // Header and footer take main's column count and widths. The guard is off so these
            // width changes are not redistributed.
            haveMoveColWidth = false;
            SetSheetColAlignment(reoTop);
            SetSheetColAlignment(reoFoot);
            haveMoveColWidth = true;
        }
        private void SetSheetColAlignment(ReoGridControl reogrid)
        {
            var sheet = reogrid.CurrentWorksheet;
            // Every merge in columns 1 onward is removed first, and only row 0 is merged again at
            // the end.
            sheet.UnmergeRange(0, 1, sheet.RowCount, sheet.ColumnCount);
            var mainSheet = reoMain.CurrentWorksheet;

            if (sheet.ColumnCount < mainSheet.ColumnCount)
            {
                var lastCol = sheet.ColumnCount - 1;
                var needMoreNum = mainSheet.ColumnCount - sheet.ColumnCount;
                sheet.InsertColumns(lastCol + 1, needMoreNum);

                for (int i = lastCol + 1; i < sheet.ColumnCount; i++)
                {
                    for (int j = 0; j < sheet.RowCount; j++)
                    {
                        var style = sheet.Cells[j, lastCol].Style;
                        sheet.Cells[j, i].Style = style;
                    }
                }
            }
            else if (sheet.ColumnCount > mainSheet.ColumnCount)
            {
                var needlessNum = sheet.ColumnCount - mainSheet.ColumnCount;
                // Surplus columns are taken from just before the last column, so the last column
                // is kept. Example: 8 columns against main's 6 deletes columns 5 and 6 and keeps
                // 7.
                sheet.DeleteColumns(sheet.ColumnCount - 1 - needlessNum, needlessNum);
            }

            // Widths are copied from column 1 on, so the label column keeps its own width.
            for (int i = 1; i < mainSheet.ColumnHeaders.Count(); i++)
            {
                sheet.ColumnHeaders[i].Width = mainSheet.ColumnHeaders[i].Width;
            }
            // Row 0 is merged across the body columns again: in the header when its label is not
            // merged, and in the footer only when the footer has a single row.
            if ((reogrid == reoTop && sheet.RowCount > 0 && !sheet.GetCell(0, 0).IsMergedCell) || (reogrid == reoFoot && sheet.RowCount == 1))
            {
                sheet.MergeRange(0, 1, 1, sheet.ColumnCount - 1);
            }

        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.前插列ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.后插列ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除列ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.前插行ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.后插行ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除行ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.插入多行多列ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.自动比例设置列宽toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.插入父细节toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.插入细节toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.插入子细节toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.从新页开始ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.自动扩大ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.允许跨页断行ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.删除带区toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.带区属性toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.设置单元格格式toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.填充至底部ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.前插列ToolStripMenuItem,
            this.后插列ToolStripMenuItem,
            this.删除列ToolStripMenuItem,
            this.toolStripSeparator1,
            this.前插行ToolStripMenuItem,
            this.后插行ToolStripMenuItem,
            this.删除行ToolStripMenuItem,
            this.toolStripSeparator2,
            this.插入多行多列ToolStripMenuItem,
            this.toolStripSeparator6,
            this.自动比例设置列宽toolStripMenuItem,
            this.toolStripSeparator3,
            this.插入父细节toolStripMenuItem,
            this.插入细节toolStripMenuItem,
            this.插入子细节toolStripMenuItem,
            this.从新页开始ToolStripMenuItem,
            this.自动扩大ToolStripMenuItem,
            this.填充至底部ToolStripMenuItem,
            this.允许跨页断行ToolStripMenuItem,
            this.toolStripSeparator4,
            this.删除带区toolStripMenuItem,
            this.带区属性toolStripMenuItem,
            this.toolStripSeparator5,
            this.设置单元格格式toolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 458);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            this.前插列ToolStripMenuItem.Name = "前插列ToolStripMenuItem";
            this.前插列ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.前插列ToolStripMenuItem.Text = "前插列";
            this.前插列ToolStripMenuItem.Click += new System.EventHandler(this.前插列ToolStripMenuItem_Click);
            this.后插列ToolStripMenuItem.Name = "后插列ToolStripMenuItem";
            this.后插列ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.后插列ToolStripMenuItem.Text = "后插列";
            this.后插列ToolStripMenuItem.Click += new System.EventHandler(this.后插列ToolStripMenuItem_Click);
            this.删除列ToolStripMenuItem.Name = "删除列ToolStripMenuItem";
            this.删除列ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.删除列ToolStripMenuItem.Text = "删除列";
            this.删除列ToolStripMenuItem.Click += new System.EventHandler(this.删除列ToolStripMenuItem_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            this.前插行ToolStripMenuItem.Name = "前插行ToolStripMenuItem";
            this.前插行ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.前插行ToolStripMenuItem.Text = "前插行";
            this.前插行ToolStripMenuItem.Click += new System.EventHandler(this.前插行ToolStripMenuItem_Click);
            this.后插行ToolStripMenuItem.Name = "后插行ToolStripMenuItem";
            this.后插行ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.后插行ToolStripMenuItem.Text = "后插行";
            this.后插行ToolStripMenuItem.Click += new System.EventHandler(this.后插行ToolStripMenuItem_Click);
            this.删除行ToolStripMenuItem.Name = "删除行ToolStripMenuItem";
            this.删除行ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.删除行ToolStripMenuItem.Text = "删除行";
            this.删除行ToolStripMenuItem.Click += new System.EventHandler(this.删除行ToolStripMenuItem_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
            this.插入多行多列ToolStripMenuItem.Name = "插入多行多列ToolStripMenuItem";
            this.插入多行多列ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.插入多行多列ToolStripMenuItem.Text = "插入多行多列";
            this.插入多行多列ToolStripMenuItem.Click += new System.EventHandler(this.插入多行多列ToolStripMenuItem_Click);
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(177, 6);
            this.自动比例设置列宽toolStripMenuItem.Name = "自动比例设置列宽toolStripMenuItem";
            this.自动比例设置列宽toolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.自动比例设置列宽toolStripMenuItem.Text = "自动比例设置列宽";
            this.自动比例设置列宽toolStripMenuItem.Click += new System.EventHandler(this.自动比例设置列宽toolStripMenuItem_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(177, 6);
            this.插入父细节toolStripMenuItem.Name = "插入父细节toolStripMenuItem";
            this.插入父细节toolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.插入父细节toolStripMenuItem.Text = "插入父细节(P)";
            this.插入父细节toolStripMenuItem.Click += new System.EventHandler(this.插入父细节toolStripMenuItem_Click);
            this.插入细节toolStripMenuItem.Name = "插入细节toolStripMenuItem";
            this.插入细节toolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.插入细节toolStripMenuItem.Text = "插入细节(I)";
            this.插入细节toolStripMenuItem.Click += new System.EventHandler(this.插入细节toolStripMenuItem_Click);
            this.插入子细节toolStripMenuItem.Name = "插入子细节toolStripMenuItem";
            this.插入子细节toolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.插入子细节toolStripMenuItem.Text = "插入子细节(S)";
            this.插入子细节toolStripMenuItem.Click += new System.EventHandler(this.插入子细节toolStripMenuItem_Click);
            this.从新页开始ToolStripMenuItem.Name = "从新页开始ToolStripMenuItem";
            this.从新页开始ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.从新页开始ToolStripMenuItem.Text = "从新页开始";
            this.从新页开始ToolStripMenuItem.Click += new System.EventHandler(this.从新页开始ToolStripMenuItem_Click);
            this.自动扩大ToolStripMenuItem.Name = "自动扩大ToolStripMenuItem";
            this.自动扩大ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.自动扩大ToolStripMenuItem.Text = "自动扩大";
            this.自动扩大ToolStripMenuItem.Click += new System.EventHandler(this.自动扩大ToolStripMenuItem_Click);
            this.允许跨页断行ToolStripMenuItem.Name = "允许跨页断行ToolStripMenuItem";
            this.允许跨页断行ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.允许跨页断行ToolStripMenuItem.Text = "允许跨页断行";
            this.允许跨页断行ToolStripMenuItem.Click += new System.EventHandler(this.允许跨页断行ToolStripMenuItem_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(177, 6);
            this.删除带区toolStripMenuItem.Name = "删除带区toolStripMenuItem";
            this.删除带区toolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.删除带区toolStripMenuItem.Text = "删除带区(D)";
            this.删除带区toolStripMenuItem.Click += new System.EventHandler(this.删除带区toolStripMenuItem_Click);
            this.带区属性toolStripMenuItem.Name = "带区属性toolStripMenuItem";
            this.带区属性toolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.带区属性toolStripMenuItem.Text = "带区属性(P)";
            this.带区属性toolStripMenuItem.Click += new System.EventHandler(this.带区属性toolStripMenuItem_Click);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(177, 6);
            this.设置单元格格式toolStripMenuItem.Name = "设置单元格格式toolStripMenuItem";
            this.设置单元格格式toolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.设置单元格格式toolStripMenuItem.Text = "设置单元格格式";
            this.设置单元格格式toolStripMenuItem.Click += new System.EventHandler(this.设置单元格格式toolStripMenuItem_Click);
            this.panel1.AutoScroll = true;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(976, 779);
            this.panel1.TabIndex = 3;
            this.填充至底部ToolStripMenuItem.Name = "填充至底部ToolStripMenuItem";
            this.填充至底部ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.填充至底部ToolStripMenuItem.Text = "填充至底部";
            this.填充至底部ToolStripMenuItem.Click += new System.EventHandler(this.填充至底部ToolStripMenuItem_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(976, 779);
            this.Controls.Add(this.panel1);
            this.Name = "DesignerForm";
            this.Text = "设计";
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
