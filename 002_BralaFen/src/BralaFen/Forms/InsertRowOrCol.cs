using System.Windows.Forms;

namespace BralaFen.Forms
{
    // SKELETON: to be filled (issue 7).
    public partial class InsertRowOrCol : Form
    {
        public int SetRowNum { get; private set; }
        public int SetColNum { get; private set; }
    }
}
