using System;

namespace JaltaDex
{
    /// <summary>
    /// 数据源关系
    /// </summary>
    public class Relation
    {
        /// <summary>
        /// Each relation gets a fresh Guid, so two relations built separately never share an ID. A
        /// value loaded from JSON overwrites it.
        /// </summary>
        public Relation()
        {
            ID = Guid.NewGuid();
        }

        /// <summary>
        /// 是否起效
        /// </summary>
        public bool Enable { get; set; } = true;

        /// <summary>
        /// 标识
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 父数据源名称
        /// </summary>
        public string ParentDataSource { get; set; }

        /// <summary>
        /// 子数据源名称
        /// </summary>
        public string ChildDataSource { get; set; }

        /// <summary>
        /// 父关联字段
        /// </summary>
        public string ParentColumns { get; set; }

        /// <summary>
        /// 子关联字段
        /// </summary>
        public string ChildColumns { get; set; }
    }
}
