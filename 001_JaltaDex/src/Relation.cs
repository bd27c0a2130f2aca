using System;

namespace JaltaDex
{
    public class Relation
    {
        /// <summary>
        /// Each relation gets a new Guid when it is created; deserialization then replaces it with
        /// the stored ID.
        /// </summary>
        public Relation()
        {
            ID = Guid.NewGuid();
        }

        public bool Enable { get; set; } = true;//是否启用

        public Guid ID { get; set; }

        /// <summary>
        /// 关系名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 主数据源
        /// </summary>
        public string ParentDataSource { get; set; }

        /// <summary>
        /// 副数据源
        /// </summary>
        public string ChildDataSource { get; set; }

        /// <summary>
        /// 主查询键列
        /// </summary>
        public string ParentColumns { get; set; }


        /// <summary>
        /// 子查询键列
        /// </summary>
        public string ChildColumns { get; set; }
    }
}
