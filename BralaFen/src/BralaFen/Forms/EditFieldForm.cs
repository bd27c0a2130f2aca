/*
 * Builds the expression for the active worksheet cell in a report designer. ActiveCell loads the
 * cell's text into txtExp and, through SetFields, collects the zone and its ancestors that have a
 * view data source to fill the field tree. Double-clicks and buttons on fields, functions and
 * aggregates add text and push it to _DesignerForm.EditActiveCell, while typed edits reach the
 * sheet only while txtExp has focus. Init must run before the function grids are used, and
 * myReportDesignerData and _DesignerForm are used without null checks in several handlers, so the
 * owner sets them first. Aggregate add, edit and delete change myReportDesignerData.Aggregates
 * directly; tree nodes keep those same objects in Tag.
 */
using JaltaDex.Model;
using JaltaDex;
using BralaFen.Business;
using BralaFen.Views;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.Events;
using System.Linq;
using BralaFen.Models;
using BralaFen.Models.DataModels;

namespace BralaFen.Forms
{
    public partial class EditFieldForm : Form
    {
        /// <summary>
        /// Receives every expression change through EditActiveCell; the insert handlers dereference
        /// it directly.
        /// </summary>
        public DesignerForm _DesignerForm;
        /// <summary>
        /// Zone of the last activated row; AddZones starts its walk up the parents from here.
        /// </summary>
        Zone _zone;
        /// <summary>
        /// Target cell of every write. For a merged cell ActiveCell moves it to the range's
        /// top-left cell, and column 0 makes the insert handlers do nothing.
        /// </summary>
        CellPosition cellPosition;
        /// <summary>
        /// Filled by Init; BindFuncItem looks categories up here by TypeName, so it is null until
        /// Init has run.
        /// </summary>
        List<FuncType> FuncTypes;
        /// <summary>
        /// Active zone first, then its ancestors. It stays null until the first SetFields, which
        /// makes BindFields return early.
        /// </summary>
        List<Zone> ZoneList;

        /// <summary>
        /// Only true while txtExp has focus, so text set from code (cell activation, ClearExp) is
        /// not written back to the sheet. Handlers that append text from code call EditActiveCell
        /// themselves.
        /// </summary>
        bool HaveUpd= false;//是否要执行文本框内容改变事件

        /// <summary>
        /// Set by the filter button and cleared by the cancel button; while set, clicking a
        /// category reapplies txtFuncFilter.
        /// </summary>
        bool HaveFilter = false;//是否需要过滤函数
        #region 提供报表的数据结构信息
        //数据结构信息
        public ReportDesignerData myReportDesignerData;
        #endregion
       

        #region 初始化
        public EditFieldForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// 初始化函数数据
        /// </summary>
        public void Init()
        {
            FuncHelper funcHelper = new FuncHelper();
            FuncTypes = funcHelper.LoadConfigData();
            // Only the designer-defined columns are shown; they bind by DataPropertyName
            // (TypeName, ItemName, Content, SystemVariables).
            this.dgvFuncType.AutoGenerateColumns = false;
            this.dgvFuncType.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dgvFuncType.DataSource = FuncTypes;

            // Shows the first category's functions by default; with an empty configuration the
            // item grid stays unbound.
            if (FuncTypes.Count> 0)
                this.BindFuncItem(FuncTypes[0].TypeName);


            //获取表达式文本框焦点
            this.txtExp.GotFocus += (obj, ex) =>
            {
                // The focus handlers only toggle the flag, so the insert handlers, which run while
                // another control has focus, must call EditActiveCell themselves.
                HaveUpd = true;
            };
            //失去表达式文本框焦点
            this.txtExp.LostFocus += (obj, ex) =>
            {
                HaveUpd = false;
            };
        }
        #endregion

