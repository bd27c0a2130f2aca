// Stand-in for the ReoGrid spreadsheet control: only the members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.Events;

namespace unvell.ReoGrid
{
    /// <summary>
    /// The sheet model: cells, sizes, merges and borders. Works without a control; a control that
    /// shows the sheet is only told to repaint.
    /// </summary>
    public class Worksheet
    {
        internal const ushort DefaultRowHeight = 20;
        internal const ushort DefaultColumnWidth = 70;
        /// <summary>
        /// A new sheet here has 20 rows and 10 columns, unlike ReoGrid, whose new worksheet has 200
        /// rows and 100 columns.
        /// </summary>
        internal const int DefaultRowCount = 20;
        internal const int DefaultColumnCount = 10;

        private readonly List<List<Cell>> cells = new List<List<Cell>>();
        private readonly List<RowHeader> rowHeaders = new List<RowHeader>();
        private readonly List<ColumnHeader> colHeaders = new List<ColumnHeader>();
        internal readonly List<RangePosition> merges = new List<RangePosition>();
        private CellPosition focusPos;
        private RangePosition selectionRange = new RangePosition(0, 0, 1, 1);

        internal Worksheet()
        {
            Cells = new CellCollection(this);
            ColumnHeaders = new HeaderCollection<ColumnHeader>(colHeaders);
            RowHeaders = new HeaderCollection<RowHeader>(rowHeaders);
            Ranges = new RangeCollection(this);
            RowHeaderWidth = 40;
            Reset();
        }

        /// <summary>The control showing this sheet, if any.</summary>
        internal ReoGridControl Control { get; set; }

        public event EventHandler<CellMouseEventArgs> CellMouseDown;
        public event EventHandler<CellMouseEventArgs> CellMouseUp;
        public event EventHandler<CellMouseEventArgs> CellMouseEnter;
        public event EventHandler<ColumnsWidthChangedEventArgs> ColumnsWidthChanged;
        public event EventHandler<RowsHeightChangedEventArgs> RowsHeightChanged;
        public event EventHandler<CellBeforeEditEventArgs> BeforeCellEdit;
        public event EventHandler<CellEditTextChangingEventArgs> CellEditTextChanging;
        public event EventHandler<CellAfterEditEventArgs> AfterCellEdit;

        internal void RaiseCellMouseDown(CellMouseEventArgs e) { if (CellMouseDown != null) CellMouseDown(this, e); }
        internal void RaiseCellMouseUp(CellMouseEventArgs e) { if (CellMouseUp != null) CellMouseUp(this, e); }
        internal void RaiseCellMouseEnter(CellMouseEventArgs e) { if (CellMouseEnter != null) CellMouseEnter(this, e); }
        internal void RaiseBeforeCellEdit(CellBeforeEditEventArgs e) { if (BeforeCellEdit != null) BeforeCellEdit(this, e); }
        internal void RaiseCellEditTextChanging(CellEditTextChangingEventArgs e) { if (CellEditTextChanging != null) CellEditTextChanging(this, e); }
        internal void RaiseAfterCellEdit(CellAfterEditEventArgs e) { if (AfterCellEdit != null) AfterCellEdit(this, e); }

        internal void Changed()
        {
            if (Control != null) Control.SheetChanged();
        }

        /// <summary>Back to an empty default sheet (event handlers stay).</summary>
        public void Reset()
        {
            cells.Clear();
            rowHeaders.Clear();
            colHeaders.Clear();
            merges.Clear();
            for (int c = 0; c < DefaultColumnCount; c++) colHeaders.Add(new ColumnHeader(this, DefaultColumnWidth));
            for (int r = 0; r < DefaultRowCount; r++)
            {
                cells.Add(NewRow());
                rowHeaders.Add(new RowHeader(this, DefaultRowHeight));
            }
            Renumber();
            focusPos = new CellPosition(0, 0);
            selectionRange = new RangePosition(0, 0, 1, 1);
            Changed();
        }

        #region Dimensions and settings
        public int RowCount
        {
            get { return rowHeaders.Count; }
            set
            {
                if (value > RowCount) AppendRows(value - RowCount);
                else if (value < RowCount) DeleteRows(value, RowCount - value);
            }
        }

