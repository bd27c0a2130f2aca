// Stand-in for the ReoGrid spreadsheet control: only the members this project calls.
using System.Collections;
using System.Collections.Generic;

namespace unvell.ReoGrid
{
    public class ColumnHeader
    {
        private ushort width;

        internal ColumnHeader(Worksheet sheet, ushort width)
        {
            Worksheet = sheet;
            this.width = width;
            IsAutoWidth = true;
        }

        internal Worksheet Worksheet { get; private set; }
        public int Index { get; internal set; }
        public bool IsAutoWidth { get; set; }

        /// <summary>Caption; null or "" shows the column letter.</summary>
        public string Text { get; set; }

        /// <summary>Width in pixels; setting it raises Worksheet.ColumnsWidthChanged.</summary>
        public ushort Width
        {
            get { return width; }
            set { Worksheet.SetColumnsWidth(Index, 1, value); }
        }

        internal void SetWidth(ushort w) { width = w; }
    }

    public class RowHeader
    {
        private ushort height;

        internal RowHeader(Worksheet sheet, ushort height)
        {
            Worksheet = sheet;
            this.height = height;
            IsAutoHeight = true;
        }

        internal Worksheet Worksheet { get; private set; }
        public int Index { get; internal set; }
        public bool IsAutoHeight { get; set; }

        /// <summary>Caption; null or "" shows the row number.</summary>
        public string Text { get; set; }

        /// <summary>Height in pixels; setting it raises Worksheet.RowsHeightChanged.</summary>
        public ushort Height
        {
            get { return height; }
            set { Worksheet.SetRowsHeight(Index, 1, value); }
        }

        internal void SetHeight(ushort h) { height = h; }
    }

    /// <summary>The row or column headers of a sheet, by index.</summary>
    public class HeaderCollection<T> : IEnumerable<T>
    {
        private readonly List<T> list;

        internal HeaderCollection(List<T> list) { this.list = list; }

        public T this[int index] { get { return list[index]; } }
        public IEnumerator<T> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
