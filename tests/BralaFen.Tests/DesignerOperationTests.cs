/*
 * Drives a Designer through the steps a user takes: right-click menus, the field drop-down, the
 * expression, function, aggregate and filter panels, column drags and toolbar values. Each test
 * then checks both the grid and the XML that Save returns. Each test builds its own Designer in a
 * using block and finds a zone's grid row through the ZoneRow list. It acts on that row, then
 * compares the grid's texts and widths with the TextObjects of the matching DataBand. Row helpers
 * read from column 1 onward, because column 0 holds the zone labels. A dialog is answered through
 * Answer before the step that opens it.
 */
using BralaFen.Forms;
using JaltaDex.Model;
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using Xunit;

namespace BralaFen.Tests
{
    /// <summary>
    /// The designer's own operations on the sample (grid context menu, field drop-down, side panels, sizes),
    /// each checked in the grid and in the saved .frx.
    /// </summary>
    public class DesignerOperationTests
    {
        /// <summary>
        /// Gives the grid row of the first ZoneRow of the given type whose zone reads from the
        /// given source, so each row's ID doubles as its grid row index. First throws if no such
        /// row exists, and the null-conditional skips rows that have no zone.
        /// </summary>
        static int Row(Designer d, string source, ZoneType type) =>
            d.Data.ZoneRows.First(r => r.ZoneType == type && r.Zone?.SourceName == source).ID;

        /// <summary>
        /// A cell with no data reads as the empty string, so empty cells compare equal to "" in the
        /// expected arrays.
        /// </summary>
        static string Data(Worksheet sheet, int row, int col) => (sheet.GetCellData(row, col) ?? "").ToString();

        /// <summary>
        /// Skips column 0, the label column, so the result lines up one to one with the TextObjects
        /// the row's band gets in the .frx.
        /// </summary>
        static string[] RowTexts(Worksheet sheet, int row) =>
            Enumerable.Range(1, sheet.ColumnCount - 1).Select(c => Data(sheet, row, c)).ToArray();

        /// <summary>
        /// Uses the same columns as RowTexts, so grid widths and band widths can be compared
        /// element by element, and Sum() gives the width the page is filled to.
        /// </summary>
        static int[] Widths(ReoGridControl grid) =>
            Enumerable.Range(1, grid.CurrentWorksheet.ColumnCount - 1).Select(c => (int)grid.CurrentWorksheet.GetColumnWidth(c)).ToArray();

        /// <summary>
        /// Descendants also reaches DataBands nested inside other bands, so a child zone such as
        /// data1 is found as well as a top-level one.
        /// </summary>
        static XElement Band(XDocument frx, string source) =>
            frx.Descendants("DataBand").First(b => (string)b.Attribute("DataSource") == source);

        static string[] Texts(XElement band) => band.Elements("TextObject").Select(t => (string)t.Attribute("Text")).ToArray();

        /// <summary>
        /// The cast to int throws if a TextObject has no Width attribute, so a missing width fails
        /// the test rather than reading as zero.
        /// </summary>
        static int[] Widths(XElement band) => band.Elements("TextObject").Select(t => (int)t.Attribute("Width")).ToArray();

        /// <summary>The row's label block in column 0, as (first row, rows).</summary>
        static Tuple<int, int> Label(Worksheet sheet, int row)
        {
            // Column 0 carries the zone label, and a zone spread over several rows shows it as one
            // merged cell.
            var cell = sheet.Cells[row, 0];
            // A cell outside any merge is a block of just this row, for example (5, 1).
            if (!cell.InsideMergedRange) return Tuple.Create(row, 1);
            // For a cell inside a merge, the whole merged range is taken, so asking from any row
            // of the block gives the same first row and count.
            var range = sheet.GetMergedCellOfRange(cell).PositionAsRange;
            return Tuple.Create(range.Row, range.Rows);
        }

