/*
 * Describes one column of a data source by its name and its CLR type.
 */
using System;

namespace JaltaDex
{
    public class Column
    {
        public string Name { get; set; }
        public Type DataType { get; set; }
    }
}
