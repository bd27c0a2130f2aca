// Stand-in for the ReoGrid spreadsheet control: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using unvell.ReoGrid.Actions;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.Events;

namespace unvell.ReoGrid
{
    /// <summary>
    /// A plain grid control showing the first sheet of its workbook: cells with text, merges and
    /// borders, row and column headers, mouse selection, header-edge resizing and a text-box editor.
    /// </summary>
    public class ReoGridControl : UserControl
    {
        private const int ColumnHeaderHeight = 20;
        private const int ResizeGrip = 3;
        private const int DropdownButtonWidth = 16;

        private readonly Workbook workbook = new Workbook();
        private readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();
        private Worksheet attached;
        private TextBox editor;
        private Cell editingCell;
        private bool dragging;
        private CellPosition? hoverPos;
        private int resizeCol = -1, resizeRow = -1;

        public ReoGridControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            AutoScroll = true;
            SetStyle(ControlStyles.Selectable, true);
            // Only the first sheet is ever shown, and it is attached again when the sheet list is
            // replaced; ReoGrid lets CurrentWorksheet point at any sheet and switch between them.
            workbook.Worksheets.Replaced = Attach;
            Attach();
        }

        public WorksheetCollection Worksheets { get { return workbook.Worksheets; } }

        /// <summary>The sheet shown: the first sheet.</summary>
        public Worksheet CurrentWorksheet { get { return workbook.Worksheets[0]; } }

        /// <summary>Menu for right clicks over cells.</summary>
        public new ContextMenuStrip ContextMenuStrip { get; set; }
        public ContextMenuStrip ColumnHeaderContextMenuStrip { get; set; }
        public ContextMenuStrip RowHeaderContextMenuStrip { get; set; }
        public ContextMenuStrip LeadHeaderContextMenuStrip { get; set; }
        /// <summary>
        /// These sheet-tab and scroll-spacing settings are only stored, and nothing here reads
        /// them; ReoGrid uses them to draw its sheet tab bar and to lay out its scroll area.
        /// </summary>
        public ContextMenuStrip SheetTabContextMenuStrip { get; set; }
        public bool SheetTabNewButtonVisible { get; set; }
        public bool SheetTabVisible { get; set; }
        public int SheetTabWidth { get; set; }
        public bool ShowScrollEndSpacing { get; set; }
        public object Script { get; set; }

        /// <summary>The project turns View_EnterKeyTabStop off; Enter here only starts or ends editing, so nothing is kept.</summary>
        public void SetSettings(WorkbookSettings setting, bool value) { }

        /// <summary>Runs an action on the current sheet.</summary>
        public void DoAction(WorksheetReusableAction action)
        {
            // The action runs once and no undo history is kept; ReoGrid's DoAction also records it
            // so Undo and Redo can reverse and repeat it.
            action.Worksheet = CurrentWorksheet;
            action.Do();
            Invalidate();
        }

        private void Attach()
        {
            EndEdit(EndEditReason.Cancel);
            if (attached != null && attached.Control == this) attached.Control = null;
            attached = CurrentWorksheet;
            attached.Control = this;
            SheetChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (attached != null && attached.Control == this) attached.Control = null;
            if (attached != null)
                foreach (var cell in attached.ExistingCells())
                    (cell.Body as DropdownCell)?.Release();
            foreach (var f in fonts.Values) f.Dispose();
            fonts.Clear();
            base.Dispose(disposing);
        }

        internal void SheetChanged()
        {
            var sheet = CurrentWorksheet;
            int w = sheet.RowHeaderWidth, h = ColumnHeaderHeight;
            for (int c = 0; c < sheet.ColumnCount; c++) w += sheet.GetColumnWidth(c);
            for (int r = 0; r < sheet.RowCount; r++) h += sheet.GetRowHeight(r);
            if (AutoScrollMinSize != new Size(w, h)) AutoScrollMinSize = new Size(w, h);
            Invalidate();
        }

        #region Geometry
        private int ColLeft(int col)
        {
            int x = CurrentWorksheet.RowHeaderWidth;
            for (int c = 0; c < col; c++) x += CurrentWorksheet.GetColumnWidth(c);
            return x;
        }

        private int RowTop(int row)
        {
            int y = ColumnHeaderHeight;
            for (int r = 0; r < row; r++) y += CurrentWorksheet.GetRowHeight(r);
            return y;
        }

