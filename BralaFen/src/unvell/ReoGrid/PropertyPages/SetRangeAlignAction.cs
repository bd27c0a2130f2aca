/*
 * Stores a horizontal and a vertical alignment and writes both into the style of each cell of its
 * range; the base class creates cells that do not exist yet. Clone carries the same pair to
 * another range.
 */
using System;
using unvell.ReoGrid.Actions;

namespace unvell.ReoGrid.PropertyPages
{
    /// <summary>
    /// Sets the horizontal and vertical alignment of every cell of the range.
    /// </summary>
    internal class SetRangeAlignAction : SetRangeCellsAction
    {
        public ReoGridHorAlign HAlign { get; private set; }

        public ReoGridVerAlign VAlign { get; private set; }

        public SetRangeAlignAction(RangePosition range, ReoGridHorAlign hAlign, ReoGridVerAlign vAlign)
            : base(range)
        {
            this.HAlign = hAlign;
            this.VAlign = vAlign;
        }

        /// <summary>
        /// Called once per cell by the base class's Do, after any missing cell has been created.
        /// </summary>
        protected override void Apply(Cell cell)
        {
            cell.Style.HAlign = HAlign;
            cell.Style.VAlign = VAlign;
        }

        public override string GetName()
        {
            return "Set Range Align";
        }

        public override WorksheetReusableAction Clone(RangePosition range)
        {
            return new SetRangeAlignAction(range, this.HAlign, this.VAlign);
        }
    }
}
