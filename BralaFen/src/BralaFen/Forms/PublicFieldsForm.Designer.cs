using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BralaFen.Views;
using JaltaDex;
using JaltaDex.Models;
using unvell.ReoGrid;
using unvell.ReoGrid.Events;

namespace BralaFen.Forms
{
    partial class PublicFieldsForm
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
            this.tvParams = new System.Windows.Forms.TreeView();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            this.groupBox1.Controls.Add(this.tvParams);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(274, 577);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "公共参数";
            this.tvParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvParams.Location = new System.Drawing.Point(3, 17);
            this.tvParams.Name = "tvParams";
            this.tvParams.Size = new System.Drawing.Size(268, 557);
            this.tvParams.TabIndex = 0;
            this.tvParams.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(tvParams_MouseDoubleClick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 577);
            this.Controls.Add(this.groupBox1);
            this.Name = "PublicFieldsForm";
            this.Text = "PublicFieldsForm";
            this.Load += new System.EventHandler(PublicFieldsForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private GroupBox groupBox1;
        private TreeView tvParams;
    }
}
