/*
 * Asks for a row count and a column count, each 0 to 100, and on OK copies them into SetRowNum and
 * SetColNum before closing with DialogResult.OK.
 */
using BralaFen.Common;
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
            // Typed numbers reach Value at once, clamped to the box's bounds.
            numRow.TakeTypedValues();
            numCol.TakeTypedValues();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            SetRowNum = (int)numRow.Value;
            SetColNum = (int)numCol.Value;
            DialogResult = DialogResult.OK;
        }
    }
}