        /// <summary>
        /// 单击（或者双击）单元格时执行
        /// </summary>
        /// <param name="zoneRow"></param>
        /// <param name="e"></param>
        /// <param name="IsBindData"></param>
        public void ActiveCell(ZoneRow zoneRow, CellMouseEventArgs e,bool IsBindData)
        {
            // Cleared before loading. HaveUpd is false unless txtExp has focus, so this assignment
            // does not reach the sheet.
            txtExp.Text = "";
            if (zoneRow != null)
            {
                _zone = zoneRow.Zone;
                // With IsBindData false the field tree from the previous activation is kept as is.
                if (IsBindData)
                    this.SetFields();
            }
            else
            {
                // Without a row the field tree is emptied, but the cell's text is still loaded
                // below.
                tvFields.Nodes.Clear();
            }
            cellPosition = e.CellPosition;
            Cell cell = e.Worksheet.GetCell(e.CellPosition);
            // Column 0 cells are never loaded into the editor.
            if(cell!=null && e.CellPosition.Col != 0)
            {
                // A merged range keeps its text in its top-left cell: clicking (5,3) inside a
                // range starting at (4,2) reads (4,2), and later writes go to (4,2).
                if (cell.InsideMergedRange)
                {
                    var mergedCell = e.Worksheet.GetMergedCellOfRange(cell);
                    
                    this.txtExp.Text = e.Worksheet.Cells[mergedCell.PositionAsRange.StartPos.Row, mergedCell.PositionAsRange.StartPos.Col].DisplayText;
                    cellPosition.Row= mergedCell.PositionAsRange.StartPos.Row;
                    cellPosition.Col = mergedCell.PositionAsRange.StartPos.Col;
                }
                else
                {
                    this.txtExp.Text = cell.DisplayText;
                }
            }
        }



        /// <summary>
        /// 清空公式
        /// </summary>
        public void ClearExp()
        {
            // Only the text is cleared; cellPosition is unchanged.
            txtExp.Text = "";
        }

        /// <summary>
        /// Rebuilds the field tree without touching txtExp or cellPosition; zoneRow must not be
        /// null.
        /// </summary>
        public void ActiveCell(ZoneRow zoneRow)
        {
            _zone = zoneRow.Zone;
            this.SetFields();
        }
        /// <summary>
        /// 设置数据结构目录
        /// </summary>
        private void SetFields()
        {
            // AddZones must run first because BindFields reads ZoneList.
            this.AddZones();
            this.BindFields();
        }


        /// <summary>
        /// 从当前活动对象开始获取所有父对象
        /// </summary>
        private void AddZones()
        {
            ZoneList = new List<Zone>();
            // Declared as null first so the lambda can call itself recursively.
            Action<Zone> act = null;
            act = (Zone parent) =>
             {
                 // The walk stops at the first null zone or zone without a ViewDataSource,
                 // dropping it and everything above: A → B (no source) → C yields [A].
                 if (parent != null && parent.ViewDataSource != null)
                 {
                     ZoneList.Add(parent);
                     act(parent.GetParentZone());
                 }
             };
            act(_zone);

        }

        private void BindFields()
        {
            if (ZoneList == null) return;
            // An empty filter keeps every column, since Contains("") is true. The match is
            // case-insensitive on both Caption and Name.
            string filter = txtFilter.Text.Trim().ToLower();
            tvFields.Nodes.Clear();
            foreach (Zone zone in ZoneList)
            {
                // One top node per zone, even when no columns match or no data source has the
                // zone's SourceName.
                TreeNode parentNode = new TreeNode();
                parentNode.Text = zone.ViewDataSource.Name;
                tvFields.Nodes.Add(parentNode);

                //数据源中字段
                var dataSource = myReportDesignerData.DataSources.FirstOrDefault(p => p.Name == zone.SourceName);
                if (dataSource != null)
                {

                    foreach (var column in dataSource.ViewColumns)
                    {
                        if (column.Caption.ToLower().Contains(filter) || column.Name.ToLower().Contains(filter))
                        {
                            TreeNode node = new TreeNode();
                            node.Text = string.Format("{0}", column.Name);
                            // The Tag holds the text that is inserted, e.g. "[Orders.Amount]". Top
                            // nodes have no Tag, so double-clicking them does nothing.
                            node.Tag = string.Format("[{0}.{1}]", zone.ViewDataSource.Name, column.Name);
                            parentNode.Nodes.Add(node);
                        }
                    }
                }

                //数据源中所有字段
                var list = GetDataSourceColumns(zone.ViewDataSource.Name);

            }


            // Only the active zone's node, the first in the list, is expanded.
            if (tvFields.Nodes.Count > 0)
                tvFields.Nodes[0].ExpandAll();
        }

