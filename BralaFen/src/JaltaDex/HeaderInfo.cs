using System.Collections.Generic;

namespace JaltaDex
{
    /// <summary>
    /// Excel行
    /// </summary>
    public class HeaderInfo
    {
        /// <summary>
        /// Used for both rows and columns: HeightOrWidth is a row height or a column width,
        /// depending on use.
        /// </summary>
        public HeaderInfo(string name, ushort heightOrWidth)
        {
            this.Name = name;
            this.HeightOrWidth = heightOrWidth;
            // The content list starts empty. IsMerged and Top have internal setters, so only this
            // assembly can change them.
            this.ContentList = new List<CellContentInfo>();
        }

        /// <summary>
        /// 列表头名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 列头宽
        /// </summary>
        public ushort HeightOrWidth { get; set; }

        /// <summary>
        /// 内容信息
        /// </summary>
        public List<CellContentInfo> ContentList { get; set; }

        /// <summary>
        /// 是否合并单元格
        /// </summary>
        public bool IsMerged { get; internal set; }

        /// <summary>
        /// 顶部位置
        /// </summary>
        public ushort Top { get; internal set; }
    }
}
