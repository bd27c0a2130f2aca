using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BralaFen.Business;
using BralaFen.Forms;
using BralaFen.Views;
using JaltaDex;
using JaltaDex.Model;
using unvell.ReoGrid;

namespace BralaFen
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            ((System.ComponentModel.ISupportInitialize)this.numRowHeight).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.numColWidth).BeginInit();
            this.tabDesigner.SuspendLayout();
            this.tabSide.SuspendLayout();
            this.SuspendLayout();
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[13]
            {
                this.btn保存, this.toolStripSeparator1, this.btn页头, this.btn页统, this.btn表统, this.btn标题, this.btn页眉, this.toolStripSeparator2, this.lbl行高, this.hostRowHeight,
                this.lbl列宽, this.hostColWidth, this.btn列对齐
            });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1280, 27);
            this.toolStrip1.TabIndex = 0;
            this.btn保存.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn保存.Name = "btn保存";
            this.btn保存.Text = "保存";
            this.btn保存.Click += new System.EventHandler(btn保存_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.btn页头.CheckOnClick = true;
            this.btn页头.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn页头.Name = "btn页头";
            this.btn页头.Text = "页头";
            this.btn页头.Click += new System.EventHandler(PageStructure_Click);
            this.btn页统.CheckOnClick = true;
            this.btn页统.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn页统.Name = "btn页统";
            this.btn页统.Text = "页统";
            this.btn页统.Click += new System.EventHandler(PageStructure_Click);
            this.btn表统.CheckOnClick = true;
            this.btn表统.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn表统.Name = "btn表统";
            this.btn表统.Text = "表统";
            this.btn表统.Click += new System.EventHandler(PageStructure_Click);
            this.btn标题.CheckOnClick = true;
            this.btn标题.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn标题.Name = "btn标题";
            this.btn标题.Text = "标题";
            this.btn标题.Click += new System.EventHandler(PageStructure_Click);
            this.btn页眉.CheckOnClick = true;
            this.btn页眉.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn页眉.Name = "btn页眉";
            this.btn页眉.Text = "页眉";
            this.btn页眉.Click += new System.EventHandler(PageStructure_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.lbl行高.Name = "lbl行高";
            this.lbl行高.Text = "行高";
            this.numRowHeight.Maximum = new decimal(new int[4] { 2000, 0, 0, 0 });
            this.numRowHeight.Name = "numRowHeight";
            this.numRowHeight.Size = new System.Drawing.Size(60, 21);
            this.numRowHeight.ValueChanged += new System.EventHandler(numRowHeight_ValueChanged);
            this.hostRowHeight.Name = "hostRowHeight";
            this.lbl列宽.Name = "lbl列宽";
            this.lbl列宽.Text = "列宽";
            this.numColWidth.Maximum = new decimal(new int[4] { 2000, 0, 0, 0 });
            this.numColWidth.Name = "numColWidth";
            this.numColWidth.Size = new System.Drawing.Size(60, 21);
            this.numColWidth.ValueChanged += new System.EventHandler(numColWidth_ValueChanged);
            this.hostColWidth.Name = "hostColWidth";
            this.btn列对齐.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn列对齐.Name = "btn列对齐";
            this.btn列对齐.Text = "列对齐";
            this.btn列对齐.Click += new System.EventHandler(btn列对齐_Click);
            this.tabDesigner.Controls.Add(this.tabPageDesign);
            this.tabDesigner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDesigner.Location = new System.Drawing.Point(0, 27);
            this.tabDesigner.Name = "tabDesigner";
            this.tabDesigner.SelectedIndex = 0;
            this.tabDesigner.Size = new System.Drawing.Size(990, 833);
            this.tabDesigner.TabIndex = 1;
            this.tabPageDesign.Name = "tabPageDesign";
            this.tabPageDesign.Text = "设计";
            this.tabPageDesign.UseVisualStyleBackColor = true;
            this.tabSide.Controls.Add(this.tabPageField);
            this.tabSide.Controls.Add(this.tabPageSource);
            this.tabSide.Controls.Add(this.tabPageOption);
            this.tabSide.Controls.Add(this.tabPageParam);
            this.tabSide.Dock = System.Windows.Forms.DockStyle.Right;
            this.tabSide.Location = new System.Drawing.Point(990, 27);
            this.tabSide.Name = "tabSide";
            this.tabSide.SelectedIndex = 0;
            this.tabSide.Size = new System.Drawing.Size(290, 833);
            this.tabSide.TabIndex = 2;
            this.tabPageField.Name = "tabPageField";
            this.tabPageField.Text = "字段";
            this.tabPageField.UseVisualStyleBackColor = true;
            this.tabPageSource.Name = "tabPageSource";
            this.tabPageSource.Text = "数据源";
            this.tabPageSource.UseVisualStyleBackColor = true;
            this.tabPageOption.Name = "tabPageOption";
            this.tabPageOption.Text = "过滤条件";
            this.tabPageOption.UseVisualStyleBackColor = true;
            this.tabPageParam.Name = "tabPageParam";
            this.tabPageParam.Text = "公共参数";
            this.tabPageParam.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 860);
            this.Controls.Add(this.tabDesigner);
            this.Controls.Add(this.tabSide);
            this.Controls.Add(this.toolStrip1);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "报表设计器";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.numRowHeight).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.numColWidth).EndInit();
            this.tabDesigner.ResumeLayout(false);
            this.tabSide.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ToolStrip toolStrip1;
        private ToolStripButton btn保存;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btn页头;
        private ToolStripButton btn页统;
        private ToolStripButton btn表统;
        private ToolStripButton btn标题;
        private ToolStripButton btn页眉;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel lbl行高;
        private NumericUpDown numRowHeight;
        private ToolStripControlHost hostRowHeight;
        private ToolStripLabel lbl列宽;
        private NumericUpDown numColWidth;
        private ToolStripControlHost hostColWidth;
        private ToolStripButton btn列对齐;
        private TabControl tabDesigner;
        private TabPage tabPageDesign;
        private TabControl tabSide;
        private TabPage tabPageField;
        private TabPage tabPageSource;
        private TabPage tabPageOption;
        private TabPage tabPageParam;
    }
}