        /// <summary>Bounds of a range in client coordinates.</summary>
        internal Rectangle GetCellBounds(RangePosition range)
        {
            int x = ColLeft(range.Col), y = RowTop(range.Row);
            var r = new Rectangle(x, y, ColLeft(range.EndCol + 1) - x, RowTop(range.EndRow + 1) - y);
            r.Offset(AutoScrollPosition);
            return r;
        }

        /// <summary>Index of the column (or row) under a content coordinate; -1 past the end.</summary>
        private static int IndexAt(int v, int start, int count, Func<int, int> size)
        {
            for (int i = 0; i < count; i++)
            {
                start += size(i);
                if (v < start) return i;
            }
            return -1;
        }

        private int ColAt(int x) { return x < CurrentWorksheet.RowHeaderWidth ? -1 : IndexAt(x, CurrentWorksheet.RowHeaderWidth, CurrentWorksheet.ColumnCount, c => CurrentWorksheet.GetColumnWidth(c)); }
        private int RowAt(int y) { return y < ColumnHeaderHeight ? -1 : IndexAt(y, ColumnHeaderHeight, CurrentWorksheet.RowCount, r => CurrentWorksheet.GetRowHeight(r)); }

        /// <summary>Column whose right edge is near x in the column header, or -1.</summary>
        private int ColEdgeAt(int x)
        {
            for (int c = 0; c < CurrentWorksheet.ColumnCount; c++)
                if (Math.Abs(ColLeft(c + 1) - x) <= ResizeGrip) return c;
            return -1;
        }

        private int RowEdgeAt(int y)
        {
            for (int r = 0; r < CurrentWorksheet.RowCount; r++)
                if (Math.Abs(RowTop(r + 1) - y) <= ResizeGrip) return r;
            return -1;
        }

        private Point ToContent(Point p) { return new Point(p.X - AutoScrollPosition.X, p.Y - AutoScrollPosition.Y); }

        /// <summary>The cell under a client point (top-left cell of a merge), or null.</summary>
        private CellPosition? CellAt(Point client)
        {
            var p = ToContent(client);
            int r = RowAt(p.Y), c = ColAt(p.X);
            if (r < 0 || c < 0) return null;
            var m = CurrentWorksheet.FindMerge(r, c);
            return m == null ? new CellPosition(r, c) : m.Value.StartPos;
        }
        #endregion

        #region Painting
        private Font GetFont(ReferenceCellStyle s)
        {
            var fs = (s.Bold ? FontStyle.Bold : 0) | (s.Italic ? FontStyle.Italic : 0) | (s.Underline ? FontStyle.Underline : 0);
            string key = s.FontName + "|" + s.FontSize + "|" + fs;
            Font f;
            if (!fonts.TryGetValue(key, out f))
            {
                f = new Font(string.IsNullOrEmpty(s.FontName) ? ReferenceCellStyle.DefaultFontName : s.FontName, s.FontSize > 0 ? s.FontSize : ReferenceCellStyle.DefaultFontSize, fs);
                fonts[key] = f;
            }
            return f;
        }

