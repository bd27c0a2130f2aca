/*
 * A ReoGrid dropdown cell whose list shows one entry per column of the zone's ViewDataSource, as
 * "Caption [$Name]". Clicking an entry splits it into caption and field, writes them into the
 * worksheet through SetCellData and closes the dropdown. Where they go depends on the label in
 * column 0 of the cell's row: caption rows, summary rows and ordinary rows are each filled
 * differently. Head rows also get the caption in the nearest head row above.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using Newtonsoft.Json;
using JaltaDex.Model;

namespace BralaFen.Details
{
	public class ListViewDropdownCell : DropdownCell
    {
		ListView listView;
        Zone _zone { get; set; }
		/// <summary>
		/// Without a zone GenerateData returns at once, so this dropdown lists nothing.
		/// </summary>
		public ListViewDropdownCell()
		{
			this.listView = new ListView()
			{
				BorderStyle = BorderStyle.FixedSingle,
				View = View.Details,
				FullRowSelect = false,
			};

			this.PullDownOnClick = false;
			this.listView.Click += listView_Click;
			this.DropdownControl = listView;
            GenerateData(listView);
		}

        public ListViewDropdownCell(Zone zone)
        {
            _zone = zone;
            this.listView = new ListView()
            {
                BorderStyle = BorderStyle.FixedSingle,
                View = View.Details,
                FullRowSelect = false,
            };

            this.PullDownOnClick = false;
            this.listView.Click += listView_Click;
            this.DropdownControl = listView;
            GenerateData(listView);
        }

		void listView_Click(object sender, EventArgs e)
		{
			if (listView.SelectedItems.Count > 0)
			{
                // Items read "Caption [$Name]", so splitting at the last space gives the caption
                // first, spaces and all, and the bracketed field last.
                this.SetCellData(this.Cell, Regex.Split(listView.SelectedItems[0].Text, " (?=[^ ]*$)"));
                PullUp();
			}
			
		}

        private void SetCellData(Cell cell, string[] v)
        {
            // Text with no space splits into one part and is ignored.
            if (v.Count() < 2)
                return;
            var row = cell.Row;
            var caption = cell.Worksheet.GetCell(row, 0).DisplayText.Trim();
            // On a row whose label contains 标题, the cell takes the caption. The field goes to the
            // first row below whose label lacks 标题, and that row's label replaces $, so "[$Price]"
            // under label Detail becomes "[Detail.Price]". The loop expects such a row to exist.
            if (caption.Contains("标题"))
            {
                cell.Data = v.FirstOrDefault();
                while (true)
                {
                    row++;
                    var captionNew = cell.Worksheet.Cells[row, 0].DisplayText;
                    if (!captionNew.Contains("标题"))
                    {
                        var dataformula = v.LastOrDefault();
                        if (dataformula.Contains("$"))
                            dataformula = dataformula.Replace("$", captionNew + ".");
                        cell.Worksheet[row, cell.Column] = dataformula;
                        break;
                    }
                }
            }
            else
            {
                var dataformula = v.LastOrDefault();
                if (dataformula.Contains("$"))
                    dataformula = dataformula.Replace("$", caption + ".");
                // Rows whose label contains 脚注, 页统 or 表统 get the field wrapped in Sum, e.g.
                // Sum([Detail.Price]) for label Detail.
                if (caption.Contains("脚注") || caption.Contains("页统") || caption.Contains("表统"))
                {
                    cell.Data = string.Format("Sum({0})", dataformula);
                }
                else
                {
                    cell.Data = dataformula;
                    // Walks upward to the nearest row whose column-0 tag is a ZoneRow of type
                    // HeadRow and puts the caption there in this column. When that row's column-0
                    // cell is merged, it writes to the merged range's top row instead.
                    if (_zone.IsHeadRow)
                    {
                        var worksheet = cell.Worksheet;
                        while (true)
                        {
                            row--;
                            var zonerow = worksheet.Cells[row, 0].Tag as ZoneRow;
                            if (zonerow.ZoneType == ZoneType.HeadRow)
                            {
                                var cellnew = worksheet.Cells[row, 0];
                                if (cellnew.InsideMergedRange)
                                {
                                    var mergecell = worksheet.GetMergedCellOfRange(worksheet.Cells[row, 0]);
                                    worksheet[mergecell.PositionAsRange.StartPos.Row, cell.Column] = v.FirstOrDefault();
                                }
                                else
                                {
                                    worksheet[row, cell.Column] = v.FirstOrDefault();
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one list column headed by the data source name, 170 pixels wide, and one item per
        /// view column; the $ before the name is what SetCellData later replaces with a row label.
        /// </summary>
        private void GenerateData(ListView listView)
        {
            if (_zone == null || _zone.ViewDataSource == null)
                return;
            listView.Columns.Add(_zone.ViewDataSource.Name, 170);
            var itemValue = string.Empty;
            foreach (var column in _zone.ViewDataSource.ViewColumns)
            {
                itemValue = string.Format("{0} [${1}]", column.Caption, column.Name);
                var item = new ListViewItem(itemValue);
                listView.Items.Add(item);
            }
        }
	}
}
