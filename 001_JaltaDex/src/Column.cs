using System;

namespace JaltaDex
{
    /// <summary>
    /// 列
    /// </summary>
    public class Column 
    {
        public string Name { get; set; }

        /// <summary>
        /// A null DataType means no type has been recorded for the column.
        /// </summary>
        public Type DataType { get; set; }
    }
}
