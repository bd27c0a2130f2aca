/*
 * Lists each public parameter group with its items as a tree; double-clicking an item writes its
 * bracketed name into the last clicked cell through DesignerForm.EditActiveCell. ActiveCell
 * records that cell, and _DesignerForm and myReportDesignerData must be set before Load runs.
 */
using BralaFen.Views;
using JaltaDex;
using JaltaDex.Models;
using System;
using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.Events;

namespace BralaFen.Forms
{
    /// <summary>
    /// 公共参数：双击参数向活动单元格写入 [参数名]
    /// </summary>
    public partial class PublicFieldsForm : Form
    {
        public DesignerForm _DesignerForm;
        public ReportDesignerData myReportDesignerData;

        CellPosition cellPosition;

        public PublicFieldsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 单击单元格时记住位置，合并单元格取其左上角
        /// </summary>
        public void ActiveCell(CellMouseEventArgs e)
        {
            cellPosition = e.CellPosition;
            Cell cell = e.Worksheet.GetCell(e.CellPosition);
            // A click inside a merged range is moved to the range's top-left cell, so a click at
            // row 3, col 2 of a range starting at row 2, col 1 records (2, 1).
            if (cell != null && cell.InsideMergedRange)
            {
                var mergedCell = e.Worksheet.GetMergedCellOfRange(cell);
                cellPosition.Row = mergedCell.PositionAsRange.StartPos.Row;
                cellPosition.Col = mergedCell.PositionAsRange.StartPos.Col;
            }
        }

        private void PublicFieldsForm_Load(object sender, EventArgs e)
        {
            // Clearing first keeps a repeated Load from doubling the nodes.
            tvParams.Nodes.Clear();
            foreach (PublicParam param in myReportDesignerData.ParamList)
            {
                TreeNode parentNode = tvParams.Nodes.Add(param.Name);
                foreach (PublicParamItem item in param.ParamItemList)
                {
                    // The Tag holds the "[Name]" token the .frx keeps parameters by.
                    TreeNode node = parentNode.Nodes.Add(item.Name);
                    node.Tag = string.Format("[{0}]", item.Name);
                }
            }
            tvParams.ExpandAll();
        }

        private void tvParams_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Group nodes have no Tag, so double-clicking a parameter group writes nothing.
            if (tvParams.SelectedNode == null || tvParams.SelectedNode.Tag == null) return;
            _DesignerForm.EditActiveCell(cellPosition, tvParams.SelectedNode.Tag.ToString());
        }
    }
}
