using System;
using unvell.ReoGrid.Actions;

namespace unvell.ReoGrid.PropertyPages
{
    /// <summary>
    /// Sets the data format arguments (number, date, or null for none) of every cell of the range.
    /// </summary>
    internal class SetRangeFormatAction : SetRangeCellsAction
    {
        public object FormatArgs { get; private set; }

        public SetRangeFormatAction(RangePosition range, object formatArgs)
            : base(range)
        {
            this.FormatArgs = formatArgs;
        }

        protected override void Apply(Cell cell)
        {
            cell.DataFormatArgs = FormatArgs;
        }

        public override string GetName()
        {
            return "Set Range Format";
        }

        public override WorksheetReusableAction Clone(RangePosition range)
        {
            return new SetRangeFormatAction(range, this.FormatArgs);
        }
    }
}
