namespace BralaFen.Forms
{
    partial class SourceOptionForm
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
            this.radio或 = new System.Windows.Forms.RadioButton();
            this.radio且 = new System.Windows.Forms.RadioButton();
            this.chkboxOption = new System.Windows.Forms.CheckedListBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radio或);
            this.groupBox1.Controls.Add(this.radio且);
            this.groupBox1.Controls.Add(this.chkboxOption);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(274, 577);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "选项";
            // 
            // radio或
            // 
            this.radio或.AutoSize = true;
            this.radio或.Location = new System.Drawing.Point(97, 0);
            this.radio或.Name = "radio或";
            this.radio或.Size = new System.Drawing.Size(35, 16);
            this.radio或.TabIndex = 2;
            this.radio或.Text = "或";
            this.radio或.UseVisualStyleBackColor = true;
            this.radio或.CheckedChanged += new System.EventHandler(this.radio或_CheckedChanged);
            // 
            // radio且
            // 
            this.radio且.AutoSize = true;
            this.radio且.Checked = true;
            this.radio且.Location = new System.Drawing.Point(56, 0);
            this.radio且.Name = "radio且";
            this.radio且.Size = new System.Drawing.Size(35, 16);
            this.radio且.TabIndex = 1;
            this.radio且.TabStop = true;
            this.radio且.Text = "且";
            this.radio且.UseVisualStyleBackColor = true;
            this.radio且.CheckedChanged += new System.EventHandler(this.radio且_CheckedChanged);
            // 
            // chkboxOption
            // 
            this.chkboxOption.CheckOnClick = true;
            this.chkboxOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkboxOption.FormattingEnabled = true;
            this.chkboxOption.Location = new System.Drawing.Point(3, 17);
            this.chkboxOption.Name = "chkboxOption";
            this.chkboxOption.Size = new System.Drawing.Size(268, 557);
            this.chkboxOption.TabIndex = 0;
            this.chkboxOption.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chkboxOption_ItemCheck);
            // 
            // SourceOptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 577);
            this.Controls.Add(this.groupBox1);
            this.Name = "SourceOptionForm";
            this.Text = "EditFieldForm";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckedListBox chkboxOption;
        private System.Windows.Forms.RadioButton radio或;
        private System.Windows.Forms.RadioButton radio且;
    }
}
