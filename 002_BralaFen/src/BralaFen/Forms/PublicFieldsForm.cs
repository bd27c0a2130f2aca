using BralaFen.Views;
using JaltaDex;
using System.Windows.Forms;
using unvell.ReoGrid.Events;

namespace BralaFen.Forms
{
    // SKELETON: to be filled (issue 6).
    public partial class PublicFieldsForm : Form
    {
        public DesignerForm _DesignerForm;
        public ReportDesignerData myReportDesignerData;

        public void ActiveCell(CellMouseEventArgs e)
        {
        }
    }
}
