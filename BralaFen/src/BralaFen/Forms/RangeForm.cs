/*
 * Edits a zone's data source and display flags, or builds a new zone from them. The caller sets
 * ZoneOperate, myReportDesignerData and CurrentZoneRow, then calls Init. Init fills the source
 * tree and, in the Current mode only, loads the zone's saved settings. On OK, btnOk_Click either
 * rebinds the current zone or creates and relates a new one, then copies every check box onto that
 * zone. In insert modes the caller reads the new zone from NewZone.
 */
using BralaFen.Business;
using JaltaDex;
using JaltaDex.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BralaFen.Forms
{
    /// <summary>
    /// 带区属性：查看当前带区，或为插入父细节、细节、子细节设定新带区
    /// </summary>
    public partial class RangeForm : Form
    {
        public ZoneOperate ZoneOperate { get; set; }
        public ReportDesignerData myReportDesignerData { get; set; }
        public ZoneRow CurrentZoneRow { get; set; }
        /// <summary>
        /// Null until OK is pressed in an insert mode; the Current mode never assigns it.
        /// </summary>
        public Zone NewZone { get; private set; }

        public RangeForm()
        {
            InitializeComponent();
        }

        public void Init()
        {
            // Indexing [0] requires each ZoneOperate member used here to carry a Description
            // attribute, or Init throws before any control is filled.
            Text = ((DescriptionAttribute)typeof(ZoneOperate).GetField(ZoneOperate.ToString())
                .GetCustomAttributes(typeof(DescriptionAttribute), false)[0]).Description;
            Zone zone = CurrentZoneRow.Zone;
            // A child detail takes one of the current source's child sources.
            List<ViewDataSource> sources = ZoneOperate == ZoneOperate.InsChildNode ? zone.ViewDataSource.Items : myReportDesignerData.ViewDataSources;
            DataSourceRightForm.AddNodes(tvSource.Nodes, sources);
            tvSource.ExpandAll();
            // The designer adds 页统/表统 rows only when it inserts a parent or a child detail.
            chkPageRow.Enabled = chkTableRow.Enabled = ZoneOperate == ZoneOperate.InsParent || ZoneOperate == ZoneOperate.InsChildNode;
            cbo数据区不显示选项.SelectedIndex = 0;
            if (ZoneOperate != ZoneOperate.Current) return;

            tvSource.SelectedNode = DataSourceRightForm.FindNode(tvSource.Nodes, zone.SourceName);
            // Changing the source clears the zone's child zones (ZoneHelper.UpdZoneSource), so a
            // zone that has children keeps its source.
            tvSource.Enabled = zone.ChildRow.Count == 0;
            chkHeadRow.Checked = zone.IsHeadRow;
            chkFootRow.Checked = zone.IsFootRow;
            chkPageRow.Checked = zone.IsPageRow;
            chkTableRow.Checked = zone.IsTableRow;
            chk从新页开始.Checked = zone.从新页开始;
            chk允许跨页断行.Checked = zone.允许跨页断行;
            chk子项明细为空.Checked = zone.子项明细为空;
            chk数据区不显示.Checked = zone.数据区不显示;
            // Only this exact text selects index 1. Any other stored value leaves index 0, and
            // btnOk_Click writes the combo's text back, so that value is replaced on OK.
            if (zone.数据区不显示选项 == "只显示标题/脚注") cbo数据区不显示选项.SelectedIndex = 1;
            chk标题每页显示.Checked = zone.标题每页显示;
            chk脚注每页显示.Checked = zone.脚注每页显示;
            chk数据源为空标题显示.Checked = zone.数据源为空标题显示;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (tvSource.SelectedNode == null)
            {
                MessageBox.Show("请选择数据源。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Zones store this node's LinkedDataSourceName as their SourceName, and the comparison
            // below uses it to decide whether rebinding is needed.
            ViewDataSource viewDataSource = (ViewDataSource)tvSource.SelectedNode.Tag;
            string sourceName = viewDataSource.LinkedDataSourceName;
            ZoneHelper zoneHelper = new ZoneHelper();
            zoneHelper.myReportDesignerData = myReportDesignerData;
            Zone current = CurrentZoneRow.Zone;
            Zone zone = current;
            if (ZoneOperate == ZoneOperate.Current)
            {
                // Picking the same source again skips rebinding, so a flag-only edit keeps the
                // zone's child zones.
                if (sourceName != current.SourceName)
                    zoneHelper.UpdZoneSource(current, sourceName, viewDataSource);
            }
            else
            {
                // Bound while RelationID is still empty, so UpdZoneSource adds no relation itself.
                zone = NewZone = new Zone();
                zoneHelper.UpdZoneSource(zone, sourceName, viewDataSource);
                // Example with current zone A and new zone B: InsChildNode relates B under A.
                // Otherwise B relates under A's parent, becoming A's sibling; a top-level A gives
                // B no parent relation.
                if (ZoneOperate == ZoneOperate.InsChildNode)
                    Relate(current, zone, viewDataSource);
                else if (current.Parent != null)
                    Relate(current.Parent, zone, viewDataSource);
                // The current zone moves under the new parent, joined by the columns of the new
                // source's child node for it when the source has one.
                if (ZoneOperate == ZoneOperate.InsParent)
                    Relate(zone, current, viewDataSource.Items.Find(p => p.LinkedDataSourceName == current.SourceName) ?? current.ViewDataSource);
            }

            // In the Current mode these flags land on the current zone; in insert modes they land
            // only on the new zone.
            zone.IsHeadRow = chkHeadRow.Checked;
            zone.IsFootRow = chkFootRow.Checked;
            zone.IsPageRow = chkPageRow.Checked;
            zone.IsTableRow = chkTableRow.Checked;
            zone.从新页开始 = chk从新页开始.Checked;
            zone.允许跨页断行 = chk允许跨页断行.Checked;
            zone.子项明细为空 = chk子项明细为空.Checked;
            zone.数据区不显示 = chk数据区不显示.Checked;
            zone.数据区不显示选项 = cbo数据区不显示选项.Text;
            zone.标题每页显示 = chk标题每页显示.Checked;
            zone.脚注每页显示 = chk脚注每页显示.Checked;
            zone.数据源为空标题显示 = chk数据源为空标题显示.Checked;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 建立主从关系，替换子带区原有的关系
        /// </summary>
        private void Relate(Zone parent, Zone child, ViewDataSource childSource)
        {
            // Deleting first leaves the child with a single relation, so a zone moved under a new
            // parent (InsParent) loses its old link before the new one is added.
            ZoneRelationHelper relationHelper = new ZoneRelationHelper();
            relationHelper.myReportDesignerData = myReportDesignerData;
            relationHelper.DelRelation(child.RelationID);
            Relation relation = relationHelper.AddRelation(parent.SourceName, child.SourceName, childSource);
            child.RelationID = relation.ID;
            child.ParentRelationSource = parent.SourceName;
        }
    }
}
