/*
 * Reads two flags from the ZoneRow held in the focused cell's Tag, shows them as check boxes, and
 * gives a SetRangeOtherAction for the selection when either box differs from what was loaded. A
 * cell without a ZoneRow tag loads both flags as false.
 */
using System;
using System.Windows.Forms;
using JaltaDex.Model;
using unvell.ReoGrid.Actions;
using unvell.ReoGrid.Editor.PropertyPages;

namespace unvell.ReoGrid.PropertyPages
{
    /// <summary>
    /// 其他: the cell flags 不填充至底部 and 不自动扩大.
    /// </summary>
    internal class OtherPage : PropertyPage
    {
        private CheckBox chk不填充至底部;
        private CheckBox chk不自动扩大;

        private bool loadedNoBottom, loadedNoCanGrow;

        public OtherPage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.chk不填充至底部 = new CheckBox();
            this.chk不自动扩大 = new CheckBox();
            this.chk不填充至底部.Location = new System.Drawing.Point(12, 12);
            this.chk不填充至底部.Name = "chk不填充至底部";
            this.chk不填充至底部.AutoSize = true;
            this.chk不自动扩大.Location = new System.Drawing.Point(12, 40);
            this.chk不自动扩大.Name = "chk不自动扩大";
            this.chk不自动扩大.AutoSize = true;
            this.Controls.AddRange(new Control[] { chk不填充至底部, chk不自动扩大 });
        }

        public override void SetupUILanguage()
        {
            this.Text = "其他";
            chk不填充至底部.Text = "不填充至底部";
            chk不自动扩大.Text = "不自动扩大";
        }

        public override void LoadPage()
        {
            var zr = FocusCell.Tag as ZoneRow;
            chk不填充至底部.Checked = loadedNoBottom = zr != null && zr.不填充至底部;
            chk不自动扩大.Checked = loadedNoCanGrow = zr != null && zr.不自动扩大;
        }

        public override WorksheetReusableAction CreateUpdateAction()
        {
            // Both values are sent together, so changing one box also writes the other box's
            // current value to every selected cell.
            if (chk不填充至底部.Checked == loadedNoBottom && chk不自动扩大.Checked == loadedNoCanGrow) return null;
            return new SetRangeOtherAction(Selection, chk不填充至底部.Checked, chk不自动扩大.Checked);
        }
    }
}
