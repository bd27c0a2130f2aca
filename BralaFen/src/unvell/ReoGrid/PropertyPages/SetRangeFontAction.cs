/*
 * Writes a font name, a size and three style flags into the style of every cell of its range,
 * through the base class that creates missing cells. The flags travel as one FontStyle value and
 * are split back with bit tests.
 */
using System;
using System.Drawing;
using unvell.ReoGrid.Actions;

namespace unvell.ReoGrid.PropertyPages
{
    /// <summary>
    /// Sets the font name, size, bold, italic and underline of every cell of the range.
    /// </summary>
    internal class SetRangeFontAction : SetRangeCellsAction
    {
        public string FontName { get; private set; }

        public float FontSize { get; private set; }

        public FontStyle FontStyle { get; private set; }

        public SetRangeFontAction(RangePosition range, string fontName, float fontSize, FontStyle fontStyle)
            : base(range)
        {
            this.FontName = fontName;
            this.FontSize = fontSize;
            this.FontStyle = fontStyle;
        }

        protected override void Apply(Cell cell)
        {
            cell.Style.FontName = FontName;
            cell.Style.FontSize = FontSize;
            // Bold|Underline sets Bold and Underline true and Italic false; an absent flag turns
            // that style off rather than leaving it as it was.
            cell.Style.Bold = (FontStyle & FontStyle.Bold) != 0;
            cell.Style.Italic = (FontStyle & FontStyle.Italic) != 0;
            cell.Style.Underline = (FontStyle & FontStyle.Underline) != 0;
        }

        public override string GetName()
        {
            // The name includes the font, for example "Set Range Font: Arial".
            return "Set Range Font: " + this.FontName;
        }

        public override WorksheetReusableAction Clone(RangePosition range)
        {
            return new SetRangeFontAction(range, this.FontName, this.FontSize, this.FontStyle);
        }
    }
}