        public int ColumnCount
        {
            get { return colHeaders.Count; }
            set
            {
                if (value > ColumnCount) InsertColumns(ColumnCount, value - ColumnCount);
                else if (value < ColumnCount) DeleteColumns(value, ColumnCount - value);
            }
        }

        public int Rows { get { return RowCount; } }
        public int Columns { get { return ColumnCount; } }

        public int RowHeaderWidth { get; set; }

        /// <summary>The project turns the auto-grow settings off; this sheet never grows while editing, so nothing is kept.</summary>
        public void SetSettings(WorksheetSettings setting, bool value) { }
        #endregion

        #region Cells and data
        public CellCollection Cells { get; private set; }

        /// <summary>The cell at (row, col), or null when none was created there.</summary>
        public Cell GetCell(int row, int col)
        {
            if (row < 0 || col < 0 || row >= RowCount || col >= ColumnCount) return null;
            return cells[row][col];
        }

        public Cell GetCell(CellPosition pos) { return GetCell(pos.Row, pos.Col); }

        public Cell CreateAndGetCell(int row, int col)
        {
            var cell = cells[row][col];
            if (cell == null)
            {
                cell = new Cell(this, row, col);
                cells[row][col] = cell;
            }
            return cell;
        }

        /// <summary>Raw data; null when empty or covered by a merge.</summary>
        public object GetCellData(int row, int col)
        {
            var cell = GetCell(row, col);
            return cell == null || !IsValidCell(row, col) ? null : cell.data;
        }

        /// <summary>Sets data, creating the cell. A position covered by a merge gets the cell but keeps no data.</summary>
        public void SetCellData(int row, int col, object data)
        {
            var cell = CreateAndGetCell(row, col);
            if (IsValidCell(row, col)) cell.data = data;
            Changed();
        }

        public void SetCellData(CellPosition pos, object data) { SetCellData(pos.Row, pos.Col, data); }

        public object this[int row, int col]
        {
            get { return GetCellData(row, col); }
            set { SetCellData(row, col, value); }
        }

        /// <summary>A CellBody value installs the cell body (data stays); any other value is data.</summary>
        public object this[CellPosition pos]
        {
            get { return GetCellData(pos.Row, pos.Col); }
            set
            {
                var body = value as CellBody;
                if (body == null)
                {
                    SetCellData(pos, value);
                    return;
                }
                var cell = CreateAndGetCell(pos.Row, pos.Col);
                var old = cell.Body as DropdownCell;
                if (old != null) old.Release();
                cell.Body = body;
                body.Cell = cell;
                Changed();
            }
        }

        /// <summary>Visits the range row by row; with skipEmptyCells false every position is visited (cell null where none exists).</summary>
        public void IterateCells(RangePosition range, bool skipEmptyCells, Func<int, int, Cell, bool> iterator)
        {
            range = FixRange(range);
            for (int r = range.Row; r <= range.EndRow; r++)
            {
                for (int c = range.Col; c <= range.EndCol; c++)
                {
                    var cell = cells[r][c];
                    if (cell == null && skipEmptyCells) continue;
                    if (!iterator(r, c, cell)) return;
                }
            }
        }

        public void IterateCells(RangePosition range, Func<int, int, Cell, bool> iterator)
        {
            IterateCells(range, true, iterator);
        }

        internal IEnumerable<Cell> ExistingCells()
        {
            return cells.SelectMany(r => r).Where(c => c != null);
        }
        #endregion

        #region Focus, selection, editing
        /// <summary>The focused cell; setting it moves the selection there unless the selection holds it.</summary>
        public CellPosition FocusPos
        {
            get { return focusPos; }
            set
            {
                focusPos = value;
                if (!selectionRange.Contains(value)) selectionRange = CheckMergedRange(new RangePosition(value.Row, value.Col, 1, 1));
                Changed();
            }
        }

        /// <summary>The selection; setting it moves the focus to its first cell.</summary>
        public RangePosition SelectionRange
        {
            get { return selectionRange; }
            set
            {
                selectionRange = FixRange(value);
                focusPos = selectionRange.StartPos;
                Changed();
            }
        }

        public bool EndEdit(EndEditReason reason)
        {
            return Control != null && Control.EndEdit(reason);
        }
        #endregion

        #region Rows and columns
        private List<Cell> NewRow()
        {
            return new List<Cell>(new Cell[ColumnCount]);
        }

