using JaltaDex.Models;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BralaFen.Tests
{
    /// <summary>
    /// The designer's side panels for data sources and public parameters, used on the sample.
    /// </summary>
    public class SidePanelTests
    {
        static void DoubleClick(TreeView tree)
        {
            Assert.True(tree.CanFocus, "the tree takes no mouse input");   // a disabled or hidden tree never sees the click
            typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
        }

        /// <summary>Brings the panel's tab to the front, as the user does before using it.</summary>
        static TreeView Open(Form panel, string tree)
        {
            var page = (TabPage)panel.Parent;
            ((TabControl)page.Parent).SelectedTab = page;
            Application.DoEvents();
            return (TreeView)panel.Controls.Find(tree, true)[0];
        }

        [Fact]
        public void ChosenSourceRebindsTheZoneOfTheClickedRow()
        {
            using (var d = new Designer())
            {
                d.Click(d.Main, 4, 1);
                var tree = Open(d.View._dataSourceRightForm, "tvSource");
                Assert.Equal("data1", tree.SelectedNode.Text);
                var zone = d.Data.ZoneRows[4].Zone;
                tree.SelectedNode = tree.Nodes[0];
                Assert.Equal("data1", zone.SourceName);   // selecting alone binds nothing

                DoubleClick(tree);
                Assert.Equal("data0", zone.SourceName);
                Assert.Equal("1,2", zone.DataRange);
                Assert.Equal("     data01", d.Main.CurrentWorksheet.GetCellData(4, 0));
                var contracts = d.Save().Root.Element("ReportPage").Element("DataBand");
                Assert.Equal("data0", (string)contracts.Element("DataBand").Attribute("DataSource"));
                Assert.Equal("1,2", bralaFen.GetDataRange(d.Sample.Report));   // the report's range follows on save
            }
        }

        /// <summary>In the window RunDesigner opens (modal), so the panel is reached as the user reaches it.</summary>
        [Fact]
        public void ParameterDoubleClickedLandsInTheCellAndTheFrx()
        {
            using (var s = new Sample())
            {
                var unit = new PublicParam("单位");
                unit.ParamItemList.Add(new PublicParamItem("单位名称", "示例公司"));
                s.Parameters.ParamList.Add(unit);
                Designer.RunModal(s, d =>
                {
                    var tree = Open(d.View._publicFieldsForm, "tvParams");
                    d.Click(d.Top, 0, 2);   // inside the title merged over columns 1-3
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    DoubleClick(tree);

                    Assert.Equal("[单位名称]", d.Top.CurrentWorksheet.GetCellData(0, 1));
                    var dictionary = d.Save().Root.Element("Dictionary");
                    Assert.Equal(new[] { "单位名称" }, dictionary.Elements("Parameter").Select(p => (string)p.Attribute("Name")));
                });
            }
        }
    }
}
