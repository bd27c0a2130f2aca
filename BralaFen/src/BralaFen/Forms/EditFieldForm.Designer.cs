namespace BralaFen.Forms
{
    partial class EditFieldForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSelectField;
        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TreeView tvFields;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.TextBox txtExp;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnFilter;
        private System.Windows.Forms.Button btnFuncContent;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSelectFunc;
        private System.Windows.Forms.TextBox txtFuncFilter;
        private System.Windows.Forms.Button btnCancelFilter;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView dgvFuncType;
        private System.Windows.Forms.DataGridView dgvFuncItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn TypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn value;
        private System.Windows.Forms.DataGridViewTextBoxColumn 是否系统变量;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TreeView jAggregates;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button jEditAggregate;
        private System.Windows.Forms.Button jDeleteAggregate;
        private System.Windows.Forms.Button jAddAggregate;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSelectField = new System.Windows.Forms.Button();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.txtExp = new System.Windows.Forms.TextBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgvFuncType = new System.Windows.Forms.DataGridView();
            this.TypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvFuncItem = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.是否系统变量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnFilter = new System.Windows.Forms.Button();
            this.btnFuncContent = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSelectFunc = new System.Windows.Forms.Button();
            this.txtFuncFilter = new System.Windows.Forms.TextBox();
            this.btnCancelFilter = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.jAggregates = new System.Windows.Forms.TreeView();
            this.panel6 = new System.Windows.Forms.Panel();
            this.jEditAggregate = new System.Windows.Forms.Button();
            this.jDeleteAggregate = new System.Windows.Forms.Button();
            this.jAddAggregate = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tvFields = new System.Windows.Forms.TreeView();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFuncType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFuncItem)).BeginInit();
            this.panel4.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSelectField);
            this.panel1.Controls.Add(this.txtFilter);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(274, 53);
            this.panel1.TabIndex = 0;
            // 
            // btnSelectField
            // 
            this.btnSelectField.Location = new System.Drawing.Point(164, 14);
            this.btnSelectField.Name = "btnSelectField";
            this.btnSelectField.Size = new System.Drawing.Size(75, 23);
            this.btnSelectField.TabIndex = 2;
            this.btnSelectField.Text = "选择";
            this.btnSelectField.UseVisualStyleBackColor = true;
            this.btnSelectField.Click += new System.EventHandler(this.btnSelectField_Click);
            // 
            // txtFilter
            // 
            this.txtFilter.Location = new System.Drawing.Point(47, 15);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(100, 21);
            this.txtFilter.TabIndex = 1;
            this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "过滤:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tabControl3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 248);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(274, 329);
            this.panel2.TabIndex = 1;
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabPage5);
            this.tabControl3.Controls.Add(this.tabPage6);
            this.tabControl3.Controls.Add(this.tabPage1);
            this.tabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl3.Location = new System.Drawing.Point(0, 0);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(274, 329);
            this.tabControl3.TabIndex = 1;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.txtExp);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(266, 303);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "编辑表达式";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // txtExp
            // 
            this.txtExp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtExp.Location = new System.Drawing.Point(3, 3);
            this.txtExp.Multiline = true;
            this.txtExp.Name = "txtExp";
            this.txtExp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtExp.Size = new System.Drawing.Size(260, 297);
            this.txtExp.TabIndex = 2;
            this.txtExp.TextChanged += new System.EventHandler(this.txtExp_TextChanged);
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage6.Controls.Add(this.panel5);
            this.tabPage6.Controls.Add(this.panel4);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(266, 303);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = "函数";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.splitContainer1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 72);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(260, 228);
            this.panel5.TabIndex = 9;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dgvFuncType);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgvFuncItem);
            this.splitContainer1.Size = new System.Drawing.Size(260, 228);
            this.splitContainer1.SplitterDistance = 92;
            this.splitContainer1.TabIndex = 0;
            // 
            // dgvFuncType
            // 
            this.dgvFuncType.BackgroundColor = System.Drawing.Color.White;
            this.dgvFuncType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFuncType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TypeName});
            this.dgvFuncType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFuncType.Location = new System.Drawing.Point(0, 0);
            this.dgvFuncType.Name = "dgvFuncType";
            this.dgvFuncType.ReadOnly = true;
            this.dgvFuncType.RowHeadersVisible = false;
            this.dgvFuncType.RowTemplate.Height = 23;
            this.dgvFuncType.Size = new System.Drawing.Size(92, 228);
            this.dgvFuncType.TabIndex = 0;
            this.dgvFuncType.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFuncType_CellContentClick);
            // 
            // TypeName
            // 
            this.TypeName.DataPropertyName = "TypeName";
            this.TypeName.HeaderText = "函数分类";
            this.TypeName.Name = "TypeName";
            this.TypeName.ReadOnly = true;
            // 
            // dgvFuncItem
            // 
            this.dgvFuncItem.BackgroundColor = System.Drawing.Color.White;
            this.dgvFuncItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFuncItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.value,
            this.是否系统变量});
            this.dgvFuncItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFuncItem.Location = new System.Drawing.Point(0, 0);
            this.dgvFuncItem.Name = "dgvFuncItem";
            this.dgvFuncItem.ReadOnly = true;
            this.dgvFuncItem.RowHeadersVisible = false;
            this.dgvFuncItem.RowTemplate.Height = 23;
            this.dgvFuncItem.Size = new System.Drawing.Size(164, 228);
            this.dgvFuncItem.TabIndex = 1;
            this.dgvFuncItem.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFuncItem_CellDoubleClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "ItemName";
            this.dataGridViewTextBoxColumn1.HeaderText = "函数名称";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // value
            // 
            this.value.DataPropertyName = "Content";
            this.value.HeaderText = "函数说明";
            this.value.Name = "value";
            this.value.ReadOnly = true;
            // 
            // 是否系统变量
            // 
            this.是否系统变量.DataPropertyName = "SystemVariables";
            this.是否系统变量.HeaderText = "是否系统变量";
            this.是否系统变量.Name = "是否系统变量";
            this.是否系统变量.ReadOnly = true;
            this.是否系统变量.Visible = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnFilter);
            this.panel4.Controls.Add(this.btnFuncContent);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.btnSelectFunc);
            this.panel4.Controls.Add(this.txtFuncFilter);
            this.panel4.Controls.Add(this.btnCancelFilter);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(260, 69);
            this.panel4.TabIndex = 8;
            // 
            // btnFilter
            // 
            this.btnFilter.Location = new System.Drawing.Point(142, 10);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(45, 23);
            this.btnFilter.TabIndex = 4;
            this.btnFilter.Text = "过滤";
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // btnFuncContent
            // 
            this.btnFuncContent.Location = new System.Drawing.Point(188, 39);
            this.btnFuncContent.Name = "btnFuncContent";
            this.btnFuncContent.Size = new System.Drawing.Size(66, 23);
            this.btnFuncContent.TabIndex = 7;
            this.btnFuncContent.Text = "函数说明";
            this.btnFuncContent.UseVisualStyleBackColor = true;
            this.btnFuncContent.Click += new System.EventHandler(this.btnFuncContent_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "函数名称:";
            // 
            // btnSelectFunc
            // 
            this.btnSelectFunc.Location = new System.Drawing.Point(141, 39);
            this.btnSelectFunc.Name = "btnSelectFunc";
            this.btnSelectFunc.Size = new System.Drawing.Size(45, 23);
            this.btnSelectFunc.TabIndex = 6;
            this.btnSelectFunc.Text = "选择";
            this.btnSelectFunc.UseVisualStyleBackColor = true;
            this.btnSelectFunc.Click += new System.EventHandler(this.btnSelctFunc_Click);
            // 
            // txtFuncFilter
            // 
            this.txtFuncFilter.Location = new System.Drawing.Point(65, 11);
            this.txtFuncFilter.Name = "txtFuncFilter";
            this.txtFuncFilter.Size = new System.Drawing.Size(69, 21);
            this.txtFuncFilter.TabIndex = 3;
            // 
            // btnCancelFilter
            // 
            this.btnCancelFilter.Location = new System.Drawing.Point(189, 10);
            this.btnCancelFilter.Name = "btnCancelFilter";
            this.btnCancelFilter.Size = new System.Drawing.Size(66, 23);
            this.btnCancelFilter.TabIndex = 5;
            this.btnCancelFilter.Text = "取消过滤";
            this.btnCancelFilter.UseVisualStyleBackColor = true;
            this.btnCancelFilter.Click += new System.EventHandler(this.btnCancelFilter_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.jAggregates);
            this.tabPage1.Controls.Add(this.panel6);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(266, 303);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "合计";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // jAggregates
            // 
            this.jAggregates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jAggregates.Location = new System.Drawing.Point(3, 36);
            this.jAggregates.Name = "jAggregates";
            this.jAggregates.Size = new System.Drawing.Size(260, 264);
            this.jAggregates.TabIndex = 0;
            this.jAggregates.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.jAggregates_MouseDoubleClick);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.jEditAggregate);
            this.panel6.Controls.Add(this.jDeleteAggregate);
            this.panel6.Controls.Add(this.jAddAggregate);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(3, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(260, 33);
            this.panel6.TabIndex = 1;
            // 
            // jEditAggregate
            // 
            this.jEditAggregate.Location = new System.Drawing.Point(123, 4);
            this.jEditAggregate.Name = "jEditAggregate";
            this.jEditAggregate.Size = new System.Drawing.Size(53, 23);
            this.jEditAggregate.TabIndex = 7;
            this.jEditAggregate.Text = "编辑";
            this.jEditAggregate.UseVisualStyleBackColor = true;
            this.jEditAggregate.Click += new System.EventHandler(this.jEditAggregate_Click);
            // 
            // jDeleteAggregate
            // 
            this.jDeleteAggregate.Location = new System.Drawing.Point(64, 4);
            this.jDeleteAggregate.Name = "jDeleteAggregate";
            this.jDeleteAggregate.Size = new System.Drawing.Size(53, 23);
            this.jDeleteAggregate.TabIndex = 6;
            this.jDeleteAggregate.Text = "删除";
            this.jDeleteAggregate.UseVisualStyleBackColor = true;
            this.jDeleteAggregate.Click += new System.EventHandler(this.jDeleteAggregate_Click);
            // 
            // jAddAggregate
            // 
            this.jAddAggregate.Location = new System.Drawing.Point(5, 4);
            this.jAddAggregate.Name = "jAddAggregate";
            this.jAddAggregate.Size = new System.Drawing.Size(53, 23);
            this.jAddAggregate.TabIndex = 5;
            this.jAddAggregate.Text = "增加";
            this.jAddAggregate.UseVisualStyleBackColor = true;
            this.jAddAggregate.Click += new System.EventHandler(this.jAddAggregate_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tvFields);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 53);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(274, 189);
            this.panel3.TabIndex = 2;
            // 
            // tvFields
            // 
            this.tvFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvFields.Location = new System.Drawing.Point(0, 0);
            this.tvFields.Name = "tvFields";
            this.tvFields.Size = new System.Drawing.Size(274, 189);
            this.tvFields.TabIndex = 0;
            this.tvFields.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvFields_MouseDoubleClick);
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Location = new System.Drawing.Point(0, 242);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(274, 6);
            this.splitter2.TabIndex = 3;
            this.splitter2.TabStop = false;
            // 
            // EditFieldForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 577);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "EditFieldForm";
            this.Text = "EditFieldForm";
            this.Shown += new System.EventHandler(this.EditFieldForm_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFuncType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFuncItem)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
