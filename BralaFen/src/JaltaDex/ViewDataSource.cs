using System.Collections.Generic;

namespace JaltaDex
{
    /// <summary>
    /// Tree node for the data source view; a node can hold child nodes and columns.
    /// </summary>
    public class ViewDataSource
    {
        /// <summary>
        /// Both lists start empty so tree building can add to them without null checks.
        /// </summary>
        public ViewDataSource()
        {
            Items = new List<ViewDataSource>();
            ViewColumns = new List<ViewColumn>();
        }

        /// <summary>
        /// 标识
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Holds a name only; the LinkedDataSource object is kept separately and nothing here keeps
        /// the two in step.
        /// </summary>
        public string LinkedDataSourceName { get; set; }

        /// <summary>
        /// 子项
        /// </summary>
        public List<ViewDataSource> Items { get; set; }

        public List<ViewColumn> ViewColumns { get; set; }


        /// <summary>
        /// Tells real data sources apart from grouping nodes in the tree.
        /// </summary>
        public bool IsDataSource { get; set; }

        /// <summary>
        /// 关联的数据源
        /// </summary>
        public TableDataSource LinkedDataSource { get; set; }

        /// <summary>
        /// 筛选字段
        /// </summary>
        public string FilterStr { get; set; }

        /// <summary>
        /// 父结点关键字
        /// </summary>
        public string ParentColumns { get; set; }

        /// <summary>
        /// 子结点关键字
        /// </summary>
        public string ChildColumns { get; set; }

        /// <summary>
        /// 数据范围
        /// </summary>
        public string DataRange { get; set; }
    }
}
