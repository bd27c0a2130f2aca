namespace BralaFen.Forms
{
    partial class AggregateForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.jPrintOn = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.jExpression = new System.Windows.Forms.TextBox();
            this.jEvaluateCondition = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.jEvaluator = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.jTotalType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.jReset = new System.Windows.Forms.Button();
            this.jName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.jOk = new System.Windows.Forms.Button();
            this.jCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.jPrintOn);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.jExpression);
            this.groupBox1.Controls.Add(this.jEvaluateCondition);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.jEvaluator);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.jTotalType);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.jReset);
            this.groupBox1.Controls.Add(this.jName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(345, 187);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "汇总";
            // 
            // jPrintOn
            // 
            this.jPrintOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jPrintOn.FormattingEnabled = true;
            this.jPrintOn.Location = new System.Drawing.Point(79, 155);
            this.jPrintOn.Name = "jPrintOn";
            this.jPrintOn.Size = new System.Drawing.Size(211, 20);
            this.jPrintOn.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 158);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 13;
            this.label6.Text = "段上打印：";
            // 
            // jExpression
            // 
            this.jExpression.Location = new System.Drawing.Point(79, 75);
            this.jExpression.Name = "jExpression";
            this.jExpression.Size = new System.Drawing.Size(211, 21);
            this.jExpression.TabIndex = 11;
            // 
            // jEvaluateCondition
            // 
            this.jEvaluateCondition.Location = new System.Drawing.Point(79, 128);
            this.jEvaluateCondition.Name = "jEvaluateCondition";
            this.jEvaluateCondition.Size = new System.Drawing.Size(211, 21);
            this.jEvaluateCondition.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 131);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "过滤条件：";
            // 
            // jEvaluator
            // 
            this.jEvaluator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jEvaluator.FormattingEnabled = true;
            this.jEvaluator.Location = new System.Drawing.Point(79, 102);
            this.jEvaluator.Name = "jEvaluator";
            this.jEvaluator.Size = new System.Drawing.Size(211, 20);
            this.jEvaluator.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "段区：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "表达式：";
            // 
            // jTotalType
            // 
            this.jTotalType.FormattingEnabled = true;
            this.jTotalType.Location = new System.Drawing.Point(79, 50);
            this.jTotalType.Name = "jTotalType";
            this.jTotalType.Size = new System.Drawing.Size(211, 20);
            this.jTotalType.TabIndex = 4;
            this.jTotalType.Text = "合计";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "公式：";
            // 
            // jReset
            // 
            this.jReset.Location = new System.Drawing.Point(294, 21);
            this.jReset.Name = "jReset";
            this.jReset.Size = new System.Drawing.Size(41, 23);
            this.jReset.TabIndex = 2;
            this.jReset.Text = "重置";
            this.jReset.UseVisualStyleBackColor = true;
            this.jReset.Click += new System.EventHandler(this.jReset_Click);
            // 
            // jName
            // 
            this.jName.Location = new System.Drawing.Point(79, 23);
            this.jName.Name = "jName";
            this.jName.Size = new System.Drawing.Size(211, 21);
            this.jName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "名称：";
            // 
            // jOk
            // 
            this.jOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.jOk.Location = new System.Drawing.Point(179, 205);
            this.jOk.Name = "jOk";
            this.jOk.Size = new System.Drawing.Size(75, 23);
            this.jOk.TabIndex = 1;
            this.jOk.Text = "确定";
            this.jOk.UseVisualStyleBackColor = true;
            this.jOk.Click += new System.EventHandler(this.jOk_Click);
            // 
            // jCancel
            // 
            this.jCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.jCancel.Location = new System.Drawing.Point(260, 205);
            this.jCancel.Name = "jCancel";
            this.jCancel.Size = new System.Drawing.Size(75, 23);
            this.jCancel.TabIndex = 2;
            this.jCancel.Text = "取消";
            this.jCancel.UseVisualStyleBackColor = true;
            this.jCancel.Click += new System.EventHandler(this.jCancel_Click);
            // 
            // AggregateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 239);
            this.Controls.Add(this.jCancel);
            this.Controls.Add(this.jOk);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AggregateForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "汇总项编辑器";
            this.Shown += new System.EventHandler(this.AggregateForm_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button jOk;
        private System.Windows.Forms.Button jCancel;
        private System.Windows.Forms.Button jReset;
        private System.Windows.Forms.TextBox jName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox jTotalType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox jEvaluateCondition;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox jEvaluator;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox jExpression;
        private System.Windows.Forms.ComboBox jPrintOn;
        private System.Windows.Forms.Label label6;
    }
}