        /// <summary>The main grid's rows and the report's row list agree, row by row.</summary>
        static void AssertZoneRowsFollowGrid(Designer d)
        {
            // The check runs in two parts: each grid row's column-0 tag must be the ZoneRow at the
            // same index, and the IDs must run 0, 1, 2 … with no gap after rows are inserted or
            // deleted.
            var sheet = d.Main.CurrentWorksheet;
            // Assert.Equal on the two sequences compares items with Equals, so here a tag matches
            // its ZoneRow by equality; MainFormTests checks the same rows with Assert.Same.
            Assert.Equal(Enumerable.Range(0, sheet.RowCount).Select(r => sheet.Cells[r, 0].Tag), d.Data.ZoneRows);
            Assert.Equal(Enumerable.Range(0, sheet.RowCount), d.Data.ZoneRows.Select(r => r.ID));
        }

        /// <summary>Brings a side panel's tab (or a tab inside it) to the front, as the user does before using it.</summary>
        static void Open(Control page)
        {
            ((TabControl)page.Parent).SelectedTab = (TabPage)page;
            // Lets the form process the tab change before the test touches controls on that page.
            Application.DoEvents();
        }

        /// <summary>
        /// The search goes through nested containers. [0] takes the first match and throws if there
        /// is none.
        /// </summary>
        static T Ctl<T>(Control owner, string name) where T : Control => (T)owner.Controls.Find(name, true)[0];

