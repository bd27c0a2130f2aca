/*
 * Checks the designer at the level of whole reports. A saved sample must reopen with its cell tags
 * and with one shared zone tree. The 页头 toggle must add or remove one main-grid row while the
 * ZoneRow list keeps pace. Turning off 标题 and 页眉 must leave an empty page-top grid that still
 * draws and whose bands can be brought back. Row counts come from LabelledRows, which matches the
 * label text in column 0.
 */
using BralaFen.Business;
using JaltaDex.Model;
using System.Drawing;
using System.Linq;
using unvell.ReoGrid;
using Xunit;

namespace BralaFen.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void SavedReportOpensAgainWithItsCellsAndZones()
        {
            using (var d = new Designer())
            {
                Assert.NotNull(d.View._EditFieldForm);
                Assert.NotNull(d.View._sourceOptionForm);
                Assert.NotNull(d.View._dataSourceRightForm);
                Assert.NotNull(d.View._publicFieldsForm);
                // A row whose zone has a parent is chosen, so that after reopening the parent link
                // can be checked.
                int row = d.Data.ZoneRows.First(r => r.ZoneType == ZoneType.MainRow && r.Zone.Parent != null).ID;
                // The tag is set on column 1, a data cell, not on the label column, so the test
                // shows that a per-cell ZoneRow and its ScriptText survive Save and reopening.
                d.Main.CurrentWorksheet.Cells[row, 1].Tag = new ZoneRow { ScriptText = "x" };
                d.Save();

                using (var again = new Designer(d.Sample))
                {
                    var sheet = again.Main.CurrentWorksheet;
                    Assert.Equal("x", ((ZoneRow)sheet.Cells[row, 1].Tag).ScriptText);
                    Assert.Equal(sheet.RowCount, again.Data.ZoneRows.Count);
                    Assert.Equal(again.Top.CurrentWorksheet.RowCount, again.Data.TopRows.Count);
                    // every row holds the zone of the tree, so a child row reaches its parent's list
                    var child = again.Data.ZoneRows[row].Zone;
                    // After loading, the child zone and the entry in its parent's ChildRow are the
                    // same object, and every row with that zone's ID shares the one instance.
                    Assert.Contains(child, child.Parent.ChildRow);
                    Assert.All(again.Data.ZoneRows.Where(r => r.Zone?.ID == child.ID), r => Assert.Same(child, r.Zone));
                }
            }
        }

        [Fact]
        public void PageHeaderToggleAddsAndRemovesItsRowAndFlag()
        {
            using (var d = new Designer())
            {
                bool had = d.Data.HavePageHeader;
                int rows = LabelledRows(d.Main, "页头");
                // The page top is clicked just before the toggle, so the main-grid count below
                // shows the toggle does not follow the last clicked grid.
                d.Click(d.Top, 0, 1);   // the toggle must act on the main grid's rows even when the page top was clicked last

                d.Tool("页头");
                Assert.Equal(!had, d.Data.HavePageHeader);
                // The row count moves by exactly one in the direction of the flag: down if there
                // was a page header, up if there was none.
                Assert.Equal(had ? rows - 1 : rows + 1, LabelledRows(d.Main, "页头"));
                AssertZoneRowsFollowGrid(d);

                d.Tool("页头");
                Assert.Equal(had, d.Data.HavePageHeader);
                Assert.Equal(rows, LabelledRows(d.Main, "页头"));
                AssertZoneRowsFollowGrid(d);
            }
        }

        [Fact]
        public void TitleAndPageTopOffLeaveAnEmptyPageTopThatDrawsAndTheirBandsComeBack()
        {
            using (var d = new Designer())
            {
                d.Tool("标题");
                d.Tool("页眉");
                Assert.Equal(0, d.Top.CurrentWorksheet.RowCount);
                using (var bitmap = new Bitmap(d.Top.Width, d.Top.Height))
                    d.Top.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                d.Tool("列对齐");
                // Even with no rows, column alignment gives the page-top grid the main grid's
                // column count.
                Assert.Equal(d.Main.CurrentWorksheet.ColumnCount, d.Top.CurrentWorksheet.ColumnCount);
                var page = d.Save().Root.Element("ReportPage");
                Assert.Null(page.Element("ReportTitleBand"));
                Assert.Null(page.Element("PageHeaderBand"));

                d.Tool("页眉");
                Assert.Equal(1, LabelledRows(d.Top, "页眉"));
                page = d.Save().Root.Element("ReportPage");
                Assert.Null(page.Element("ReportTitleBand"));
                Assert.NotNull(page.Element("PageHeaderBand"));

                d.Tool("标题");
                Assert.Equal(1, LabelledRows(d.Top, "标题"));
                page = d.Save().Root.Element("ReportPage");
                Assert.NotNull(page.Element("ReportTitleBand"));
                Assert.NotNull(page.Element("PageHeaderBand"));
            }
        }

        static int LabelledRows(ReoGridControl grid, string label)
        {
            var sheet = grid.CurrentWorksheet;
            return Enumerable.Range(0, sheet.RowCount).Count(r => (sheet.GetCellData(r, 0) ?? "").ToString() == label);
        }

        /// <summary>
        /// A stricter form of the check in DesignerOperationTests. Each grid row's column-0 tag
        /// must be the very same ZoneRow object as the list entry, and each ID must equal its
        /// index.
        /// </summary>
        static void AssertZoneRowsFollowGrid(Designer d)
        {
            var sheet = d.Main.CurrentWorksheet;
            Assert.Equal(sheet.RowCount, d.Data.ZoneRows.Count);
            for (int r = 0; r < sheet.RowCount; r++)
            {
                Assert.Same(sheet.Cells[r, 0].Tag, d.Data.ZoneRows[r]);
                Assert.Equal(r, d.Data.ZoneRows[r].ID);
            }
        }
    }
}
