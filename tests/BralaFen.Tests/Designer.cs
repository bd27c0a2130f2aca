using BralaFen.Views;
using JaltaDex;
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using unvell.ReoGrid;

namespace BralaFen.Tests
{
    /// <summary>
    /// The designer window opened on a Sample as RunDesigner opens it (App paths, new MainForm, Prepare),
    /// shown without blocking. Clicks go through the grid's own mouse handling; dialogs are answered by a timer.
    /// </summary>
    public sealed class Designer : IDisposable
    {
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;
        readonly bool ownsSample;

        public Sample Sample { get; }
        public MainForm Form { get; }
        public DesignerForm View { get; private set; }
        public ReportDesignerData Data { get; private set; }
        public ReoGridControl Top { get; private set; }
        public ReoGridControl Main { get; private set; }
        public ReoGridControl Foot { get; private set; }

        /// <summary>Opens a fresh copy of the sample.</summary>
        public Designer() : this(new Sample(), true) { }

        /// <summary>Opens the report of an existing Sample again (e.g. after a save); the Sample stays the caller's.</summary>
        public Designer(Sample sample) : this(sample, false) { }

        Designer(Sample sample, bool ownsSample)
        {
            Sample = sample;
            this.ownsSample = ownsSample;
            App.BasePath = sample.Parameters.BasePath;
            App.BaseZyPath = sample.Parameters.BaseZyPath;
            App.ReportDataPath = sample.Parameters.ReportDataPath;
            App.RationVersion = sample.Parameters.RationVersion;
            Form = new MainForm(sample.Report, sample.Parameters, null);
            Form.Prepare();
            Find();
            Form.Show();
            Application.DoEvents();
        }

        /// <summary>The window bralaFen.RunDesigner shows modally, seen from inside its dialog loop.</summary>
        Designer(Sample sample, MainForm form)
        {
            Sample = sample;
            Form = form;
            Find();
        }

        /// <summary>
        /// Opens the sample with bralaFen.RunDesigner itself (a modal dialog), runs act once the window is up and
        /// closes it; a failure inside act is thrown when RunDesigner has returned.
        /// </summary>
        public static void RunModal(Sample sample, Action<Designer> act)
        {
            Exception failure = null;
            OnModal<MainForm>(form =>
            {
                try { act(new Designer(sample, form)); }
                catch (Exception ex) { failure = ex; }
                form.Close();
            });
            bralaFen.RunDesigner(sample.Report, sample.Parameters, null);
            if (failure != null) throw failure;
        }

        void Find()
        {
            Top = MainForm.ReogridList[0];
            Main = MainForm.ReogridList[1];
            Foot = MainForm.ReogridList[2];
            View = (DesignerForm)typeof(MainForm).GetField("designerForm", Hidden).GetValue(Form);
            Data = (ReportDesignerData)typeof(MainForm).GetField("myReportDesignerData", Hidden).GetValue(Form);
        }

        /// <summary>Presses and releases a mouse button over a cell, as the user does (a right click opens the grid's menu).</summary>
        public void Click(ReoGridControl grid, int row, int col, MouseButtons button = MouseButtons.Left)
        {
            var bounds = (Rectangle)Call(grid, "GetCellBounds", new RangePosition(row, col, 1, 1));
            var e = new MouseEventArgs(button, 1, bounds.X + 2, bounds.Y + 2, 0);
            Call(grid, "OnMouseDown", e);
            Call(grid, "OnMouseUp", e);
            Application.DoEvents();
        }

        /// <summary>Drags the left button from one cell to another, selecting the range between them.</summary>
        public void Drag(ReoGridControl grid, int row, int col, int toRow, int toCol)
        {
            var from = (Rectangle)Call(grid, "GetCellBounds", new RangePosition(row, col, 1, 1));
            var to = (Rectangle)Call(grid, "GetCellBounds", new RangePosition(toRow, toCol, 1, 1));
            Call(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X + 2, from.Y + 2, 0));
            var e = new MouseEventArgs(MouseButtons.Left, 0, to.X + 2, to.Y + 2, 0);
            Call(grid, "OnMouseMove", e);
            Call(grid, "OnMouseUp", e);
            Application.DoEvents();
        }

        /// <summary>Clicks the drop-down button at the right end of a cell (opens a drop-down cell's list).</summary>
        public void ClickDropdown(ReoGridControl grid, int row, int col)
        {
            var bounds = (Rectangle)Call(grid, "GetCellBounds", new RangePosition(row, col, 1, 1));
            var e = new MouseEventArgs(MouseButtons.Left, 1, bounds.Right - 4, bounds.Y + 2, 0);
            Call(grid, "OnMouseDown", e);
            Call(grid, "OnMouseUp", e);
            Application.DoEvents();
        }

        /// <summary>Drags the right edge of a column's header by dx pixels, as the user resizes a column.</summary>
        public void DragColumnEdge(ReoGridControl grid, int col, int dx)
        {
            var bounds = (Rectangle)Call(grid, "GetCellBounds", new RangePosition(0, col, 1, 1));
            Call(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, bounds.Right, 2, 0));
            var e = new MouseEventArgs(MouseButtons.Left, 0, bounds.Right + dx, 2, 0);
            Call(grid, "OnMouseMove", e);
            Call(grid, "OnMouseUp", e);
            Application.DoEvents();
        }

        /// <summary>Sets the number box that follows the tool-strip label with this text (行高, 列宽).</summary>
        public void ToolValue(string label, decimal value)
        {
            var items = Form.Controls.OfType<ToolStrip>().First().Items;
            var host = (ToolStripControlHost)items[items.IndexOf(items.Cast<ToolStripItem>().First(i => i.Text == label)) + 1];
            ((NumericUpDown)host.Control).Value = value;
            Application.DoEvents();
        }

        /// <summary>Clicks the item of the grids' context menu with this text.</summary>
        public void Menu(string text)
        {
            var menu = Main.ContextMenuStrip;
            menu.Items.OfType<ToolStripMenuItem>().First(i => i.Text == text).PerformClick();
            menu.Close();
            Application.DoEvents();
        }

        /// <summary>Clicks the item of the window's tool strip with this text.</summary>
        public void Tool(string text)
        {
            Form.Controls.OfType<ToolStrip>().First().Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Arms a timer that waits for the next modal form of type T (a MessageBox is a Form), lets the test set it, and
        /// closes it with the result. Call before the click that opens it.
        /// </summary>
        public void Answer<T>(Action<T> set, DialogResult result = DialogResult.OK) where T : Form
        {
            OnModal<T>(dialog =>
            {
                set?.Invoke(dialog);
                dialog.DialogResult = result;
            });
        }

        /// <summary>Arms a timer that waits for the next modal form of type T to show and hands it to act.</summary>
        static void OnModal<T>(Action<T> act) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Modal && f.Visible);
                if (form == null) return;
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        /// <summary>Clicks 保存 and returns the .frx written beside the report.</summary>
        public XDocument Save()
        {
            Tool("保存");
            return XDocument.Load(Sample.PathOf("sample.frx"));
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
            if (ownsSample) Sample.Dispose();
        }

        static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Hidden).Invoke(target, args);
        }
    }
}
