using System;
using unvell.ReoGrid.Actions;

namespace unvell.ReoGrid.PropertyPages
{
    /// <summary>
    /// Base of the page actions that change every cell of the range, creating missing cells.
    /// </summary>
    internal abstract class SetRangeCellsAction : WorksheetReusableAction
    {
        protected SetRangeCellsAction(RangePosition range)
            : base(range)
        {
        }

        protected abstract void Apply(Cell cell);

        public override void Do()
        {
            this.Worksheet.IterateCells(this.Range, false, (r, c, cell) =>
            {
                Apply(cell ?? this.Worksheet.CreateAndGetCell(r, c));
                return true;
            });
        }

        public override void Undo()
        {
        }
    }
}
