namespace JaltaDex
{
    /// <summary>
    /// 数据源列
    /// </summary>
    public class ViewColumn
    {
        /// <summary>
        /// Caption is the text shown to the user and Name is the column key.
        /// </summary>
        public string Name { get; set; }

        public string Caption { get; set; }
    }
}
