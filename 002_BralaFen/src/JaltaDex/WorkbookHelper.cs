using unvell.ReoGrid;

namespace JaltaDex
{
    // SKELETON: to be filled (issue 3).
    public static class WorkbookHelper
    {
        public static IWorkbook CreateWorkbook()
        {
            return null;
        }

        public static void AssignTo(IWorkbook source, ReoGridControl target)
        {
        }

        public static void ReSetMaxRowAndCol(ReoGridControl grid)
        {
        }
    }
}
