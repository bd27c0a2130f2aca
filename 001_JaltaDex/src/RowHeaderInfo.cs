using System.Collections.Generic;

namespace JaltaDex
{
    public class RowHeaderInfo
    {
        /// <summary>
        /// Unlike HeaderInfo, IsMerged and Top have public setters here and both start at false and
        /// zero.
        /// </summary>
        public RowHeaderInfo(string name, ushort height)
        {
            Name = name;

            Height = height;

            ContentList = new List<CellContentInfo>();
        }
        public string Name { get; set; }

        public ushort Height { get; set; }

        public List<CellContentInfo> ContentList { get; set; }

        public bool IsMerged { get; set; }

        public ushort Top { get; set; }
    }
}
