/*
 * Shows the focused cell's horizontal and vertical alignment in two drop-downs and returns a
 * SetRangeAlignAction over the whole selection. SetupUILanguage must run before LoadPage, because
 * SelectedIndex can only be set once the items exist.
 */
using System;
using System.Windows.Forms;
using unvell.ReoGrid.Actions;

namespace unvell.ReoGrid.PropertyPages
{
    /// <summary>
    /// 对齐: horizontal and vertical alignment.
    /// </summary>
    internal class AlignmentPage : PropertyPage
    {
        // The combo box items stand in this order.
        private static readonly ReoGridHorAlign[] hAligns = { ReoGridHorAlign.General, ReoGridHorAlign.Left, ReoGridHorAlign.Center, ReoGridHorAlign.Right };
        private static readonly ReoGridVerAlign[] vAligns = { ReoGridVerAlign.General, ReoGridVerAlign.Top, ReoGridVerAlign.Middle, ReoGridVerAlign.Bottom };

        private Label lblHAlign;
        private Label lblVAlign;
        private ComboBox cboHAlign;
        private ComboBox cboVAlign;

        /// <summary>
        /// Indices shown at load time, kept so that an unchanged page produces no action.
        /// </summary>
        private int loadedH, loadedV;

        public AlignmentPage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblHAlign = new Label();
            this.lblVAlign = new Label();
            this.cboHAlign = new ComboBox();
            this.cboVAlign = new ComboBox();
            this.lblHAlign.Location = new System.Drawing.Point(12, 16);
            this.lblHAlign.AutoSize = true;
            this.cboHAlign.Location = new System.Drawing.Point(90, 12);
            this.cboHAlign.Name = "cboHAlign";
            this.cboHAlign.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lblVAlign.Location = new System.Drawing.Point(12, 48);
            this.lblVAlign.AutoSize = true;
            this.cboVAlign.Location = new System.Drawing.Point(90, 44);
            this.cboVAlign.Name = "cboVAlign";
            this.cboVAlign.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Controls.AddRange(new Control[] { lblHAlign, cboHAlign, lblVAlign, cboVAlign });
        }

        public override void SetupUILanguage()
        {
            this.Text = "对齐";
            lblHAlign.Text = "水平对齐";
            lblVAlign.Text = "垂直对齐";
            cboHAlign.Items.AddRange(new object[] { "常规", "靠左", "居中", "靠右" });
            cboVAlign.Items.AddRange(new object[] { "常规", "靠上", "居中", "靠下" });
        }

        public override void LoadPage()
        {
            var style = FocusCell.Style;
            // Array.IndexOf maps the style's enum value to its combo position. Example: Center is
            // at index 2, which shows 居中.
            cboHAlign.SelectedIndex = loadedH = Array.IndexOf(hAligns, style.HAlign);
            cboVAlign.SelectedIndex = loadedV = Array.IndexOf(vAligns, style.VAlign);
        }

        public override WorksheetReusableAction CreateUpdateAction()
        {
            // Returning null when neither choice changed leaves the selection's alignment
            // untouched.
            if (cboHAlign.SelectedIndex == loadedH && cboVAlign.SelectedIndex == loadedV) return null;
            return new SetRangeAlignAction(Selection, hAligns[cboHAlign.SelectedIndex], vAligns[cboVAlign.SelectedIndex]);
        }
    }
}
