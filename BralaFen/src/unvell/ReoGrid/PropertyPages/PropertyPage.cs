using System;
using System.Windows.Forms;
using unvell.ReoGrid.Actions;

namespace unvell.ReoGrid.PropertyPages
{
    /// <summary>
    /// A tab of PropertyForm: shows the focused cell of Grid and changes the selected cells.
    /// </summary>
    internal abstract class PropertyPage : TabPage, IPropertyPage
    {
        public ReoGridControl Grid { get; set; }

        // Most pages have nothing that finishes the dialog by itself.
        public virtual event EventHandler Done { add { } remove { } }

        public abstract void SetupUILanguage();
        public abstract void LoadPage();
        public abstract WorksheetReusableAction CreateUpdateAction();

        protected Cell FocusCell
        {
            get
            {
                var sheet = Grid.CurrentWorksheet;
                return sheet.CreateAndGetCell(sheet.FocusPos.Row, sheet.FocusPos.Col);
            }
        }

        protected RangePosition Selection
        {
            get { return Grid.CurrentWorksheet.SelectionRange; }
        }
    }
}
