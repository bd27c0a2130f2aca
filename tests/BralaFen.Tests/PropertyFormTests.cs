/*
 * Opens the cell-format dialog from the 设置单元格格式 menu item on one or two selected cells and fills
 * its pages through an Answer callback. After saving, it checks what the TextObjects in the .frx
 * carry: format calls, alignment, font, border lines, flags and AfterData handlers. Cells are
 * found by their text in column 2 through RowOf. TextObjects are found by the bracketed field
 * inside their Text, so a field that has been wrapped in a Format call is still found.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using unvell.ReoGrid;
using unvell.ReoGrid.PropertyPages;
using Xunit;

namespace BralaFen.Tests
{
    public class PropertyFormTests
    {
        [Fact]
        public void FormatPagesChangeWhatTheFrxWritesForTheSelectedCells()
        {
            using (var d = new Designer())
            {
                int row = RowOf(d.Main.CurrentWorksheet, "[data1.qty]");
                // Selects columns 2 and 3 of the row, [data1.qty] and [data1.price], so the
                // dialog's settings apply to both cells.
                d.Drag(d.Main, row, 2, row, 3);
                d.Click(d.Main, row, 3, MouseButtons.Right);   // the menu opens on a right click inside the selection
                d.Answer<PropertyForm>(f =>
                {
                    Find<RadioButton>(f, "radio数值").Checked = true;
                    // Two decimals are written as the pattern {0:0.##}, which goes around each
                    // field in a Format call.
                    Find<NumericUpDown>(f, "numDecimal").Text = "2";   // typed, as the user does
                    Find<ComboBox>(f, "cboHAlign").SelectedIndex = 3;   // 靠右
                    Find<ComboBox>(f, "cboName").Text = "黑体";
                    Find<NumericUpDown>(f, "numSize").Value = 12;
                    Find<CheckBox>(f, "chk粗体").Checked = true;
                    Find<CheckBox>(f, "chk斜体").Checked = true;
                    Find<CheckBox>(f, "chk内部线").CheckState = CheckState.Unchecked;   // the line between the two cells goes
                });
                d.Menu("设置单元格格式");
                var frx = d.Save();

                var qty = TextObject(frx, "data1.qty");
                var price = TextObject(frx, "data1.price");
                Assert.Equal("[Format(\"{0:0.##}\",[data1.price])]", (string)price.Attribute("Text"));
                Assert.Equal("[Format(\"{0:0.##}\",[data1.qty])]", (string)qty.Attribute("Text"));
                Assert.All(new[] { qty, price }, t =>
                {
                    Assert.Equal("Right", (string)t.Attribute("HorzAlign"));
                    Assert.Equal("黑体, 12pt, style=Bold,Italic", (string)t.Attribute("Font"));
                });
                // With the inner line removed, each cell keeps three borders: qty loses its right
                // line and price its left.
                Assert.Equal("Left, Top, Bottom", (string)qty.Attribute("Border.Lines"));
                Assert.Equal("Right, Top, Bottom", (string)price.Attribute("Border.Lines"));
                // the cell left of the range keeps its own format
                var item = TextObject(frx, "data1.item");
                Assert.Equal("[data1.item]", (string)item.Attribute("Text"));
                Assert.Equal("宋体, 9pt", (string)item.Attribute("Font"));
            }
        }

        [Fact]
        public void DatePatternBecomesDatePartCallsOnTheField()
        {
            using (var d = new Designer())
            {
                int row = RowOf(d.Main.CurrentWorksheet, "[data1.qty]");
                d.Click(d.Main, row, 1);   // [data1.item]
                d.Answer<PropertyForm>(f =>
                {
                    // The date pattern is chosen in the list before the date radio button is
                    // checked.
                    Find<ListBox>(f, "listDate").SelectedItem = "yyyy-M-d H:mm:ss";
                    Find<RadioButton>(f, "radio日期").Checked = true;
                });
                d.Menu("设置单元格格式");

                // each part of the pattern becomes one call on the field, whose own letters stay as they are
                string call = "(ToDayTime([data1.item]))]";
                // The pattern's parts yyyy, M, d, H, mm and ss each become one call on the field,
                // and the separators "-", " " and ":" stay between the calls.
                Assert.Equal("[Year" + call + "-[Month" + call + "-[Day" + call + " [Hour" + call + ":[Minute" + call + ":[Second" + call,
                    (string)TextObject(d.Save(), "data1.item").Attribute("Text"));
            }
        }

        [Fact]
        public void OtherAndScriptPagesPutFlagsAndHandlerIntoTheFrx()
        {
            using (var d = new Designer())
            {
                int row = RowOf(d.Main.CurrentWorksheet, "[data1.qty]");
                d.Click(d.Main, row, 3, MouseButtons.Right);
                d.Answer<PropertyForm>(f =>
                {
                    Find<CheckBox>(f, "chk不填充至底部").Checked = true;
                    Find<CheckBox>(f, "chk不自动扩大").Checked = true;
                    Find<TextBox>(f, "txtScript").Text = "[Text] = '/0'/;";   // '/ stands for a double quote
                    Find<RadioButton>(f, "radio数值").Checked = true;   // a number cell's hide-zero handler gives way to the cell's own
                });
                d.Menu("设置单元格格式");
                var frx = d.Save();

                // A right click on column 3 alone opens the dialog for the price cell only, which
                // is why qty below gets no handler.
                var price = TextObject(frx, "data1.price");
                string name = (string)price.Attribute("Name");
                // Ticking 不自动扩大 and 不填充至底部 writes both flags as explicit "false".
                Assert.Equal("false", (string)price.Attribute("CanGrow"));
                Assert.Equal("false", (string)price.Attribute("GrowToBottom"));
                // The handler is named after the TextObject, and its body is written into the
                // report's ScriptText.
                Assert.Equal(name + "_AfterData", (string)price.Attribute("AfterDataEvent"));
                string script = frx.Root.Element("ScriptText").Value;
                Assert.Contains("private void " + name + "_AfterData(object sender, EventArgs e)", script);
                // The script's [Text] becomes the object's Text property, and '/ is written as a
                // double quote, so '/0'/ comes out as "0".
                Assert.Contains(name + ".Text = \"0\";", script);
                Assert.Null(TextObject(frx, "data1.qty").Attribute("AfterDataEvent"));

                // scripts on page top and foot cells stay through 保存, reopening and 保存 again
                foreach (var grid in new[] { d.Top, d.Foot })
                {
                    int last = grid.CurrentWorksheet.RowCount - 1;
                    // Selects the last row's columns 1 to 3 in both the page-top and the foot
                    // grid, so each gets three cells carrying the same script.
                    d.Drag(grid, last, 1, last, 3);
                    d.Click(grid, last, 3, MouseButtons.Right);
                    d.Answer<PropertyForm>(f => Find<TextBox>(f, "txtScript").Text = "[Text] = [Text].Trim();");
                    d.Menu("设置单元格格式");
                }
                d.Save();
                using (var again = new Designer(d.Sample))
                {
                    var bands = again.Save().Root.Element("ReportPage").Elements().Where(b => b.Name == "PageHeaderBand" || b.Name == "PageFooterBand");
                    // After one more save from the reopened designer, the page header and page
                    // footer bands each still have three TextObjects with an AfterData handler.
                    Assert.Equal(new[] { 3, 3 }, bands.Select(b => b.Elements("TextObject").Count(t => t.Attribute("AfterDataEvent") != null)));
                }
            }
        }

        static int RowOf(Worksheet sheet, string text)
        {
            // Looks only in column 2. First throws if no row there holds the text.
            return Enumerable.Range(0, sheet.RowCount).First(r => (string)sheet.GetCellData(r, 2) == text);
        }

        static T Find<T>(Form f, string name) where T : Control
        {
            // Single fails both when the control is missing and when the name matches more than
            // one control.
            return (T)f.Controls.Find(name, true).Single();
        }

        static XElement TextObject(XDocument frx, string field)
        {
            // Matches on the bracketed field anywhere in the Text, so a field wrapped in a Format
            // or date call still matches. Single fails if the field appears in more than one
            // TextObject.
            return frx.Descendants("TextObject").Single(t => ((string)t.Attribute("Text")).Contains("[" + field + "]"));
        }
    }
}
