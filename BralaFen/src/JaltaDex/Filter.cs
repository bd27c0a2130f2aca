/*
 * One selectable filter entry: a key and a value plus the table name, filter expression and sort
 * expression that DataFilter reads only while IsChecked is true.
 */
namespace JaltaDex
{
    public class Filter
    {
        public Filter()
        {
        }

        public string Key { get; set; }

        public string Value { get; set; }

        public bool IsChecked { get; set; }

        /// <summary>
        /// 表名
        /// </summary>
        public string SqlTableName { get; set; }

        /// <summary>
        /// 过滤表达式
        /// </summary>
        public string SqlFilterExpression { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public string SqlSortExpression { get; set; }
    }
}
