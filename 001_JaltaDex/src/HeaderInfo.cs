using System.Collections.Generic;

namespace JaltaDex
{
    public class HeaderInfo
    {
        /// <summary>
        /// One value serves as the height of a row or the width of a column, depending on which
        /// header this describes.
        /// </summary>
        public HeaderInfo(string name, ushort heightOrWidth)
        {
            Name = name;

            HeightOrWidth = heightOrWidth;

            ContentList = new List<CellContentInfo>();
        }

        public string Name { get; set; }

        public ushort HeightOrWidth { get; set; }
        public List<CellContentInfo> ContentList { get; set; }

        /// <summary>
        /// IsMerged and Top can only be set from within this assembly.
        /// </summary>
        public bool IsMerged { get; internal set; }

        public ushort Top { get; internal set; }
    }
}