        private void Renumber()
        {
            for (int r = 0; r < cells.Count; r++)
            {
                rowHeaders[r].Index = r;
                for (int c = 0; c < cells[r].Count; c++)
                {
                    var cell = cells[r][c];
                    if (cell != null)
                    {
                        cell.Row = r;
                        cell.Column = c;
                    }
                }
            }
            for (int c = 0; c < colHeaders.Count; c++) colHeaders[c].Index = c;
        }

        /// <summary>Inserts count empty rows before row (row == RowCount appends). Everything below moves down.</summary>
        public void InsertRows(int row, int count)
        {
            if (count <= 0) return;
            for (int i = 0; i < count; i++)
            {
                cells.Insert(row, NewRow());
                rowHeaders.Insert(row, new RowHeader(this, DefaultRowHeight));
            }
            ShiftMerges(true, row, count);
            AfterStructureChange();
        }

        public void AppendRows(int count) { InsertRows(RowCount, count); }

        public void DeleteRows(int row, int count)
        {
            count = Math.Min(count, RowCount - row);
            if (row < 0 || count <= 0) return;
            // a merge that loses its first rows keeps its content on its new first row
            foreach (var m in merges.Where(m => m.Row >= row && m.Row < row + count && m.EndRow >= row + count))
                if (cells[m.Row][m.Col] != null) CreateAndGetCell(row + count, m.Col).data = cells[m.Row][m.Col].data;
            cells.RemoveRange(row, count);
            rowHeaders.RemoveRange(row, count);
            ShiftMerges(true, row, -count);
            AfterStructureChange();
        }

        /// <summary>Inserts count empty columns before col (col == ColumnCount appends). Everything to the right moves.</summary>
        public void InsertColumns(int col, int count)
        {
            if (count <= 0) return;
            for (int i = 0; i < count; i++) colHeaders.Insert(col, new ColumnHeader(this, DefaultColumnWidth));
            foreach (var r in cells) r.InsertRange(col, new Cell[count]);
            ShiftMerges(false, col, count);
            AfterStructureChange();
        }

        public void DeleteColumns(int col, int count)
        {
            count = Math.Min(count, ColumnCount - col);
            if (col < 0 || count <= 0) return;
            colHeaders.RemoveRange(col, count);
            foreach (var r in cells) r.RemoveRange(col, count);
            ShiftMerges(false, col, -count);
            AfterStructureChange();
        }

        private void AfterStructureChange()
        {
            Renumber();
            if (focusPos.Row >= RowCount || focusPos.Col >= ColumnCount)
                focusPos = new CellPosition(Math.Max(0, Math.Min(focusPos.Row, RowCount - 1)), Math.Max(0, Math.Min(focusPos.Col, ColumnCount - 1)));
            if (!selectionRange.Contains(focusPos) || selectionRange.EndRow >= RowCount || selectionRange.EndCol >= ColumnCount)
                selectionRange = FixRange(new RangePosition(focusPos.Row, focusPos.Col, 1, 1));   // empty on a sheet without rows
            Changed();
        }

        /// <summary>Moves merges for an insert (n &gt; 0) or delete (n &lt; 0) of rows or columns at index at.</summary>
        private void ShiftMerges(bool rows, int at, int n)
        {
            for (int i = merges.Count - 1; i >= 0; i--)
            {
                var m = merges[i];
                int start = rows ? m.Row : m.Col;
                int len = rows ? m.Rows : m.Cols;
                int end = start + len - 1;
                if (n > 0)
                {
                    if (start >= at) start += n;
                    else if (end >= at) len += n;
                }
                else
                {
                    int d = -n, delEnd = at + d - 1;
                    int newStart = start < at ? start : (start > delEnd ? start - d : at);
                    int newEnd = end < at ? end : (end > delEnd ? end - d : at - 1);
                    start = newStart;
                    len = newEnd - newStart + 1;
                }
                m = rows ? new RangePosition(start, m.Col, len, m.Cols) : new RangePosition(m.Row, start, m.Rows, len);
                if (len <= 0 || m.Rows * m.Cols <= 1) merges.RemoveAt(i);
                else merges[i] = m;
            }
        }
        #endregion

        #region Sizes and headers
        public ushort GetRowHeight(int row) { return rowHeaders[row].Height; }

