/*
 * Stores one script text in the JaltaDex.Model.ZoneRow held in the Tag of each cell of the range,
 * as a reusable worksheet action. Do creates any missing cell and attaches a fresh ZoneRow where
 * there is no Tag. Otherwise it overwrites ScriptText on the existing ZoneRow and leaves its other
 * fields unchanged.
 */
using System;
using unvell.ReoGrid.Actions;

namespace unvell.ReoGrid.Editor.PropertyPages
{
    internal class SetScriptAction : WorksheetReusableAction
    {
        public string ScriptText { get; private set; }
        
        public SetScriptAction(RangePosition range, string scriptText)
            : base(range)
        {
            this.ScriptText = scriptText;
        }

        private bool[,] readonlyBackup;

        public override void Do()
        {
            readonlyBackup = new bool[this.Range.Rows, this.Range.Cols];
            this.Worksheet.IterateCells(this.Range, false, (r, c, cell) =>
            {
                // A null cell is created so that the script can be stored at that position too.
                if (cell == null) cell = this.Worksheet.CreateAndGetCell(r, c);

                if (cell.Tag != null)
                {
                    var zr = cell.Tag as JaltaDex.Model.ZoneRow;
                    zr.ScriptText = ScriptText;
                }
                else
                {
                    var zr = new JaltaDex.Model.ZoneRow();
                    zr.ScriptText = ScriptText;
                    cell.Tag = zr;
                }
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
            return "Set Range Read-only: 脚本";
        }

        public override WorksheetReusableAction Clone(RangePosition range)
        {
            // The copy keeps the same script text, so the action can be repeated on another range.
            return new SetScriptAction(range, this.ScriptText);
        }
    }
}
