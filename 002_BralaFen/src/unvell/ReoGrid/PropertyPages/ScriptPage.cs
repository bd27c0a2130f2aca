using System;
using System.Windows.Forms;
using JaltaDex.Model;
using unvell.ReoGrid.Actions;
using unvell.ReoGrid.Editor.PropertyPages;

namespace unvell.ReoGrid.PropertyPages
{
    /// <summary>
    /// 脚本: the script run after the cell gets its data; [Text] stands for the cell's text.
    /// </summary>
    internal class ScriptPage : TabPage, IPropertyPage
    {
        private Label lblScript;
        private TextBox txtScript;

        private string loadedScript;

        public ReoGridControl Grid { get; set; }

        // Nothing on this page finishes the dialog by itself.
        public event EventHandler Done { add { } remove { } }

        public ScriptPage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblScript = new Label();
            this.txtScript = new TextBox();
            this.lblScript.Dock = DockStyle.Top;
            this.txtScript.Dock = DockStyle.Fill;
            this.txtScript.Name = "txtScript";
            this.txtScript.Multiline = true;
            this.txtScript.AcceptsReturn = true;
            this.txtScript.ScrollBars = ScrollBars.Both;
            this.Controls.AddRange(new Control[] { txtScript, lblScript });
        }

        public void SetupUILanguage()
        {
            this.Text = "脚本";
            lblScript.Text = "数据填入后执行的脚本，[Text] 表示本单元格的文本";
        }

        public void LoadPage()
        {
            var sheet = Grid.CurrentWorksheet;
            var zr = sheet.CreateAndGetCell(sheet.FocusPos.Row, sheet.FocusPos.Col).Tag as ZoneRow;
            txtScript.Text = loadedScript = zr == null ? "" : zr.ScriptText ?? "";
        }

        public WorksheetReusableAction CreateUpdateAction()
        {
            if (txtScript.Text == loadedScript) return null;
            return new SetScriptAction(Grid.CurrentWorksheet.SelectionRange, txtScript.Text);
        }
    }
}
