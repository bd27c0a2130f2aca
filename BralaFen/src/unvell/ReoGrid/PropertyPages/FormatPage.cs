/*
 * Offers three exclusive data formats for the selection: none, a number with decimal places, or a
 * date pattern. LoadPage reads the focused cell's format arguments, picks the matching choice and
 * records a short state string. CreateUpdateAction compares the current state with it and, if it
 * differs, builds a SetRangeFormatAction carrying null, NumberFormatArgs or DateTimeFormatArgs.
 * Double-clicking a pattern raises Done, which the form treats as OK.
 */
using BralaFen.Common;
using System;
using System.Windows.Forms;
using unvell.ReoGrid.Actions;
using unvell.ReoGrid.DataFormat;

namespace unvell.ReoGrid.PropertyPages
{
    /// <summary>
    /// 数字: no format, a number with decimal places, or a date pattern.
    /// </summary>
    internal class FormatPage : PropertyPage
    {
        private RadioButton radio常规;
        private RadioButton radio数值;
        private RadioButton radio日期;
        private Label lblDecimal;
        private NumericUpDown numDecimal;
        private ListBox listDate;

        private string loadedState;

        /// <summary>
        /// Overrides the base class's empty event, so the handler the form attaches is kept and
        /// runs on a double-click.
        /// </summary>
        public override event EventHandler Done;

        public FormatPage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.radio常规 = new RadioButton();
            this.radio数值 = new RadioButton();
            this.radio日期 = new RadioButton();
            this.lblDecimal = new Label();
            this.numDecimal = new NumericUpDown();
            this.listDate = new ListBox();
            this.radio常规.Location = new System.Drawing.Point(12, 12);
            this.radio常规.Name = "radio常规";
            this.radio数值.Location = new System.Drawing.Point(12, 40);
            this.radio数值.Name = "radio数值";
            this.lblDecimal.Location = new System.Drawing.Point(130, 44);
            this.lblDecimal.AutoSize = true;
            this.numDecimal.Location = new System.Drawing.Point(200, 40);
            this.numDecimal.Name = "numDecimal";
            this.numDecimal.Maximum = 10;
            this.numDecimal.Width = 60;
            this.numDecimal.ValueChanged += (s, e) => radio数值.Checked = true;
            this.numDecimal.TakeTypedValues();
            this.radio日期.Location = new System.Drawing.Point(12, 68);
            this.radio日期.Name = "radio日期";
            this.listDate.Location = new System.Drawing.Point(130, 68);
            this.listDate.Name = "listDate";
            this.listDate.Size = new System.Drawing.Size(200, 100);
            this.listDate.Items.AddRange(new object[] { "yyyy-M-d", "yyyy/M/d", "yyyy年M月d日", "yyyy-M-d H:mm:ss" });
            this.listDate.Click += (s, e) => radio日期.Checked = true;
            this.listDate.DoubleClick += listDate_DoubleClick;
            this.Controls.AddRange(new Control[] { radio常规, radio数值, lblDecimal, numDecimal, radio日期, listDate });
        }

        public override void SetupUILanguage()
        {
            this.Text = "数字";
            radio常规.Text = "常规";
            radio数值.Text = "数值";
            lblDecimal.Text = "小数位数";
            radio日期.Text = "日期";
        }

        public override void LoadPage()
        {
            var args = FocusCell.DataFormatArgs;
            // Defaults for a cell with no format, so a later switch to date already has a pattern
            // selected.
            listDate.SelectedIndex = 0;
            radio常规.Checked = true;
            if (args is NumberDataFormatter.NumberFormatArgs)
            {
                numDecimal.Value = (args as NumberDataFormatter.NumberFormatArgs).DecimalPlaces;
                radio数值.Checked = true;
            }
            else if (args is DateTimeDataFormatter.DateTimeFormatArgs)
            {
                string format = (args as DateTimeDataFormatter.DateTimeFormatArgs).Format;
                // A pattern that is not among the presets is appended so it can be selected and
                // kept.
                if (!listDate.Items.Contains(format)) listDate.Items.Add(format);
                listDate.SelectedItem = format;
                radio日期.Checked = true;
            }
            loadedState = State();
        }

        private string State()
        {
            // A number with 2 places gives "N2", the date "yyyy/M/d" gives "Dyyyy/M/d", and 常规
            // gives "".
            if (radio数值.Checked) return "N" + numDecimal.Value;
            if (radio日期.Checked) return "D" + listDate.SelectedItem;
            return "";
        }

        public override WorksheetReusableAction CreateUpdateAction()
        {
            // An untouched page changes nothing, so the cells keep their own formats.
            if (State() == loadedState) return null;
            // Stays null for 常规, which clears the cells' format arguments.
            object args = null;
            if (radio数值.Checked)
                args = new NumberDataFormatter.NumberFormatArgs { DecimalPlaces = (short)numDecimal.Value };
            else if (radio日期.Checked)
                args = new DateTimeDataFormatter.DateTimeFormatArgs { Format = (string)listDate.SelectedItem };
            return new SetRangeFormatAction(Selection, args);
        }

        private void listDate_DoubleClick(object sender, EventArgs e)
        {
            radio日期.Checked = true;
            // The form's Done handler sets DialogResult to OK, which closes the dialog and applies
            // every page.
            Done?.Invoke(this, EventArgs.Empty);
        }
    }
}