        /// <summary>
        /// 获取数据源中所有字段（包括主表、子表中字段）
        /// </summary>
        /// <param name="sourceName"></param>
        /// <returns></returns>
        private List<ViewColumn> GetDataSourceColumns(string sourceName)
        {
            // Depth-first search through Items for the first source whose Name matches, returning
            // its ViewColumns or an empty list. An empty result from a child branch lets the loop
            // go on to the siblings.
            Func<List<ViewDataSource>, List<ViewColumn>> func = null;
            func = (ViewDataSourceList) =>
            {
                List<ViewColumn> list = new List<ViewColumn>();
                foreach (var item in ViewDataSourceList)
                {
                    if (list.Count > 0)
                    {
                        break;
                    }
                    if (item.Name == sourceName)
                    {
                        list = item.ViewColumns;
                        break;
                    }
                    else
                    {
                        list = func(item.Items);
                    }
                }
                return list;
            };

            return func(myReportDesignerData.ViewDataSources);

        }


        private void tvFields_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (tvFields.SelectedNode == null || tvFields.SelectedNode.Tag==null) return;
            if (this.cellPosition.Col == 0) return;
            // Existing text is joined with " + ": "[A.x]" then double-clicking [A.y] gives "[A.x]
            // + [A.y]".
            if (string.IsNullOrEmpty(txtExp.Text))
                this.txtExp.Text = tvFields.SelectedNode.Tag.ToString();
            else
                this.txtExp.Text += " + " + tvFields.SelectedNode.Tag.ToString();
            // The tree has focus here, so HaveUpd is false and the write must be done explicitly.
            this._DesignerForm.EditActiveCell(this.cellPosition, this.txtExp.Text);
        }
        private void txtExp_TextChanged(object sender, EventArgs e)
        {
            if (HaveUpd)
                this._DesignerForm.EditActiveCell(this.cellPosition, this.txtExp.Text);
        }

        /// <summary>
        /// 单击选择按钮向工作表中输入字段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectField_Click(object sender, EventArgs e)
        {
            // Passing null for the mouse args works because the handler reads only SelectedNode.
            this.tvFields_MouseDoubleClick(sender, null);
        }

