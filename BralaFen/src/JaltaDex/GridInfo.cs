using System.Collections.Generic;

namespace JaltaDex
{
    /// <summary>
    /// 表格
    /// </summary>
    public class GridInfo
    {
        /// <summary>
        /// Both header lists start empty. RowCount and ColCount are kept apart from them and are
        /// not checked against their lengths.
        /// </summary>
        public GridInfo()
        {
            this.RowHeaderInfo = new List<RowHeaderInfo>();
            this.ColHeaderInfo = new List<ColHeaderInfo>();
        }
        /// <summary>
        /// 行数
        /// </summary>
        public int RowCount { get; set; }

        /// <summary>
        /// 列数
        /// </summary>
        public int ColCount { get; set; }

        /// <summary>
        /// 行头信息
        /// </summary>
        public List<RowHeaderInfo> RowHeaderInfo { get; set; }

        /// <summary>
        /// 列头信息
        /// </summary>
        public List<ColHeaderInfo> ColHeaderInfo { get; set; }
    }
}
