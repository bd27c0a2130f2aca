using System.Windows.Forms;

namespace BralaFen.Forms
{
    // SKELETON: to be filled (issue 6).
    public partial class FuncContentForm : Form
    {
        public FuncContentForm(string content)
        {
        }
    }
}
