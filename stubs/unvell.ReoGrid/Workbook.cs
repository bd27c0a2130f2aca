// Stand-in for the ReoGrid spreadsheet control: only the members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.IO;

namespace unvell.ReoGrid
{
    public interface IWorkbook
    {
        WorksheetCollection Worksheets { get; }
        void Save(string path, FileFormat format);
        void Load(string path);
    }

    /// <summary>A workbook without any window: one worksheet to start with.</summary>
    public class Workbook : IWorkbook
    {
        public Workbook()
        {
            Worksheets = new WorksheetCollection();
            Worksheets.Add(new Worksheet());
        }

        public WorksheetCollection Worksheets { get; private set; }

        /// <summary>Writes the sheets in this stand-in's own XML (cell tags are not written).</summary>
        public void Save(string path, FileFormat format)
        {
            // The format argument is ignored: every call writes this stub's own XML, whereas
            // ReoGrid writes the file in the requested format, such as an Excel workbook.
            new XDocument(new XElement("workbook", Worksheets.Select(SheetToXml))).Save(path);
        }

        /// <summary>Replaces the sheets' contents with the file's (the sheet objects stay).</summary>
        public void Load(string path)
        {
            var sheets = XDocument.Load(path).Root.Elements("worksheet").ToList();
            for (int i = 0; i < sheets.Count; i++)
            {
                if (i == Worksheets.Count) Worksheets.Add(new Worksheet());
                SheetFromXml(Worksheets[i], sheets[i]);
            }
        }

        private static XElement SheetToXml(Worksheet sheet)
        {
            var x = new XElement("worksheet", new XAttribute("rows", sheet.RowCount), new XAttribute("cols", sheet.ColumnCount));
            foreach (var h in sheet.RowHeaders)
                x.Add(new XElement("row", new XAttribute("index", h.Index), new XAttribute("height", h.Height), Opt("text", h.Text)));
            foreach (var h in sheet.ColumnHeaders)
                x.Add(new XElement("col", new XAttribute("index", h.Index), new XAttribute("width", h.Width), Opt("text", h.Text)));
            foreach (var m in sheet.merges)
                x.Add(new XElement("merge", new XAttribute("row", m.Row), new XAttribute("col", m.Col), new XAttribute("rows", m.Rows), new XAttribute("cols", m.Cols)));
            foreach (var cell in sheet.ExistingCells().Where(c => !c.IsBlank))
            {
                var s = cell.Style;
                var num = cell.DataFormatArgs as NumberDataFormatter.NumberFormatArgs;
                var date = cell.DataFormatArgs as DateTimeDataFormatter.DateTimeFormatArgs;
                x.Add(new XElement("cell",
                    new XAttribute("row", cell.Row), new XAttribute("col", cell.Column),
                    Opt("data", cell.data == null ? null : Convert.ToString(cell.data, CultureInfo.InvariantCulture)),
                    new XAttribute("font", s.FontName ?? ""), new XAttribute("size", s.FontSize.ToString(CultureInfo.InvariantCulture)),
                    new XAttribute("bold", s.Bold), new XAttribute("italic", s.Italic), new XAttribute("underline", s.Underline),
                    new XAttribute("halign", s.HAlign), new XAttribute("valign", s.VAlign),
                    new XAttribute("indent", s.Indent), new XAttribute("wrap", s.TextWrap),
                    Opt("decimals", num == null ? null : num.DecimalPlaces.ToString(CultureInfo.InvariantCulture)),
                    Opt("dateformat", date == null ? null : date.Format ?? ""),
                    Opt("top", BorderText(cell.Border.Top)), Opt("bottom", BorderText(cell.Border.Bottom)),
                    Opt("left", BorderText(cell.Border.Left)), Opt("right", BorderText(cell.Border.Right))));
            }
            return x;
        }