        public ushort GetColumnWidth(int col) { return colHeaders[col].Width; }

        /// <summary>Sets the heights and raises RowsHeightChanged.</summary>
        public void SetRowsHeight(int row, int count, ushort height)
        {
            if (row < 0) { count += row; row = 0; }
            count = Math.Min(count, RowCount - row);
            if (count <= 0) return;
            for (int i = row; i < row + count; i++) rowHeaders[i].SetHeight(height);
            Changed();
            if (RowsHeightChanged != null) RowsHeightChanged(this, new RowsHeightChangedEventArgs { Row = row, Count = count, Height = height });
        }

        /// <summary>Sets the widths and raises ColumnsWidthChanged (col below 0 is clamped).</summary>
        public void SetColumnsWidth(int col, int count, ushort width)
        {
            if (col < 0) { count += col; col = 0; }
            count = Math.Min(count, ColumnCount - col);
            if (count <= 0) return;
            for (int i = col; i < col + count; i++) colHeaders[i].SetWidth(width);
            Changed();
            if (ColumnsWidthChanged != null) ColumnsWidthChanged(this, new ColumnsWidthChangedEventArgs { Index = col, Count = count, Width = width });
        }

        public HeaderCollection<ColumnHeader> ColumnHeaders { get; private set; }
        public HeaderCollection<RowHeader> RowHeaders { get; private set; }

        public ColumnHeader GetColumnHeader(int index) { return colHeaders[index]; }
        public RowHeader GetRowHeader(int index) { return rowHeaders[index]; }
        #endregion

        #region Merges
        public RangeCollection Ranges { get; private set; }

        /// <summary>The range cut to the sheet.</summary>
        internal RangePosition FixRange(RangePosition r)
        {
            int row = Math.Max(0, r.Row), col = Math.Max(0, r.Col);
            int endRow = Math.Min(RowCount - 1, r.EndRow), endCol = Math.Min(ColumnCount - 1, r.EndCol);
            return new RangePosition(row, col, Math.Max(0, endRow - row + 1), Math.Max(0, endCol - col + 1));
        }

        internal RangePosition? FindMerge(int row, int col)
        {
            foreach (var m in merges)
                if (m.Contains(row, col)) return m;
            return null;
        }

        /// <summary>
        /// Merges the range (cut to the sheet). Merges inside it are absorbed; a merge sticking out of
        /// it cuts the range back so neighbouring merges stay whole. Covered cells lose their data and keep
        /// their tag and style.
        /// </summary>
        public void MergeRange(RangePosition range)
        {
            range = FixRange(range);
            bool cut = true;
            while (cut && range.Rows > 0 && range.Cols > 0)
            {
                cut = false;
                foreach (var m in merges)
                {
                    // A merge that only partly overlaps the range shrinks the range here, or makes
                    // the call return without merging. ReoGrid instead throws a
                    // RangeIntersectionException.
                    if (!m.Intersects(range) || range.ContainsRange(m)) continue;
                    if (m.Row > range.Row) range.Rows = m.Row - range.Row;
                    else if (m.EndRow < range.EndRow) { range.Rows = range.EndRow - m.EndRow; range.Row = m.EndRow + 1; }
                    else if (m.Col > range.Col) range.Cols = m.Col - range.Col;
                    else if (m.EndCol < range.EndCol) { range.Cols = range.EndCol - m.EndCol; range.Col = m.EndCol + 1; }
                    else return;
                    cut = true;
                    break;
                }
            }
            if (range.Rows <= 0 || range.Cols <= 0 || range.Rows * range.Cols == 1) return;
            merges.RemoveAll(m => range.ContainsRange(m));
            for (int r = range.Row; r <= range.EndRow; r++)
                for (int c = range.Col; c <= range.EndCol; c++)
                    if ((r != range.Row || c != range.Col) && cells[r][c] != null) cells[r][c].data = null;
            merges.Add(range);
            Changed();
        }

        public void MergeRange(int row, int col, int rows, int cols) { MergeRange(new RangePosition(row, col, rows, cols)); }

        /// <summary>Removes every merge that touches the range.</summary>
        public void UnmergeRange(RangePosition range)
        {
            merges.RemoveAll(m => m.Intersects(range));
            Changed();
        }

        public void UnmergeRange(int row, int col, int rows, int cols) { UnmergeRange(new RangePosition(row, col, rows, cols)); }

