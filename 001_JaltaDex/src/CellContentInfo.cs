using System.Collections.Generic;

namespace JaltaDex
{
    /// <summary>
    /// Describes the formatting of one cell's content; the merged lists hold further cell entries
    /// and are null until assigned.
    /// </summary>
    public class CellContentInfo
    {

        public CellContentInfo(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public bool IsBold { get; set; }

        public VerticalPosition Vertical { get; set; } = VerticalPosition.TopAlign;

        public HorizontalPosition Horizontal { get; set; } = HorizontalPosition.LeftAlign;

        public string FontName { get; set; }

        public float FontSize { get; set; }
        public List<CellContentInfo> MergedRowList { get; set; }

        public List<CellContentInfo> MergedColList { get; set; }
    }

    public enum HorizontalPosition
    {
        LeftAlign,
        CenterAlign,
        RightAlign
    }

    public enum VerticalPosition
    {
        TopAlign,
        MiddleAlign,
        /// <summary>
        /// Member names are used as they stand, since renaming an enum member changes its name
        /// wherever it is written as text.
        /// </summary>
        BottonSAlign
    }
}
