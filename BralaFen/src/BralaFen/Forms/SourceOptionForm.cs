/*
 * Shows which filters of a main-row zone's data source are active and whether they combine with
 * AND or OR. myReportDesignerData must be set before ActionSourceOption is called with a clicked
 * zone row. That call rebuilds the checklist from the report filter whose Name equals the zone's
 * SourceName and replaces the zone's filters with copies that keep earlier check states. The
 * checklist and radio handlers then write back into that zone's dataFilter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JaltaDex.Model;
using JaltaDex;
using BralaFen.Views;

namespace BralaFen.Forms
{
    public partial class SourceOptionForm : Form
    {
        public DesignerForm _DesignerForm;
        public ReportDesignerData myReportDesignerData;

        private Zone _zone;

        public SourceOptionForm()
        {
            InitializeComponent();
        }

        public void ActionSourceOption(ZoneRow zoneRow)
        {
            chkboxOption.Items.Clear();
            if (zoneRow == null || zoneRow.ZoneType != ZoneType.MainRow)
            {
                return;
            }

            _zone = zoneRow.Zone;
            // Setting a radio here fires its handler, which writes the value just read back into
            // _zone.
            if (_zone.dataFilter.FilterIsAnd)
                radio且.Checked = true;
            else
                radio或.Checked = true;

            List<Filter> dataFilter = new List<Filter>();
            bool ischeck = false;
            DataFilter filter = myReportDesignerData.DataFilters.FirstOrDefault(p => p.Name == _zone.SourceName);
            if (filter != null)
            {
                foreach (var item in filter.Filters)
                {
                    ischeck = false;
                    // Matching by Key keeps a filter's earlier check. New keys start unchecked,
                    // and keys missing from the source are dropped when the list is replaced
                    // below.
                    Filter fi = _zone.dataFilter.Filters.FirstOrDefault(p => p.Key == item.Key);
                    if (fi != null)
                    {
                        ischeck = fi.IsChecked;
                    }
                    chkboxOption.Items.Add(item.Key, ischeck);

                    Filter f = new Filter();
                    f.Key = item.Key;
                    f.Value = item.Value;
                    f.IsChecked = ischeck;
                    f.SqlTableName = item.SqlTableName;
                    f.SqlFilterExpression = item.SqlFilterExpression;
                    f.SqlSortExpression = item.SqlSortExpression;
                    dataFilter.Add(f);
                }
                _zone.dataFilter.Filters.Clear();
                foreach (var item in dataFilter)
                {
                    _zone.dataFilter.Filters.Add(item);
                }
            }
            else
            {
                // With no matching source filter, the zone is left with no filters.
                _zone.dataFilter.Filters.Clear();
            }
        }

        /// <summary>
        /// ItemCheck fires before the state changes, so GetItemChecked gives the old state and its
        /// negation is stored. For example, clicking an unchecked item stores true.
        /// </summary>
        private void chkboxOption_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            string fieldName = chkboxOption.Items[e.Index].ToString();
            bool isCheck = chkboxOption.GetItemChecked(e.Index);
            Filter filter = _zone.dataFilter.Filters.FirstOrDefault(p => p.Key == fieldName);
            if (filter != null)
                filter.IsChecked = !isCheck;
        }

        private void radio且_CheckedChanged(object sender, EventArgs e)
        {
            // Before a main row has been clicked there is no zone to write to.
            if (_zone != null)
                _zone.dataFilter.FilterIsAnd = radio且.Checked;
        }

        /// <summary>
        /// Both radios store radio且.Checked, so FilterIsAnd is true exactly when 且 is selected.
        /// </summary>
        private void radio或_CheckedChanged(object sender, EventArgs e)
        {
            if (_zone != null)
                _zone.dataFilter.FilterIsAnd = radio且.Checked;
        }
    }
}
