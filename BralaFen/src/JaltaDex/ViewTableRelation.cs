using System.Collections.Generic;

namespace JaltaDex
{
    /// <summary>
    /// Tree of relations; each node can hold child relations in Items.
    /// </summary>
    public class ViewTableRelation
    {
        public ViewTableRelation()
        {
            // Starts empty so a leaf relation has no children rather than null.
            Items = new List<ViewTableRelation>();
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 父结点关键字
        /// </summary>
        public string ParentColumns { get; set; }

        /// <summary>
        /// 子结点关键字
        /// </summary>
        public string ChildColumns { get; set; }

        /// <summary>
        /// 子项
        /// </summary>
        public List<ViewTableRelation> Items { get; set; }
    }
}
