using System;
using System.Collections.Generic;

namespace JaltaDex
{
    /// <summary>
    /// 数据源
    /// </summary>
    public class TableDataSource
    {
        public TableDataSource()
        {
            Columns = new List<Column>();
        }

        public List<Column> Columns { get; set; }

        public string Name { get; set; }

        public string ReferenceName { get; set; }

        /// <summary>
        /// Holds a System.Type and defaults to int; writing it to JSON relies on how the serializer
        /// handles Type.
        /// </summary>
        public Type DataType { get; set; } = typeof(int);

        public bool Enabled { get; set; } = true;
    }
}