        private static string ColumnLetter(int c)
        {
            string s = "";
            for (c++; c > 0; c = (c - 1) / 26) s = (char)('A' + (c - 1) % 26) + s;
            return s;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var sheet = CurrentWorksheet;
            var g = e.Graphics;
            g.Clear(BackColor);
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            int rhw = sheet.RowHeaderWidth;
            int right = ColLeft(sheet.ColumnCount), bottom = RowTop(sheet.RowCount);

            using (var gridPen = new Pen(Color.FromArgb(220, 220, 220)))
            using (var headerBrush = new SolidBrush(Color.FromArgb(240, 240, 240)))
            using (var fmt = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                // grid lines
                for (int c = 0, x = rhw; c <= sheet.ColumnCount; x += c < sheet.ColumnCount ? sheet.GetColumnWidth(c) : 0, c++)
                    g.DrawLine(gridPen, x, ColumnHeaderHeight, x, bottom);
                for (int r = 0, y = ColumnHeaderHeight; r <= sheet.RowCount; y += r < sheet.RowCount ? sheet.GetRowHeight(r) : 0, r++)
                    g.DrawLine(gridPen, rhw, y, right, y);

                // cells
                for (int r = 0; r < sheet.RowCount; r++)
                    for (int c = 0; c < sheet.ColumnCount; c++)
                    {
                        var cell = sheet.GetCell(r, c);
                        if (cell != null && cell.IsValidCell) PaintCell(g, cell, cell.IsMergedCell ? cell.PositionAsRange : new RangePosition(r, c, 1, 1));
                    }
                for (int r = 0; r < sheet.RowCount; r++)
                    for (int c = 0; c < sheet.ColumnCount; c++)
                    {
                        var cell = sheet.GetCell(r, c);
                        if (cell != null) PaintBorders(g, cell);
                    }

                // selection
                var sel = ToContentRect(GetCellBounds(sheet.SelectionRange));
                using (var selBrush = new SolidBrush(Color.FromArgb(40, 51, 153, 255)))
                    g.FillRectangle(selBrush, sel);
                using (var selPen = new Pen(Color.FromArgb(51, 102, 204), 2))
                    g.DrawRectangle(selPen, sel.X, sel.Y, sel.Width - 1, sel.Height - 1);

                // headers
                g.FillRectangle(headerBrush, 0, 0, right, ColumnHeaderHeight);
                g.FillRectangle(headerBrush, 0, 0, rhw, bottom);
                for (int c = 0; c < sheet.ColumnCount; c++)
                {
                    var rect = new Rectangle(ColLeft(c), 0, sheet.GetColumnWidth(c), ColumnHeaderHeight);
                    var h = sheet.GetColumnHeader(c);
                    g.DrawRectangle(Pens.Silver, rect);
                    g.DrawString(string.IsNullOrEmpty(h.Text) ? ColumnLetter(c) : h.Text, Font, Brushes.Black, rect, fmt);
                }
                for (int r = 0; r < sheet.RowCount; r++)
                {
                    var rect = new Rectangle(0, RowTop(r), rhw, sheet.GetRowHeight(r));
                    var h = sheet.GetRowHeader(r);
                    g.DrawRectangle(Pens.Silver, rect);
                    g.DrawString(string.IsNullOrEmpty(h.Text) ? (r + 1).ToString() : h.Text, Font, Brushes.Black, rect, fmt);
                }
            }
        }

        private Rectangle ToContentRect(Rectangle client)
        {
            client.Offset(-AutoScrollPosition.X, -AutoScrollPosition.Y);
            return client;
        }

        private void PaintCell(Graphics g, Cell cell, RangePosition range)
        {
            var rect = ToContentRect(GetCellBounds(range));
            if (range.Rows > 1 || range.Cols > 1)
                using (var b = new SolidBrush(BackColor)) g.FillRectangle(b, rect.X + 1, rect.Y + 1, rect.Width - 1, rect.Height - 1);
            var s = cell.Style;
            var text = cell.DisplayText;
            if (cell.Body is DropdownCell)
            {
                var button = new Rectangle(rect.Right - DropdownButtonWidth, rect.Y + 1, DropdownButtonWidth - 1, rect.Height - 2);
                ControlPaint.DrawComboButton(g, button, ButtonState.Normal);
                rect.Width -= DropdownButtonWidth;
            }
            if (text == "") return;
            using (var fmt = new StringFormat())
            {
                fmt.Alignment = s.HAlign == ReoGridHorAlign.Center ? StringAlignment.Center : s.HAlign == ReoGridHorAlign.Right ? StringAlignment.Far : StringAlignment.Near;
                fmt.LineAlignment = s.VAlign == ReoGridVerAlign.Middle ? StringAlignment.Center : s.VAlign == ReoGridVerAlign.Bottom ? StringAlignment.Far : StringAlignment.Near;
                if (s.TextWrap == TextWrapMode.NoWrap) fmt.FormatFlags = StringFormatFlags.NoWrap;
                var textRect = new RectangleF(rect.X + 2 + s.Indent * 8, rect.Y + 2, rect.Width - 4 - s.Indent * 8, rect.Height - 3);
                g.DrawString(text, GetFont(s), Brushes.Black, textRect, fmt);
            }
        }

        private void PaintBorders(Graphics g, Cell cell)
        {
            var b = cell.Border;
            if (b.Top.IsNone && b.Bottom.IsNone && b.Left.IsNone && b.Right.IsNone) return;
            var rect = ToContentRect(GetCellBounds(new RangePosition(cell.Row, cell.Column, 1, 1)));
            DrawSide(g, b.Top, rect.Left, rect.Top, rect.Right, rect.Top);
            DrawSide(g, b.Bottom, rect.Left, rect.Bottom, rect.Right, rect.Bottom);
            DrawSide(g, b.Left, rect.Left, rect.Top, rect.Left, rect.Bottom);
            DrawSide(g, b.Right, rect.Right, rect.Top, rect.Right, rect.Bottom);
        }

