using System.Collections.Generic;

namespace JaltaDex
{
    /// <summary>
    /// A tree of relations built the same way as the ViewDataSource folders.
    /// </summary>
    public class ViewTableRelation
    {
        public ViewTableRelation()
        {
            Items = new List<ViewTableRelation>();
        }


        public string Name { get; set; }

        public string ParentColumns { get; set; }

        public string ChildColumns { get; set; }


        /// <summary>
        /// 类似文件夹
        /// </summary>
        public List<ViewTableRelation> Items { get; set; }
    }
}
