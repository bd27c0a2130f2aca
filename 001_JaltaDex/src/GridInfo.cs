using System.Collections.Generic;

namespace JaltaDex
{
    /// <summary>
    /// Both header lists start empty, while RowCount and ColCount start at zero and are never
    /// derived from the list lengths.
    /// </summary>
    public class GridInfo
    {
        public GridInfo()
        {
            RowHeaderInfo = new List<RowHeaderInfo>();

            ColHeaderInfo = new List<ColHeaderInfo>();
        }
        public int RowCount { get; set; }

        public int ColCount { get; set; }

        public List<RowHeaderInfo> RowHeaderInfo { get; set; }

        public List<ColHeaderInfo> ColHeaderInfo { get; set; }
    }
}
