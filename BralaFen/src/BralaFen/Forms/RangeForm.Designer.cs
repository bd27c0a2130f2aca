using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BralaFen.Business;
using JaltaDex;
using JaltaDex.Model;

namespace BralaFen.Forms
{
    partial class RangeForm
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
            this.tvSource = new System.Windows.Forms.TreeView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkHeadRow = new System.Windows.Forms.CheckBox();
            this.chkFootRow = new System.Windows.Forms.CheckBox();
            this.chkPageRow = new System.Windows.Forms.CheckBox();
            this.chkTableRow = new System.Windows.Forms.CheckBox();
            this.chk从新页开始 = new System.Windows.Forms.CheckBox();
            this.chk允许跨页断行 = new System.Windows.Forms.CheckBox();
            this.chk子项明细为空 = new System.Windows.Forms.CheckBox();
            this.chk标题每页显示 = new System.Windows.Forms.CheckBox();
            this.chk脚注每页显示 = new System.Windows.Forms.CheckBox();
            this.chk数据源为空标题显示 = new System.Windows.Forms.CheckBox();
            this.chk数据区不显示 = new System.Windows.Forms.CheckBox();
            this.cbo数据区不显示选项 = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            this.tvSource.HideSelection = false;
            this.tvSource.Location = new System.Drawing.Point(12, 12);
            this.tvSource.Name = "tvSource";
            this.tvSource.Size = new System.Drawing.Size(200, 258);
            this.tvSource.TabIndex = 0;
            this.tvSource.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(BralaFen.Forms.DataSourceRightForm.tvSource_BeforeSelect);
            this.groupBox1.Controls.Add(this.chkHeadRow);
            this.groupBox1.Controls.Add(this.chkFootRow);
            this.groupBox1.Controls.Add(this.chkPageRow);
            this.groupBox1.Controls.Add(this.chkTableRow);
            this.groupBox1.Location = new System.Drawing.Point(224, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 72);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "带区行";
            this.groupBox2.Controls.Add(this.chk从新页开始);
            this.groupBox2.Controls.Add(this.chk允许跨页断行);
            this.groupBox2.Controls.Add(this.chk子项明细为空);
            this.groupBox2.Controls.Add(this.chk标题每页显示);
            this.groupBox2.Controls.Add(this.chk脚注每页显示);
            this.groupBox2.Controls.Add(this.chk数据源为空标题显示);
            this.groupBox2.Controls.Add(this.chk数据区不显示);
            this.groupBox2.Controls.Add(this.cbo数据区不显示选项);
            this.groupBox2.Location = new System.Drawing.Point(224, 90);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(260, 180);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "选项";
            this.chkHeadRow.AutoSize = true;
            this.chkHeadRow.Location = new System.Drawing.Point(12, 20);
            this.chkHeadRow.Name = "chkHeadRow";
            this.chkHeadRow.TabIndex = 0;
            this.chkHeadRow.Text = "标题";
            this.chkHeadRow.UseVisualStyleBackColor = true;
            this.chkFootRow.AutoSize = true;
            this.chkFootRow.Location = new System.Drawing.Point(120, 20);
            this.chkFootRow.Name = "chkFootRow";
            this.chkFootRow.TabIndex = 1;
            this.chkFootRow.Text = "脚注";
            this.chkFootRow.UseVisualStyleBackColor = true;
            this.chkPageRow.AutoSize = true;
            this.chkPageRow.Location = new System.Drawing.Point(12, 44);
            this.chkPageRow.Name = "chkPageRow";
            this.chkPageRow.TabIndex = 2;
            this.chkPageRow.Text = "页统";
            this.chkPageRow.UseVisualStyleBackColor = true;
            this.chkTableRow.AutoSize = true;
            this.chkTableRow.Location = new System.Drawing.Point(120, 44);
            this.chkTableRow.Name = "chkTableRow";
            this.chkTableRow.TabIndex = 3;
            this.chkTableRow.Text = "表统";
            this.chkTableRow.UseVisualStyleBackColor = true;
            this.chk从新页开始.AutoSize = true;
            this.chk从新页开始.Location = new System.Drawing.Point(12, 20);
            this.chk从新页开始.Name = "chk从新页开始";
            this.chk从新页开始.TabIndex = 4;
            this.chk从新页开始.Text = "从新页开始";
            this.chk从新页开始.UseVisualStyleBackColor = true;
            this.chk允许跨页断行.AutoSize = true;
            this.chk允许跨页断行.Location = new System.Drawing.Point(120, 20);
            this.chk允许跨页断行.Name = "chk允许跨页断行";
            this.chk允许跨页断行.TabIndex = 5;
            this.chk允许跨页断行.Text = "允许跨页断行";
            this.chk允许跨页断行.UseVisualStyleBackColor = true;
            this.chk子项明细为空.AutoSize = true;
            this.chk子项明细为空.Location = new System.Drawing.Point(12, 44);
            this.chk子项明细为空.Name = "chk子项明细为空";
            this.chk子项明细为空.TabIndex = 6;
            this.chk子项明细为空.Text = "子项明细为空";
            this.chk子项明细为空.UseVisualStyleBackColor = true;
            this.chk标题每页显示.AutoSize = true;
            this.chk标题每页显示.Location = new System.Drawing.Point(120, 44);
            this.chk标题每页显示.Name = "chk标题每页显示";
            this.chk标题每页显示.TabIndex = 7;
            this.chk标题每页显示.Text = "标题每页显示";
            this.chk标题每页显示.UseVisualStyleBackColor = true;
            this.chk脚注每页显示.AutoSize = true;
            this.chk脚注每页显示.Location = new System.Drawing.Point(12, 68);
            this.chk脚注每页显示.Name = "chk脚注每页显示";
            this.chk脚注每页显示.TabIndex = 8;
            this.chk脚注每页显示.Text = "脚注每页显示";
            this.chk脚注每页显示.UseVisualStyleBackColor = true;
            this.chk数据源为空标题显示.AutoSize = true;
            this.chk数据源为空标题显示.Location = new System.Drawing.Point(120, 68);
            this.chk数据源为空标题显示.Name = "chk数据源为空标题显示";
            this.chk数据源为空标题显示.TabIndex = 9;
            this.chk数据源为空标题显示.Text = "数据源为空标题显示";
            this.chk数据源为空标题显示.UseVisualStyleBackColor = true;
            this.chk数据区不显示.AutoSize = true;
            this.chk数据区不显示.Location = new System.Drawing.Point(12, 92);
            this.chk数据区不显示.Name = "chk数据区不显示";
            this.chk数据区不显示.TabIndex = 10;
            this.chk数据区不显示.Text = "数据区不显示";
            this.chk数据区不显示.UseVisualStyleBackColor = true;
            this.cbo数据区不显示选项.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo数据区不显示选项.FormattingEnabled = true;
            this.cbo数据区不显示选项.Items.AddRange(new object[2] { "标题/脚注关联数据源显示", "只显示标题/脚注" });
            this.cbo数据区不显示选项.Location = new System.Drawing.Point(30, 116);
            this.cbo数据区不显示选项.Name = "cbo数据区不显示选项";
            this.cbo数据区不显示选项.Size = new System.Drawing.Size(200, 20);
            this.cbo数据区不显示选项.TabIndex = 11;
            this.btnOk.Location = new System.Drawing.Point(328, 282);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(btnOk_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(409, 282);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(496, 317);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tvSource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RangeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RangeForm";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private TreeView tvSource;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private CheckBox chkHeadRow;
        private CheckBox chkFootRow;
        private CheckBox chkPageRow;
        private CheckBox chkTableRow;
        private CheckBox chk从新页开始;
        private CheckBox chk允许跨页断行;
        private CheckBox chk子项明细为空;
        private CheckBox chk标题每页显示;
        private CheckBox chk脚注每页显示;
        private CheckBox chk数据源为空标题显示;
        private CheckBox chk数据区不显示;
        private ComboBox cbo数据区不显示选项;
        private Button btnOk;
        private Button btnCancel;
    }
}
