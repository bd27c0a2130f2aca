/*
 * Fills the font controls from the focused cell's style and keeps a text snapshot of them. On
 * close, it builds a SetRangeFontAction for the whole selection only if the snapshot differs. The
 * three check boxes are packed into one FontStyle flag set, which the action splits back into
 * Bold, Italic and Underline.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using unvell.ReoGrid.Actions;

namespace unvell.ReoGrid.PropertyPages
{
    /// <summary>
    /// 字体: font name, size, bold, italic and underline.
    /// </summary>
    internal class FontPage : PropertyPage
    {
        private Label lblName;
        private Label lblSize;
        private ComboBox cboName;
        private NumericUpDown numSize;
        private CheckBox chk粗体;
        private CheckBox chk斜体;
        private CheckBox chk下划线;

        /// <summary>
        /// The snapshot State() gives at the end of LoadPage; it is the baseline for
        /// CreateUpdateAction.
        /// </summary>
        private string loadedState;

        public FontPage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.lblSize = new Label();
            this.cboName = new ComboBox();
            this.numSize = new NumericUpDown();
            this.chk粗体 = new CheckBox();
            this.chk斜体 = new CheckBox();
            this.chk下划线 = new CheckBox();
            this.lblName.Location = new System.Drawing.Point(12, 16);
            this.lblName.AutoSize = true;
            this.cboName.Location = new System.Drawing.Point(60, 12);
            this.cboName.Name = "cboName";
            this.cboName.Width = 160;
            this.lblSize.Location = new System.Drawing.Point(230, 16);
            this.lblSize.AutoSize = true;
            this.numSize.Location = new System.Drawing.Point(270, 12);
            this.numSize.Name = "numSize";
            this.numSize.Width = 60;
            this.numSize.DecimalPlaces = 1;
            this.numSize.Increment = 0.5M;
            this.numSize.Minimum = 1;
            this.numSize.Maximum = 200;
            this.chk粗体.Location = new System.Drawing.Point(12, 48);
            this.chk粗体.Name = "chk粗体";
            this.chk斜体.Location = new System.Drawing.Point(12, 76);
            this.chk斜体.Name = "chk斜体";
            this.chk下划线.Location = new System.Drawing.Point(12, 104);
            this.chk下划线.Name = "chk下划线";
            this.Controls.AddRange(new Control[] { lblName, cboName, lblSize, numSize, chk粗体, chk斜体, chk下划线 });
        }

        public override void SetupUILanguage()
        {
            this.Text = "字体";
            lblName.Text = "字体";
            lblSize.Text = "字号";
            chk粗体.Text = "粗体";
            chk斜体.Text = "斜体";
            chk下划线.Text = "下划线";
        }

        public override void LoadPage()
        {
            // Offers the installed family names; the cell's own name is then set as text, so a
            // name that is not listed still shows.
            foreach (var family in FontFamily.Families) cboName.Items.Add(family.Name);
            var style = FocusCell.Style;
            cboName.Text = style.FontName;
            // numSize accepts 1 to 200, and NumericUpDown.Value throws for a cell size outside
            // that range.
            numSize.Value = (decimal)style.FontSize;
            chk粗体.Checked = style.Bold;
            chk斜体.Checked = style.Italic;
            chk下划线.Checked = style.Underline;
            loadedState = State();
        }

        private string State()
        {
            // Joins the name, the size and the three flags, for example "Arial|10|TrueFalseFalse".
            return cboName.Text + "|" + numSize.Value + "|" + chk粗体.Checked + chk斜体.Checked + chk下划线.Checked;
        }

        public override WorksheetReusableAction CreateUpdateAction()
        {
            // Any single change, even one box, sends all five values to every selected cell.
            if (State() == loadedState) return null;
            var fontStyle = FontStyle.Regular;
            if (chk粗体.Checked) fontStyle |= FontStyle.Bold;
            if (chk斜体.Checked) fontStyle |= FontStyle.Italic;
            if (chk下划线.Checked) fontStyle |= FontStyle.Underline;
            return new SetRangeFontAction(Selection, cboName.Text, (float)numSize.Value, fontStyle);
        }
    }
}
