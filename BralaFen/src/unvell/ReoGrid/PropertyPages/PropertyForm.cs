using System;
using System.Windows.Forms;

namespace unvell.ReoGrid.PropertyPages
{
    /// <summary>
    /// 设置单元格格式: the format pages for the selected cells of a grid.
    /// </summary>
    public partial class PropertyForm : Form
    {
        private ReoGridControl grid;

        public PropertyForm(ReoGridControl grid)
        {
            InitializeComponent();
            this.grid = grid;
            foreach (IPropertyPage page in tabControl.TabPages)
            {
                page.Grid = grid;
                page.SetupUILanguage();
                page.LoadPage();
                page.Done += (s, e) => this.DialogResult = DialogResult.OK;
            }
        }

        private void PropertyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK) return;
            // Each page acts on the selection; a page left unchanged gives no action.
            foreach (IPropertyPage page in tabControl.TabPages)
            {
                var action = page.CreateUpdateAction();
                if (action != null) grid.DoAction(action);
            }
        }
    }
}
