// Stand-in for the ReoGrid spreadsheet control: only the members this project calls.
using System.Windows.Forms;

namespace unvell.ReoGrid.CellTypes
{
    /// <summary>A plain cell body; assign one through Worksheet[pos] to remove a special body.</summary>
    public class CellBody
    {
        /// <summary>The cell the body is installed in.</summary>
        public Cell Cell { get; internal set; }
    }

    /// <summary>A cell body with a drop-down button that shows DropdownControl under the cell.</summary>
    public class DropdownCell : CellBody
    {
        private ToolStripDropDown popup;

        /// <summary>Whether a click anywhere on the cell opens the drop-down (otherwise only the button).</summary>
        public bool PullDownOnClick { get; set; }

        public Control DropdownControl { get; set; }

        /// <summary>Shows DropdownControl under the cell of the given control.</summary>
        public void PushDown()
        {
            var grid = Cell == null ? null : Cell.Worksheet.Control;
            if (grid == null || DropdownControl == null) return;
            var r = grid.GetCellBounds(Cell.PositionAsRange);
            DropdownControl.Size = new System.Drawing.Size(System.Math.Max(r.Width, 200), 200);
            if (popup == null)
            {
                popup = new ToolStripDropDown { Padding = Padding.Empty };
                popup.Items.Add(new ToolStripControlHost(DropdownControl) { Margin = Padding.Empty, Padding = Padding.Empty });
            }
            popup.Show(grid, new System.Drawing.Point(r.Left, r.Bottom));
            DropdownControl.Focus();
        }

        /// <summary>Closes the drop-down.</summary>
        public void PullUp()
        {
            if (popup != null) popup.Close();
        }

        /// <summary>Frees the drop-down with the control it hosts, once the body leaves its cell or its grid.</summary>
        internal void Release()
        {
            if (popup == null) return;
            DropdownControl.Dispose();
            popup.Dispose();
            popup = null;
        }
    }
}
