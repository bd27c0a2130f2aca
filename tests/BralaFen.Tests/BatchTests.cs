/*
 * Calls the static bralaFen batch entry points and the package reader on a Sample, which is a
 * disposable copy of the example data exposing the report path, the parameters and PathOf. Each
 * test calls a setter or getter, then checks the returned string or the .frx beside the package,
 * read with LINQ to XML through the small helpers below. Setters re-save the package and the frx,
 * so a getter called afterwards sees their changes. The last tests cover missing files, chained
 * setters and malformed paper strings.
 */
using BralaFen.Business;
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace BralaFen.Tests
{
    /// <summary>
    /// The batch calls of bralaFen, made as the example host makes them, on a copy of example/data.
    /// </summary>
    public class BatchTests
    {
        /// <summary>
        /// The paper string of the sample package as shipped; margins come back with one decimal
        /// even when given as whole numbers.
        /// </summary>
        const string SamplePaperInfo = "Size=A4,Direction=纵向,TopMargin=1.0,LeftMargin=1.0,RightMargin=1.0,BottomMargin=1.0";

        /// <summary>
        /// The first ReportPage element; a missing one gives null and the next Element call throws.
        /// </summary>
        static XElement Page(string frx) => XDocument.Load(frx).Root.Element("ReportPage");

        /// <summary>
        /// Only direct TextObject children, so Texts(contracts) yields the three data0 fields and
        /// none from the nested data1 band.
        /// </summary>
        static string[] Texts(XElement band) => band.Elements("TextObject").Select(t => (string)t.Attribute("Text")).ToArray();

        /// <summary>
        /// The string cast gives null for an absent attribute, which lets tests assert that an
        /// attribute was not written.
        /// </summary>
        static string Attr(XElement e, string name) => (string)e.Attribute(name);

        /// <summary>
        /// sample.cxrp maps to sample.frx in the same folder.
        /// </summary>
        static string FrxOf(string cxrp) => Path.ChangeExtension(cxrp, ".frx");

        [Fact]
        public void DataTranFrxWritesNestedBandsAndTablesFromReportData()
        {
            using (var s = new Sample())
            {
                bralaFen.DataTranFrx(s.Report, s.PathOf("out.cxrp"), s.Parameters);

                var root = XDocument.Load(s.PathOf("out.frx")).Root;
                var page = root.Element("ReportPage");
                // Compared as sequences, so the band order matters as well as the set.
                Assert.Equal(new[] { "ReportTitleBand", "PageHeaderBand", "ColumnHeaderBand", "DataBand", "ColumnFooterBand", "ReportSummaryBand", "PageFooterBand" },
                    page.Elements().Select(e => e.Name.LocalName));
                // 210 is the A4 portrait width in millimetres.
                Assert.Equal("210", Attr(page, "PaperWidth"));
                Assert.Equal(new[] { "合同明细表" }, Texts(page.Element("ReportTitleBand")));

                var contracts = page.Element("DataBand");
                Assert.Equal("data0", Attr(contracts, "DataSource"));
                // The items band sits inside the contracts band, between its text objects and its
                // footer, matching the data0 to data1 relation checked below.
                Assert.Equal(new[] { "DataHeaderBand", "TextObject", "TextObject", "TextObject", "DataBand", "DataFooterBand" },
                    contracts.Elements().Select(e => e.Name.LocalName));
                Assert.Equal(new[] { "[data0.code]", "[data0.name]", "[data0.amount]" }, Texts(contracts));
                var items = contracts.Element("DataBand");
                Assert.Equal("data1", Attr(items, "DataSource"));
                Assert.Equal(new[] { "[data1.item]", "[data1.qty]", "[data1.price]" }, Texts(items));
                Assert.Equal(new[] { "项目", "数量", "单价" }, Texts(items.Element("DataHeaderBand")));
                Assert.NotNull(items.Element("DataFooterBand"));

                var dictionary = root.Element("Dictionary");
                // Each table is flattened to "name:col,col" and compared in order.
                Assert.Equal(new[] { "data0:id,code,name,amount", "data1:contract_id,item,qty,price" },
                    dictionary.Elements("TableDataSource").Select(t => Attr(t, "Name") + ":" + string.Join(",", t.Elements("Column").Select(c => Attr(c, "Name")))));
                // The first column of data0, id, is typed Int64.
                Assert.Equal("System.Int64", Attr(dictionary.Element("TableDataSource").Element("Column"), "DataType"));
                var relation = dictionary.Element("Relation");
                Assert.Equal(new[] { "data0", "data1", "id", "contract_id" },
                    new[] { "ParentDataSource", "ChildDataSource", "ParentColumns", "ChildColumns" }.Select(a => Attr(relation, a)));
                // Each total is flattened to Name:Evaluator:PrintOn; the page total prints in the
                // column footer, the grand total in the summary.
                Assert.Equal(new[] { "金额页计:Data1:ColumnFooter1", "金额总计:Data1:ReportSummary1" },
                    dictionary.Elements("Total").Select(t => Attr(t, "Name") + ":" + Attr(t, "Evaluator") + ":" + Attr(t, "PrintOn")));
            }
        }

        [Fact]
        public void GetDataSourceJoinsRangeAndSourceNames()
        {
            // The range and the source names are joined by a dash: "1,2,3" + "-" + "data0,data1".
            using (var s = new Sample())
                Assert.Equal("1,2,3-data0,data1", bralaFen.GetDataSource(s.Report));
        }

        [Fact]
        public void GetDataRangeReadsTheSavedRange()
        {
            using (var s = new Sample())
                Assert.Equal("1,2,3", bralaFen.GetDataRange(s.Report));
        }

        [Fact]
        public void PackageReaderTakesNoParametersAndKeepsNothingOfAnEarlierPackage()
        {
            using (var s = new Sample())
            {
                // A null second argument still loads the designer data.
                Assert.Equal("1,2,3", ReportFileReadHelper.LoadMyReportFile(s.Report, null).DataRange);

                var bare = s.PathOf("bare.cxrp");
                ZipHelper.CompressionFile(s.PathOf("Paper.xml"), bare);   // a package without designer data
                // Building the bare package leaves the sample's range unchanged.
                Assert.Equal("1,2,3", bralaFen.GetDataRange(s.Report));
                // A package without designer data yields null rather than anything read earlier.
                Assert.Null(ReportFileReadHelper.LoadMyReportFile(bare));
            }
        }

        [Fact]
        public void GetDataSourcesNamesListsTheZoneSources()
        {
            using (var s = new Sample())
                Assert.Equal("data0,data1", bralaFen.GetDataSourcesNames(s.Report));
        }

        [Fact]
        public void SetDataRangeWritesBackTheUnionOfTheConfiguredRanges()
        {
            using (var s = new Sample())
            {
                var config = s.PathOf("设计器数据源.xml");
                // The sample's stored range is 1,2,3. With this entry changed from 2,3 to 2,5, the
                // union becomes 1,2,5 and 3 drops out.
                File.WriteAllText(config, File.ReadAllText(config).Replace("DataRange=\"2,3\"", "DataRange=\"2,5\""));

                bralaFen.SetDataRange(s.Report, s.Parameters);

                Assert.Equal("1,2,5", bralaFen.GetDataRange(s.Report));
                // The frx is rewritten too, with data0 still bound to the outer band.
                Assert.Equal("data0", Attr(Page(FrxOf(s.Report)).Element("DataBand"), "DataSource"));
            }
        }

        [Fact]
        public void SetReportAttrTakesWidthAndMarginsFromThePaperFile()
        {
            using (var s = new Sample())
            {
                var paper = s.PathOf("paper-600.xml");
                // A single A4 portrait entry with width 600, top 2 and left 1.5, and no right or
                // bottom margin.
                File.WriteAllText(paper, "<Papers><Paper Name=\"A4\" Direction=\"纵向\" Width=\"600\" Top=\"2\" Left=\"1.5\"/></Papers>");

                bralaFen.SetReportAttr(s.Report, s.Parameters, paper);

                // Right and bottom margins keep 1.0 because the entry gives none.
                Assert.Equal("Size=A4,Direction=纵向,TopMargin=2.0,LeftMargin=1.5,RightMargin=1.0,BottomMargin=1.0", bralaFen.GetPaperInfo(s.Report));
                var page = Page(FrxOf(s.Report));
                // The frx margins are ten times the paper values (2 to 20.0, 1.5 to 15.0), and no
                // RightMargin attribute is written.
                Assert.Equal(new[] { "20.0", "15.0", null }, new[] { "TopMargin", "LeftMargin", "RightMargin" }.Select(a => Attr(page, a)));
                var contracts = page.Element("DataBand");
                Assert.Equal("600", Attr(contracts, "Width"));
                // 201 + 200 + 199 = 600, the band width.
                Assert.Equal(new[] { "201", "200", "199" }, contracts.Elements("TextObject").Select(t => Attr(t, "Width")));
            }
        }

        [Fact]
        public void GetPaperInfoReadsThePackageBesideTheFrx()
        {
            // Given the frx path, the package with the same name beside it is read.
            using (var s = new Sample())
                Assert.Equal(SamplePaperInfo, bralaFen.GetPaperInfo(FrxOf(s.Report)));
        }

        [Fact]
        public void SetPaperInfoTurnsThePageAndRescalesTheColumns()
        {
            using (var s = new Sample())
            {
                var frx = FrxOf(s.Report);

                // Only size, direction and top margin change; the other margins keep their values.
                bralaFen.SetPaperInfo(frx, s.Parameters, "Size=A3,Direction=横向,TopMargin=2");

                Assert.Equal("Size=A3,Direction=横向,TopMargin=2.0,LeftMargin=1.0,RightMargin=1.0,BottomMargin=1.0", bralaFen.GetPaperInfo(frx));
                var page = Page(frx);
                // A3 landscape gives 420 × 297, and the top margin becomes 2 × 10 = 20.0.
                Assert.Equal(new[] { "true", "420", "297", "20.0" }, new[] { "Landscape", "PaperWidth", "PaperHeight", "TopMargin" }.Select(a => Attr(page, a)));
                Assert.Equal("1512", Attr(page.Element("DataBand"), "Width"));
            }
        }

        [Fact]
        public void SetPrintPaperInfoWritesTheFrxNarrowedByPrintWidth()
        {
            using (var s = new Sample())
            {
                string frx = bralaFen.SetPrintPaperInfo(s.Report, s.Parameters);

                Assert.Equal(FrxOf(s.Report), frx);
                var contracts = Page(frx).Element("DataBand");
                Assert.Equal("698", Attr(contracts, "Width"));
                // The column widths add up exactly to the band width, leaving no gap.
                Assert.Equal(698, contracts.Elements("TextObject").Sum(t => int.Parse(Attr(t, "Width"))));
            }
        }

        [Fact]
        public void CallsOnAMissingFileAnswerEmptyDoNothingOrThrow()
        {
            using (var s = new Sample())
            {
                var missing = s.PathOf("missing.cxrp");
                // Each getter answers an empty string rather than throwing.
                Assert.Equal("", bralaFen.GetDataSource(missing));
                Assert.Equal("", bralaFen.GetDataRange(missing));
                Assert.Equal("", bralaFen.GetDataSourcesNames(missing));
                Assert.Equal("", bralaFen.GetPaperInfo(FrxOf(missing)));

                bralaFen.SetDataRange(missing, s.Parameters);
                bralaFen.SetReportAttr(missing, s.Parameters, s.PathOf("Paper.xml"));
                bralaFen.SetPaperInfo(FrxOf(missing), s.Parameters, "Size=A3");
                // The setters return quietly and create neither file.
                Assert.False(File.Exists(FrxOf(missing)) || File.Exists(missing));

                // These two have no existence check: the package reader fails.
                Assert.ThrowsAny<IOException>(() => bralaFen.DataTranFrx(missing, s.PathOf("out.frx"), s.Parameters));
                Assert.ThrowsAny<IOException>(() => bralaFen.SetPrintPaperInfo(missing, s.Parameters));
            }
        }

        [Fact]
        public void PackagesReSavedBySettersOpenAgain()
        {
            using (var s = new Sample())
            {
                var frx = FrxOf(s.Report);
                // The setters are chained on one package; the margins 1.5 seen below come from
                // SetReportAttr with the shipped Paper.xml and survive SetPaperInfo.
                bralaFen.SetDataRange(s.Report, s.Parameters);
                bralaFen.SetReportAttr(s.Report, s.Parameters, s.PathOf("Paper.xml"));
                bralaFen.SetPaperInfo(frx, s.Parameters, "Size=A3");

                Assert.Equal("1,2,3-data0,data1", bralaFen.GetDataSource(s.Report));
                Assert.Equal("Size=A3,Direction=纵向,TopMargin=1.5,LeftMargin=1.0,RightMargin=1.0,BottomMargin=1.5", bralaFen.GetPaperInfo(frx));
                // Regenerating the frx from the re-saved package must still find the data0 fields.
                bralaFen.DataTranFrx(s.Report, frx, s.Parameters);
                var contracts = Page(frx).Element("DataBand");
                Assert.Equal(new[] { "[data0.code]", "[data0.name]", "[data0.amount]" }, Texts(contracts));
                Assert.Equal("1047", Attr(contracts, "Width"));
            }
        }

        [Fact]
        public void SetPaperInfoParsesKnownKeysAndStopsAtABadNumber()
        {
            using (var s = new Sample())
            {
                var frx = FrxOf(s.Report);

                // Unchanged size and direction keep the width; unknown keys and items without "=" are skipped.
                bralaFen.SetPaperInfo(frx, s.Parameters, "Size=A4,Direction=纵向,Foo=1,Bar,LeftMargin=0.5,BottomMargin=2.25");
                // Foo and Bar are ignored, and 2.25 keeps its two decimals.
                Assert.Equal("Size=A4,Direction=纵向,TopMargin=1.0,LeftMargin=0.5,RightMargin=1.0,BottomMargin=2.25", bralaFen.GetPaperInfo(frx));
                // 718 is the width for A4 portrait with these margins.
                Assert.Equal("718", Attr(Page(frx).Element("DataBand"), "Width"));

                // Direction alone turns the page; the width comes from the A4 landscape entry.
                bralaFen.SetPaperInfo(frx, s.Parameters, "Direction=横向");
                Assert.Equal("1047", Attr(Page(frx).Element("DataBand"), "Width"));

                // A bad margin throws before anything is written.
                File.Delete(frx);
                Assert.Throws<FormatException>(() => bralaFen.SetPaperInfo(frx, s.Parameters, "Size=A3,TopMargin=x"));
                Assert.False(File.Exists(frx));
                // The package still says A4: Size=A3 was parsed before the bad margin, but nothing
                // was saved.
                Assert.Equal("Size=A4,Direction=横向,TopMargin=1.0,LeftMargin=0.5,RightMargin=1.0,BottomMargin=2.25", bralaFen.GetPaperInfo(frx));
            }
        }
    }
}
