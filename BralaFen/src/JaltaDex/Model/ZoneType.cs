using System;
using System.ComponentModel;

namespace JaltaDex.Model
{
    /// <summary>
    /// 分区类型
    /// </summary>
    [Flags]
    public enum ZoneType
    {
        /// <summary>
        /// 主带区
        /// </summary>
        [Description("主带区")]
        MainRow = 1,
        /// <summary>
        /// 标题栏
        /// </summary>
        [Description("标题")]
        HeadRow = 2,
        /// <summary>
        /// 脚注栏
        /// </summary>
        [Description("脚注")]
        FootRow = 3,
        /// <summary>
        /// 页统计
        /// </summary>
        [Description("页统计")]
        PageRow = 4,
        /// <summary>
        /// 表统计
        /// </summary>
        [Description("表统计")]
        TableRow = 5,
        /// <summary>
        /// 页头
        /// </summary>
        [Description("页头")]
        PageHeaderRow = 6,
        /// <summary>
        /// 页眉
        /// </summary>
        [Description("页眉")]
        PageBrowsRow = 7,
        /// <summary>
        /// 页脚
        /// </summary>
        [Description("页脚")]
        PageFootRow = 8
    }
}
