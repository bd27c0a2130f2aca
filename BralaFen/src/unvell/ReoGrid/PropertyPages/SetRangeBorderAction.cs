/*
 * Clears one set of border positions on its range and makes another set black solid. BorderPage
 * builds the two sets, and Clone carries them to another range.
 */
using System;
using unvell.ReoGrid.Actions;

namespace unvell.ReoGrid.PropertyPages
{
    /// <summary>
    /// Makes the given sides of the range solid and clears the other given sides.
    /// </summary>
    internal class SetRangeBorderAction : WorksheetReusableAction
    {
        public BorderPositions SolidPositions { get; private set; }

        public BorderPositions ClearPositions { get; private set; }

        public SetRangeBorderAction(RangePosition range, BorderPositions solidPositions, BorderPositions clearPositions)
            : base(range)
        {
            this.SolidPositions = solidPositions;
            this.ClearPositions = clearPositions;
        }

        public override void Do()
        {
            // Clearing runs first, so a position in both sets ends solid. With Outside to clear
            // and InsideAll solid, the range keeps a solid inner grid and loses its outline.
            this.Worksheet.SetRangeBorders(this.Range, ClearPositions, RangeBorderStyle.Empty);
            this.Worksheet.SetRangeBorders(this.Range, SolidPositions, RangeBorderStyle.BlackSolid);
        }

        public override void Undo()
        {
        }

        public override string GetName()
        {
            return "Set Range Border";
        }

        public override WorksheetReusableAction Clone(RangePosition range)
        {
            return new SetRangeBorderAction(range, this.SolidPositions, this.ClearPositions);
        }
    }
}
