/*
 * Groups function entries under a type name and describes paper settings. FuncType creates its
 * FuncItems list in the constructor, so it is never null on a new object. PaperItem keeps its
 * margins and page sizes as strings and its widths as doubles.
 */
using System.Collections.Generic;

namespace JaltaDex.Model
{
    /// <summary>
    /// 函数类型
    /// </summary>
    public class FuncType
    {
        public string TypeName { get; set; }

        /// <summary>
        /// 函数子项
        /// </summary>
        public List<FuncItem> FuncItems { get; set; }

        public FuncType()
        {
            this.FuncItems = new List<FuncItem>();
        }

    }

    /// <summary>
    /// A single function entry: its name, its content and a flag for system variables.
    /// </summary>
    public class FuncItem
    {
        public string ItemName { get; set; }

        public string Content { get; set; }

        public bool SystemVariables { get; set; }
    }

    /// <summary>
    /// A paper setup entry: name, direction, width, the four margins, the page size and the table
    /// print width.
    /// </summary>
    public class PaperItem
    {
        public string ItemName { get; set; }

        public string Direction { get; set; }

        public double Width { get; set; }

        /// <summary>
        /// 上
        /// </summary>
        public string Top { get; set; }

        /// <summary>
        /// 下
        /// </summary>
        public string Bottom { get; set; }

        /// <summary>
        /// 左
        /// </summary>
        public string Left { get; set; }

        /// <summary>
        /// 右
        /// </summary>
        public string Right { get; set; }

        /// <summary>
        /// 页面宽度
        /// </summary>
        public string PaperWidth { get; set; }

        /// <summary>
        /// 页面高度
        /// </summary>
        public string PaperHeight { get; set; }

        /// <summary>
        /// 表格宽度
        /// </summary>
        public double PrintWidth { get; set; }
    }
}
