/*
 * Drives the designer's zone dialogs through its context menu on the sample and checks each change
 * three ways: the zone tree in d.Data, the row labels of the main sheet, and the band nesting of
 * the saved document. Each test clicks a cell to pick the focus zone and calls Answer before Menu,
 * so the handler is in place when the menu item opens its dialog. Choose fills a RangeForm, and
 * Rows, Bands and Relation turn the resulting state into strings to compare.
 */
using BralaFen.Forms;
using JaltaDex.Model;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace BralaFen.Tests
{
    /// <summary>
    /// The zone dialogs driven through the designer's context menu on the sample, whose main sheet is
    /// 页头, data0 (标题, main, 脚注) holding data1 (标题, main, 脚注) at row 4, 页统, 表统.
    /// </summary>
    public class ZoneDialogTests
    {
        /// <summary>
        /// The main sheet's rows top to bottom as Rows formats them: row type, a space, then source
        /// name and number suffix, so the sourceless page and table rows end in a bare space.
        /// </summary>
        static readonly string[] SampleRows =
        {
            "PageHeaderRow ", "HeadRow data0", "MainRow data0", "HeadRow data1", "MainRow data1", "FootRow data1",
            "FootRow data0", "PageRow ", "TableRow "
        };

        /// <summary>Picks the source in the dialog's tree, flips the options named by their text and presses 确定.</summary>
        static void Choose(RangeForm f, string source, params string[] flip) => Choose(f, true, source, flip);

        /// <summary>
        /// With ok false the options are set but 确定 is not pressed, so the dialog closes with the
        /// result passed to Answer.
        /// </summary>
        static void Choose(RangeForm f, bool ok, string source, params string[] flip)
        {
            var tree = (TreeView)f.Controls.Find("tvSource", true)[0];
            // Nested nodes are searched too; First throws if no node has the source's text.
            tree.SelectedNode = Nodes(tree.Nodes).First(n => n.Text == source);
            // Only check boxes placed directly in a group box are looked at, and each one named in
            // flip is toggled rather than set.
            foreach (var box in f.Controls.OfType<GroupBox>().SelectMany(g => g.Controls.OfType<CheckBox>()))
                if (flip.Contains(box.Text)) box.Checked = !box.Checked;
            if (ok) ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
        }

        /// <summary>
        /// Flattens the tree depth first, each node before its children.
        /// </summary>
        static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes) =>
            nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));

        /// <summary>Each main-sheet row as its row type and zone label.</summary>
        static string[] Rows(Designer d)
        {
            var sheet = d.Main.CurrentWorksheet;
            // Reads the ZoneRow kept in the Tag of each row's column 0; a row without one fails
            // here.
            return Enumerable.Range(0, sheet.RowCount)
                .Select(r => (ZoneRow)sheet.Cells[r, 0].Tag)
                .Select(t => t.ZoneType + " " + t.Zone.SourceName + t.Zone.SourceNameXh).ToArray();
        }

        /// <summary>The data bands of the saved page, nested as source(children).</summary>
        static string Bands(XElement e) => string.Join(",", e.Elements("DataBand").Select(b =>
            (string)b.Attribute("DataSource") + (b.Element("DataBand") == null ? "" : "(" + Bands(b) + ")")));

        static string Relation(Designer d, Zone child)
        {
            // Single demands exactly one relation with the child's RelationID.
            var r = d.Data.Relations.Single(x => x.ID == child.RelationID);
            // Empty column lists keep their separators, so a relation with no columns ends in two
            // spaces.
            return string.Join(" ", r.ParentDataSource, r.ChildDataSource, r.ParentColumns, r.ChildColumns);
        }

        [Fact]
        public void ZonePropertiesChangeTheZoneOnlyOnOk()
        {
            using (var d = new Designer())
            {
                d.Click(d.Main, 4, 1);
                var zone = d.Data.ZoneRows[4].Zone;
                d.Answer<RangeForm>(f => Choose(f, false, "data1", "标题"), DialogResult.Cancel);
                d.Menu("带区属性(P)");
                Assert.True(zone.IsHeadRow);
                Assert.Equal(SampleRows, Rows(d));

                d.Answer<RangeForm>(f => Choose(f, "data1", "标题", "从新页开始"));
                d.Menu("带区属性(P)");
                Assert.False(zone.IsHeadRow);
                Assert.True(zone.从新页开始);
                // Index 3 is HeadRow data1, the one row dropped once 标题 is cleared.
                Assert.Equal(SampleRows.Where((r, i) => i != 3), Rows(d));

                var items = d.Save().Root.Element("ReportPage").Element("DataBand").Element("DataBand");
                // The last argument makes the comparison ignore case, so True passes as well.
                Assert.Equal("true", (string)items.Attribute("StartNewPage"), true);
                Assert.Null(items.Element("DataHeaderBand"));
            }
        }

        [Fact]
        public void InsertParentDetailNestsTheZoneUnderTheNewOne()
        {
            using (var d = new Designer())
            {
                d.Click(d.Main, 4, 1);
                var child = d.Data.ZoneRows[4].Zone;
                // The new data0 parent gets a main row and, through the 脚注 flip, a foot row.
                d.Answer<RangeForm>(f => Choose(f, "data0", "脚注"));
                d.Menu("插入父细节(P)");

                // The second data0 zone shows as data01; its main row goes just above data1's
                // block and its foot row just below it, both inside data0's rows.
                Assert.Equal(new[] { "PageHeaderRow ", "HeadRow data0", "MainRow data0", "MainRow data01", "HeadRow data1", "MainRow data1",
                    "FootRow data1", "FootRow data01", "FootRow data0", "PageRow ", "TableRow " }, Rows(d));
                var parent = child.Parent;
                Assert.Same(parent, d.Data.Zones.Single().ChildRow.Single());
                Assert.Same(child, parent.ChildRow.Single());
                Assert.Equal("data0 data1 id contract_id", Relation(d, child));
                // The new parent hangs off data0 through a relation whose column lists are both
                // empty.
                Assert.Equal("data0 data0  ", Relation(d, parent));
                Assert.Equal(2, d.Data.Relations.Count);

                Assert.Equal("data0(data0(data1))", Bands(d.Save().Root.Element("ReportPage")));
            }
        }

        [Fact]
        public void InsertParentDetailOverAZoneWithChildrenClosesAfterItsWholeBlock()
        {
            using (var d = new Designer())
            {
                // Row 2 is data0's main row, so the new parent has to wrap data0 together with its
                // child data1.
                d.Click(d.Main, 2, 1);
                var contracts = d.Data.ZoneRows[2].Zone;
                d.Answer<RangeForm>(f => Choose(f, "data0", "脚注"));
                d.Menu("插入父细节(P)");

                // The data01 foot row lands after FootRow data0, past the whole data0 block rather
                // than next to the clicked row.
                Assert.Equal(new[] { "PageHeaderRow ", "MainRow data01", "HeadRow data0", "MainRow data0", "HeadRow data1", "MainRow data1",
                    "FootRow data1", "FootRow data0", "FootRow data01", "PageRow ", "TableRow " }, Rows(d));
                Assert.Same(contracts, d.Data.Zones.Single().ChildRow.Single());
                Assert.Equal("data0(data0(data1))", Bands(d.Save().Root.Element("ReportPage")));
            }
        }

        [Fact]
        public void InsertDetailAddsASiblingThatDeleteZoneTakesAway()
        {
            using (var d = new Designer())
            {
                d.Click(d.Main, 4, 1);
                d.Answer<RangeForm>(f => Choose(f, "data1"));
                d.Menu("插入细节(I)");

                var rows = SampleRows.ToList();
                // Index 6 puts the sibling after data1's foot row and before data0's, inside the
                // parent block.
                rows.Insert(6, "MainRow data11");
                Assert.Equal(rows, Rows(d));
                var contracts = d.Data.Zones.Single();
                var added = contracts.ChildRow.Last();
                Assert.Same(added, d.Data.ZoneRows[6].Zone);
                Assert.Equal("data0 data1 id contract_id", Relation(d, added));
                Assert.Equal("data0(data1,data1)", Bands(d.Save().Root.Element("ReportPage")));

                d.Click(d.Main, 6, 1);
                d.Answer<Form>(null, DialogResult.Yes);
                d.Menu("删除带区(D)");
                Assert.Equal(SampleRows, Rows(d));
                Assert.Single(contracts.ChildRow);
                Assert.Single(d.Data.Relations);
            }
        }

        [Fact]
        public void InsertChildDetailTakesAChildSourceOfTheZone()
        {
            using (var d = new Designer())
            {
                d.Click(d.Main, 2, 1);
                d.Answer<RangeForm>(f =>
                {
                    var tree = (TreeView)f.Controls.Find("tvSource", true)[0];
                    // data1 is the only source offered as a child of data0.
                    Assert.Equal(new[] { "data1" }, Nodes(tree.Nodes).Select(n => n.Text));
                    Choose(f, "data1", "页统");
                });
                d.Menu("插入子细节(S)");

                var rows = SampleRows.ToList();
                // Flipping 页统 adds a PageRow for the new zone; both new rows go right after
                // data0's main row, at index 3.
                rows.InsertRange(3, new[] { "MainRow data11", "PageRow data11" });
                Assert.Equal(rows, Rows(d));
                var contracts = d.Data.Zones.Single();
                var added = d.Data.ZoneRows[3].Zone;
                Assert.Same(contracts, added.Parent);
                Assert.Contains(added, contracts.ChildRow);
                Assert.Equal("data0 data1 id contract_id", Relation(d, added));

                // the parent's foot row, taken away and put back, goes after its whole block, the child's page row included
                d.Click(d.Main, 2, 1);
                d.Answer<RangeForm>(f => Choose(f, "data0", "脚注"));
                d.Menu("带区属性(P)");
                // Clearing 脚注 drops data0's foot row; the second call turns it back on.
                Assert.Equal(rows.Where(r => r != "FootRow data0"), Rows(d));
                d.Answer<RangeForm>(f => Choose(f, "data0", "脚注"));
                d.Menu("带区属性(P)");
                // Matching rows again means the foot row is back at index 8, not beside the
                // clicked row.
                Assert.Equal(rows, Rows(d));
                Assert.Equal("data0(data1,data1)", Bands(d.Save().Root.Element("ReportPage")));
            }
        }

        [Fact]
        public void InsertRowsAndColumnsExtendsTheZoneOfTheFocusRow()
        {
            using (var d = new Designer())
            {
                var sheet = d.Main.CurrentWorksheet;
                int columns = sheet.ColumnCount;
                d.Click(d.Main, 4, 1);
                d.Answer<InsertRowOrCol>(f =>
                {
                    ((NumericUpDown)f.Controls.Find("numRow", true)[0]).Text = "2";   // typed, as the user does
                    ((NumericUpDown)f.Controls.Find("numCol", true)[0]).Text = "3";
                    ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
                });
                d.Menu("插入多行多列");

                var rows = SampleRows.ToList();
                // Two more rows of the focus zone go in at index 5, straight after row 4, giving
                // data1 three main rows.
                rows.InsertRange(5, new[] { "MainRow data1", "MainRow data1" });
                Assert.Equal(rows, Rows(d));
                Assert.Equal(columns + 3, sheet.ColumnCount);
                // the columns right of the focus column share the rest of the page width (the last takes the rounding rest)
                var widths = Enumerable.Range(2, sheet.ColumnCount - 2).Select(c => (int)sheet.GetColumnWidth(c)).ToArray();
                // Column 1 and the shared columns together fill exactly ReportWidth.
                Assert.Equal(d.Data.ReportWidth, sheet.GetColumnWidth(1) + widths.Sum());
                // Shares may differ by at most 5, and the widths are printed if they do not.
                Assert.True(widths.Max() - widths.Min() <= 5, string.Join(",", widths));
                var items = d.Save().Root.Element("ReportPage").Element("DataBand").Element("DataBand");
                Assert.Equal("data1", (string)items.Attribute("DataSource"));
            }
        }
    }
}
