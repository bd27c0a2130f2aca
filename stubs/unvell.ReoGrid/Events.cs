// Stand-in for the ReoGrid spreadsheet control: only the members this project calls.
using System;
using System.Windows.Forms;

namespace unvell.ReoGrid.Events
{
    public class CellMouseEventArgs : EventArgs
    {
        public Worksheet Worksheet { get; internal set; }
        public CellPosition CellPosition { get; internal set; }
        public MouseButtons Buttons { get; internal set; }
    }

    public class ColumnsWidthChangedEventArgs : EventArgs
    {
        public int Index { get; internal set; }
        public int Count { get; internal set; }
        public int Width { get; internal set; }
    }

    public class RowsHeightChangedEventArgs : EventArgs
    {
        public int Row { get; internal set; }
        public int Count { get; internal set; }
        public int Height { get; internal set; }
    }

    public class CellBeforeEditEventArgs : EventArgs
    {
        public Cell Cell { get; internal set; }
        public bool IsCancelled { get; set; }
    }

    public class CellEditTextChangingEventArgs : EventArgs
    {
        public Cell Cell { get; internal set; }
        public string Text { get; internal set; }
    }

    public class CellAfterEditEventArgs : EventArgs
    {
        public Cell Cell { get; internal set; }
        /// <summary>The data to be written; a handler may change it.</summary>
        public object NewData { get; set; }
    }
}
