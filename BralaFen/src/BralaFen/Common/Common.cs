using System;
using System.Windows.Forms;

namespace BralaFen.Common
{
    /// <summary>
    /// Namespace of the designer's shared helpers, imported by DesignerForm.
    /// </summary>
    internal static class Common
    {
        /// <summary>
        /// Mono's NumericUpDown often leaves a typed number out of Value: the box takes each number as it is typed (within its bounds).
        /// </summary>
        internal static void TakeTypedValues(this NumericUpDown box)
        {
            box.TextChanged += (s, e) => { decimal typed; if (decimal.TryParse(box.Text, out typed)) box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, typed)); };
        }
    }
}
