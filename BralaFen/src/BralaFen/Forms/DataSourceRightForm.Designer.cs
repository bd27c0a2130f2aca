using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BralaFen.Views;
using JaltaDex;
using JaltaDex.Model;
using unvell.ReoGrid;
using unvell.ReoGrid.Events;

namespace BralaFen.Forms
{
    partial class DataSourceRightForm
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tvSource = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSelect = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.groupBox1.Controls.Add(this.tvSource);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(274, 577);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "数据源";
            this.tvSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvSource.HideSelection = false;
            this.tvSource.Location = new System.Drawing.Point(3, 17);
            this.tvSource.Name = "tvSource";
            this.tvSource.Size = new System.Drawing.Size(268, 524);
            this.tvSource.TabIndex = 0;
            this.tvSource.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(tvSource_BeforeSelect);
            this.tvSource.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(tvSource_MouseDoubleClick);
            this.panel1.Controls.Add(this.btnSelect);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 541);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(268, 33);
            this.panel1.TabIndex = 1;
            this.btnSelect.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSelect.Enabled = false;
            this.btnSelect.Location = new System.Drawing.Point(190, 5);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.Text = "选择";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(btnSelect_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 577);
            this.Controls.Add(this.groupBox1);
            this.Name = "DataSourceRightForm";
            this.Text = "DataSourceRightForm";
            this.Load += new System.EventHandler(DataSourceRightForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private GroupBox groupBox1;
        private TreeView tvSource;
        private Panel panel1;
        private Button btnSelect;
    }
}
