namespace BralaFen
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (designerForm != null))
            {
                designerForm.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btn保存 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btn页头 = new System.Windows.Forms.ToolStripButton();
            this.btn页统 = new System.Windows.Forms.ToolStripButton();
            this.btn表统 = new System.Windows.Forms.ToolStripButton();
            this.btn标题 = new System.Windows.Forms.ToolStripButton();
            this.btn页眉 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.lbl行高 = new System.Windows.Forms.ToolStripLabel();
            this.numRowHeight = new System.Windows.Forms.NumericUpDown();
            this.hostRowHeight = new System.Windows.Forms.ToolStripControlHost(this.numRowHeight);
            this.lbl列宽 = new System.Windows.Forms.ToolStripLabel();
            this.numColWidth = new System.Windows.Forms.NumericUpDown();
            this.hostColWidth = new System.Windows.Forms.ToolStripControlHost(this.numColWidth);
            this.btn列对齐 = new System.Windows.Forms.ToolStripButton();
            this.tabDesigner = new System.Windows.Forms.TabControl();
            this.tabPageDesign = new System.Windows.Forms.TabPage();
            this.tabSide = new System.Windows.Forms.TabControl();
            this.tabPageField = new System.Windows.Forms.TabPage();
            this.tabPageSource = new System.Windows.Forms.TabPage();
            this.tabPageOption = new System.Windows.Forms.TabPage();
            this.tabPageParam = new System.Windows.Forms.TabPage();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRowHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColWidth)).BeginInit();
            this.tabDesigner.SuspendLayout();
            this.tabSide.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn保存,
            this.toolStripSeparator1,
            this.btn页头,
            this.btn页统,
            this.btn表统,
            this.btn标题,
            this.btn页眉,
            this.toolStripSeparator2,
            this.lbl行高,
            this.hostRowHeight,
            this.lbl列宽,
            this.hostColWidth,
            this.btn列对齐});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1000, 27);
            this.toolStrip1.TabIndex = 0;
            // 
            // btn保存
            // 
            this.btn保存.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn保存.Name = "btn保存";
            this.btn保存.Text = "保存";
            this.btn保存.Click += new System.EventHandler(this.btn保存_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // btn页头
            // 
            this.btn页头.CheckOnClick = true;
            this.btn页头.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn页头.Name = "btn页头";
            this.btn页头.Text = "页头";
            this.btn页头.Click += new System.EventHandler(this.PageStructure_Click);
            // 
            // btn页统
            // 
            this.btn页统.CheckOnClick = true;
            this.btn页统.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn页统.Name = "btn页统";
            this.btn页统.Text = "页统";
            this.btn页统.Click += new System.EventHandler(this.PageStructure_Click);
            // 
            // btn表统
            // 
            this.btn表统.CheckOnClick = true;
            this.btn表统.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn表统.Name = "btn表统";
            this.btn表统.Text = "表统";
            this.btn表统.Click += new System.EventHandler(this.PageStructure_Click);
            // 
            // btn标题
            // 
            this.btn标题.CheckOnClick = true;
            this.btn标题.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn标题.Name = "btn标题";
            this.btn标题.Text = "标题";
            this.btn标题.Click += new System.EventHandler(this.PageStructure_Click);
            // 
            // btn页眉
            // 
            this.btn页眉.CheckOnClick = true;
            this.btn页眉.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn页眉.Name = "btn页眉";
            this.btn页眉.Text = "页眉";
            this.btn页眉.Click += new System.EventHandler(this.PageStructure_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // lbl行高
            // 
            this.lbl行高.Name = "lbl行高";
            this.lbl行高.Text = "行高";
            // 
            // numRowHeight
            // 
            this.numRowHeight.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numRowHeight.MinimumSize = new System.Drawing.Size(60, 0);
            this.numRowHeight.Name = "numRowHeight";
            this.numRowHeight.Size = new System.Drawing.Size(60, 21);
            this.numRowHeight.ValueChanged += new System.EventHandler(this.numRowHeight_ValueChanged);
            // 
            // hostRowHeight
            // 
            this.hostRowHeight.Name = "hostRowHeight";
            // 
            // lbl列宽
            // 
            this.lbl列宽.Name = "lbl列宽";
            this.lbl列宽.Text = "列宽";
            // 
            // numColWidth
            // 
            this.numColWidth.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numColWidth.MinimumSize = new System.Drawing.Size(60, 0);
            this.numColWidth.Name = "numColWidth";
            this.numColWidth.Size = new System.Drawing.Size(60, 21);
            this.numColWidth.ValueChanged += new System.EventHandler(this.numColWidth_ValueChanged);
            // 
            // hostColWidth
            // 
            this.hostColWidth.Name = "hostColWidth";
            // 
            // btn列对齐
            // 
            this.btn列对齐.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn列对齐.Name = "btn列对齐";
            this.btn列对齐.Text = "列对齐";
            this.btn列对齐.Click += new System.EventHandler(this.btn列对齐_Click);
            // 
            // tabDesigner
            // 
            this.tabDesigner.Controls.Add(this.tabPageDesign);
            this.tabDesigner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDesigner.Location = new System.Drawing.Point(0, 27);
            this.tabDesigner.Name = "tabDesigner";
            this.tabDesigner.SelectedIndex = 0;
            this.tabDesigner.Size = new System.Drawing.Size(710, 673);
            this.tabDesigner.TabIndex = 1;
            // 
            // tabPageDesign
            // 
            this.tabPageDesign.Name = "tabPageDesign";
            this.tabPageDesign.Text = "设计";
            this.tabPageDesign.UseVisualStyleBackColor = true;
            // 
            // tabSide
            // 
            this.tabSide.Controls.Add(this.tabPageField);
            this.tabSide.Controls.Add(this.tabPageSource);
            this.tabSide.Controls.Add(this.tabPageOption);
            this.tabSide.Controls.Add(this.tabPageParam);
            this.tabSide.Dock = System.Windows.Forms.DockStyle.Right;
            this.tabSide.Location = new System.Drawing.Point(710, 27);
            this.tabSide.Name = "tabSide";
            this.tabSide.SelectedIndex = 0;
            this.tabSide.Size = new System.Drawing.Size(290, 673);
            this.tabSide.TabIndex = 2;
            // 
            // tabPageField
            // 
            this.tabPageField.Name = "tabPageField";
            this.tabPageField.Text = "字段";
            this.tabPageField.UseVisualStyleBackColor = true;
            // 
            // tabPageSource
            // 
            this.tabPageSource.Name = "tabPageSource";
            this.tabPageSource.Text = "数据源";
            this.tabPageSource.UseVisualStyleBackColor = true;
            // 
            // tabPageOption
            // 
            this.tabPageOption.Name = "tabPageOption";
            this.tabPageOption.Text = "过滤条件";
            this.tabPageOption.UseVisualStyleBackColor = true;
            // 
            // tabPageParam
            // 
            this.tabPageParam.Name = "tabPageParam";
            this.tabPageParam.Text = "公共参数";
            this.tabPageParam.UseVisualStyleBackColor = true;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.tabDesigner);
            this.Controls.Add(this.tabSide);
            this.Controls.Add(this.toolStrip1);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "报表设计器";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRowHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColWidth)).EndInit();
            this.tabDesigner.ResumeLayout(false);
            this.tabSide.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btn保存;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btn页头;
        private System.Windows.Forms.ToolStripButton btn页统;
        private System.Windows.Forms.ToolStripButton btn表统;
        private System.Windows.Forms.ToolStripButton btn标题;
        private System.Windows.Forms.ToolStripButton btn页眉;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel lbl行高;
        private System.Windows.Forms.NumericUpDown numRowHeight;
        private System.Windows.Forms.ToolStripControlHost hostRowHeight;
        private System.Windows.Forms.ToolStripLabel lbl列宽;
        private System.Windows.Forms.NumericUpDown numColWidth;
        private System.Windows.Forms.ToolStripControlHost hostColWidth;
        private System.Windows.Forms.ToolStripButton btn列对齐;
        private System.Windows.Forms.TabControl tabDesigner;
        private System.Windows.Forms.TabPage tabPageDesign;
        private System.Windows.Forms.TabControl tabSide;
        private System.Windows.Forms.TabPage tabPageField;
        private System.Windows.Forms.TabPage tabPageSource;
        private System.Windows.Forms.TabPage tabPageOption;
        private System.Windows.Forms.TabPage tabPageParam;
    }
}