        private static void DrawSide(Graphics g, RangeBorderStyle side, int x1, int y1, int x2, int y2)
        {
            if (side.IsNone) return;
            using (var pen = new Pen(side.Color.A == 0 ? Color.Black : side.Color)) g.DrawLine(pen, x1, y1, x2, y2);
        }
        #endregion

        #region Mouse
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Focused) Select();
            EndEdit(EndEditReason.NormalFinish);
            var sheet = CurrentWorksheet;
            var p = ToContent(e.Location);

            if (e.Button == MouseButtons.Left && p.Y < ColumnHeaderHeight && ColEdgeAt(p.X) >= 0) { resizeCol = ColEdgeAt(p.X); return; }
            if (e.Button == MouseButtons.Left && p.X < sheet.RowHeaderWidth && RowEdgeAt(p.Y) >= 0) { resizeRow = RowEdgeAt(p.Y); return; }
            if (p.Y < ColumnHeaderHeight)
            {
                int c = ColAt(p.X);
                if (c >= 0) sheet.SelectionRange = new RangePosition(0, c, sheet.RowCount, 1);
                return;
            }
            if (p.X < sheet.RowHeaderWidth)
            {
                int r = RowAt(p.Y);
                if (r >= 0) sheet.SelectionRange = new RangePosition(r, 0, 1, sheet.ColumnCount);
                return;
            }

            var pos = CellAt(e.Location);
            if (pos == null) return;
            var cell = sheet.GetCell(pos.Value);
            var dropdown = cell == null ? null : cell.Body as DropdownCell;
            var bounds = GetCellBounds(sheet.CheckMergedRange(new RangePosition(pos.Value.Row, pos.Value.Col, 1, 1)));
            if (dropdown != null && e.Button == MouseButtons.Left && (dropdown.PullDownOnClick || e.X >= bounds.Right - DropdownButtonWidth))
            {
                dropdown.PushDown();
                return;
            }
            if (e.Button == MouseButtons.Left && (ModifierKeys & Keys.Shift) != 0)
                SelectTo(pos.Value);
            else if (e.Button == MouseButtons.Right && sheet.SelectionRange.Contains(pos.Value))
                sheet.FocusPos = pos.Value;
            else
            {
                sheet.SelectionRange = sheet.CheckMergedRange(new RangePosition(pos.Value.Row, pos.Value.Col, 1, 1));
                dragging = e.Button == MouseButtons.Left;
            }
            sheet.RaiseCellMouseDown(new CellMouseEventArgs { Worksheet = sheet, CellPosition = pos.Value, Buttons = e.Button });
        }

        private void SelectTo(CellPosition pos)
        {
            var sheet = CurrentWorksheet;
            var focus = sheet.FocusPos;
            var range = RangePosition.FromCellPosition(Math.Min(focus.Row, pos.Row), Math.Min(focus.Col, pos.Col), Math.Max(focus.Row, pos.Row), Math.Max(focus.Col, pos.Col));
            sheet.SelectionRange = sheet.CheckMergedRange(range);
            sheet.FocusPos = focus;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var sheet = CurrentWorksheet;
            var p = ToContent(e.Location);
            if (resizeCol >= 0)
            {
                sheet.SetColumnsWidth(resizeCol, 1, (ushort)Math.Max(5, p.X - ColLeft(resizeCol)));
                return;
            }
            if (resizeRow >= 0)
            {
                sheet.SetRowsHeight(resizeRow, 1, (ushort)Math.Max(5, p.Y - RowTop(resizeRow)));
                return;
            }
            Cursor = p.Y < ColumnHeaderHeight && ColEdgeAt(p.X) >= 0 ? Cursors.VSplit
                : p.X < sheet.RowHeaderWidth && RowEdgeAt(p.Y) >= 0 ? Cursors.HSplit : Cursors.Default;

            var pos = CellAt(e.Location);
            if (pos != null && pos != hoverPos)
            {
                hoverPos = pos;
                sheet.RaiseCellMouseEnter(new CellMouseEventArgs { Worksheet = sheet, CellPosition = pos.Value, Buttons = e.Button });
                if (dragging) SelectTo(pos.Value);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hoverPos = null;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            var sheet = CurrentWorksheet;
            var p = ToContent(e.Location);
            if (resizeCol >= 0 || resizeRow >= 0)
            {
                resizeCol = resizeRow = -1;
                return;
            }
            dragging = false;
            var pos = CellAt(e.Location);
            if (pos != null) sheet.RaiseCellMouseUp(new CellMouseEventArgs { Worksheet = sheet, CellPosition = pos.Value, Buttons = e.Button });
            if (e.Button != MouseButtons.Right) return;
            var menu = p.Y < ColumnHeaderHeight && p.X < sheet.RowHeaderWidth ? LeadHeaderContextMenuStrip
                : p.Y < ColumnHeaderHeight ? ColumnHeaderContextMenuStrip
                : p.X < sheet.RowHeaderWidth ? RowHeaderContextMenuStrip
                : pos != null ? ContextMenuStrip : null;
            if (menu != null) menu.Show(this, e.Location);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Button == MouseButtons.Left && CellAt(e.Location) != null) StartEdit(null);
        }
        #endregion

        #region Keyboard and editing
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            var sheet = CurrentWorksheet;
            var f = sheet.FocusPos;
            var m = sheet.CheckMergedRange(new RangePosition(f.Row, f.Col, 1, 1));
            // Only the arrow keys, F2 and Enter are handled, and Enter starts editing; by default
            // ReoGrid moves to the next cell on Enter, and it also handles keys such as Tab,
            // Delete and the clipboard shortcuts.
            switch (e.KeyCode)
            {
                case Keys.Up: f.Row = Math.Max(0, m.Row - 1); break;
                case Keys.Down: f.Row = Math.Min(sheet.RowCount - 1, m.EndRow + 1); break;
                case Keys.Left: f.Col = Math.Max(0, m.Col - 1); break;
                case Keys.Right: f.Col = Math.Min(sheet.ColumnCount - 1, m.EndCol + 1); break;
                case Keys.F2: case Keys.Enter: StartEdit(null); return;
                default: return;
            }
            sheet.SelectionRange = sheet.CheckMergedRange(new RangePosition(f.Row, f.Col, 1, 1));
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!char.IsControl(e.KeyChar)) StartEdit(e.KeyChar.ToString());
        }

        /// <summary>Opens the text-box editor on the focused cell unless BeforeCellEdit cancels it.</summary>
        private void StartEdit(string initialText)
        {
            var sheet = CurrentWorksheet;
            if (sheet.RowCount == 0) return;
            var cell = sheet.Cells[sheet.FocusPos];
            var args = new CellBeforeEditEventArgs { Cell = cell };
            sheet.RaiseBeforeCellEdit(args);
            if (args.IsCancelled) return;
            editingCell = cell;
            var s = cell.Style;
            editor = new TextBox
            {
                Multiline = true,
                BorderStyle = BorderStyle.FixedSingle,
                Font = GetFont(s),
                Bounds = GetCellBounds(cell.IsMergedCell ? cell.PositionAsRange : new RangePosition(cell.Row, cell.Column, 1, 1)),
                Text = initialText ?? Convert.ToString(sheet.GetCellData(cell.Row, cell.Column)),
            };
            editor.KeyDown += Editor_KeyDown;
            editor.TextChanged += (o, e) => sheet.RaiseCellEditTextChanging(new CellEditTextChangingEventArgs { Cell = editingCell, Text = editor.Text });
            editor.LostFocus += (o, e) => EndEdit(EndEditReason.NormalFinish);
            Controls.Add(editor);
            editor.Focus();
            editor.SelectionStart = editor.Text.Length;
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) EndEdit(EndEditReason.Cancel);
            else if (e.KeyCode == Keys.Enter && !e.Alt && !e.Shift) EndEdit(EndEditReason.NormalFinish);
            else return;
            e.SuppressKeyPress = true;
            Focus();
        }

        /// <summary>Ends the text-box editor; NormalFinish writes the text into the cell.</summary>
        internal bool EndEdit(EndEditReason reason)
        {
            if (editor == null) return false;
            var box = editor;
            var cell = editingCell;
            var text = box.Text;
            editor = null;
            editingCell = null;
            Controls.Remove(box);
            box.Dispose();
            if (reason == EndEditReason.NormalFinish)
            {
                var sheet = cell.Worksheet;
                var args = new CellAfterEditEventArgs { Cell = cell, NewData = text };
                sheet.RaiseAfterCellEdit(args);
                // The edited text is stored as the string that was typed; by default ReoGrid
                // converts text such as 123 into a number before storing it.
                sheet.SetCellData(cell.Row, cell.Column, args.NewData);
            }
            return true;
        }
        #endregion
    }
}
