/*
 * Reads whether the selection's outside border is solid and shows it in a three-state box. Inner
 * lines are not read, so their box starts grey. When the dialog closes, the page turns the user's
 * changes into one SetRangeBorderAction. LoadPage must run before CreateUpdateAction, because
 * loadedOutside is the baseline that decides whether the outside counts as changed.
 */
using System;
using System.Windows.Forms;
using unvell.ReoGrid.Actions;

namespace unvell.ReoGrid.PropertyPages
{
    /// <summary>
    /// 边框: solid outline and inner lines of the selection. A box left in its grey (unknown)
    /// state, or as it was loaded, leaves those lines as they are.
    /// </summary>
    internal class BorderPage : PropertyPage
    {
        private CheckBox chk外边框;
        private CheckBox chk内部线;

        /// <summary>
        /// The outside box's state as LoadPage set it; CreateUpdateAction touches the outside only
        /// when the box now differs from this.
        /// </summary>
        private CheckState loadedOutside;

        public BorderPage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.chk外边框 = new CheckBox();
            this.chk内部线 = new CheckBox();
            this.chk外边框.Location = new System.Drawing.Point(12, 12);
            this.chk外边框.Name = "chk外边框";
            this.chk内部线.Location = new System.Drawing.Point(12, 40);
            this.chk内部线.Name = "chk内部线";
            foreach (var chk in new[] { chk外边框, chk内部线 })
            {
                // Three states to show "unknown", but a click only switches between on and off.
                chk.ThreeState = true;
                chk.AutoCheck = false;
                chk.Click += (s, e) => chk.CheckState = chk.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            }
            this.Controls.AddRange(new Control[] { chk外边框, chk内部线 });
        }

        public override void SetupUILanguage()
        {
            this.Text = "边框";
            chk外边框.Text = "外边框";
            chk内部线.Text = "内部线";
        }

        public override void LoadPage()
        {
            var b = Grid.CurrentWorksheet.GetRangeBorders(Selection, BorderPositions.Outside);
            int solid = 0;
            foreach (var side in new[] { b.Top, b.Bottom, b.Left, b.Right })
                if (side.Style == BorderLineStyle.Solid) solid++;
            // Four solid sides give Checked, none give Unchecked, and a mix such as 2 of 4 gives
            // Indeterminate; the same value goes into the box and into loadedOutside.
            chk外边框.CheckState = loadedOutside = solid == 4 ? CheckState.Checked : solid == 0 ? CheckState.Unchecked : CheckState.Indeterminate;
            chk内部线.CheckState = CheckState.Indeterminate;
        }

        public override WorksheetReusableAction CreateUpdateAction()
        {
            var solidPositions = BorderPositions.None;
            var clearPositions = BorderPositions.None;
            // A click never returns a box to grey, so a loaded Indeterminate clicked once becomes
            // Checked, differs, and adds Outside to solidPositions.
            if (chk外边框.CheckState != loadedOutside)
            {
                if (chk外边框.Checked) solidPositions |= BorderPositions.Outside; else clearPositions |= BorderPositions.Outside;
            }
            if (chk内部线.CheckState != CheckState.Indeterminate)
            {
                if (chk内部线.Checked) solidPositions |= BorderPositions.InsideAll; else clearPositions |= BorderPositions.InsideAll;
            }
            // When neither box was changed the page gives no action and the form skips it.
            if (solidPositions == BorderPositions.None && clearPositions == BorderPositions.None) return null;
            return new SetRangeBorderAction(Selection, solidPositions, clearPositions);
        }
    }
}