        /// <summary>The top-left cell of the merge holding the cell, or the cell itself; null for null.</summary>
        public Cell GetMergedCellOfRange(Cell cell)
        {
            if (cell == null) return null;
            var m = FindMerge(cell.Row, cell.Column);
            return m == null ? cell : CreateAndGetCell(m.Value.Row, m.Value.Col);
        }

        /// <summary>The range grown to hold every merge it touches.</summary>
        public RangePosition CheckMergedRange(RangePosition range)
        {
            bool grown = true;
            while (grown)
            {
                grown = false;
                foreach (var m in merges)
                {
                    if (!m.Intersects(range) || range.ContainsRange(m)) continue;
                    int row = Math.Min(range.Row, m.Row), col = Math.Min(range.Col, m.Col);
                    range = new RangePosition(row, col, Math.Max(range.EndRow, m.EndRow) - row + 1, Math.Max(range.EndCol, m.EndCol) - col + 1);
                    grown = true;
                }
            }
            return range;
        }

        /// <summary>False for a position covered by a merge that is not its top-left cell.</summary>
        public bool IsValidCell(int row, int col)
        {
            var m = FindMerge(row, col);
            return m == null || (m.Value.Row == row && m.Value.Col == col);
        }
        #endregion

        #region Styles and borders
        /// <summary>A copy of the style of the range's first cell (default style when it has none).</summary>
        public ReferenceCellStyle GetRangeStyles(RangePosition range)
        {
            var style = new ReferenceCellStyle();
            var cell = GetCell(range.Row, range.Col);
            if (cell != null) style.CopyFrom(cell.Style);
            return style;
        }

        /// <summary>
        /// Sets border lines of the range. Edges are shared: the top of a cell is the bottom of the cell above.
        /// </summary>
        public void SetRangeBorders(RangePosition range, BorderPositions pos, RangeBorderStyle style)
        {
            range = FixRange(range);
            for (int r = range.Row; r <= range.EndRow; r++)
            {
                for (int c = range.Col; c <= range.EndCol; c++)
                {
                    bool top = r == range.Row ? pos.HasFlag(BorderPositions.Top) : pos.HasFlag(BorderPositions.InsideHorizontal);
                    bool bottom = r == range.EndRow ? pos.HasFlag(BorderPositions.Bottom) : pos.HasFlag(BorderPositions.InsideHorizontal);
                    bool left = c == range.Col ? pos.HasFlag(BorderPositions.Left) : pos.HasFlag(BorderPositions.InsideVertical);
                    bool right = c == range.EndCol ? pos.HasFlag(BorderPositions.Right) : pos.HasFlag(BorderPositions.InsideVertical);
                    if (top) SetSide(r, c, BorderPositions.Top, style);
                    if (bottom) SetSide(r, c, BorderPositions.Bottom, style);
                    if (left) SetSide(r, c, BorderPositions.Left, style);
                    if (right) SetSide(r, c, BorderPositions.Right, style);
                }
            }
            Changed();
        }

        public void SetRangeBorders(int row, int col, int rows, int cols, BorderPositions pos, RangeBorderStyle style)
        {
            SetRangeBorders(new RangePosition(row, col, rows, cols), pos, style);
        }

        private void SetSide(int r, int c, BorderPositions side, RangeBorderStyle style)
        {
            var b = CreateAndGetCell(r, c).Border;
            switch (side)
            {
                case BorderPositions.Top:
                    b.Top = style;
                    if (r > 0) CreateAndGetCell(r - 1, c).Border.Bottom = style;
                    break;
                case BorderPositions.Bottom:
                    b.Bottom = style;
                    if (r < RowCount - 1) CreateAndGetCell(r + 1, c).Border.Top = style;
                    break;
                case BorderPositions.Left:
                    b.Left = style;
                    if (c > 0) CreateAndGetCell(r, c - 1).Border.Right = style;
                    break;
                case BorderPositions.Right:
                    b.Right = style;
                    if (c < ColumnCount - 1) CreateAndGetCell(r, c + 1).Border.Left = style;
                    break;
            }
        }

