using JaltaDex;
using JaltaDex.Model;
using System.Windows.Forms;

namespace BralaFen.Forms
{
    // SKELETON: to be filled (issue 7).
    public partial class RangeForm : Form
    {
        public ZoneOperate ZoneOperate { get; set; }
        public ReportDesignerData myReportDesignerData { get; set; }
        public ZoneRow CurrentZoneRow { get; set; }
        public Zone NewZone { get; private set; }

        public void Init()
        {
        }
    }
}