        /// <summary>
        /// Calls the control's protected On… method by reflection, with the given event arguments,
        /// so the handlers the panel has wired up run without any real mouse or keyboard input.
        /// </summary>
        static void Raise(Control control, string method, EventArgs e) =>
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });

        #region 右键菜单：列
        /// <summary>
        /// With cells "a||b|c" the split gives four entries, the empty one being the new column.
        /// 前插列 at grid column 2 of data0 puts it before [data0.name]. 后插列 at column 1 of data1 puts
        /// it after [data1.item]. In both cases the new column sits at index 1 of RowTexts. 删除列 at
        /// column 2 drops [data0.name].
        /// </summary>
        [Theory]
        [InlineData("前插列", "data0", 2, "[data0.code]||[data0.name]|[data0.amount]")]
        [InlineData("后插列", "data1", 1, "[data1.item]||[data1.qty]|[data1.price]")]
        [InlineData("删除列", "data0", 2, "[data0.code]|[data0.amount]")]
        public void ColumnItemChangesTheColumnsWithinThePageWidthAndTheBandFollows(string item, string source, int col, string cells)
        {
            using (var d = new Designer())
            {
                var sheet = d.Main.CurrentWorksheet;
                int row = Row(d, source, ZoneType.MainRow);
                d.Click(d.Main, row, col, MouseButtons.Right);
                // Only deleting asks for confirmation, and the Yes reply is given before the menu
                // item that asks for it.
                if (item == "删除列") d.Answer<Form>(null, DialogResult.Yes);
                d.Menu(item);

                // The grid row must hold exactly the expected texts, one per remaining column.
                Assert.Equal(cells.Split('|'), RowTexts(sheet, row));
                // Adding or removing a column must leave the columns filling ReportWidth exactly,
                // so widths are redistributed rather than just appended or dropped.
                Assert.Equal(d.Data.ReportWidth, Widths(d.Main).Sum());
                var band = Band(d.Save(), source);
                // The saved band must mirror the grid row: one TextObject per column, in order and
                // at the same widths.
                Assert.Equal(RowTexts(sheet, row), Texts(band));
                Assert.Equal(Widths(d.Main), Widths(band));
            }
        }
        #endregion

        #region 右键菜单：行
        [Fact]
        public void InsertRowBeforeJoinsTheNewRowToTheLabelBlock()
        {
            using (var d = new Designer())
            {
                var sheet = d.Main.CurrentWorksheet;
                int row = Row(d, "data0", ZoneType.MainRow);
                // The label of the zone below is remembered so that the second insertion can be
                // checked not to move it into data0's block.
                string next = Data(sheet, row + 1, 0);
                d.Click(d.Main, row, 1, MouseButtons.Right);
                d.Menu("前插行");
                // Inserting before a zone's only row grows the label block to two rows starting at
                // the same row. The label text stays at the top, and the original cells move down
                // to row + 1.
                Assert.Equal(Tuple.Create(row, 2), Label(sheet, row));
                Assert.Equal("data0", Data(sheet, row, 0));
                Assert.Equal("[data0.code]", Data(sheet, row + 1, 1));

                // inside the block the new row joins it and the next zone keeps its label
                d.Click(d.Main, row + 1, 1, MouseButtons.Right);
                d.Menu("前插行");
                // The second insertion at row + 1 falls inside the block, so the block grows to
                // three rows and still begins at row.
                Assert.Equal(Tuple.Create(row, 3), Label(sheet, row));
                // The next zone's label is pushed down by the two inserted rows, from row + 1 to
                // row + 3, and keeps its text.
                Assert.Equal(next, Data(sheet, row + 3, 0));
                AssertZoneRowsFollowGrid(d);
                Assert.All(d.Data.ZoneRows.Skip(row).Take(3), r => Assert.Equal(ZoneType.MainRow, r.ZoneType));

                var band = Band(d.Save(), "data0");
                // Three rows of three cells give nine TextObjects: the two inserted rows are empty
                // and come first, and the original row is last.
                Assert.Equal(new[] { "", "", "", "", "", "", "[data0.code]", "[data0.name]", "[data0.amount]" }, Texts(band));
                // The first cell of the original row, the seventh TextObject, is placed at Top 50,
                // below the two inserted rows.
                Assert.Equal("50", (string)band.Elements("TextObject").ElementAt(6).Attribute("Top"));
            }
        }

        [Fact]
        public void InsertRowAfterJoinsTheNewRowToTheLabelBlock()
        {
            using (var d = new Designer())
            {
                var sheet = d.Main.CurrentWorksheet;
                int row = Row(d, "data1", ZoneType.MainRow);
                d.Click(d.Main, row, 1, MouseButtons.Right);
                d.Menu("后插行");

                Assert.Equal(Tuple.Create(row, 2), Label(sheet, row));
                // The row inserted after the zone's only row is empty in each of its three data
                // columns.
                Assert.Equal(new[] { "", "", "" }, RowTexts(sheet, row + 1));
                AssertZoneRowsFollowGrid(d);
                // The new row points at the same Zone object, so both rows go into one band rather
                // than a new zone.
                Assert.Same(d.Data.ZoneRows[row].Zone, d.Data.ZoneRows[row + 1].Zone);
                // The band lists the original row's cells first, then the three empty cells of the
                // row added after it.
                Assert.Equal(new[] { "[data1.item]", "[data1.qty]", "[data1.price]", "", "", "" }, Texts(Band(d.Save(), "data1")));
            }
        }

        [Fact]
        public void DeleteRowTakesARowOutOfALabelBlockOnly()
        {
            using (var d = new Designer())
            {
                var sheet = d.Main.CurrentWorksheet;
                int row = Row(d, "data0", ZoneType.MainRow);
                int rows = sheet.RowCount;
                d.Click(d.Main, row, 1, MouseButtons.Right);
                // The item is looked up by its control name and checked before any row is added,
                // so at this point the zone has just one row.
                Assert.False(d.Main.ContextMenuStrip.Items.Find("删除行ToolStripMenuItem", false)[0].Enabled);   // a zone keeps its last row
                d.Menu("后插行");
                // The added row is given content so that deleting it goes through the confirmation
                // the Yes answer below replies to.
                sheet.SetCellData(row + 1, 1, "x");

                d.Click(d.Main, row + 1, 1, MouseButtons.Right);
                d.Answer<Form>(null, DialogResult.Yes);
                d.Menu("删除行");

                // Deleting the added row brings the grid back to its starting row count and the
                // label block back to one row.
                Assert.Equal(rows, sheet.RowCount);
                Assert.Equal(Tuple.Create(row, 1), Label(sheet, row));
                AssertZoneRowsFollowGrid(d);
                Assert.Equal(new[] { "[data0.code]", "[data0.name]", "[data0.amount]" }, Texts(Band(d.Save(), "data0")));

                // the block's first row deleted: the label stays on the row below, also after reopening
                d.Click(d.Main, row, 1, MouseButtons.Right);
                d.Menu("前插行");
                d.Click(d.Main, row, 1, MouseButtons.Right);
                d.Answer<Form>(null, DialogResult.Yes);
                d.Menu("删除行");
                Assert.Equal("data0", Data(sheet, row, 0));
                Assert.Equal("[data0.code]", Data(sheet, row, 1));
                d.Save();
                // Reopening the saved sample in a second Designer shows that the moved label is
                // written to the file, not only kept in the grid.
                using (var again = new Designer(d.Sample))
                    Assert.Equal("data0", Data(again.Main.CurrentWorksheet, row, 0));
            }
        }
        #endregion

        #region 右键菜单：列宽、带区、行标志
        [Fact]
        public void ProportionalWidthsFitAllThreeGridsToThePageWidth()
        {
            using (var d = new Designer())
            {
                var before = Widths(d.Main);
                d.Data.ReportWidth = 600;   // as a paper or margin change leaves it
                d.Click(d.Main, 2, 1, MouseButtons.Right);
                d.Menu("自动比例设置列宽");

                Assert.All(new[] { d.Top, d.Main, d.Foot }, g => Assert.Equal(600, Widths(g).Sum()));
                var after = Widths(d.Main);
                // Each column is compared with its old width scaled by 600 over the old sum. For
                // example, widths 150, 300, 450 (sum 900) scale to 100, 200, 300. A gap of one is
                // allowed for rounding to whole widths.
                for (int i = 0; i < after.Length; i++)
                    Assert.InRange(after[i] - before[i] * 600.0 / before.Sum(), -1, 1);
                var frx = d.Save();
                Assert.Equal(Widths(d.Main), Widths(Band(frx, "data0")));
                // The page footer's TextObjects follow the foot grid's widths, just as data0's
                // band follows the main grid.
                Assert.Equal(Widths(d.Foot), Widths(frx.Descendants("PageFooterBand").Single()));
            }
        }

        [Fact]
        public void DeleteZoneDropsAFootRowOrAWholeChildZone()
        {
            using (var d = new Designer())
            {
                var sheet = d.Main.CurrentWorksheet;
                var contracts = d.Data.ZoneRows[Row(d, "data0", ZoneType.MainRow)].Zone;
                int foot = Row(d, "data0", ZoneType.FootRow);
                d.Click(d.Main, foot, 1, MouseButtons.Right);
                d.Answer<Form>(null, DialogResult.Yes);
                // Deleting the foot row of data0 clears the zone's IsFootRow flag and removes its
                // foot ZoneRow, while data0 itself stays.
                d.Menu("删除带区(D)");
                Assert.False(contracts.IsFootRow);
                Assert.DoesNotContain(d.Data.ZoneRows, r => r.Zone == contracts && r.ZoneType == ZoneType.FootRow);

                d.Click(d.Main, Row(d, "data1", ZoneType.MainRow), 1, MouseButtons.Right);
                d.Answer<Form>(null, DialogResult.Yes);
                // Deleting from data1's main row removes the whole child zone: all its rows, its
                // place in data0's ChildRow and the relation between them.
                d.Menu("删除带区(D)");
                Assert.DoesNotContain(d.Data.ZoneRows, r => r.Zone?.SourceName == "data1");
                Assert.Empty(contracts.ChildRow);
                Assert.Empty(d.Data.Relations);
                AssertZoneRowsFollowGrid(d);

                var frx = d.Save();
                var band = Band(frx, "data0");
                // Elements looks only at data0's band's direct children, where the child band and
                // footer would have been nested.
                Assert.Empty(band.Elements("DataBand"));
                Assert.Empty(band.Elements("DataFooterBand"));
                Assert.Empty(frx.Descendants("Relation"));
            }
        }

        [Fact]
        public void RowFlagsToggleShowCheckedAndReachTheBand()
        {
            using (var d = new Designer())
            {
                int row = Row(d, "data0", ZoneType.MainRow);
                var menu = d.Main.ContextMenuStrip;
                var flags = new[] { "从新页开始", "自动扩大", "填充至底部", "允许跨页断行" };
                // Reads the Checked state of each flag item by its text, in the order of flags.
                // The menu is opened by a right click first, so the states belong to this row.
                Func<bool[]> shown = () => flags.Select(f => menu.Items.OfType<ToolStripMenuItem>().First(i => i.Text == f).Checked).ToArray();
                d.Click(d.Main, row, 1, MouseButtons.Right);
                Assert.Equal(new[] { false, true, false, false }, shown());
                // Each flag is toggled once, with a fresh right click before each item so the menu
                // again acts on this row.
                foreach (var flag in flags)
                {
                    d.Click(d.Main, row, 1, MouseButtons.Right);
                    d.Menu(flag);
                }
                d.Click(d.Main, row, 1, MouseButtons.Right);
                // Every flag is inverted from its starting state, which was false, true, false,
                // false.
                Assert.Equal(new[] { true, false, true, true }, shown());

                var band = Band(d.Save(), "data0");
                Assert.Equal("true", (string)band.Attribute("StartNewPage"));
                Assert.Equal("true", (string)band.Attribute("CanBreak"));
                Assert.All(band.Elements("TextObject"), t =>
                {
                    // With 自动扩大 turned off the TextObjects carry no CanGrow attribute at all,
                    // while 填充至底部 is written as GrowToBottom="true".
                    Assert.Null(t.Attribute("CanGrow"));
                    Assert.Equal("true", (string)t.Attribute("GrowToBottom"));
                });
            }
        }
        #endregion

        #region 字段下拉、表达式、函数、合计
        [Fact]
        public void FieldPickedFromTheDropDownBecomesTheExpressionAndItsCaptionTheHead()
        {
            using (var d = new Designer())
            {
                var sheet = d.Main.CurrentWorksheet;
                int row = Row(d, "data1", ZoneType.MainRow);
                d.Click(d.Main, row, 2);
                d.Click(d.Main, row, 2);   // the second click on the cell puts the drop-down in it
                var list = (ListView)((DropdownCell)sheet.GetCell(row, 2).Body).DropdownControl;
                // Opens the list of the DropdownCell at the cell's position. The ListView is taken
                // from the cell body, so the item can then be chosen from it directly.
                d.ClickDropdown(d.Main, row, 2);
                var price = list.Items.Cast<ListViewItem>().First(i => i.Text.EndsWith("[$price]"));
                price.Selected = true;
                // Selecting an item alone changes nothing; it is the list's click handler that
                // writes the choice into the cell and the head row.
                Raise(list, "OnClick", EventArgs.Empty);

                Assert.Equal("[data1.price]", Data(sheet, row, 2));
                // The head row of the same zone, in the same column, takes the field's caption.
                Assert.Equal("单价", Data(sheet, Row(d, "data1", ZoneType.HeadRow), 2));
                var band = Band(d.Save(), "data1");
                // Grid column 2 is index 1 of the band's TextObjects, because column 0, the label
                // column, has no TextObject.
                Assert.Equal("[data1.price]", Texts(band)[1]);
                Assert.Equal("单价", Texts(band.Element("DataHeaderBand"))[1]);
            }
        }

        [Fact]
        public void FieldTreeShowsTheZoneAndItsParentsFiltersAndAddsAFieldToTheExpression()
        {
            using (var d = new Designer())
            {
                var ef = d.View._EditFieldForm;
                int row = Row(d, "data1", ZoneType.MainRow);
                d.Click(d.Main, row, 3);
                Open(ef.Parent);
                var tree = Ctl<TreeView>(ef, "tvFields");
                // The tree lists the clicked cell's zone first and then its parent zone, each with
                // its own fields below it.
                Assert.Equal(new[] { "data1", "data0" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "item", "qty", "price" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

                // Setting the text applies the filter right away, with no button press. The
                // upper-case AMO keeps only amount, so data1's fields all drop out while both zone
                // nodes remain.
                Ctl<TextBox>(ef, "txtFilter").Text = "AMO";
                Assert.Empty(tree.Nodes[0].Nodes);
                Assert.Equal(new[] { "amount" }, tree.Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text));
                tree.SelectedNode = tree.Nodes[1].Nodes[0];
                // The chosen field is appended to the cell's existing expression with " + "
                // between them.
                Ctl<Button>(ef, "btnSelectField").PerformClick();

                Assert.Equal("[data1.price] + [data0.amount]", Data(d.Main.CurrentWorksheet, row, 3));
                Assert.Equal("[data1.price] + [data0.amount]", Texts(Band(d.Save(), "data1"))[2]);
            }
        }

        [Fact]
        public void FunctionListFromReportFuncFiltersAndAddsAFunctionToTheExpression()
        {
            using (var d = new Designer())
            {
                var ef = d.View._EditFieldForm;
                int row = Row(d, "data0", ZoneType.MainRow);
                d.Click(d.Main, row, 2);
                Open(Ctl<TabPage>(ef, "tabPage6"));
                var types = Ctl<DataGridView>(ef, "dgvFuncType");
                var items = Ctl<DataGridView>(ef, "dgvFuncItem");
                // The expected type and function names are read from the sample's ReportFunc.xml,
                // so the test follows that file's first FuncType rather than fixed names.
                var file = XDocument.Load(d.Sample.PathOf("ReportFunc.xml")).Root.Elements("FuncType").First();
                var names = file.Elements("FuncItem").Select(i => (string)i.Attribute("Name")).ToArray();
                Assert.Equal((string)file.Attribute("Name"), types.Rows[0].Cells[0].Value);
                Assert.Equal(names, items.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));

                Ctl<TextBox>(ef, "txtFuncFilter").Text = names[1];
                Ctl<Button>(ef, "btnFilter").PerformClick();
                Assert.Equal(new[] { names[1] }, items.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                // Double-clicking the first row of the filtered list adds that function to the
                // cell.
                Raise(items, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 0));

                // Here the function call is appended directly to the cell's old text with no
                // operator between them. The field tree, in contrast, joins with " + ".
                string expression = "[data0.name][" + names[1] + "()]";
                Assert.Equal(expression, Data(d.Main.CurrentWorksheet, row, 2));
                Assert.Equal(expression, Texts(Band(d.Save(), "data0"))[1]);
            }
        }

        [Fact]
        public void ExpressionTypedInThePanelGoesIntoTheCell()
        {
            using (var d = new Designer())
            {
                var ef = d.View._EditFieldForm;
                int row = Row(d, "data0", ZoneType.MainRow);
                d.Click(d.Main, row, 3);
                Open(ef.Parent);
                var box = Ctl<TextBox>(ef, "txtExp");
                Assert.Equal("[data0.amount]", box.Text);
                // The box is focused first, as a user typing would, and the new text reaches the
                // cell without any button being pressed.
                box.Focus();
                box.Text = "[data0.amount] * 2";

                Assert.Equal("[data0.amount] * 2", Data(d.Main.CurrentWorksheet, row, 3));
                Assert.Equal("[data0.amount] * 2", Texts(Band(d.Save(), "data0"))[2]);
            }
        }

        [Fact]
        public void AggregatesAddedEditedDeletedAndDoubleClickedReachTheDictionary()
        {
            using (var d = new Designer())
            {
                var ef = d.View._EditFieldForm;
                int foot = Row(d, "data1", ZoneType.FootRow);
                d.Click(d.Main, foot, 2);
                Open(Ctl<TabPage>(ef, "tabPage1"));
                var tree = Ctl<TreeView>(ef, "jAggregates");
                string first = d.Data.Aggregates[0].Name;

                // This callback fills the add dialog that the jAddAggregate click below opens, so
                // it has to be set up before that click.
                d.Answer<AggregateForm>(f =>
                {
                    Ctl<TextBox>(f, "jExpression").Text = "[data1.qty]";
                    Ctl<ComboBox>(f, "jEvaluator").SelectedIndex = 1;   // 数据区: data1
                    Ctl<ComboBox>(f, "jPrintOn").SelectedIndex = 1;     // data1_脚统
                    Ctl<Button>(f, "jOk").PerformClick();
                });
                Ctl<Button>(ef, "jAddAggregate").PerformClick();
                // The newly added aggregate is the last node, and selecting it makes it the one
                // the edit and the double-click act on.
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Last();
                d.Answer<AggregateForm>(f =>
                {
                    Ctl<TextBox>(f, "jName").Text = "数量小计";
                    Ctl<Button>(f, "jOk").PerformClick();
                });
                Ctl<Button>(ef, "jEditAggregate").PerformClick();
                // Double-clicking the renamed aggregate writes it, as [数量小计], into the foot cell
                // clicked at the start.
                Raise(tree, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                tree.SelectedNode = tree.Nodes[0];
                // The Yes reply confirms the deletion of the first aggregate, which is selected
                // just before.
                d.Answer<Form>(null, DialogResult.Yes);
                Ctl<Button>(ef, "jDeleteAggregate").PerformClick();

                Assert.Equal("[数量小计]", Data(d.Main.CurrentWorksheet, foot, 2));
                // After the add, rename and delete, the tree still lists exactly the dictionary's
                // aggregates, in the same order.
                Assert.Equal(d.Data.Aggregates.Select(a => a.Name), tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.DoesNotContain(d.Data.Aggregates, a => a.Name == first);
                var frx = d.Save();
                var total = frx.Descendants("Total").Single(t => (string)t.Attribute("Name") == "数量小计");
                var band = Band(frx, "data1");
                Assert.Equal("[data1.qty]", (string)total.Attribute("Expression"));
                // Evaluator and PrintOn refer to the bands by their Name attributes, data1's band
                // and its DataFooterBand, as chosen at index 1 of the two combo boxes.
                Assert.Equal((string)band.Attribute("Name"), (string)total.Attribute("Evaluator"));
                Assert.Equal((string)band.Element("DataFooterBand").Attribute("Name"), (string)total.Attribute("PrintOn"));
                Assert.Equal("[数量小计]", Texts(band.Element("DataFooterBand"))[1]);
                Assert.DoesNotContain(frx.Descendants("Total"), t => (string)t.Attribute("Name") == first);
            }
        }
        #endregion

        #region 数据源过滤条件
        [Fact]
        public void SourceFiltersTickedAndJoinedReachTheBandFilter()
        {
            using (var d = new Designer())
            {
                var so = d.View._sourceOptionForm;
                int row = Row(d, "data1", ZoneType.MainRow);
                Open(so.Parent);
                Ctl<RadioButton>(so, "radio或").PerformClick();   // before any zone is chosen: nothing to set
                d.Click(d.Main, row, 1);
                var list = Ctl<CheckedListBox>(so, "chkboxOption");
                var filters = d.Data.DataFilters.First(f => f.Name == "data1").Filters;
                // Once a zone is clicked, the list shows the keys of that source's filters in
                // their stored order.
                Assert.Equal(filters.Select(f => f.Key), list.Items.Cast<string>());
                list.SetItemChecked(0, true);
                list.SetItemChecked(1, true);
                // Choosing 或 after the ticks stores both the ticks and the join on the clicked
                // zone's filter.
                Ctl<RadioButton>(so, "radio或").PerformClick();

                var zone = d.Data.ZoneRows[row].Zone;
                Assert.False(zone.dataFilter.FilterIsAnd);
                // Every one of the zone's filters comes out checked, which holds here because both
                // listed filters were ticked.
                Assert.All(zone.dataFilter.Filters, f => Assert.True(f.IsChecked));
                d.Click(d.Main, Row(d, "data0", ZoneType.MainRow), 1);
                d.Click(d.Main, row, 1);   // ticks are shown again when the zone is clicked again
                Assert.Equal(2, list.CheckedItems.Count);
                Assert.True(Ctl<RadioButton>(so, "radio或").Checked);
                zone.dataFilter.Filters[1].Value = "[data1.price] != 0 and [data1.item] != \"order\"";   // a saved filter in words

                var frx = d.Save();
                // The ticked filters' values are joined with "||" because 或 was chosen, and the
                // word "and" inside a saved value is written as "&&". data0 has no ticked filter,
                // so its band gets an empty Filter.
                Assert.Equal(filters[0].Value + "||[data1.price] != 0 && [data1.item] != \"order\"", (string)Band(frx, "data1").Attribute("Filter"));
                Assert.Equal("", (string)Band(frx, "data0").Attribute("Filter"));
            }
        }
        #endregion

        #region 列宽、行高
        [Fact]
        public void ColumnWidthsDraggedOrSetKeepThePageWidthAndAlignTheThreeGrids()
        {
            using (var d = new Designer())
            {
                int row = Row(d, "data0", ZoneType.MainRow);
                var start = Widths(d.Main);
                d.Click(d.Main, row, 1);
                d.DragColumnEdge(d.Main, 1, 60);
                // Dragging the edge between columns 1 and 2 by 60 moves width from one to the
                // other, and the total stays the same. For example, 100, 200, 300 becomes 160,
                // 140, 300.
                Assert.Equal(new[] { start[0] + 60, start[1] - 60, start[2] }, Widths(d.Main));
                d.DragColumnEdge(d.Main, 2, start[2] + 40);   // further than the right neighbour is wide: it closes, no more
                Assert.Equal(new[] { start[0] + 60, start[1] + start[2] - 60, 0 }, Widths(d.Main));
                // Dragging back by the third column's old width restores it. In the example, 160,
                // 440, 0 becomes 160, 140, 300 again.
                d.DragColumnEdge(d.Main, 2, -start[2]);
                d.Click(d.Main, row, 2);
                d.ToolValue("列宽", 150);
                // Setting column 2 to 150 takes the difference from the column to its right, so
                // the sum is still the page width. In the example, 160, 140, 300 becomes 160, 150,
                // 290.
                Assert.Equal(new[] { start[0] + 60, 150, start.Sum() - start[0] - 60 - 150 }, Widths(d.Main));
                d.ToolValue("行高", 40);
                Assert.Equal(40, d.Main.CurrentWorksheet.GetRowHeight(row));
                // 列对齐 copies the main grid's widths to the page-top and foot grids, so each of the
                // three grids ends with the same widths.
                d.Tool("列对齐");

                Assert.Equal(Widths(d.Main), Widths(d.Top));
                Assert.Equal(Widths(d.Main), Widths(d.Foot));
                var frx = d.Save();
                var band = Band(frx, "data0");
                Assert.Equal(Widths(d.Main), Widths(band));
                Assert.Equal("40", (string)band.Attribute("Height"));
                Assert.Equal(Widths(d.Top), Widths(frx.Descendants("PageHeaderBand").Single()));
            }
        }
        #endregion
    }
}
