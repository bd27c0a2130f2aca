// Stand-in for the ReoGrid spreadsheet control: only the members this project calls.
using System;

namespace unvell.ReoGrid
{
    [Flags]
    public enum BorderPositions
    {
        None = 0,
        Top = 1,
        Bottom = 2,
        Left = 4,
        Right = 8,
        InsideHorizontal = 16,
        InsideVertical = 32,
        Slash = 64,
        Backslash = 128,
        LeftRight = Left | Right,
        TopBottom = Top | Bottom,
        Outside = Top | Bottom | Left | Right,
        InsideAll = InsideHorizontal | InsideVertical,
        All = Outside | InsideAll,
    }

    /// <summary>
    /// Only None and Solid here; ReoGrid's BorderLineStyle also has dashed, dotted, double and
    /// other lines.
    /// </summary>
    public enum BorderLineStyle { None, Solid }

    public enum ReoGridHorAlign { General, Left, Center, Right }

    public enum ReoGridVerAlign { General, Top, Middle, Bottom }

    public enum TextWrapMode { NoWrap, WordBreak }

    public enum WorkbookSettings { View_EnterKeyTabStop }

    public enum WorksheetSettings { Edit_AutoGrowLines, Edit_AutoGrowColumns }

    public enum EndEditReason { NormalFinish, Cancel }
}

namespace unvell.ReoGrid.IO
{
    public enum FileFormat { ReoGridFormat }
}
