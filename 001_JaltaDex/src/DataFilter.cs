using System.Collections.Generic;

namespace JaltaDex
{
    public class DataFilter
    {
        public DataFilter()
        {
            Filters = new List<Filter>();
        }

        public string Name { get; set; }

        public List<Filter> Filters { get; set; }

        /// <summary>
        /// When true the filters are combined with AND, otherwise with OR.
        /// </summary>
        public bool FilterIsAnd { get; set; } = true;
    }
}
