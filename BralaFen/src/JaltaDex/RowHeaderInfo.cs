using System.Collections.Generic;

namespace JaltaDex
{
    /// <summary>
    /// 行头信息
    /// </summary>
    public class RowHeaderInfo
    {
        /// <summary>
        /// Row header with its own height and contents. Unlike HeaderInfo, IsMerged and Top can be
        /// set from outside.
        /// </summary>
        public RowHeaderInfo(string name, ushort height)
        {
            this.Name = name;
            this.Height = height;
            // Starts empty so contents can be added straight away.
            this.ContentList = new List<CellContentInfo>();
        }

        /// <summary>
        /// 行头名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 行头高度
        /// </summary>
        public ushort Height { get; set; }

        /// <summary>
        /// 行头内容里列表
        /// </summary>
        public List<CellContentInfo> ContentList { get; set; }

        /// <summary>
        /// 是否合并
        /// </summary>
        public bool IsMerged { get; set; }

        /// <summary>
        /// 顶部
        /// </summary>
        public ushort Top { get; set; }
    }
}
