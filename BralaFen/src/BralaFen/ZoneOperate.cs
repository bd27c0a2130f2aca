/*
 * Lists the zone actions a user can pick, each with a Chinese display description.
 */
using System.ComponentModel;

namespace BralaFen
{
    public enum ZoneOperate
    {
        /// <summary>
        /// 查看当前
        /// </summary>
        [Description("查看当前")]
        Current = 1,
        [Description("插入父细节")]
        InsParent = 2,
        [Description("插入细节")]
        InsSameNode = 3,
        [Description("插入子细节")]
        InsChildNode = 4
    }
}
