// Stand-in for the ReoGrid spreadsheet control: only the members this project calls.
using System;
using System.Drawing;
using System.Globalization;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.DataFormat;

namespace unvell.ReoGrid
{
    /// <summary>One cell of a worksheet. The same object stays with its content when rows or columns move.</summary>
    public class Cell
    {
        internal object data;
        private readonly ReferenceCellStyle style = new ReferenceCellStyle();
        private readonly CellBorders border = new CellBorders();

        internal Cell(Worksheet sheet, int row, int col)
        {
            Worksheet = sheet;
            Row = row;
            Column = col;
        }

        public Worksheet Worksheet { get; private set; }
        public int Row { get; internal set; }
        public int Column { get; internal set; }
        public object Tag { get; set; }

        public object Data
        {
            get { return Worksheet.GetCellData(Row, Column); }
            set { Worksheet.SetCellData(Row, Column, value); }
        }

        /// <summary>Number or date format arguments; null for plain text.</summary>
        public object DataFormatArgs { get; set; }

        public CellBody Body { get; internal set; }

        /// <summary>Live style of this cell; assigning copies the values of another style.</summary>
        public ReferenceCellStyle Style
        {
            get { return style; }
            set
            {
                if (value != null) style.CopyFrom(value);
                Worksheet.Changed();
            }
        }

        public CellBorders Border { get { return border; } }

        /// <summary>The text shown: data formatted by DataFormatArgs; "" when empty or covered by a merge.</summary>
        public string DisplayText
        {
            get
            {
                if (data == null || !IsValidCell) return "";
                var num = DataFormatArgs as NumberDataFormatter.NumberFormatArgs;
                var date = DataFormatArgs as DateTimeDataFormatter.DateTimeFormatArgs;
                double d;
                DateTime t;
                if (num != null && double.TryParse(Convert.ToString(data), NumberStyles.Float, CultureInfo.CurrentCulture, out d))
                    return d.ToString("F" + num.DecimalPlaces, CultureInfo.CurrentCulture);
                if (date != null && data is DateTime)
                    return ((DateTime)data).ToString(date.Format);
                if (date != null && DateTime.TryParse(Convert.ToString(data), out t))
                    return t.ToString(date.Format);
                return Convert.ToString(data);
            }
        }

        public CellPosition Position { get { return new CellPosition(Row, Column); } }

        /// <summary>The merged range for the top-left cell of a merge, otherwise this cell alone.</summary>
        public RangePosition PositionAsRange
        {
            get
            {
                var m = Worksheet.FindMerge(Row, Column);
                if (m != null && m.Value.Row == Row && m.Value.Col == Column) return m.Value;
                return new RangePosition(Row, Column, 1, 1);
            }
        }

        /// <summary>True for every cell inside a merge, its top-left cell included.</summary>
        public bool InsideMergedRange { get { return Worksheet.FindMerge(Row, Column) != null; } }

        /// <summary>True only for the top-left cell of a merge.</summary>
        public bool IsMergedCell
        {
            get
            {
                var m = Worksheet.FindMerge(Row, Column);
                return m != null && m.Value.Row == Row && m.Value.Col == Column;
            }
        }

        /// <summary>False for a cell covered by a merge (not its top-left cell).</summary>
        public bool IsValidCell { get { return Worksheet.IsValidCell(Row, Column); } }

        public short GetColspan()
        {
            return (short)(IsMergedCell ? PositionAsRange.Cols : 1);
        }

        /// <summary>True when the cell holds nothing that needs saving or keeps the sheet extent.</summary>
        internal bool IsBlank
        {
            get
            {
                return data == null && DataFormatArgs == null && style.IsDefault
                    && border.Top.IsNone && border.Bottom.IsNone && border.Left.IsNone && border.Right.IsNone;
            }
        }
    }

    /// <summary>The four sides of a cell; shared edges are kept equal on both neighbours.</summary>
    public class CellBorders
    {
        public RangeBorderStyle Top { get; internal set; }
        public RangeBorderStyle Bottom { get; internal set; }
        public RangeBorderStyle Left { get; internal set; }
        public RangeBorderStyle Right { get; internal set; }
    }

    /// <summary>A border line: its style and color. The default value means no border.</summary>
    public struct RangeBorderStyle
    {
        public RangeBorderStyle(Color color, BorderLineStyle style)
        {
            Color = color;
            Style = style;
        }

        public static readonly RangeBorderStyle Empty = new RangeBorderStyle();
        public static readonly RangeBorderStyle BlackSolid = new RangeBorderStyle(Color.Black, BorderLineStyle.Solid);

        public Color Color { get; set; }
        public BorderLineStyle Style { get; set; }

        internal bool IsNone { get { return Style == BorderLineStyle.None; } }

        internal bool SameAs(RangeBorderStyle o)
        {
            return Style == o.Style && (IsNone || Color.ToArgb() == o.Color.ToArgb());
        }
    }

    /// <summary>The outer borders of a range.</summary>
    public class RangeBorderInfoSet
    {
        public RangeBorderStyle Top { get; internal set; }
        public RangeBorderStyle Bottom { get; internal set; }
        public RangeBorderStyle Left { get; internal set; }
        public RangeBorderStyle Right { get; internal set; }

        /// <summary>Sides whose style is not the same along the whole range (reported as none).</summary>
        public BorderPositions NonUniformPos { get; internal set; }
    }

    /// <summary>Style values of one cell (font, alignment, wrap).</summary>
    public class ReferenceCellStyle
    {
        public const string DefaultFontName = "宋体";
        public const float DefaultFontSize = 9f;

        public ReferenceCellStyle()
        {
            FontName = DefaultFontName;
            FontSize = DefaultFontSize;
        }

        public string FontName { get; set; }
        public float FontSize { get; set; }
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Underline { get; set; }
        public ReoGridHorAlign HAlign { get; set; }
        public ReoGridVerAlign VAlign { get; set; }
        public ushort Indent { get; set; }
        public TextWrapMode TextWrap { get; set; }

        internal void CopyFrom(ReferenceCellStyle s)
        {
            FontName = s.FontName;
            FontSize = s.FontSize;
            Bold = s.Bold;
            Italic = s.Italic;
            Underline = s.Underline;
            HAlign = s.HAlign;
            VAlign = s.VAlign;
            Indent = s.Indent;
            TextWrap = s.TextWrap;
        }

        internal bool IsDefault
        {
            get
            {
                return FontName == DefaultFontName && FontSize == DefaultFontSize && !Bold && !Italic && !Underline
                    && HAlign == ReoGridHorAlign.General && VAlign == ReoGridVerAlign.General && Indent == 0 && TextWrap == TextWrapMode.NoWrap;
            }
        }
    }
}
