using System.Windows.Forms;

namespace unvell.ReoGrid.PropertyPages
{
    // SKELETON: to be filled (issue 8).
    public partial class PropertyForm : Form
    {
        public PropertyForm(ReoGridControl grid)
        {
        }
    }
}
