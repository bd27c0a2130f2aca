/*
 * Shows the script held by the focused cell's ZoneRow tag in a multi-line box. It returns a
 * SetScriptAction for the selection only when the text was edited.
 */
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
    internal class ScriptPage : PropertyPage
    {
        private Label lblScript;
        private TextBox txtScript;

        private string loadedScript;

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

        public override void SetupUILanguage()
        {
            this.Text = "脚本";
            lblScript.Text = "数据填入后执行的脚本，[Text] 表示本单元格的文本";
        }

        public override void LoadPage()
        {
            var zr = FocusCell.Tag as ZoneRow;
            // A missing tag and a null ScriptText both load as "", so an empty box left alone
            // gives no action.
            txtScript.Text = loadedScript = zr == null ? "" : zr.ScriptText ?? "";
        }

        public override WorksheetReusableAction CreateUpdateAction()
        {
            if (txtScript.Text == loadedScript) return null;
            // Emptying a loaded script counts as a change and sends "" to the selection.
            return new SetScriptAction(Selection, txtScript.Text);
        }
    }
}
