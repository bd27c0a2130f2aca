/*
 * Turns a ReportDesignerData into a report XML document and saves it. The designer data holds its
 * layout in three ReoGrid workbooks (top, main and foot), plus zone rows, data sources,
 * parameters, relations, aggregates and a script. SaveDocument drives the work: AddRoot writes the
 * Report element, the Dictionary, the ReportPage with its bands, the Total elements and then the
 * script, and UpdateFrx drops dictionary entries the finished XML never refers to. Bands are built
 * by walking worksheet rows by the label in column 0, and LoadText turns each cell from column 1
 * on into a TextObject or RichObject. The steps share state on the instance: name counters,
 * SumZoneHeight, Dataht (source key to band name, read by totals), MethodList, IsHideZone and
 * _isRichText (read by the script step). So the dictionary must exist before bands are written,
 * and totals and script must come after them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using JaltaDex;
using JaltaDex.Model;
using BralaFen.Models.DataModels;
using unvell.ReoGrid;
using unvell.ReoGrid.DataFormat;
using Worksheet = unvell.ReoGrid.Worksheet;


namespace BralaFen.Business
{
    /// <summary>
    /// 写数据
    /// </summary>
    public class DataWriteHelper : DataWriteBase
    {
        /// <summary>
        /// Running vertical position handed to bands as their Top. The getter returns the stored
        /// field, but the setter keeps value + 4, so every write adds a gap of 4: from 10,
        /// SumZoneHeight += 20 stores 34.
        /// </summary>
        public double SumZoneHeight
        {
            get { return _sumZoneHeight; }
            set { _sumZoneHeight = value + 4; }
        }
     
        /// <summary>
        /// 双通
        /// </summary>
        public bool DoublePass { set; get; } = true;
        /// <summary>
        /// Backing value for SumZoneHeight; starts at 0, and AddDataBand writes it straight into
        /// its Top attribute.
        /// </summary>
        private double _sumZoneHeight = 0.0;
        private string _designFilename;
        private int _reportTitleBandNumber;
        private int _pageHeaderBandNumber;
        private int _columnHeaderNumber;
        private int _textObjectNumber;
        private int _childNumber;
        private int _dataNumber;
        private int _columnFooterNumber;
        private int _reportSummaryBandNumber;
        private int _dataHeaderBandNumber;
        private int _dataFooterBandNumber;
        private bool _isRichText;
        private XDocument _xDoc;
        private ReportDesignerData _myReportDesignerData;
        /// <summary>
        /// Paper sizes loaded once in the constructor; SetReportWidthAndHeight picks one entry by
        /// direction and paper model.
        /// </summary>
        private List<PaperItem> paperlist;
        /// <summary>
        /// The Dictionary element built by AddDictionary; AddDicTotal and AddTotal append Total
        /// elements to it, so it must be set before either runs.
        /// </summary>
        private XElement _dicReportDictionary;
        private XElement _vReportPage;

        /// <summary>
        /// Maps a data source key (SourceName followed by SourceNameXh) to the name of the first
        /// DataBand written for it, such as Data3; totals read it to fill their Evaluator
        /// attribute.
        /// </summary>
        private Hashtable Dataht = new Hashtable();//需要合计时，需要用到这个集合
        /// <summary>
        /// Source text of per-cell AfterData handler methods built by SetCellScript; AddScript
        /// splices them into the script just before the class's closing brace.
        /// </summary>
        private List<string> MethodList = new List<string>();
        /// <summary>
        /// Set by SetCellText when a number cell is written with HideZeros on; tells AddScript to
        /// append the shared Text_AfterData method.
        /// </summary>
        private bool IsHideZone = false;
        /// <summary>
        /// Hand-off flag: AddTotal sets it together with TotalName, and the next SetCellText that
        /// writes non-empty text uses TotalName and clears it.
        /// </summary>
        private bool IsTotalCell = false;
        private string TotalName = string.Empty;
        /// <summary>
        /// Suffix for generated Total names; starts at 1, so the first one is Totle1.
        /// </summary>
        private int TotalNumber = 1;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="myReportDesignerData"></param>
        /// <param name="designFilename"></param>
        public DataWriteHelper(ReportDesignerData myReportDesignerData,string designFilename)
        {          
            _designFilename = designFilename;
            _xDoc = new XDocument();
            _myReportDesignerData = myReportDesignerData;
            // The paper list must be loaded here because AddReportPage reads it through
            // SetReportWidthAndHeight without a null check.
            PaperHelper ph = new PaperHelper();
            paperlist = ph.LoadConfigData();
            // Resets the band name counters so generated names start at 1, for example the first
            // DataBand is Data1.
            InitNumber();
        }

        private void InitNumber()
        {
            _childNumber = 0;
            _pageHeaderBandNumber = 0;
            _columnHeaderNumber = 0;
            _textObjectNumber = 0;
            _dataNumber = 0;
            _columnFooterNumber = 0;
            _reportSummaryBandNumber = 0;
            _dataHeaderBandNumber = 0;
        }


        #region 新的方式
        /// <summary>
        /// 报表数据
        /// </summary>     
        public XElement AddRoot()
        {
            // Builds the whole document in a fixed order. An XDocument takes one root element, so
            // a second call on the same instance throws when the new root is added.
            XElement root = new XElement("Report");
            AddAttribute(root, "ScriptLanguage", "CSharp");
            AddBoolAttribute(root, "DoublePass", DoublePass);
            // The '/' in the format is the culture's date separator, so these stamps follow the
            // current culture; 'yyy' prints at least three year digits.
            AddAttribute(root, "ReportInfo.Created", DateTime.Now.ToString("MM/dd/yyy HH:mm:ss"));
            AddAttribute(root, "ReportInfo.Modified", DateTime.Now.ToString("MM/dd/yyy HH:mm:ss"));
            AddAttribute(root, "ReportInfo.CreatorVersion", GetVersion());
            _xDoc.Add(root);
            // The Dictionary must come first: WriteDataFilter, run while data bands are written,
            // finds it through _xDoc.Root and adds HtmlObject filter entries to it.
            _dicReportDictionary = AddDictionary(root);
            AddReportPage(root);
            // Totals are written after the page because their Evaluator comes from Dataht, which
            // AddDataBand fills while the page is built.
            AddDicTotal();
            // The script is written only when the loop met no rich text cell; _isRichText is set
            // during AddReportPage, so this check must come after it.
            if (!_isRichText)
            {
                AddScript(root);
            }
            return root;
        }

        /// <summary>
        /// Writes the user script into ScriptText, first inserting the generated handler methods.
        /// Nothing is written when Script is null or empty, and in that case the MethodList entries
        /// and Text_AfterData are not emitted either.
        /// </summary>
        private void AddScript(XElement root)
        {
            string script = _myReportDesignerData.Script ?? "";
            if (!string.IsNullOrEmpty(script))
            {
                string scriptTxt = script;

                //处理统计数据，用户如果现在，仅添加需要添加的统计数据内容
                if (MethodList.Any())
                {
                    // Takes the second-to-last '}' as the end of the class, which assumes the
                    // script ends with the class brace and then the namespace brace. head stops
                    // before that brace and tail starts with it, so the methods land inside the
                    // class. The script needs at least two '}' characters, or the index and
                    // Substring calls throw.
                    int classEnd = script.LastIndexOf("}", script.LastIndexOf("}") - 1);

                    string head = script.Substring(0, classEnd);
                    string tail = script.Substring(classEnd);
                    scriptTxt = head;
                    foreach (string s in MethodList)
                    {
                        scriptTxt += s;
                    }
                    scriptTxt += tail;
                }

                if (IsHideZone)
                {
                    // The handler text uses Regex, so the namespace import is prepended when the
                    // script lacks it.
                    int usingIndex = scriptTxt.IndexOf("using System.Text.RegularExpressions;");
                    if (usingIndex == -1)
                    {
                        scriptTxt = scriptTxt.Insert(0, "using System.Text.RegularExpressions;");
                    }
                    
                    // Same brace search as above, but on scriptTxt, which may already hold the
                    // MethodList methods and the added using line; Text_AfterData is placed after
                    // those methods inside the class.
                    int classEnd = scriptTxt.LastIndexOf("}", scriptTxt.LastIndexOf("}") - 1);
                    string head = scriptTxt.Substring(0, classEnd);
                    string tail = scriptTxt.Substring(classEnd);

                    scriptTxt = head;
                    scriptTxt += OnAfterDataEvent;
                    scriptTxt += tail;
                }


                // ScriptText gets the finished text as its element value; XElement escapes it when
                // the document is saved.
                var vScriptText = AddChildElement(root, "ScriptText");
                vScriptText.Value = scriptTxt;

            }
        }

        /// <summary>
        /// Source text of the shared Text_AfterData handler that number cells with HideZeros point
        /// to. At run time it acts only when Engine.FinalPass is true and the sender's HideZeros is
        /// set. If the text holds digits and parses to zero it is emptied, so '0' and '0.00' print
        /// blank.
        /// </summary>
        private static string OnAfterDataEvent
        {
            get
            {
                // Inside this verbatim string each doubled quote becomes one quote, so the emitted
                // script holds its own verbatim regex literals and an empty string literal.
                string str =
                @"
                      private void Text_AfterData(object sender, EventArgs e)
                      {
                        if (Engine.FinalPass)
                        {
                            TextObject textObject = (TextObject)sender;
                            if (textObject != null)
                            {
                                if (textObject.HideZeros) 
                                {       
                                    Regex regex1 = new Regex(@""\d+""); 
                                    Regex regex2 = new Regex(@""\d+.\d+"");
                                    if (regex1.IsMatch(textObject.Text) || regex2.IsMatch(textObject.Text))
                                    {
                                        Double d;                  
                                        Double.TryParse(textObject.Text, out d);
                                        if (d.Equals(0))
                                            textObject.Text = """";
                                    }
                                }
                            }
                        }
                      }
                ";
                return str;
            }
        }

        /// <summary>
        /// 数据字典
        /// </summary>
        /// <param name="root"></param>
        private XElement AddDictionary(XElement root)
        {
            // When ReportDataPath is set, the data sources on the designer data are cleared and
            // rebuilt by ReportDataHelper before writing, which changes the object passed to the
            // constructor.
            if (_myReportDesignerData.ParameterClass!=null && !string.IsNullOrEmpty(_myReportDesignerData.ParameterClass.ReportDataPath))
            {
                _myReportDesignerData.TableDataSources.Clear();
                ReportDataHelper rh = new ReportDataHelper();
                rh.AddTableDataSources(_myReportDesignerData);
            }
            //增加数据字典内容
            XElement vDictionary = AddChildElement(root, "Dictionary");

            foreach (TableDataSource tableDataSource in _myReportDesignerData.TableDataSources)
            {
                XElement vTableDataSource = AddChildElement(vDictionary, "TableDataSource");
                var type = tableDataSource.GetType();
                // Each public property with a non-null value becomes an attribute named after the
                // property; Columns is skipped here and written as child Column elements below.
                AddAttributeByEachType(type, vTableDataSource, tableDataSource);
                foreach (var column in tableDataSource.Columns)
                {
                    XElement vColumn = AddChildElement(vTableDataSource, "Column");
                    AddAttribute(vColumn, "Name", column.Name);
                    AddAttribute(vColumn, "DataType",column.DataType);
                }
            }
            // Parameters keep only Name and DataType; UpdateFrx later removes any whose [Name]
            // token appears nowhere in the document.
            foreach (Parameter parameter in _myReportDesignerData.Parameters)
            {
                XElement xParameter = AddChildElement(vDictionary, "Parameter");
                AddAttribute(xParameter, "Name", parameter.Name);
                AddAttribute(xParameter, "DataType", parameter.DataType);
            }

            //关系
            foreach (Relation relation in _myReportDesignerData.Relations)
            {
                XElement xRelation = AddChildElement(vDictionary, "Relation");
                var type = relation.GetType();
                AddAttributeByEachType(type, xRelation, relation);
            }

            // The returned element is kept in _dicReportDictionary for totals, while data filters
            // find it again by element name.
            return vDictionary;
        }

        //合计
        private void AddDicTotal()
        {
            // Writes one Total element per designer aggregate. It runs after AddReportPage, so
            // Dataht already knows the band names.
            foreach (jAggregate aggregate in _myReportDesignerData.Aggregates)
            {
                XElement xTotal = AddChildElement(_dicReportDictionary, "Total");
                AssignPropertiesForTotal(xTotal, aggregate);
            }
        }
        /// <summary>
        /// 分配属性值给Total元素。
        /// </summary>
        /// <param name="totalElement"></param>
        /// <param name="aggregate"></param>
        private void AssignPropertiesForTotal(XElement totalElement, jAggregate aggregate)
        {
            if (totalElement == null) return;
            if (aggregate == null) return;
            //设置Name
            totalElement.SetAttributeValue("Name", aggregate.Name);
            //设置Expression
            totalElement.SetAttributeValue("Expression", aggregate.Expression);
            //设置Evaluator
            var evaluator = "";
            // Evaluator names the DataBand stored in Dataht under the aggregate's SourceName;
            // without a matching key it is written as an empty string. SetAttributeValue with a
            // null value writes no attribute, so a null Name, Expression, EvaluateCondition or
            // PrintOn is simply absent.
            if (!string.IsNullOrEmpty(aggregate.SourceName) && Dataht.ContainsKey(aggregate.SourceName))
            {
                evaluator = Dataht[aggregate.SourceName].ToString();
            }
            totalElement.SetAttributeValue("Evaluator", evaluator);
            //设置EvaluateCondition
            totalElement.SetAttributeValue("EvaluateCondition", aggregate.EvaluateCondition);
            totalElement.SetAttributeValue("PrintOn", aggregate.PrintOn);
        }

        private void AddAttributeByEachType(Type t, XElement element, object dataSource)
        {
            // Reads every public property of the given runtime type, so any public property on
            // TableDataSource or Relation becomes an attribute with the property's name.
            PropertyInfo[] ps = t.GetProperties();
            foreach (var p in ps)
            {
                string name = p.Name;
                object value = p.GetValue(dataSource, null);

                if( value != null && name!= "Columns")
                    AddAttribute(element, name, value);
            }
        }

        private void AddReportPage(XElement root)
        {
            // Builds the ReportPage: page attributes first, then the bands in document order, that
            // is top-sheet bands, main-sheet bands, then the page footer.
            _vReportPage = AddChildElement(root, "ReportPage");

            AddAttribute(_vReportPage, "Name", GetReportName(_myReportDesignerData.ReportPageName));
            AddAttribute(_vReportPage, "Landscape", _myReportDesignerData.Landscape);
            SetReportWidthAndHeight(_vReportPage, _myReportDesignerData.Landscape, _myReportDesignerData.IsA3);
            AddAttribute(_vReportPage, "RawPaperSize", _myReportDesignerData.RawPaperSize);


            // A margin is written only when it differs from 1, multiplied by 10 with one decimal
            // in invariant culture: TopMargin 1.5 gives "15.0", while 1 leaves the attribute out.
            if (_myReportDesignerData.TopMargin != 1)
                AddAttribute(_vReportPage, "TopMargin", (_myReportDesignerData.TopMargin * 10).ToString("F1", CultureInfo.InvariantCulture));

            if (_myReportDesignerData.LeftMargin != 1)
                AddAttribute(_vReportPage, "LeftMargin", (_myReportDesignerData.LeftMargin * 10).ToString("F1", CultureInfo.InvariantCulture));

            if (_myReportDesignerData.RightMargin != 1)
                AddAttribute(_vReportPage, "RightMargin", (_myReportDesignerData.RightMargin * 10).ToString("F1", CultureInfo.InvariantCulture));

            if (_myReportDesignerData.BottomMargin != 1)
                AddAttribute(_vReportPage, "BottomMargin", (_myReportDesignerData.BottomMargin * 10).ToString("F1", CultureInfo.InvariantCulture));

            if (_myReportDesignerData.IsEvenPageMargins)
                AddAttribute(_vReportPage, "MirrorMargins", "true");

            AddAttribute(_vReportPage, "Watermark.Font", _myReportDesignerData.Watermark_Font);


            // Order matters: title and page header bands from the top sheet must precede the main
            // bands, and AddRowFill at the end of AddMainInfo looks for a ColumnFooterBand or
            // ReportSummaryBand written before it.
            AddPageHeader(_vReportPage);


            AddMainInfo(_vReportPage);         
            AddPageFooterBand(_vReportPage);          

        }

        /// <summary>
        /// 替换非法字符、避免数字开头
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string GetReportName(string text)
        {
            // Null or empty text gives Page1. Otherwise listed separators become '_', some marks
            // are dropped, the regex strips remaining punctuation, and a leading digit gets an 'n'
            // prefix. Example: ' A-B(2).x ' trims to 'A-B(2).x' and ends as 'A_B_2_x'; '3季度'
            // becomes 'n3季度'.
            string reportName = "Page1";
            if (!string.IsNullOrEmpty(text))
            {
                reportName = text.Trim().Replace(" ", "_").Replace("、", "_").Replace("（", "_").Replace("）", "_").Replace("-", "_").Replace("(", "_")     .Replace(")", "_").Replace(".", "").Replace("+", "").Replace(",", "").Replace("~", "").Replace("～", "").Replace("－", "");
                string rg = @"[\[ \] \^ \-*×――(^)$%~!@#$…&%￥—+=<>《》!！??？:：•`·、。，；,;\""‘’“”-【】]";
                reportName = Regex.Replace(reportName, rg, "");



                Regex regex = new Regex(@"(^\d{1,})(.{0,})");
                if (regex.IsMatch(reportName)) reportName = "n" + reportName;               
            }
            return reportName;
        }

        private void AddMainInfo(XElement reportPage)
        {
            // Walks the first sheet of the main workbook by the label text in column 0. Band
            // builders take i by ref and leave it on the last row they used, so the loop's i++
            // resumes after that zone and its consumed rows are not read again.
            Worksheet vCurrentWorksheet = _myReportDesignerData.MainWorkbook.Worksheets[0];
            if (vCurrentWorksheet == null) return;

            for (int i = 0; i < vCurrentWorksheet.Rows; i++)
            {
                string text = (vCurrentWorksheet.GetCellData(i, 0) ?? "").ToString();
                // suffix is the part after the last '_': the whole text when there is no '_', and
                // an empty string for an empty label.
                string suffix = text.Split('_').LastOrDefault();
                bool isKeepTitle = text == suffix && text.Contains("标题");//标题不需要分数据区
                var rowHeight = vCurrentWorksheet.GetRowHeight(i);
                // ZoneRow.ID is a worksheet row index, so this finds the zone entry for row i. The
                // title test below reads zonerow.Zone without a null check, so every row with an
                // empty label that reaches it needs a ZoneRow with a Zone.
                var zonerow = _myReportDesignerData.ZoneRows.Find(p => p.ID == i);
                ZoneRow zoneRow;
                // The fixed labels 页头, 页统 and 表统 start column header, column footer and report
                // summary bands. Each builder collects all rows of its zone by ZoneType, not only
                // the rows under the label.
                if (text == "页头")
                {
                    AddColumnHeaderBand(reportPage, vCurrentWorksheet, ref i);
                }
                else if (text == "页统")
                {
                    AddColumnFooterBand(reportPage, vCurrentWorksheet, "页统", ref i);
                }
                else if (text == "表统")
                {
                    AddReportSummaryBand(reportPage, vCurrentWorksheet, "表统", ref i);
                }
                //没有子项的一种数据的描述,子项都是用"!"打头
                else if (suffix.Contains("标题") || (string.IsNullOrEmpty(suffix) && string.IsNullOrEmpty(zonerow.Zone.Name)))
                {
                    // A title label, or an empty label on an unnamed zone, moves i to the zone's
                    // MainRow. The DataBand is built from that data row, and AddDataBand adds the
                    // title rows itself as a DataHeaderBand.
                    zoneRow = _myReportDesignerData.ZoneRows.Find(p => p.Zone?.ID == zonerow.Zone.ID && p.ZoneType == ZoneType.MainRow);
                    i = zoneRow.ID;
                    AddDataBand(zonerow, reportPage, vCurrentWorksheet, ref i);
                }
                else if (!string.IsNullOrEmpty(text) && zonerow.ZoneType == ZoneType.MainRow)
                {
                    // A labelled MainRow starts a zone without a title; a labelled row that
                    // matches none of these branches writes nothing.
                    AddDataBand(zonerow, reportPage, vCurrentWorksheet, ref i);
                }
            }

            // Row fill runs after every band exists, because it attaches to a ColumnFooterBand or
            // ReportSummaryBand if one was written.
            if (_myReportDesignerData.IsRowFill)
            {
                AddRowFill(reportPage, vCurrentWorksheet);
            }
        }

        /// <summary>
        /// Writes one DataBand for the zone starting at rowNumber and nests, in this order, its
        /// DataHeaderBand, its own text rows, the DataBands of child zones by recursion, and its
        /// DataFooterBand. On return rowNumber is the last row this zone consumed: the last footer
        /// row, else the last child's last row, else the last text row.
        /// </summary>
        private void AddDataBand(ZoneRow zonerow, XElement reportPage, Worksheet currentWorksheet, ref int rowNumber)
        {
            if (zonerow == null) return;
            int startRow = rowNumber;

            var rowHeight = currentWorksheet.GetRowHeight(rowNumber);
            XElement vDataBand = AddChildElement(reportPage, "DataBand");
            // The counter is shared by nested bands, so names follow the recursion: a parent Data1
            // with one child gives the child Data2.
            _dataNumber++;

            string dataName = "Data" + _dataNumber;
            AddAttribute(vDataBand, "Name", dataName);
            AddAttribute(vDataBand, "Top", _sumZoneHeight);
            AddAttribute(vDataBand, "Width", _myReportDesignerData.ReportWidth);
            // Height is the first row's height cut to an integer, even when more unlabelled rows
            // are loaded into the band below.
            AddAttribute(vDataBand, "Height", (int)rowHeight);
            AddAttribute(vDataBand, "CanGrow", true);

            // If no ZoneRow exists for the start row, the band keeps only its name, position,
            // sizes and CanGrow, and none of the content below is written.
            Zone zoneInfo = _myReportDesignerData.ZoneRows.Find(p => p.ID == startRow)?.Zone;
            if (zoneInfo != null)
            {
                if (zoneInfo.从新页开始) AddAttribute(vDataBand, "StartNewPage", true);
                if (zoneInfo.允许跨页断行) AddAttribute(vDataBand, "CanBreak", true);
                if (zoneInfo.子项明细为空) AddAttribute(vDataBand, "PrintIfDetailEmpty", true);
                AddAttribute(vDataBand, "DataSource", zoneInfo.SourceName);

                string dataItem = zoneInfo.SourceName + zoneInfo.SourceNameXh;
                // Only the first band for a key is recorded, so when two zones share source and
                // suffix, totals refer to the earlier band.
                if (!Dataht.ContainsKey(dataItem)) Dataht.Add(dataItem, dataName);

                //筛选字符
                string filter = GetFilter(zoneInfo?.dataFilter);
                // Filter holds the expression built from the checked conditions; a non-empty one
                // is also saved as an HtmlObject in the Dictionary, which UpdateFrx reads to keep
                // filtered columns.
                AddAttribute(vDataBand, "Filter", filter);
                if (!string.IsNullOrEmpty(filter)) WriteDataFilter(zoneInfo?.dataFilter);
                ZoneRow zoneRow;
                //标题
                if (zoneInfo.IsHeadRow)
                {
                    // The title rows go into a DataHeaderBand nested in this DataBand; a zone
                    // flagged IsHeadRow needs a HeadRow entry, because zonerowHead.ID is read
                    // without a null check.
                    ZoneRow zonerowHead = _myReportDesignerData.ZoneRows.Find(p => p.Zone?.ID == zoneInfo.ID && p.ZoneType == ZoneType.HeadRow);
                    AddDataHeaderBand(vDataBand, currentWorksheet, zonerowHead.ID);
                }
                if (zoneInfo.数据区不显示)
                {
                    //没有到有数据的话，只显示数据标题 
                    vDataBand.Attribute("Height").Remove();
                    // With the data area hidden the band gets no Height and no text. An empty
                    // option or 标题/脚注关联数据源显示 writes PrintIfDatasourceEmpty false, 只显示标题/脚注 writes
                    // true, and any other option writes nothing.
                    if (string.IsNullOrEmpty(zoneInfo.数据区不显示选项) || zoneInfo.数据区不显示选项 == "标题/脚注关联数据源显示") AddAttribute(vDataBand, "PrintIfDatasourceEmpty", false);
                    else if (zoneInfo.数据区不显示选项 == "只显示标题/脚注") AddAttribute(vDataBand, "PrintIfDatasourceEmpty", true);
                }
                else
                {
                    // Loads the start row and the unlabelled rows after it, moving rowNumber to
                    // the last of them.
                    AddDataBandText(vDataBand, currentWorksheet, ref rowNumber);
                    if (zoneInfo.数据源为空标题显示) AddAttribute(vDataBand, "PrintIfDatasourceEmpty", true);
                }

                //子项明细
                zoneRow = _myReportDesignerData.ZoneRows.Find(p => p.ID == startRow);
                if (zoneRow != null)                {
                    // Child zones are visited in worksheet order, each ranked by the row ID of its
                    // first ZoneRow; a child with no ZoneRow gets a null key, which sorts before
                    // every number.
                    foreach (var zone in zoneRow.Zone.ChildRow.OrderBy(p => _myReportDesignerData.ZoneRows.Find(x => x.Zone.ID == p.ID)?.ID))
                    {
                        ZoneRow childRow = _myReportDesignerData.ZoneRows.Find(p => p.Zone?.ID == zone.ID && p.ZoneType == ZoneType.MainRow);

                        if (childRow != null)
                        {
                            // rowNumber jumps to the child's MainRow before the recursive call,
                            // which then moves it on to the child's last row.
                            rowNumber = childRow.ID;
                            AddDataBand(childRow, vDataBand, currentWorksheet, ref rowNumber);
                        }
                    }                    
                }

                //脚注
                if (zoneInfo.IsFootRow)
                {
                    // FirstOrDefault only checks that the zone has a FootRow entry and gives the
                    // start row; AddDataFooterBand then collects all of them and leaves rowNumber
                    // on the last.
                    zoneRow = _myReportDesignerData.ZoneRows.FirstOrDefault(p => p.Zone?.ID == zoneInfo.ID && p.ZoneType == ZoneType.FootRow);
                    if (zoneRow != null)
                    {
                        rowNumber = zoneRow.ID;
                        AddDataFooterBand(vDataBand, zoneInfo, currentWorksheet, ref rowNumber);
                    }
                }               
            }
        }

        /// <summary>
        /// 记录数据过滤
        /// </summary>
        /// <param name="dataFilter"></param>
        private void WriteDataFilter(DataFilter dataFilter)
        {
            //没有数据过滤器
            if (dataFilter == null) return;
            //数据字典
            if (_xDoc == null) return;
            // Only filters with at least one checked condition and a non-empty table name and
            // filter expression are stored. Each stored entry gets a new Guid in its name, so
            // repeated calls add separate HtmlObject elements even for the same filter.
            if (dataFilter.CheckedCount > 0)
            {
                string tableName = "";
                string filterExpression = "";
                string sortExpression = "";
                tableName = dataFilter.GetTableName();
                filterExpression = dataFilter.GetFilterExpression();
                sortExpression = dataFilter.GetSortExpression();
                //保存数据过滤器为数据字典Ｘ元素
                if (!string.IsNullOrEmpty(tableName) && !string.IsNullOrEmpty(filterExpression))
                {
                    // Needs AddRoot to have added the root and the Dictionary already; without a
                    // Dictionary element nothing is stored.
                    XElement xDic = _xDoc.Root.Element("Dictionary");
                    if (xDic != null)
                    {
                        XElement xDataFilter = new XElement("HtmlObject");
                        string dataFilterName = "DataFilter-" + Guid.NewGuid().ToString();
                        xDataFilter.SetAttributeValue("Name", dataFilterName);
                        xDataFilter.SetAttributeValue("TableName", tableName);
                        xDataFilter.SetAttributeValue("FilterExpression", filterExpression);
                        xDataFilter.SetAttributeValue("SortExpression", sortExpression);
                        xDataFilter.SetAttributeValue("RealElementName", "DataFilter");
                        xDic.Add(xDataFilter);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the ColumnHeaderBand for the zone at rowNumber from every PageHeaderRow entry of
        /// that zone, in ZoneRows order, with Height set to their summed row heights. rowNumber
        /// ends on the last entry's row. With no ZoneRow at the start row the band gets no Height
        /// and rowNumber stays where it was.
        /// </summary>
        private void AddColumnHeaderBand(XElement reportPage, Worksheet currentWorksheet, ref int rowNumber)
        {
            
            // totalHeight is a ushort, so in the default unchecked context a sum past 65535 wraps
            // around.
            ushort totalHeight = 0;

            XElement vColumnHeaderBand = AddChildElement(reportPage, "ColumnHeaderBand");
            _columnHeaderNumber++;
            AddAttribute(vColumnHeaderBand, "Name", "ColumnHeader" + _columnHeaderNumber);
            AddAttribute(vColumnHeaderBand, "Width", _myReportDesignerData.ReportWidth);
            AddAttribute(vColumnHeaderBand, "CanGrow", true);
            int startRow = rowNumber;
            var zoneInfo = _myReportDesignerData.ZoneRows.Find(p => p.ID == startRow)?.Zone;
            if (zoneInfo != null)
            {
                if (zoneInfo.允许跨页断行) AddAttribute(vColumnHeaderBand, "CanBreak", true);                
                var zonerows = _myReportDesignerData.ZoneRows.Where(p => p.Zone?.ID == zoneInfo.ID && p.ZoneType == ZoneType.PageHeaderRow).ToList();
                foreach (var zr in zonerows)
                {
                    LoadText(vColumnHeaderBand, currentWorksheet, zr.ID);
                    totalHeight += currentWorksheet.GetRowHeight(zr.ID);
                    rowNumber = zr.ID;
                }
                AddAttribute(vColumnHeaderBand, "Height", totalHeight);
            }
        }


        /// <summary>
        /// Same pattern as the column header, using PageRow entries; bandType 页统 is passed so
        /// LoadText tags each object with a BandType attribute.
        /// </summary>
        private void AddColumnFooterBand(XElement reportPage, Worksheet currentWorksheet, string bandType, ref int rowNumber)
        {
            ushort totalHeight = 0;

            XElement vColumnFooterBand = AddChildElement(reportPage, "ColumnFooterBand");
            _columnFooterNumber++;
            AddAttribute(vColumnFooterBand, "Name", "ColumnFooter1");
            AddAttribute(vColumnFooterBand, "Width", _myReportDesignerData.ReportWidth);
            AddAttribute(vColumnFooterBand, "CanGrow", true);

            int startRow = rowNumber;
            var zoneInfo = _myReportDesignerData.ZoneRows.Find(p => p.ID == startRow)?.Zone;
            if (zoneInfo != null)
            {
                if (zoneInfo.允许跨页断行) AddAttribute(vColumnFooterBand, "CanBreak", true);
                var zonerows = _myReportDesignerData.ZoneRows.Where(p => p.Zone?.ID == zoneInfo.ID && p.ZoneType == ZoneType.PageRow).ToList();
                foreach (var zr in zonerows)
                {
                    LoadText(vColumnFooterBand, currentWorksheet, zr.ID, "", 0, bandType);
                    totalHeight += currentWorksheet.GetRowHeight(zr.ID);
                    rowNumber = zr.ID;
                }
                AddAttribute(vColumnFooterBand, "Height", totalHeight);
            }
        }

        /// <summary>
        /// Same pattern for TableRow entries, tagged with bandType 表统.
        /// </summary>
        private void AddReportSummaryBand(XElement reportPage, Worksheet currentWorksheet, string bandType, ref int rowNumber)
        {
            ushort totalHeight = 0;

            XElement vReportSummaryBand = AddChildElement(reportPage, "ReportSummaryBand");
            _reportSummaryBandNumber++;
            AddAttribute(vReportSummaryBand, "Name", "ReportSummary1");
            AddAttribute(vReportSummaryBand, "Width", _myReportDesignerData.ReportWidth);
            AddAttribute(vReportSummaryBand, "CanGrow", true);

            int startRow = rowNumber;
            var zoneInfo = _myReportDesignerData.ZoneRows.Find(p => p.ID == startRow)?.Zone;
            if (zoneInfo != null)
            {
                if (zoneInfo.允许跨页断行) AddAttribute(vReportSummaryBand, "CanBreak", true);
                var zonerows = _myReportDesignerData.ZoneRows.Where(p => p.Zone?.ID == zoneInfo.ID && p.ZoneType == ZoneType.TableRow).ToList();
                foreach (var zr in zonerows)
                {
                    LoadText(vReportSummaryBand, currentWorksheet, zr.ID, "", 0, bandType);
                    totalHeight += currentWorksheet.GetRowHeight(zr.ID);
                    rowNumber = zr.ID;
                }
                AddAttribute(vReportSummaryBand, "Height", totalHeight);
            }
        }

        /// <summary>
        /// 数据标题
        /// </summary>
        /// <param name="reportPage"></param>
        /// <param name="currentWorksheet"></param>
        /// <param name="rowNumber"></param>
        private  void AddDataHeaderBand(XElement vDataBand, Worksheet currentWorksheet, int rowNumber)
        {
            // Builds the DataHeaderBand inside vDataBand from every HeadRow entry of the zone
            // whose row is rowNumber. rowNumber is taken by value, so the caller's row position
            // does not move.
            ushort totalHeight = 0;

            XElement vDataHeaderBand = AddChildElement(vDataBand, "DataHeaderBand");
            _dataHeaderBandNumber++;
            AddAttribute(vDataHeaderBand, "Name", "DataHeader" + _dataHeaderBandNumber);
            AddAttribute(vDataHeaderBand, "Top", SumZoneHeight);
            // totalHeight is still 0 at this step, so through the setter SumZoneHeight rises by 4
            // only; the Top above used the value before that.
            SumZoneHeight += totalHeight;
            AddAttribute(vDataHeaderBand, "Width", _myReportDesignerData.ReportWidth);
            AddAttribute(vDataHeaderBand, "CanGrow", true);
            var zoneInfo = _myReportDesignerData.ZoneRows.Find(p => p.ID == rowNumber)?.Zone;
            if (zoneInfo != null)
            {
                if (zoneInfo.允许跨页断行) AddAttribute(vDataHeaderBand, "CanBreak", true);
                if (zoneInfo.标题每页显示) AddAttribute(vDataHeaderBand, "RepeatOnEveryPage", true);
                var zonerows = _myReportDesignerData.ZoneRows.Where(p => p.Zone?.ID == zoneInfo.ID && p.ZoneType == ZoneType.HeadRow).ToList();
                foreach (var zr in zonerows)
                {
                    LoadText(vDataHeaderBand, currentWorksheet, zr.ID);
                    totalHeight += currentWorksheet.GetRowHeight(zr.ID);
                }
                AddAttribute(vDataHeaderBand, "Height", totalHeight);
            }
        }

        /// <summary>
        /// 加载脚注
        /// </summary>
        /// <param name="reportPage"></param>
        /// <param name="jZoneInfo"></param>
        /// <param name="currentWorksheet"></param>
        /// <param name="rowNumber"></param>
        private void AddDataFooterBand(XElement vDataBand, Zone jZoneInfo, Worksheet currentWorksheet, ref int rowNumber)
        {
            // Builds the DataFooterBand inside vDataBand from all FootRow entries of the zone at
            // rowNumber, leaving rowNumber on the last one.
            ushort totalHeight = 0;

            XElement vDataFooterBand = AddChildElement(vDataBand, "DataFooterBand");
            _dataFooterBandNumber++;
            // The name comes from the zone's DistintID rather than from the counter.
            AddAttribute(vDataFooterBand, "Name", "DataFooter_" + jZoneInfo.DistintID);
            AddAttribute(vDataFooterBand, "Top", SumZoneHeight);
            // As in the header band, totalHeight is 0 here, so SumZoneHeight rises by 4.
            SumZoneHeight += totalHeight;
            AddAttribute(vDataFooterBand, "Width", _myReportDesignerData.ReportWidth);
            AddAttribute(vDataFooterBand, "CanGrow", true);

            int startRow = rowNumber;
            // The zone is looked up again from the footer row; jZoneInfo supplies only the name.
            var zoneInfo = _myReportDesignerData.ZoneRows.Find(p => p.ID == startRow)?.Zone;
            if (zoneInfo != null)
            {
                if (zoneInfo.允许跨页断行) AddAttribute(vDataFooterBand, "CanBreak", true);
                if (zoneInfo.脚注每页显示) AddAttribute(vDataFooterBand, "RepeatOnEveryPage", true);
                var zonerows = _myReportDesignerData.ZoneRows.Where(p => p.Zone?.ID == zoneInfo.ID && p.ZoneType == ZoneType.FootRow).ToList();
                foreach (var zr in zonerows)
                {
                    LoadText(vDataFooterBand, currentWorksheet, zr.ID);
                    totalHeight += currentWorksheet.GetRowHeight(zr.ID);
                    rowNumber = zr.ID;
                }
                AddAttribute(vDataFooterBand, "Height", totalHeight);
            }
        }

        /// <summary>
        /// 数据内容 文本框
        /// </summary>
        /// <param name="vDataBand">数据区节点</param>
        /// <param name="currentWorksheet"></param>
        /// <param name="rowNumber"></param>
        /// <param name="rowHeaderType"></param>
        private void AddDataBandText(XElement vDataBand, Worksheet currentWorksheet, ref int rowNumber,string rowHeaderType = "", double topNum = 0)
        {
            // Loads one row into vBand, then recurses while a next row exists and its column-0
            // text is empty, so a run of unlabelled rows joins the labelled row above. Example:
            // row 5 labelled, rows 6 and 7 empty and row 8 labelled loads rows 5, 6 and 7 and
            // leaves rowNumber at 7. topNum shifts every object's Top.
            LoadText(vDataBand, currentWorksheet, rowNumber, rowHeaderType,topNum);

            if (currentWorksheet.RowCount - 1 >= rowNumber + 1)//避免超界出错
            {                
                string text = (currentWorksheet.GetCellData(rowNumber + 1, 0) ?? "").ToString();
                if (string.IsNullOrEmpty(text))
                {
                    rowNumber = rowNumber + 1;
                    AddDataBandText(vDataBand, currentWorksheet, ref rowNumber, rowHeaderType,topNum);
                }
            }
        }

        private void AddRowFill(XElement reportPage, Worksheet currentWorksheet)
        {
            // Adds a ChildBand of empty cells with FillUnusedSpace, holding one TextObject per
            // column from column 1, each FillRowHeight high.
            int height = _myReportDesignerData.FillRowHeight;
            string lines = string.Empty;

            //继承自数据区或则页脚
            XElement vLastText = reportPage.Elements("DataBand").LastOrDefault()?.Elements("TextObject").LastOrDefault();
            // The last column copies Border.Lines from the last TextObject directly inside the
            // last top-level DataBand. Nested DataBands are not searched, and when no such object
            // exists, lines stays empty.
            if (vLastText != null)
                lines = vLastText.Attribute("Border.Lines").Value;

            // Left values accumulate column widths: columns 1 and 2 with widths 80 and 120 give
            // Left 0 and 80. Every column but the last gets Border.Lines All.
            Action<XElement> actText = xChildBand =>
            {
                double totalWidth = 0;
                double width = 0;
                for (int colNumber = 1; colNumber < currentWorksheet.ColumnCount; colNumber++)
                {
                    width = currentWorksheet.GetColumnWidth(colNumber);
                    
                    var vText = AddChildElement(xChildBand, "TextObject");
                    _textObjectNumber++;
                    AddAttribute(vText, "Name", "Text" + _textObjectNumber);
                    AddAttribute(vText, "Left", totalWidth);
                    totalWidth += width;
                    AddAttribute(vText, "Width", width);
                    AddAttribute(vText, "Height", height);
                    AddAttribute(vText, "Text", "");
                    AddAttribute(vText, "CanGrow", true);
                    if (colNumber == currentWorksheet.ColumnCount - 1)
                        AddAttribute(vText, "Border.Lines", lines);
                    else
                        AddAttribute(vText, "Border.Lines", "All");
                }
            };

            Func<XElement,XElement> funcChildBand = xParentBand =>
            {
                XElement vChildBand = AddChildElement(xParentBand, "ChildBand");
                _childNumber++;
                AddAttribute(vChildBand, "Name", "Child" + _childNumber);
                AddAttribute(vChildBand, "Width", _myReportDesignerData.ReportWidth);
                AddAttribute(vChildBand, "Height", height);
                AddAttribute(vChildBand, "CanGrow", true);
                AddAttribute(vChildBand, "FillUnusedSpace", true);

                actText(vChildBand);
                return  vChildBand;
            } ;

            // The child band goes under the first ColumnFooterBand if there is one, else under the
            // first ReportSummaryBand, else under a new ReportSummaryBand of Height 0 made just to
            // carry it.
            if (reportPage.Element("ColumnFooterBand") != null)
            {
                funcChildBand(reportPage.Element("ColumnFooterBand"));
            }
            else  if (reportPage.Element("ReportSummaryBand") != null)
            {
                funcChildBand(reportPage.Element("ReportSummaryBand"));
            }            
            else
            {
                //加了页脚或则表统是不会执行这一块代码的
                XElement vReportSummaryBand = AddChildElement(reportPage, "ReportSummaryBand");
                _reportSummaryBandNumber++;
                AddAttribute(vReportSummaryBand, "Name", "ReportSummaryBand" + _reportSummaryBandNumber);
                AddAttribute(vReportSummaryBand, "Width", _myReportDesignerData.ReportWidth);
                AddAttribute(vReportSummaryBand, "Top", SumZoneHeight);
                AddAttribute(vReportSummaryBand, "Height", 0);
                AddAttribute(vReportSummaryBand, "CanGrow", true);
                funcChildBand(vReportSummaryBand);
            }
        }

        private void AddColumnHeaderBand(XElement vColumnHeaderBand, Worksheet currentWorksheet, bool isNotData, ref int rowNumber, double 需要扣减的Top = 0)
        {
            ushort rowHeight = currentWorksheet.GetRowHeight(rowNumber);

            Cell mergeCell = currentWorksheet.GetCell(rowNumber, 1); //合并的单元格

            LoadText(vColumnHeaderBand, currentWorksheet, rowNumber);

            SumZoneHeight += rowHeight;

            //判断下一行不是子项内容
            if (currentWorksheet.RowCount - 1 >= rowNumber + 1)//避免超界出错
            {
                string text = (currentWorksheet.GetCellData(rowNumber + 1, 0) ?? "").ToString();
                if (string.IsNullOrEmpty(text))
                {
                    rowNumber = rowNumber + 1;
                    AddColumnHeaderBand(vColumnHeaderBand, currentWorksheet, isNotData, ref rowNumber,需要扣减的Top);
                }
            }
        }

        /// <summary>
        /// 数据过滤字符串
        /// </summary>
        /// <param name="dataFilter"></param>
        /// <returns></returns>
        private string GetFilter(DataFilter dataFilter)
        {
            // Joins the Value of every checked filter with ||, or with && when FilterIsAnd is set,
            // then turns whole-word and/or into && and ||. Example: checked 'A=1' and 'B=2' with
            // FilterIsAnd give 'A=1&&B=2&&', which is cut to 'A=1&&B=2'. A null filter, or one
            // with nothing checked, gives an empty string.
            string cAllAnd = "||";
            if (dataFilter != null && dataFilter.FilterIsAnd) cAllAnd = "&&";

            string filter = "";
            if (dataFilter == null) return "";
            foreach (Filter fp in dataFilter.Filters)
            {
                if (fp.IsChecked)
                {
                    filter = filter + fp.Value + cAllAnd;
                }
            }

            // The words "and" and "or" are replaced; letters inside column names or values, as in
            // "order", stay.
            if (filter.Contains("and")) { filter = Regex.Replace(filter, @"\band\b", "&&"); }
            if (filter.Contains("or")) { filter = Regex.Replace(filter, @"\bor\b", "||"); }
            // Both separators are two characters long, which is why exactly two characters are
            // removed.
            if (filter.EndsWith(cAllAnd)) return filter.Remove(filter.Length - 2, 2);
            else return filter;
        }

        /// <summary>
        /// 加载行内容
        /// </summary>
        /// <param name="vColumnHeaderBand"></param>
        /// <param name="currentWorksheet"></param>
        /// <param name="rowNumber"></param>
        /// <param name="rowHeaderType"></param>
        private void LoadText(XElement vBand, Worksheet currentWorksheet, int rowNumber, string rowHeaderType = "", double topNum = 0, string bandType = "")
        {           
            // Turns one worksheet row into objects in vBand, from column 1 on; column 0 holds the
            // row label and is never written. Left runs across the row by column width, and Top is
            // the row's offset inside a merged label cell plus topNum. Each cell becomes a
            // TextObject, or a RichObject when its text carries the rich-text marker.
            bool isAutoGrow = false;
            bool isGrowToBottom = false;

            ZoneRow zoneRow = null;
            // Row-level grow settings come from TopRows for 标题 and 页眉, from FootRows for 页脚, and
            // from ZoneRows otherwise; all are matched by row index.
            if (rowHeaderType == "标题" || rowHeaderType == "页眉")          
                zoneRow=  _myReportDesignerData.TopRows.Find(p => p.ID == rowNumber);
            else if(rowHeaderType == "页脚")
                zoneRow =  _myReportDesignerData.FootRows.Find(p => p.ID == rowNumber);
            else
                zoneRow =  _myReportDesignerData.ZoneRows.Find(p => p.ID == rowNumber);

            if (zoneRow != null) {
                isAutoGrow = zoneRow.自动扩大;
                isGrowToBottom = zoneRow.填充至底部;
            }

            double rowTop = GetRowTop(currentWorksheet, rowNumber) + topNum;
            
            double rowHeight = currentWorksheet.GetRowHeight(rowNumber);

            double totalWidth = 0;
            for (int colNumber = 1; colNumber < currentWorksheet.ColumnCount; colNumber++)
            {
                RangePosition rp = currentWorksheet.CheckMergedRange(RangePosition.FromCellPosition(rowNumber, colNumber, rowNumber, colNumber));

                // A cell merged down several rows gets the sum of those rows' heights: a merge
                // over rows 3 and 4 with heights 20 and 25 gives Height 45.
                if (rp.EndRow > rp.Row)
                {
                    rowHeight = 0;
                    for (int z = rp.Row; z < rp.EndRow + 1; z++)
                    {
                        rowHeight += currentWorksheet.GetRowHeight(z);
                    }                    
                }
                else
                {
                    rowHeight = currentWorksheet.GetRowHeight(rowNumber);                   
                }
              
                var borders = currentWorksheet.GetRangeBorders(rowNumber, colNumber, rowNumber, colNumber, BorderPositions.All) ==
                              null ? 0 : currentWorksheet.GetRangeBorders(rowNumber, colNumber, rowNumber, colNumber, BorderPositions.All).NonUniformPos;


                Cell cell = currentWorksheet.GetCell(rowNumber, colNumber);
                // A missing cell is created by writing an empty value, which changes the worksheet
                // being read.
                if (cell == null)
                {
                    currentWorksheet.SetCellData(rowNumber, colNumber, "");
                    cell = currentWorksheet.GetCell(rowNumber, colNumber);
                }
                if (cell == null)
                {
                    continue;
                }

                ZoneRow zonerow = null;
                // A ZoneRow in the cell's Tag carries per-cell settings that override the row's:
                // no-grow, no-fill-to-bottom and an AfterData script.
                if (cell.Tag != null)
                {
                    zonerow = cell.Tag as ZoneRow;
                }

                var widthCell = currentWorksheet.GetColumnWidth(colNumber);
                // For a merged cell the width spans its columns and the loop skips them: a colspan
                // of 3 at column 2 with widths 50, 60 and 70 gives width 180, and colNumber
                // becomes 4, so the next pass reads column 5.
                if (cell.IsMergedCell && currentWorksheet.IsValidCell(rowNumber,colNumber))
                {
                    widthCell = 0;
                    Int16 iCount = cell.GetColspan();
                    for (int k = 0; k < iCount; k++)
                    {
                        widthCell += currentWorksheet.GetColumnWidth(colNumber + k);
                    }


                    borders = currentWorksheet.GetRangeBorders(rowNumber, colNumber, rowNumber, colNumber + iCount - 1, BorderPositions.All) ==
                              null ? 0 : currentWorksheet.GetRangeBorders(rowNumber, colNumber, rowNumber, colNumber, BorderPositions.All).NonUniformPos;
                    //跳过列还是需要清楚
                    colNumber = colNumber + iCount - 1;
                }

                //单元格是无效的，不需要处理
                if (!cell.IsValidCell)
                {
                    // A cell covered by another cell's merge writes nothing, but its width still
                    // advances Left so the cells after it stay aligned.
                    totalWidth += widthCell;
                    continue;
                }
                string displayText = string.Empty;
                if (!string.IsNullOrEmpty(cell.DisplayText)) displayText = cell.DisplayText.Replace("\n", "");

                //存在富文本对象
                if (displayText.Contains("[富文本]"))
                {
                    // Marks the report as holding rich text, which makes AddRoot leave out the
                    // whole script.
                    _isRichText = true;

                    XElement vRichObject = AddChildElement(vBand, "RichObject");
                    AddAttribute(vRichObject, "Name", "Rich" + _textObjectNumber);
                    AddAttribute(vRichObject, "Left", totalWidth);
                    if (rowTop > 0) AddAttribute(vRichObject, "Top", rowTop);
                    AddAttribute(vRichObject, "Width", (int)widthCell);
                    AddAttribute(vRichObject, "Height", rowHeight);


                    var rangeBorders = currentWorksheet.GetRangeBorders(currentWorksheet.CheckMergedRange(cell.PositionAsRange), BorderPositions.All);
                    AddAttribute(vRichObject, "Border.Lines", GetBorderLines(rangeBorders));
                    AddAttribute(vRichObject, "CanGrow", "true");
                    AddAttribute(vRichObject, "Text", displayText.Replace("[富文本]", ""));
                    // Text keeps the brackets and DataColumn drops them: '[富文本][T1.Memo]' gives
                    // Text '[T1.Memo]' and DataColumn 'T1.Memo'. The name reuses the current
                    // counter without raising it.
                    AddAttribute(vRichObject, "DataColumn", displayText.Replace("[富文本]", "").Replace("[", "").Replace("]", ""));
                    AddAttribute(vRichObject, "ConvertRichText", "true");
                    if (!string.IsNullOrEmpty(bandType)) vRichObject.SetAttributeValue("BandType", bandType);
                    // return ends the whole row here, so columns to the right of a rich-text cell
                    // get no objects.
                    return;
                }

                var vTextObject = AddChildElement(vBand, "TextObject");
                _textObjectNumber++;
                string name = "Text" + _textObjectNumber;
                AddAttribute(vTextObject, "Name", name);
                AddAttribute(vTextObject, "Left", totalWidth);

                totalWidth += widthCell;
                // Top is written only when positive, so a row at the top of its label block
                // carries no Top attribute.
                if (rowTop > 0)
                    AddAttribute(vTextObject, "Top", rowTop);
                AddAttribute(vTextObject, "Width", (int)widthCell);
                AddAttribute(vTextObject, "Height", rowHeight);
                var textBorders = currentWorksheet.GetRangeBorders(currentWorksheet.CheckMergedRange(cell.PositionAsRange), BorderPositions.All);
                AddAttribute(vTextObject, "Border.Lines", GetBorderLines(textBorders));
                // SetCellText runs before SetCellScript, so a cell script's handler name replaces
                // the Text_AfterData set for hidden zeros.
                SetCellText(vTextObject, cell);
                if (zonerow != null)
                {
                    // A cell-level 不自动扩大 wins over the row's auto grow, and 不填充至底部 wins over
                    // fill-to-bottom. GrowToBottom is written only on the last row of a merged
                    // label block, as judged by IsLastRow.
                    if (zonerow.不自动扩大) AddAttribute(vTextObject, "CanGrow", false);
                    else if (isAutoGrow) AddAttribute(vTextObject, "CanGrow", true);

                    if (zonerow.不填充至底部) AddAttribute(vTextObject, "GrowToBottom", false);
                    else if (isGrowToBottom && IsLastRow(currentWorksheet, rowNumber, colNumber)) AddAttribute(vTextObject, "GrowToBottom", true);

                    if (!string.IsNullOrEmpty(zonerow.ScriptText))
                    {
                        SetCellScript(vTextObject, name, zonerow);
                    }
                }
                else
                {
                    if (isAutoGrow) AddAttribute(vTextObject, "CanGrow", true);
                    if (isGrowToBottom && IsLastRow(currentWorksheet, rowNumber, colNumber)) AddAttribute(vTextObject, "GrowToBottom", true);
                }
                // HideZeros follows the designer-wide setting on every TextObject, while the
                // zero-hiding handler is attached only to number-formatted cells in SetCellText.
                AddAttribute(vTextObject, "HideZeros", _myReportDesignerData.HideZeros);
                AddAttribute(vTextObject, "VertMergeText", "");
                AddAttribute(vTextObject, "HorzAlign", GetHorzAlign(cell));
                AddAttribute(vTextObject, "VertAlign", GetVertAlign(cell));


                // Font is written as name, size in points and an optional style list: a bold
                // italic cell gives 'FontName, 10pt, style=Bold,Italic'. FontSize is turned into
                // text with the current culture.
                string font = cell.Style.FontName + ", " + cell.Style.FontSize + "pt";
                string fontStyle = string.Empty;


                if (cell.Style.Bold) fontStyle += "Bold,";
                if (cell.Style.Underline) fontStyle += "Underline,";
                if (cell.Style.Italic) fontStyle += "Italic,";
                if (!string.IsNullOrEmpty(fontStyle)) font = font + ", style=" + fontStyle.TrimEnd(',');
                AddAttribute(vTextObject, "Font", font);

                // BandType is set only for the 页统 and 表统 bands, whose builders pass it down.
                if (!string.IsNullOrEmpty(bandType)) vTextObject.SetAttributeValue("BandType", bandType);
            }

        }

        /// <summary>
        /// 设置内容
        /// </summary>
        /// <param name="TextObject">文本对象</param>
        /// <param name="cell">数据对象</param>
        private void SetCellText(XElement textObject, Cell cell)
        {
            // Writes the Text attribute from the cell's display text. Number formats wrap it in a
            // Format call and date formats in Year/Month/Day-style calls, and TotalName replaces
            // it when AddTotal has set IsTotalCell. An empty display text writes an empty Text and
            // leaves IsTotalCell as it is.
            string strText = string.Empty;
            if(string.IsNullOrEmpty(cell.DisplayText))
            {
                AddAttribute(textObject, "Text", strText);
            }
            else
            {
                strText = cell.DisplayText;

                //获取数据格式
                if (cell.DataFormatArgs is NumberDataFormatter.NumberFormatArgs)
                {
                    // For a number cell the total name replaces the text before formatting. The
                    // flag is cleared here, so the total block further down does not run for this
                    // cell.
                    if(IsTotalCell)
                    {
                        strText = TotalName;
                        IsTotalCell = false;
                    }

                    short decimalPlaces = (cell.DataFormatArgs as NumberDataFormatter.NumberFormatArgs).DecimalPlaces;
                    // The pattern keeps one required integer digit and one optional digit per
                    // decimal place: DecimalPlaces 2 gives '0.##', and 0 gives '0'.
                    string str = "0";
                    if (decimalPlaces > 0)
                    {
                        str += ".";
                        for (int i = 0; i < decimalPlaces; i++)
                        {
                            str += "#";
                        }
                    }

                    // Wraps the text in a Format call unless it already holds one: '[T1.Amount]'
                    // with '0.##' becomes [Format("{0:0.##}",[T1.Amount])].
                    if (!strText.Contains("Format")) strText = "[Format(\"{0:" + str + "}\"," + strText + ")]";
                    // With HideZeros on, the number cell gets HideValue set to the pattern and the
                    // shared Text_AfterData handler; IsHideZone makes AddScript append that
                    // handler.
                    if (_myReportDesignerData.HideZeros)
                    {
                        AddAttribute(textObject, "HideValue", str);
                        IsHideZone = true;
                        AddAttribute(textObject, "AfterDataEvent", "Text_AfterData");
                    }
                    
                }
                else if (cell.DataFormatArgs is DateTimeDataFormatter.DateTimeFormatArgs)
                {
                    DateTimeDataFormatter.DateTimeFormatArgs formatArgs = (DateTimeDataFormatter.DateTimeFormatArgs)cell.DataFormatArgs;
                    // One pass over the pattern, so the field text put in is never swapped again
                    // (the "d" in "data0"), and "MM", "dd", "HH" give one call each.
                    var parts = new Dictionary<char, string> { { 'y', "Year" }, { 'M', "Month" }, { 'd', "Day" }, { 'H', "Hour" }, { 'h', "Hour" }, { 'm', "Minute" }, { 's', "Second" } };
                    // Example: format 'yyyy-MM-dd' on '[T1.Date]' gives
                    // '[Year(ToDayTime([T1.Date]))]-[Month(ToDayTime([T1.Date]))]-[Day(ToDayTime([T1.Date]))]'.
                    // Quote marks are dropped, while a single h, m or s and a two-letter yy are
                    // not matched and stay as plain text.
                    string str = Regex.Replace(formatArgs.Format, "yyyy|M+|d+|H+|hh|mm|ss|'",
                        m => m.Value == "'" ? "" : string.Format("[{0}(ToDayTime({1}))]", parts[m.Value[0]], strText));
                    strText = str;
                }

                //合计写大写数字
                if (IsTotalCell)
                {
                    bool isOther = false;
                    string totalText = string.Empty;
                    // An arithmetic total is put in brackets as one expression, so
                    // "[Totle1]+[Totle2]" becomes "[[Totle1]+[Totle2]]"; the ToDaXie branch
                    // instead wraps the raw TotalName in the call.
                    if (TotalName.Contains("+") || TotalName.Contains("-") || TotalName.Contains("*") || TotalName.Contains("/"))
                    {
                        totalText = "[" + TotalName + "]";
                        isOther = true;
                    }
                    else
                        totalText = TotalName;

                    // When the cell text is a ToDaXie call the total goes inside it: TotalName
                    // '[Totle1]' with text '[ToDaXie([Sum(...)])]' gives '[ToDaXie([Totle1])]'.
                    // Otherwise the whole text is replaced by the total.
                    Regex regex = new Regex(@"\[ToDaXie\((.*)\)\]");
                    if(regex.IsMatch(strText))
                    {
                        if (isOther)
                            totalText = string.Format("[ToDaXie({0})]", TotalName);
                        else
                            totalText = string.Format("[ToDaXie({0})]", totalText);
                    }

                    strText = totalText;
                    IsTotalCell = false;
                }

                 AddAttribute(textObject, "Text", strText);
            }
        }

        /// <summary>
        /// Returns the offset of rowNumber inside the merged cell in column 0, that is, the heights
        /// of the merged rows above it. Example: a label merged over rows 4 to 6 with heights 20,
        /// 22 and 24 gives 0 for row 4 and 42 for row 6. A row whose label cell is not merged gets
        /// 0.
        /// </summary>
        private double  GetRowTop(Worksheet currentWorksheet, int rowNumber)
        {
          
            double top = 0;
            Cell cell = currentWorksheet.GetCell(rowNumber, 0);
            double rowHeight = 0;
            Cell mergedCell = currentWorksheet.GetMergedCellOfRange(cell);
            if (cell != null && cell.InsideMergedRange)
            {
                for (int i = mergedCell.PositionAsRange.StartPos.Row; i < rowNumber; i++)
                {
                    rowHeight = currentWorksheet.GetRowHeight(i);
                    top += rowHeight;
                }
            }
            return top;
        }

        //单元格是否为尾巴的最后一行
        private bool IsLastRow(Worksheet currentWorksheet,int rowNumber,int colNumber)
        {
            // Tells whether the cell ends its label block. An unmerged label cell always counts as
            // last. With a merged label, a merged cell counts when both merges end on the same
            // row, and an unmerged cell counts when the label merge ends on this row: label rows 4
            // to 6 give false on row 5 and true on row 6.
            bool isLastRow = false;
            //相应的第一列单元格
            Cell firstCell = currentWorksheet.GetCell(rowNumber, 0);
            Cell firstMerged = currentWorksheet.GetMergedCellOfRange(firstCell);
            //相应列的合并单元格
            Cell cell = currentWorksheet.GetCell(rowNumber, colNumber);
            Cell cellMerged = currentWorksheet.GetMergedCellOfRange(cell);

            //判断单元格是否处于合并状态
            if (firstCell.InsideMergedRange)
            {
                if (cell.InsideMergedRange)
                {
                    //两个合并单元格结束行相同
                    if (firstMerged.PositionAsRange.EndRow == cellMerged.PositionAsRange.EndRow) isLastRow = true;
                }
                else
                {
                    //结束行是当前行
                    if (firstMerged.PositionAsRange.EndRow == rowNumber) isLastRow = true;
                }
            }
            else
            {
                isLastRow = true;
            }


            return isLastRow;
        }

        /// <summary>
        /// Builds a per-cell AfterData handler named after the text object and queues its source in
        /// MethodList for AddScript.
        /// </summary>
        private void SetCellScript(XElement textObject, string name, ZoneRow zoneRow)
        {
            string afterDataEvent = string.Format("{0}_AfterData", name);
            // The cell's own handler replaces a number cell's shared Text_AfterData.
            textObject.SetAttributeValue("AfterDataEvent", afterDataEvent);


            // The stored script writes '/ for a double quote and [Text] for this object's text, so
            // [Text] = '/x'/; on Text5 becomes Text5.Text = "x";
            string ts = zoneRow.ScriptText.Replace("'/", "\"").Replace("[Text]", name + ".Text");

            string str = string.Format("\r\n private void {0}_AfterData(object sender, EventArgs e)", name);
            str = str + "\r\n{\r\n" + ts + "\r\n}\r\n";
            // The method reaches the output only if AddScript runs, which needs a non-empty Script
            // and no rich-text cell.
            MethodList.Add(str);
        }

        /// <summary>
        /// Turns each [Sum(...)] or [Sumif(...)] call in a cell's text into a Total element in the
        /// Dictionary, and records in TotalName the text with each call replaced by its total's
        /// name. Text holding neither call returns at once and leaves the flag unset.
        /// </summary>
        private void AddTotal(string displayText,string xAttributeName)
        {
            Regex rg1 = new Regex(@"\[Sum\((.*)\)\]");  //[Sum(ZWYJ.ZWYJBH,"'不予受理'","'受理'")]
            Regex rg2 = new Regex(@"\[Sumif\((.*)\)\]");//[Sumif(ZWYJ.ZWYJBH,"'不予受理'","'受理'")]

            //数字的正则
            Regex regDigital = new Regex(@"^(-?\d+)(\.\d+)?$");

            if (!rg1.IsMatch(displayText) && !rg2.IsMatch(displayText)) return;

            //函数转成Total元素
            Func<string, string> SumToTotal = delegate(string sumCall)
            {
               

                string name = string.Empty;

                string s = string.Empty;
                //代表Sum
                bool isSum = false;
                bool isSumif = false;
                if (rg1.IsMatch(sumCall))
                {
                    s = rg1.Match(sumCall).Groups[1].Value;
                    isSum = true;
                }
                else if (rg2.IsMatch(sumCall))
                {
                    s = rg2.Match(sumCall).Groups[1].Value;
                    isSumif = true;
                }

                //[Sum(ZWYJ.ZWYJBH,"'不予受理'","'受理'")]
                string[] items = s.Split(',');
                // Sum needs a data source and an expression, and Sumif needs a data source, at
                // least one condition part and an expression. With fewer comma-separated parts no
                // Total is made and the call stays unreplaced.
                if (isSum && items.Length < 2) return "";
                if (isSumif && items.Length < 3) return "";
                //totle的添加
                XElement vTotal = AddChildElement(_dicReportDictionary, "Total");
                // Names come from TotalNumber, which only ever grows during one instance, so
                // Totle1, Totle2 and so on never repeat in the dictionary.
                name = "Totle" + TotalNumber;
                AddAttribute(vTotal, "Name", name);

                TotalNumber++;

                //记录合计表达式
                string totalExpression = sumCall;
                // For Sum the expression is the second argument; for Sumif it is the last, and the
                // parts between the first and last form the condition with single quotes turned
                // into double. Example: [Sumif(T1,T1.State=='ok',T1.Amount)] gives Expression
                // T1.Amount and EvaluateCondition T1.State=="ok".
                if (isSum)
                {
                    totalExpression = items[1];
                }
                else if (isSumif)
                {
                    totalExpression = items[items.Length - 1];
                }
                AddAttribute(vTotal, "Expression", totalExpression);

                //表达式
                if (isSumif)
                {
                    string expression = string.Empty;
                    for (int i = 1; i < items.Length - 1; i++)
                    {
                        expression += items[i] + ",";
                    }

                    expression = expression.TrimEnd(',').Replace("'", "\"");
                    AddAttribute(vTotal, "EvaluateCondition", expression);
                }


                //数据来源相关
                if (Dataht.ContainsKey(items[0]))
                {
                    // Evaluator is set only when the first argument is a key in Dataht, so the
                    // data band for that source must already be written.
                    AddAttribute(vTotal, "Evaluator", Dataht[items[0]].ToString());
                }


                AddAttribute(vTotal, "PrintOn", xAttributeName);

                return name;

            };


            string sum = string.Empty;          
            Hashtable hash = new Hashtable();
            string[] vs = new[] { "+[Sum", "-[Sum", "*[Sum", "/[Sum" };
            // Splitting on an operator followed by [Sum separates calls in arithmetic text:
            // '[Sum(T1,T1.A)]+[Sum(T1,T1.B)]' gives '[Sum(T1,T1.A)]' and '(T1,T1.B)]', and the
            // second gets its [Sum prefix back below. A [Sumif after an operator splits to
            // 'if(...)]' and is restored the same way.
            string[] vstr = displayText.Split(vs, StringSplitOptions.RemoveEmptyEntries);
            foreach (var str in vstr)
            {
                // A part that is only a number, such as the '100' split from '100+[Sum(T1,T1.A)]',
                // names no call and is skipped.
                if (regDigital.IsMatch(str))
                {
                    //小数，整数直接跳过去
                    continue;
                }
                else
                {
                    sum = str;
                }

                //+[Sum 格式化[Format]中可能有此字符串，这在除加法以为的其他运算中，[Sum出现在最左边
                //格式化后面会有[] ，所以下面代量是来去除格式化的 ]
                //计算的表达式中不能有：[Sum...]或是[Sumif...]
                if (!sum.Contains("[Sum"))
                {
                    sum = "[Sum" + sum;
                }
                string[] vs2 = new[] { ")]" };
                string[] vssum = sum.Split(vs2, StringSplitOptions.RemoveEmptyEntries);
                // Text after the first ')]' is cut off, so one part names one call:
                // '[Sum(T1,T1.A)]*2' keeps '[Sum(T1,T1.A)]', and TotalName later reads
                // '[Totle1]*2'.
                if (vssum.Length > 1)
                {
                    sum = vssum[0] + ")]";
                }

                // Repeated calls share one Total, because hash maps call text to name. A call
                // whose SumToTotal returns empty is not recorded, so its text stays unchanged in
                // TotalName.
                if (!hash.ContainsKey(sum))
                {
                    string name = SumToTotal(sum);
                    if (!string.IsNullOrEmpty(name))
                    {
                        hash.Add(sum, name);
                    }
                }
            }


            // TotalName keeps the whole cell text with every matched call replaced by "[TotleN]",
            // for example "[Sum(T1,T1.A)]+1" becomes "[Totle1]+1"; SetCellText reads it in the
            // next step through the IsTotalCell flag.
            TotalName = displayText;
            foreach (var key in hash.Keys)
            {
                TotalName = TotalName.Replace(key.ToString(), "[" + hash[key].ToString() + "]");
            }

            // This flag hands TotalName to the next SetCellText call, which clears it; if no cell
            // text is written after AddTotal the flag stays set and the next cell is changed.
            IsTotalCell = true;

        }
        #endregion

        #region 表头部分

        /// <summary>
        /// Walks the top workbook's first sheet. The label comes from the merged cell covering
        /// column 0, so every row of a merged label reads the same text, and builders move i past
        /// the rows they load. Labels other than 标题 and 页眉 write nothing.
        /// </summary>
        private void AddPageHeader(XElement reportPage)
        {          
            string text = string.Empty;
            Worksheet topSheet = _myReportDesignerData.TopWorkbook.Worksheets[0];
            for (int i = 0; i < topSheet.Rows; i++)
            {
                 var labelCell = topSheet.GetMergedCellOfRange(topSheet.GetCell(i, 0));

                text = labelCell.DisplayText;

                switch (text)
                {
                    //标题
                    case "标题":
                        // TitleShowCondition picks the title band: empty or 显示一次 gives one
                        // ReportTitleBand, 每页显示 gives a PageHeaderBand that also takes the page
                        // header rows, and 不显示 writes nothing.
                        if (string.IsNullOrEmpty(_myReportDesignerData.TitleShowCondition)|| _myReportDesignerData.TitleShowCondition=="显示一次")
                            AddReportTitleBand(reportPage, topSheet, ref i);
                        else if( _myReportDesignerData.TitleShowCondition=="不显示")
                        {
                            //不处理
                        }
                        else if (_myReportDesignerData.TitleShowCondition == "每页显示")
                        {
                            AddPageHeaderBandByTitle(reportPage, topSheet, ref i);
                        }
                            
                        break;
                    //页眉
                    case "页眉":
                        // Page header rows get no band when NoShowPageTop is set.
                        if (!_myReportDesignerData.NoShowPageTop)
                        {
                            AddPageHeaderBand(reportPage, topSheet, ref i);
                        }
                        break;                                  

                    default:
                        break;
                }

               
            }
        }

        //标题
        private void AddReportTitleBand(XElement reportPage, Worksheet currentWorksheet, ref int rowNumber)
        {
            
            // The title band's Height is the sum of the rows AddDataBandText consumed: rows 0 and
            // 1 with heights 30 and 20 give 50.
            XElement vReportTitleBand = AddChildElement(reportPage, "ReportTitleBand");
            _reportTitleBandNumber++;
            AddAttribute(vReportTitleBand, "Name", "ReportTitle" + _reportTitleBandNumber);
            AddAttribute(vReportTitleBand, "Width", _myReportDesignerData.ReportWidth);
            AddAttribute(vReportTitleBand, "CanGrow", true);
            int startRow = rowNumber;
            // 标题 makes LoadText take row settings from TopRows.
            AddDataBandText(vReportTitleBand, currentWorksheet, ref rowNumber, "标题");
            int endRow = rowNumber;
            ushort totalHeight = 0;

            //算出总的Height
            for (int i = startRow; i <= endRow; i++)
            {
                totalHeight += currentWorksheet.GetRowHeight(i);
            }
            AddAttribute(vReportTitleBand, "Height", totalHeight);
        }

        private void AddPageHeaderBand(XElement reportPage, Worksheet currentWorksheet, ref int rowNumber)
        {
           
            // Same layout as the title band but as a PageHeaderBand; 页眉 also makes LoadText read
            // TopRows.
            XElement vPageHeaderBand = AddChildElement(reportPage, "PageHeaderBand");
            _pageHeaderBandNumber++;
            AddAttribute(vPageHeaderBand, "Name", "PageHeader" + _pageHeaderBandNumber);
            AddAttribute(vPageHeaderBand, "Width", _myReportDesignerData.ReportWidth);
            AddAttribute(vPageHeaderBand, "CanGrow", true);
            int startRow = rowNumber;
            AddDataBandText(vPageHeaderBand, currentWorksheet, ref rowNumber, "页眉");
            int endRow = rowNumber;
            ushort totalHeight = 0;

           for(int i=startRow;i<=endRow;i++)
           {
               totalHeight += currentWorksheet.GetRowHeight(i);
           }
           AddAttribute(vPageHeaderBand, "Height", totalHeight);

        }


        //每列显示标题
        private void AddPageHeaderBandByTitle(XElement reportPage, Worksheet currentWorksheet, ref int rowNumber)
        {

            // Puts the title rows into one PageHeaderBand and, unless NoShowPageTop is set, also
            // the row right after them with its unlabelled rows. The second group is loaded with
            // topNum equal to the title height, so its objects sit below the title: a title 50
            // high pushes the next row's Top to 50 or more.
            XElement vPageHeaderBand = AddChildElement(reportPage, "PageHeaderBand");
            _pageHeaderBandNumber++;
            AddAttribute(vPageHeaderBand, "Name", "PageHeader" + _pageHeaderBandNumber);
            AddAttribute(vPageHeaderBand, "Width", _myReportDesignerData.ReportWidth);
            AddAttribute(vPageHeaderBand, "CanGrow", true);
            int startRow = rowNumber;
            AddDataBandText(vPageHeaderBand, currentWorksheet, ref rowNumber, "页眉");

            ushort totalHeight = 0;

            for (int i = startRow; i <= rowNumber; i++)
            {
                totalHeight += currentWorksheet.GetRowHeight(i);
            }

            if (!_myReportDesignerData.NoShowPageTop && currentWorksheet.RowCount - 1 >= rowNumber + 1)//避免超界出错
            {
                rowNumber = rowNumber + 1;
                AddDataBandText(vPageHeaderBand, currentWorksheet, ref rowNumber, "页眉", totalHeight);               
            }

            int endRow = rowNumber;
            // Height is recounted over every row loaded, from the title's first row to the last
            // row of the second group.
            totalHeight = 0;

            for (int i = startRow; i <= endRow; i++)
            {
                totalHeight += currentWorksheet.GetRowHeight(i);
            }
            AddAttribute(vPageHeaderBand, "Height", totalHeight);

        }   

        #endregion

        #region 表头之上的数据

        /// <summary>
        /// 子带 (头与底部都用到)
        /// </summary>
        /// <param name="reportPage"></param>
        /// <param name="topSheet">表头或表底</param>
        /// <param name="i">相应的(表头|表底)行号</param>
        /// <param name="borderLineIsAll">线是否全部显示</param>
        /// <param name="isNotAddTxt">是否不处理数据</param>
        /// <returns></returns>
        private XElement LoadChildBand(XElement reportPage, Worksheet topSheet, int i, bool borderLineIsAll = false, bool isNotAddTxt = false)
        {
            XElement vChildBand = AddChildElement(reportPage, "ChildBand");
            _childNumber++;
            AddAttribute(vChildBand, "Name", "Child" + _childNumber);
            AddAttribute(vChildBand, "Top", SumZoneHeight);
            AddAttribute(vChildBand, "Width", _myReportDesignerData.ReportWidth);
            AddAttribute(vChildBand, "Height", (int)topSheet.GetRowHeight(i));
            AddAttribute(vChildBand, "CanGrow", true);
            LoadText(vChildBand, topSheet, i);

            return vChildBand;
        }

        #endregion


        private void AddPageFooterBand(XElement reportPage)
        {
            // The footer covers every row of the foot sheet in one PageFooterBand without grouping
            // by label, and it is skipped entirely when NoShowPageBottom is set.
            if (_myReportDesignerData.NoShowPageBottom) return;

            Worksheet footSheet = _myReportDesignerData.FootWorkbook.Worksheets[0];
            if (footSheet == null) return;

            double heightPageFooterBand = 0;
            
            XElement vPageFooterBand = AddChildElement(reportPage, "PageFooterBand");
            AddAttribute(vPageFooterBand, "Name", "PageFooter1");
            AddAttribute(vPageFooterBand, "Top", SumZoneHeight);
            AddAttribute(vPageFooterBand, "Width", _myReportDesignerData.ReportWidth);
            for (int rowNumber = 0; rowNumber < footSheet.Rows; rowNumber++)
            {
                heightPageFooterBand += footSheet.GetRowHeight(rowNumber);
                // 页脚 makes LoadText take row settings from FootRows.
                LoadText(vPageFooterBand, footSheet, rowNumber,"页脚");
            }
            AddAttribute(vPageFooterBand, "Height", heightPageFooterBand);
        }


        /// <summary>
        /// 根据横纵向设置高宽
        /// </summary>
        /// <param name="reportPage">report节点对象</param>
        /// <param name="landscape">纸张方向</param>
        /// <param name="isA3">是否A3,否则A4</param>
        private void SetReportWidthAndHeight(XElement reportPage, bool landscape, bool isA3)
        {
            // Paper size comes from the loaded paper list by direction (横向 for landscape, else 纵向)
            // and model (A3 or A4); with no matching entry PaperWidth and PaperHeight are not
            // written.
            string direction = landscape ? "横向" : "纵向";
            string paperModel = isA3 ? "A3" : "A4";

            var pageset = paperlist.FirstOrDefault(p => p.Direction == direction && p.ItemName == paperModel);
            if (pageset != null)
            {
                AddAttribute(reportPage, "PaperWidth", pageset.PaperWidth);
                AddAttribute(reportPage, "PaperHeight", pageset.PaperHeight);
            }
        }

        private string GetFontNameAndSize(CellContentInfo info)
        {
            if (info == null) return "";
            string fontNameAndSize = "";
            if (info.FontName != null)
                fontNameAndSize += info.FontName + ", ";
            fontNameAndSize += info.FontName + "pt, ";
            if (info.IsBold)
                fontNameAndSize += "style = Bold";
            return fontNameAndSize;
        }

        private string GetVertAlignStr(VerticalPosition? vertical)
        {
            if (vertical == null) return "";
            string vertAlign = "";
            switch (vertical)
            {
                case VerticalPosition.TopAlign:
                    vertAlign = "Top"; break;
                case VerticalPosition.MiddleAlign:
                    vertAlign = "Center"; break;
                case VerticalPosition.BottonSAlign:
                    vertAlign = "Bottom"; break;
            }
            return vertAlign;
        }

        private string GetHorizontalStr(HorizontalPosition? horizontal)
        {
            if (horizontal == null) return "";
            string horzAlign = "";
            switch (horizontal)
            {
                case HorizontalPosition.LeftAlign:
                    horzAlign = "Left"; break;
                case HorizontalPosition.CenterAlign:
                    horzAlign = "Center"; break;
                case HorizontalPosition.RightAlign:
                    horzAlign = "Right"; break;
            }
            return horzAlign;
        }

        private string GetBorderLines(RangeBorderInfoSet rangeBorders)
        {
            string borderLine = "";
            // Only solid lines count, so any other line style is treated as absent. Left and Top
            // give 'Left, Top', all four sides give 'All', and none gives 'None'.
            if (rangeBorders.Left.Style == BorderLineStyle.Solid)
                borderLine += "Left, ";
            if (rangeBorders.Right.Style == BorderLineStyle.Solid)
                borderLine += "Right, ";
            if (rangeBorders.Top.Style == BorderLineStyle.Solid)
                borderLine += "Top, ";
            if (rangeBorders.Bottom.Style == BorderLineStyle.Solid)
                borderLine += "Bottom, ";
            if (borderLine.EndsWith(", "))
                borderLine = borderLine.Remove(borderLine.Length - 2, 2);
            if (borderLine.Contains("Left") && borderLine.Contains("Right") && borderLine.Contains("Top") && borderLine.Contains("Bottom"))
                borderLine = "All";
            else if (borderLine == "")
                borderLine = "None";
            return borderLine;
        }

        private string GetHorzAlign(Cell cell)
        {
            string horzAlign = "";
            var style = cell.Style;
            // General horizontal alignment maps to Left, and any value not listed maps to Center.
            switch (style.HAlign)
            {
                case ReoGridHorAlign.Left: horzAlign = "Left"; break;
                case ReoGridHorAlign.General: horzAlign = "Left"; break;
                case ReoGridHorAlign.Center: horzAlign = "Center"; break;
                case ReoGridHorAlign.Right: horzAlign = "Right"; break;
                default: horzAlign = "Center"; break;
            }
            return horzAlign;
        }

        private string GetVertAlign(Cell cell)
        {
            string vertAlign = "";
            var style = cell.Style;
            // General vertical alignment maps to Top, and any value not listed maps to Center.
            switch (style.VAlign)
            {
                case ReoGridVerAlign.Top: vertAlign = "Top"; break;
                case ReoGridVerAlign.General: vertAlign = "Top"; break;
                case ReoGridVerAlign.Middle: vertAlign = "Center"; break;
                case ReoGridVerAlign.Bottom: vertAlign = "Bottom"; break;
                default: vertAlign = "Center"; break;
            }
            return vertAlign;
        }

        private string GetBorderLine(BorderPositions borders)
        {
            string str = "None";
            switch (borders)
            {
                case BorderPositions.None: str = "None"; break;
                case BorderPositions.Top: str = "Top"; break;
                case BorderPositions.Bottom: str = "Bottom"; break;
                case BorderPositions.Left: str = "Left"; break;
                case BorderPositions.Right: str = "Right"; break;
                case BorderPositions.InsideHorizontal: str = "InsideHorizontal"; break;
                case BorderPositions.InsideVertical: str = "InsideVertical"; break;
                case BorderPositions.Slash: str = "Slash"; break;
                case BorderPositions.Backslash: str = "Backslash"; break;
                case BorderPositions.LeftRight: str = "LeftRight"; break;
                case BorderPositions.TopBottom: str = "TopBottom"; break;
                case BorderPositions.Outside: str = "Outside"; break;
                case BorderPositions.InsideAll: str = "InsideAll"; break;
                case BorderPositions.All: str = "All"; break;
            }
            return str;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public void SaveDocument(string path)
        {       
            // AddRoot must run before UpdateFrx, which prunes the dictionary by searching the
            // finished XML text.
            AddRoot();
            UpdateFrx();
            
            _xDoc.Save(path);
        }

        private void UpdateFrx()
        {
            // Takes one text snapshot of the whole document and treats any occurrence in it as a
            // use. Matching is by substring, so a token also counts inside a longer name: [T1.AB]
            // keeps column A of T1.
            string xmlStr = _xDoc.ToString();
            XElement xDic = _xDoc.Root.Element("Dictionary");
            if (xDic == null) return;
            #region 去除没有用的参数
            string name = "";
            string token = string.Empty;
            List<string> delparamList = new List<string>();
            foreach (XElement xParameter in xDic.Elements("Parameter"))
            {
                name = xParameter.Attribute("Name").Value;
                token = string.Format("[{0}]", name);
                // A parameter stays only if the text [Name] appears somewhere in the document,
                // such as in band text, the script or an expression.
                if (!xmlStr.Contains(token))
                {
                    delparamList.Add(name);
                }
            }
            var xParameters = xDic.Elements("Parameter").Where(p => delparamList.Contains(p.Attribute("Name").Value)).ToList();
            foreach (var xp in xParameters)
            {
                xp.Remove();
            }
            #endregion
            #region 去除没有用的表、字段信息
            string colName = string.Empty;
            string filterStr = string.Empty;
            string TableName = string.Empty;
            //存储删除的数据表
            List<string> deltableList = new List<string>();
            foreach (XElement xTableDataSource in xDic.Elements("TableDataSource"))
            {
                name = xTableDataSource.Attribute("Name").Value;
                filterStr = "";
                // Collects the filter expressions stored by WriteDataFilter for this table; a
                // column named anywhere in them is kept.
                foreach (var xhtml in xDic.Elements("HtmlObject"))
                {
                    TableName = xhtml.Attribute("TableName").Value;
                    if (name == TableName)
                    {
                        filterStr += xhtml.Attribute("FilterExpression").Value;
                    }
                }

                List<string> relationStr = new List<string>();
                // Columns named as parent or child columns of this table in a relation are kept;
                // the attribute value must equal the column name exactly.
                foreach (var xrelation in xDic.Elements("Relation"))
                {
                    TableName = xrelation.Attribute("ParentDataSource").Value;
                    if (name == TableName)
                    {
                        relationStr.Add(xrelation.Attribute("ParentColumns").Value);
                    }
                    TableName = xrelation.Attribute("ChildDataSource").Value;
                    if (name == TableName)
                    {
                        relationStr.Add(xrelation.Attribute("ChildColumns").Value);
                    }
                }


                List<string> delcolList = new List<string>();
                foreach (var xcol in xTableDataSource.Elements("Column"))
                {
                    colName = xcol.Attribute("Name").Value;
                    if (relationStr.Contains(colName)) continue;
                    //过滤条件有使用
                    else if (!string.IsNullOrEmpty(filterStr) && filterStr.Contains(colName)) continue;
                    // Any other column is kept only when Table.Column appears in the document, as
                    // in [T1.Amount].
                    token = name + "." + colName;
                    //表达式或插入条码中已经使用
                    if (xmlStr.Contains(token)) continue;

                    delcolList.Add(colName);
                }
                var xcols = xTableDataSource.Elements("Column").Where(p => delcolList.Contains(p.Attribute("Name").Value)).ToList();
                foreach (var x in xcols)
                {
                    x.Remove();
                }             
                //如果字段删光了'
                //过滤条件有使用,是不会出现不存在字段的
                //如果没有被使用
                if (xTableDataSource.Elements("Column").Count() == 0)
                {
                  
                    // A table left with no columns is removed only when it has no filter and no
                    // band names it as its DataSource.
                    if(string.IsNullOrEmpty(filterStr)&& !xmlStr.Contains(string.Format("DataSource=\"{0}\"", xTableDataSource.Attribute("Name").Value)))
                        deltableList.Add(xTableDataSource.Attribute("Name").Value);
                }
            }
            var xDelTables = xDic.Elements("TableDataSource").Where(p => deltableList.Contains(p.Attribute("Name").Value)).ToList();
            foreach (var x in xDelTables)
            {
                x.Remove();
            }

            #endregion
        }

        private  string GetVersion()
        {
            // Returns the product version of the report library DLL in the application base
            // directory, or an empty string when that file is missing.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FastReport.dll");
            if (!File.Exists(exe)) return "";
            System.Diagnostics.FileVersionInfo vi = System.Diagnostics.FileVersionInfo.GetVersionInfo(exe);
            string version = vi.ProductVersion;
            return version;
        }
    }
}