        /// <summary>The outer borders of the range (cut to the sheet; an empty range gives an empty set).</summary>
        public RangeBorderInfoSet GetRangeBorders(RangePosition range, BorderPositions pos)
        {
            var set = new RangeBorderInfoSet();
            range = FixRange(range);
            if (range.Rows <= 0 || range.Cols <= 0) return set;
            var nonUniform = BorderPositions.None;
            RangeBorderStyle s;
            if (pos.HasFlag(BorderPositions.Top) && EdgeStyle(range.Row, range.Col, 0, 1, range.Cols, x => x.Top, out s)) set.Top = s; else if (pos.HasFlag(BorderPositions.Top)) nonUniform |= BorderPositions.Top;
            if (pos.HasFlag(BorderPositions.Bottom) && EdgeStyle(range.EndRow, range.Col, 0, 1, range.Cols, x => x.Bottom, out s)) set.Bottom = s; else if (pos.HasFlag(BorderPositions.Bottom)) nonUniform |= BorderPositions.Bottom;
            if (pos.HasFlag(BorderPositions.Left) && EdgeStyle(range.Row, range.Col, 1, 0, range.Rows, x => x.Left, out s)) set.Left = s; else if (pos.HasFlag(BorderPositions.Left)) nonUniform |= BorderPositions.Left;
            if (pos.HasFlag(BorderPositions.Right) && EdgeStyle(range.Row, range.EndCol, 1, 0, range.Rows, x => x.Right, out s)) set.Right = s; else if (pos.HasFlag(BorderPositions.Right)) nonUniform |= BorderPositions.Right;
            set.NonUniformPos = nonUniform;
            return set;
        }

        public RangeBorderInfoSet GetRangeBorders(int row, int col, int rows, int cols, BorderPositions pos)
        {
            return GetRangeBorders(new RangePosition(row, col, rows, cols), pos);
        }

        /// <summary>The style along an edge of n cells, false when it differs along the edge.</summary>
        private bool EdgeStyle(int r, int c, int dr, int dc, int n, Func<CellBorders, RangeBorderStyle> side, out RangeBorderStyle style)
        {
            style = new RangeBorderStyle();
            for (int i = 0; i < n; i++)
            {
                var cell = cells[r + i * dr][c + i * dc];
                var s = cell == null ? new RangeBorderStyle() : side(cell.Border);
                if (i == 0) style = s;
                else if (!s.SameAs(style)) { style = new RangeBorderStyle(); return false; }
            }
            return true;
        }
        #endregion
    }

    /// <summary>The cells of a sheet; the indexer creates a cell when missing.</summary>
    public class CellCollection : IEnumerable<Cell>
    {
        private readonly Worksheet sheet;

        internal CellCollection(Worksheet sheet) { this.sheet = sheet; }

        public Cell this[int row, int col] { get { return sheet.CreateAndGetCell(row, col); } }
        public Cell this[CellPosition pos] { get { return sheet.CreateAndGetCell(pos.Row, pos.Col); } }
        public IEnumerator<Cell> GetEnumerator() { return sheet.ExistingCells().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class RangeCollection
    {
        private readonly Worksheet sheet;

        internal RangeCollection(Worksheet sheet) { this.sheet = sheet; }

        public ReferenceRange this[RangePosition range] { get { return new ReferenceRange(sheet, sheet.FixRange(range)); } }
    }

    /// <summary>A range of a sheet (cut to the sheet).</summary>
    public class ReferenceRange
    {
        internal ReferenceRange(Worksheet sheet, RangePosition position)
        {
            Worksheet = sheet;
            Position = position;
            Style = new ReferenceRangeStyle(this);
        }

        internal Worksheet Worksheet { get; private set; }
        internal RangePosition Position { get; private set; }
        public ReferenceRangeStyle Style { get; private set; }

        public void Merge() { Worksheet.MergeRange(Position); }
    }

    /// <summary>Style setters that apply to every cell of a range.</summary>
    public class ReferenceRangeStyle
    {
        private readonly ReferenceRange range;

        internal ReferenceRangeStyle(ReferenceRange range) { this.range = range; }

        public TextWrapMode TextWrap
        {
            set
            {
                var p = range.Position;
                for (int r = p.Row; r <= p.EndRow; r++)
                    for (int c = p.Col; c <= p.EndCol; c++)
                        range.Worksheet.CreateAndGetCell(r, c).Style.TextWrap = value;
                range.Worksheet.Changed();
            }
        }
    }
}
