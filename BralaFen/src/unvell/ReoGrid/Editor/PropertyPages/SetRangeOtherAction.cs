/*
 * Writes two flags into the JaltaDex.Model.ZoneRow kept in the Tag of each cell in the range, as a
 * reusable worksheet action. Do walks the range and creates any missing cell object. It attaches a
 * new ZoneRow where a cell has no Tag and otherwise updates the existing one in place. Clone lets
 * the same flag pair be applied to another range.
 */
using System;
using unvell.ReoGrid.Actions;

namespace unvell.ReoGrid.Editor.PropertyPages
{
    internal class SetRangeOtherAction : WorksheetReusableAction
    {

        public bool SetToNoBottom { get; private set; }

        public bool SetToNoCanGrow { get; private set; }

        public SetRangeOtherAction(RangePosition range, bool setToNoBottom ,bool setToNoCanGrow)
            : base(range)
        {
            this.SetToNoBottom = setToNoBottom;
            this.SetToNoCanGrow = setToNoCanGrow;
        }

        private bool[,] readonlyBackup;

        public override void Do()
        {
            readonlyBackup = new bool[this.Range.Rows, this.Range.Cols];
            this.Worksheet.IterateCells(this.Range, false, (r, c, cell) =>
            {
                // Positions without a cell object arrive as null and are created here so that each
                // one can carry a Tag.
                if (cell == null) cell = this.Worksheet.CreateAndGetCell(r, c);

                if (cell.Tag != null)
                {
                    // Updating the existing Tag keeps any other fields already set on that
                    // ZoneRow.
                    var zr = cell.Tag as JaltaDex.Model.ZoneRow;
                    zr.不填充至底部 = SetToNoBottom;
                    zr.不自动扩大 = SetToNoCanGrow;
                }
                else {
                    var zr = new JaltaDex.Model.ZoneRow();
                    zr.不填充至底部 = SetToNoBottom;
                    zr.不自动扩大 = SetToNoCanGrow;
                    cell.Tag = zr;
                }
                // Returning true lets the iteration go on to the next cell.
                return true;
            });
        }

        public override void Undo()
        {
            this.Worksheet.IterateCells(this.Range, (r, c, cell) =>
            {
                return true;
            });
        }

        public override string GetName()
        {
            return "Set Range Read-only: " + this.SetToNoBottom;
        }

        public override WorksheetReusableAction Clone(RangePosition range)
        {
            return new SetRangeOtherAction(range, this.SetToNoBottom, this.SetToNoCanGrow);
        }
    }
}
