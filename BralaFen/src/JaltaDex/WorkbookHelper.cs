/*
 * Creates a window-less workbook, puts its first worksheet into a designer grid so both edit the
 * same sheet, and trims trailing rows and columns that hold no cell objects and no merges.
 */
using unvell.ReoGrid;

namespace JaltaDex
{
    public static class WorkbookHelper
    {
        /// <summary>
        /// 新建工作簿（无窗口，含一个工作表）
        /// </summary>
        public static IWorkbook CreateWorkbook()
        {
            return new Workbook();
        }

        /// <summary>
        /// 设计面板显示并编辑报表工作簿中的同一个工作表，设计器的修改即是保存的内容
        /// </summary>
        public static void AssignTo(IWorkbook source, ReoGridControl target)
        {
            target.Worksheets[0] = source.Worksheets[0];
        }

        /// <summary>
        /// 去掉末尾临时增加的行、列：其中没有任何单元格对象，也不在合并区内。
        /// 设计器在增加前已读过每个单元格（Init 中的数据处理），所以原有的行列（包括最后的空列）都保留。
        /// </summary>
        public static void ReSetMaxRowAndCol(ReoGridControl grid)
        {
            var sheet = grid.CurrentWorksheet;
            // Rows are trimmed before columns, and each loop keeps at least one row or column.
            while (sheet.RowCount > 1 && IsUnused(sheet, new RangePosition(sheet.RowCount - 1, 0, 1, sheet.ColumnCount)))
                sheet.RowCount -= 1;
            while (sheet.ColumnCount > 1 && IsUnused(sheet, new RangePosition(0, sheet.ColumnCount - 1, sheet.RowCount, 1)))
                sheet.ColumnCount -= 1;
        }

        private static bool IsUnused(Worksheet sheet, RangePosition range)
        {
            // Unused only if expanding the range over merged cells leaves it unchanged and
            // IterateCells finds no cell in it.
            bool unused = sheet.CheckMergedRange(range).Equals(range);
            sheet.IterateCells(range, (r, c, cell) => unused = false);
            return unused;
        }
    }
}
