/*
 * Shows a given text read-only in a small dialog that its Cancel button closes.
 */
using System.Windows.Forms;

namespace BralaFen.Forms
{
    /// <summary>
    /// 函数说明：只读显示函数的说明内容
    /// </summary>
    public partial class FuncContentForm : Form
    {
        public FuncContentForm(string content)
        {
            InitializeComponent();
            txtContent.Text = content;
        }
    }
}
