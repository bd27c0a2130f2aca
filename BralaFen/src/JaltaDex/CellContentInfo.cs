using System.Collections.Generic;

namespace JaltaDex
{
    /// <summary>
    /// 内容信息
    /// </summary>
    public class CellContentInfo
    {
        /// <summary>
        /// Only the name is set here; font fields stay null or 0 and alignment starts at top left.
        /// </summary>
        public CellContentInfo(string name)
        {
            this.Name = name;
        }

        /// <summary>
        /// 内容
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 上下位置
        /// </summary>
        public VerticalPosition Vertical { get; set; } =  VerticalPosition.TopAlign;

        /// <summary>
        /// 左右位置
        /// </summary>
        public HorizontalPosition Horizontal { get; set; } = HorizontalPosition.LeftAlign;

        /// <summary>
        /// 是否粗体
        /// </summary>
        public bool IsBold { get; set; }

        /// <summary>
        /// 字体名
        /// </summary>
        public string FontName { get; set; }

        /// <summary>
        /// 字体大小
        /// </summary>
        public float FontSize { get; set; }

        /// <summary>
        /// 单行合并
        /// </summary>
        public List<CellContentInfo> MergedRowList { get; set; }

        /// <summary>
        /// 单列合并
        /// </summary>
        public List<CellContentInfo> MergedColList { get; set; }
    }
}
