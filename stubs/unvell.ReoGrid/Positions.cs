// Stand-in for the ReoGrid spreadsheet control: only the members this project calls.
namespace unvell.ReoGrid
{
    /// <summary>A cell address (row, column), zero-based.</summary>
    public struct CellPosition
    {
        public int Row { get; set; }
        public int Col { get; set; }

        /// <summary>
        /// Positions are built only from numbers here; ReoGrid also builds them from an address
        /// such as A1.
        /// </summary>
        public CellPosition(int row, int col)
        {
            Row = row;
            Col = col;
        }

        public static bool operator ==(CellPosition a, CellPosition b) { return a.Row == b.Row && a.Col == b.Col; }
        public static bool operator !=(CellPosition a, CellPosition b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is CellPosition && this == (CellPosition)obj; }
        public override int GetHashCode() { return Row * 1031 + Col; }
        public override string ToString() { return Row + "," + Col; }
    }

    /// <summary>A rectangle of cells: start row/column and row/column counts.</summary>
    public struct RangePosition
    {
        public int Row { get; set; }
        public int Col { get; set; }
        public int Rows { get; set; }
        public int Cols { get; set; }

        /// <summary>
        /// Numbers only here too; ReoGrid also accepts a range address such as A1:C3.
        /// </summary>
        public RangePosition(int row, int col, int rows, int cols)
        {
            Row = row;
            Col = col;
            Rows = rows;
            Cols = cols;
        }

        /// <summary>Range from two corner cells, both inclusive.</summary>
        public static RangePosition FromCellPosition(int startRow, int startCol, int endRow, int endCol)
        {
            return new RangePosition(startRow, startCol, endRow - startRow + 1, endCol - startCol + 1);
        }

        public int EndRow { get { return Row + Rows - 1; } }
        public int EndCol { get { return Col + Cols - 1; } }
        public CellPosition StartPos { get { return new CellPosition(Row, Col); } }
        public CellPosition EndPos { get { return new CellPosition(EndRow, EndCol); } }

        public bool Contains(CellPosition pos) { return Contains(pos.Row, pos.Col); }
        internal bool Contains(int row, int col) { return row >= Row && row <= EndRow && col >= Col && col <= EndCol; }
        internal bool Intersects(RangePosition r) { return r.Row <= EndRow && r.EndRow >= Row && r.Col <= EndCol && r.EndCol >= Col; }
        internal bool ContainsRange(RangePosition r) { return r.Row >= Row && r.EndRow <= EndRow && r.Col >= Col && r.EndCol <= EndCol; }
        public override string ToString() { return Row + "," + Col + "," + Rows + "," + Cols; }
    }
}
