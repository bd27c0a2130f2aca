/*
 * Describes a named data source with its column list, a reference name, a data type and an enabled
 * flag.
 */
using System;
using System.Collections.Generic;

namespace JaltaDex
{
    public class TableDataSource
    {
        public TableDataSource()
        {
            Columns = new List<Column>();
        }


        /// <summary>
        /// 列
        /// </summary>
        public List<Column> Columns { get; set; }

        /// <summary>
        /// Defaults to int, just as Enabled defaults to true, until set.
        /// </summary>
        public Type DataType { get; set; } = typeof(int);

        /// <summary>
        /// 数据源名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 引用源名称
        /// </summary>
        public string ReferenceName { get; set; }

        public bool Enabled { get; set; } = true;
    }
}
