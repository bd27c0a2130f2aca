using BralaFen.Business;
using JaltaDex.Model;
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
                int row = d.Data.ZoneRows.First(r => r.ZoneType == ZoneType.MainRow && r.Zone.Parent != null).ID;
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
                    Assert.Contains(child, child.Parent.ChildRow);
                    Assert.All(again.Data.ZoneRows.Where(r => r.Zone?.ID == child.ID), r => Assert.Same(child, r.Zone));
                }
            }
        }

        [Fact]
        public void PageTopToggleAddsAndRemovesItsRowAndFlag()
        {
            using (var d = new Designer())
            {
                bool had = d.Data.HavePageTop;
                int rows = PageTopRows(d.Top);

                d.Tool("页眉");
                Assert.Equal(!had, d.Data.HavePageTop);
                Assert.Equal(had ? rows - 1 : rows + 1, PageTopRows(d.Top));

                d.Tool("页眉");
                Assert.Equal(had, d.Data.HavePageTop);
                Assert.Equal(rows, PageTopRows(d.Top));
            }
        }

        static int PageTopRows(ReoGridControl grid)
        {
            var sheet = grid.CurrentWorksheet;
            return Enumerable.Range(0, sheet.RowCount).Count(r => (sheet.GetCellData(r, 0) ?? "").ToString() == "页眉");
        }
    }
}
