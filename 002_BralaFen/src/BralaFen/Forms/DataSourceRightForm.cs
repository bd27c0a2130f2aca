using BralaFen.Views;
using JaltaDex;
using JaltaDex.Model;
using System.Windows.Forms;
using unvell.ReoGrid.Events;

namespace BralaFen.Forms
{
    // SKELETON: to be filled (issue 6).
    public partial class DataSourceRightForm : Form
    {
        public DesignerForm _DesignerForm;
        public ReportDesignerData myReportDesignerData;

        public void ActiveCell(ZoneRow zoneRow, CellMouseEventArgs e, bool isBind)
        {
        }
    }
}
