// Stand-in for the ReoGrid spreadsheet control: only the members this project calls.
namespace unvell.ReoGrid.Actions
{
    /// <summary>An action on a range of a worksheet; run it with ReoGridControl.DoAction.</summary>
    public abstract class WorksheetReusableAction
    {
        protected WorksheetReusableAction(RangePosition range)
        {
            Range = range;
        }

        public RangePosition Range { get; set; }

        /// <summary>The sheet the action runs on; set by ReoGridControl.DoAction.</summary>
        public Worksheet Worksheet { get; set; }

        public abstract void Do();
        public abstract void Undo();
        public abstract string GetName();
        public abstract WorksheetReusableAction Clone(RangePosition range);
    }
}