        private static void SheetFromXml(Worksheet sheet, XElement x)
        {
            sheet.Reset();
            sheet.RowCount = (int)x.Attribute("rows");
            sheet.ColumnCount = (int)x.Attribute("cols");
            foreach (var e in x.Elements("row"))
            {
                var h = sheet.RowHeaders[(int)e.Attribute("index")];
                h.SetHeight(ushort.Parse(e.Attribute("height").Value, CultureInfo.InvariantCulture));
                h.Text = (string)e.Attribute("text");
            }
            foreach (var e in x.Elements("col"))
            {
                var h = sheet.ColumnHeaders[(int)e.Attribute("index")];
                h.SetWidth(ushort.Parse(e.Attribute("width").Value, CultureInfo.InvariantCulture));
                h.Text = (string)e.Attribute("text");
            }
            foreach (var e in x.Elements("merge"))
                sheet.merges.Add(new RangePosition((int)e.Attribute("row"), (int)e.Attribute("col"), (int)e.Attribute("rows"), (int)e.Attribute("cols")));
            foreach (var e in x.Elements("cell"))
            {
                var cell = sheet.CreateAndGetCell((int)e.Attribute("row"), (int)e.Attribute("col"));
                cell.data = (string)e.Attribute("data");
                var s = cell.Style;
                s.FontName = (string)e.Attribute("font");
                s.FontSize = float.Parse(e.Attribute("size").Value, CultureInfo.InvariantCulture);
                s.Bold = (bool)e.Attribute("bold");
                s.Italic = (bool)e.Attribute("italic");
                s.Underline = (bool)e.Attribute("underline");
                s.HAlign = (ReoGridHorAlign)Enum.Parse(typeof(ReoGridHorAlign), e.Attribute("halign").Value);
                s.VAlign = (ReoGridVerAlign)Enum.Parse(typeof(ReoGridVerAlign), e.Attribute("valign").Value);
                s.Indent = ushort.Parse(e.Attribute("indent").Value, CultureInfo.InvariantCulture);
                s.TextWrap = (TextWrapMode)Enum.Parse(typeof(TextWrapMode), e.Attribute("wrap").Value);
                if (e.Attribute("decimals") != null)
                    cell.DataFormatArgs = new NumberDataFormatter.NumberFormatArgs { DecimalPlaces = short.Parse(e.Attribute("decimals").Value, CultureInfo.InvariantCulture) };
                if (e.Attribute("dateformat") != null)
                    cell.DataFormatArgs = new DateTimeDataFormatter.DateTimeFormatArgs { Format = e.Attribute("dateformat").Value };
                cell.Border.Top = ParseBorder((string)e.Attribute("top"));
                cell.Border.Bottom = ParseBorder((string)e.Attribute("bottom"));
                cell.Border.Left = ParseBorder((string)e.Attribute("left"));
                cell.Border.Right = ParseBorder((string)e.Attribute("right"));
            }
            sheet.Changed();
        }

        private static XAttribute Opt(string name, string value)
        {
            return value == null ? null : new XAttribute(name, value);
        }

        private static string BorderText(RangeBorderStyle b)
        {
            return b.IsNone ? null : b.Style + " " + b.Color.ToArgb().ToString("X8");
        }

        private static RangeBorderStyle ParseBorder(string text)
        {
            if (text == null) return new RangeBorderStyle();
            var parts = text.Split(' ');
            return new RangeBorderStyle(Color.FromArgb(int.Parse(parts[1], NumberStyles.HexNumber)), (BorderLineStyle)Enum.Parse(typeof(BorderLineStyle), parts[0]));
        }
    }

    /// <summary>The sheets of a workbook or control. Replacing a sheet of a control makes it show that sheet.</summary>
    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly List<Worksheet> list = new List<Worksheet>();

        /// <summary>Called after a sheet is replaced (the control re-attaches).</summary>
        internal Action Replaced;

        public Worksheet this[int index]
        {
            get { return index < list.Count ? list[index] : null; }
            set
            {
                list[index] = value;
                if (Replaced != null) Replaced();
            }
        }

        public int Count { get { return list.Count; } }

        internal void Add(Worksheet sheet) { list.Add(sheet); }

        public IEnumerator<Worksheet> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
