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
    internal class OtherPage : TabPage, IPropertyPage
    {
        private CheckBox chk不填充至底部;
        private CheckBox chk不自动扩大;

        private bool loadedNoBottom, loadedNoCanGrow;

        public ReoGridControl Grid { get; set; }

        // Nothing on this page finishes the dialog by itself.
        public event EventHandler Done { add { } remove { } }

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

        public void SetupUILanguage()
        {
            this.Text = "其他";
            chk不填充至底部.Text = "不填充至底部";
            chk不自动扩大.Text = "不自动扩大";
        }

        public void LoadPage()
        {
            var sheet = Grid.CurrentWorksheet;
            var zr = sheet.CreateAndGetCell(sheet.FocusPos.Row, sheet.FocusPos.Col).Tag as ZoneRow;
            chk不填充至底部.Checked = loadedNoBottom = zr != null && zr.不填充至底部;
            chk不自动扩大.Checked = loadedNoCanGrow = zr != null && zr.不自动扩大;
        }

        public WorksheetReusableAction CreateUpdateAction()
        {
            if (chk不填充至底部.Checked == loadedNoBottom && chk不自动扩大.Checked == loadedNoCanGrow) return null;
            return new SetRangeOtherAction(Grid.CurrentWorksheet.SelectionRange, chk不填充至底部.Checked, chk不自动扩大.Checked);
        }
    }
}
