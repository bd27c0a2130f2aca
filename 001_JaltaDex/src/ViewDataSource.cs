using System.Collections.Generic;

namespace JaltaDex
{
    /// <summary>
    /// One node of a tree; IsDataSource tells an actual source apart from a folder that only groups
    /// its Items.
    /// </summary>
    public class ViewDataSource
    {


        public ViewDataSource()
        {
            Items = new List<ViewDataSource>();

            ViewColumns = new List<ViewColumn>();
        }

        public string ID { get; set; }

        public string Name { get; set; }

        public string LinkedDataSourceName { get; set; }

        /// <summary>
        /// 类似文件夹
        /// </summary>
        public List<ViewDataSource> Items { get; set; }

        public List<ViewColumn> ViewColumns { get; set; }

        public bool IsDataSource { get; set; }

        /// <summary>
        /// Holds an object reference that is separate from LinkedDataSourceName, so the two can
        /// fall out of step.
        /// </summary>
        public TableDataSource LinkedDataSource { get; set; }

        public string FilterStr { get; set; }

        public string ParentColumns { get; set; }
        public string ChildColumns { get; set; }

        public string DataRange { get; set; }

    }
}
