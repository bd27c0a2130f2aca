using System;
using System.Windows.Forms;

namespace BralaFen.Forms
{
    /// <summary>
    /// 插入多行多列：在焦点行之后插入的行数、焦点列之后插入的列数，0 为不插入
    /// </summary>
    public partial class InsertRowOrCol : Form
    {
        public int SetRowNum { get; private set; }
        public int SetColNum { get; private set; }

        public InsertRowOrCol()
        {
            InitializeComponent();
            //Mono的NumericUpDown常不把键入的数记入Value：键入即取值（限于上下限）
            foreach (var box in new[] { numRow, numCol })
                box.TextChanged += (s, e) => { decimal typed; if (decimal.TryParse(box.Text, out typed)) box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, typed)); };
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            SetRowNum = (int)numRow.Value;
            SetColNum = (int)numCol.Value;
            DialogResult = DialogResult.OK;
        }
    }
}