        private void dgvFuncType_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // Cell 0 is the TypeName column. Filter text is trimmed here but not in
            // btnFilter_Click.
            string funcTypeName= this.dgvFuncType.Rows[e.RowIndex].Cells[0].Value.ToString();
            if(HaveFilter)
                BindFuncItem(funcTypeName, txtFuncFilter.Text.Trim());
            else
                BindFuncItem(funcTypeName);
        }

        /// <summary>
        /// 绑定函数到控件
        /// </summary>
        /// <param name="type"></param>
        /// <param name="filter"></param>
        private void BindFuncItem(string type,string filter= "")
        {
            // funcType is dereferenced, so type must match a loaded TypeName. This filter is
            // case-sensitive, unlike the field filter.
            FuncType funcType = FuncTypes.FirstOrDefault(p => p.TypeName == type);
            this.dgvFuncItem.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dgvFuncItem.AutoGenerateColumns = false;
            if (string.IsNullOrEmpty(filter))
            this.dgvFuncItem.DataSource = funcType.FuncItems;
            else
                this.dgvFuncItem.DataSource = funcType.FuncItems.Where(p => p.ItemName.Contains(filter)).ToList();
        }

        private void dgvFuncItem_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex == 0)
            {
                // The hidden SystemVariables column must read "True" or "False" for bool.Parse.
                bool isSystemVariable = bool.Parse(this.dgvFuncItem.Rows[e.RowIndex].Cells["是否系统变量"].Value.ToString());
                string funName = this.dgvFuncItem.Rows[e.RowIndex].Cells[0].Value.ToString();
                // Ordinary functions are wrapped as "[Name()]" and system variables are added as
                // the bare name, with no separator before either.
                if (!isSystemVariable)///非系统变量添加（）
                    funName = string.Format("[{0}()]", funName);
                this.txtExp.Text += funName;
                this._DesignerForm.EditActiveCell(this.cellPosition, this.txtExp.Text);
            }
            else if(e.ColumnIndex == 1)
            {
                // Column 1 is the Content description shown in the dialog.
                string exp = this.dgvFuncItem.CurrentRow.Cells[1].Value.ToString();
                FuncContentForm funcContentForm = new FuncContentForm(exp);
                funcContentForm.ShowDialog();
            }
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            HaveFilter = true;
            // The category grid's current cell gives the category name.
            string funcTypeName = this.dgvFuncType.CurrentCell.Value.ToString();
            BindFuncItem(funcTypeName, txtFuncFilter.Text);
        }

        private void btnCancelFilter_Click(object sender, EventArgs e)
        {
            HaveFilter = false;
            string funcTypeName = this.dgvFuncType.CurrentCell.Value.ToString();
            BindFuncItem(funcTypeName, "");
        }

        private void btnSelctFunc_Click(object sender, EventArgs e)
        {
            if (dgvFuncItem.CurrentRow != null)
            {
                // This button always adds "Name()" with no brackets and ignores the
                // system-variable flag, unlike double-clicking.
                this.txtExp.Text += dgvFuncItem.CurrentRow.Cells[0].Value.ToString() + "()";
                this._DesignerForm.EditActiveCell(this.cellPosition, this.txtExp.Text);
            }
        }

        private void btnFuncContent_Click(object sender, EventArgs e)
        {
            if (dgvFuncItem.CurrentRow != null)
            {
                string exp = this.dgvFuncItem.CurrentRow.Cells[1].Value.ToString();
                FuncContentForm funcContentForm = new FuncContentForm(exp);
                funcContentForm.ShowDialog();
            }
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke rebuilds the whole field tree from ZoneList.
            this.BindFields();
        }
        /// <summary>
        /// 合计的方式
        /// </summary>
        #region jAggregates

        private void jDeleteAggregate_Click(object sender, EventArgs e)
        {
            DeleteAggregate();
        }
        private void DeleteAggregate()
        {
            if (jAggregates.SelectedNode == null)
            {
                MessageBox.Show("请选择要删除的合计项。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (MessageBox.Show("是否要删除被选中的合计项？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            // Only nodes whose Tag is a jAggregate can be deleted.
            jAggregate jAggregate = jAggregates.SelectedNode.Tag as jAggregate;
            if (jAggregate == null)
                return;

            if (myReportDesignerData != null)
            {
                if (myReportDesignerData.Aggregates != null)
                {
                    //删除
                    if (myReportDesignerData.Aggregates.Contains(jAggregate))
                    {
                        // The node is removed only when the object is found in the shared list.
                        myReportDesignerData.Aggregates.Remove(jAggregate);
                        jAggregates.Nodes.Remove(jAggregates.SelectedNode);
                    }
                }
            }
        }
        private void jEditAggregate_Click(object sender, EventArgs e)
        {
            if (jAggregates.SelectedNode == null)
            {
                MessageBox.Show("请选择要编辑的合计项。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            jAggregate jAggregate = jAggregates.SelectedNode.Tag as jAggregate;
            if (jAggregate == null)
                return;

            // The dialog edits a copy, and the original takes the changes only on OK, so Cancel
            // leaves it untouched. OldName lets the dialog know the name before editing.
            AggregateForm frm = new AggregateForm();
            frm.CurrentAction = "edit";
            frm.OldName = jAggregate.Name;
            frm.Aggregate = jAggregate.CopyBySelf();
            frm.jReportDesignerData = myReportDesignerData;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                jAggregate.AssignProperties(frm.Aggregate);
                // The node text is refreshed because the name may have changed.
                jAggregates.SelectedNode.Text = jAggregate.Name;
            }
        }
        private void jAddAggregate_Click(object sender, EventArgs e)
        {
            AddAggregate();
        }
        /// <summary>
        /// 增加合计
        /// </summary>
        private void AddAggregate()
        {
            // Starts from a default name; the dialog works on a copy and the result is copied back
            // only on OK.
            jAggregate jAggregate = new jAggregate();
            jAggregate.Init(GetDefaultName());

            AggregateForm frm = new AggregateForm();
            frm.CurrentAction = "add";
            frm.Aggregate = jAggregate.CopyBySelf();
            frm.jReportDesignerData = myReportDesignerData;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                jAggregate.AssignProperties(frm.Aggregate);

                // If the data or its list is null, the node is still added to the tree but the
                // aggregate is not stored.
                if (myReportDesignerData != null)
                {
                    if (myReportDesignerData.Aggregates != null)
                        myReportDesignerData.Aggregates.Add(jAggregate);
                }

                TreeNode newNode = jAggregates.Nodes.Add(jAggregate.Name);
                newNode.Tag = jAggregate;
            }

        }

        /// <summary>
        /// Numbers names one past the largest digit part: Total_1 and Total_3 give Total_4. A digit
        /// part that does not parse counts as 0.
        /// </summary>
        private string GetDefaultName()
        {
            string name = "";
            if (myReportDesignerData != null && myReportDesignerData.Aggregates != null)
            {
                long maxNumber = 0;
                foreach (jAggregate jAggregate in myReportDesignerData.Aggregates)
                {
                    string number = jAggregate.GetDigitPartOfName();
                    long v;
                    long.TryParse(number, out v);
                    if (v > maxNumber)
                        maxNumber = v;
                }

                name = string.Format("Total_{0}", maxNumber + 1);
            }
            // Reached only when there is no data or no aggregate list; the GUID-based 64-bit
            // number may be negative.
            if (string.IsNullOrEmpty(name))
                name = string.Format("Total_{0}", BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 0).ToString());
            return name;
        }

        private void EditFieldForm_Shown(object sender, EventArgs e)
        {
            // The aggregate tree is loaded when the form is first shown, from the
            // myReportDesignerData set at that time.
            LoadAggregates();
        }
        private void LoadAggregates()
        {
            // EndUpdate is in finally so the tree resumes drawing even if loading throws.
            this.jAggregates.BeginUpdate();
            try
            {
                this.jAggregates.Nodes.Clear();

                if (this.myReportDesignerData != null)
                    if (this.myReportDesignerData.Aggregates != null)
                        foreach (jAggregate jAggregate in this.myReportDesignerData.Aggregates)
                        {
                            TreeNode newNode = jAggregates.Nodes.Add(jAggregate.Name);
                            if (newNode == null)
                            {
                                continue;
                            }
                            newNode.Tag = jAggregate;
                        }
            }
            finally
            {
                this.jAggregates.EndUpdate();
            }
        }

        /// <summary>
        /// 双击合计项绑定到单元格
        /// </summary>
        private void jAggregates_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (jAggregates.SelectedNode == null) return;
            if (jAggregates.SelectedNode.Tag == null) return;
            if (this.cellPosition.Col == 0) return;

            // Writes "[Name]" as the whole cell content instead of adding to txtExp, which is not
            // updated.
            string fieldText = string.Format("[{0}]", jAggregates.SelectedNode.Text);
            _DesignerForm.EditActiveCell(this.cellPosition, fieldText);
        }

        #endregion
    }
}
