using BralaFen.Views;
using JaltaDex;
using JaltaDex.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.Events;

namespace BralaFen.Forms
{
    /// <summary>
    /// 数据源：选择带区的数据来源
    /// </summary>
    public partial class DataSourceRightForm : Form
    {
        public DesignerForm _DesignerForm;
        public ReportDesignerData myReportDesignerData;

        CellPosition cellPosition;
        ZoneRow _zoneRow;

        public DataSourceRightForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 单击单元格时记住位置；isBind 时选中带区当前的数据源
        /// </summary>
        public void ActiveCell(ZoneRow zoneRow, CellMouseEventArgs e, bool isBind)
        {
            DataSourceRightForm_Load(this, EventArgs.Empty);
            cellPosition = e.CellPosition;
            // Only a zone's main row in the main sheet can be bound; top and foot sheets pass null.
            _zoneRow = zoneRow?.ZoneType == ZoneType.MainRow ? zoneRow : null;
            btnSelect.Enabled = _zoneRow != null;
            if (isBind)
                tvSource.SelectedNode = zoneRow == null ? null : FindNode(tvSource.Nodes, zoneRow.Zone.SourceName);
        }

        /// <summary>
        /// 查找数据源对应的结点（深度优先的第一个）
        /// </summary>
        internal static TreeNode FindNode(TreeNodeCollection nodes, string sourceName)
        {
            foreach (TreeNode node in nodes)
            {
                if (((ViewDataSource)node.Tag).LinkedDataSourceName == sourceName)
                    return node;
                TreeNode child = FindNode(node.Nodes, sourceName);
                if (child != null)
                    return child;
            }
            return null;
        }

        /// <summary>
        /// 数据源树，结点的 Tag 为 ViewDataSource
        /// </summary>
        internal static void AddNodes(TreeNodeCollection nodes, List<ViewDataSource> list)
        {
            foreach (ViewDataSource item in list)
            {
                TreeNode node = nodes.Add(item.Name);
                node.Tag = item;
                AddNodes(node.Nodes, item.Items);
            }
        }

        private void DataSourceRightForm_Load(object sender, EventArgs e)
        {
            // Also called from ActiveCell, since a row can be clicked before this tab is first shown.
            if (tvSource.Nodes.Count > 0) return;
            AddNodes(tvSource.Nodes, myReportDesignerData.ViewDataSources);
            tvSource.ExpandAll();
        }

        /// <summary>
        /// 将选中的数据源绑定到记住的带区
        /// </summary>
        private void BindSource()
        {
            if (_zoneRow == null || tvSource.SelectedNode == null) return;
            ViewDataSource viewDataSource = (ViewDataSource)tvSource.SelectedNode.Tag;
            _DesignerForm.UpdZoneRowSource(cellPosition, viewDataSource.LinkedDataSourceName, viewDataSource);
        }

        internal static void tvSource_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Grouping nodes are not data sources and cannot be chosen.
            e.Cancel = !((ViewDataSource)e.Node.Tag).IsDataSource;
        }

        private void tvSource_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BindSource();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            BindSource();
        }
    }
}
