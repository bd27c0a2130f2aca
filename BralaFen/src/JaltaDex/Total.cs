namespace JaltaDex
{
    /// <summary>
    /// 计算字段
    /// </summary>
    public class Total
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 计算表达式
        /// </summary>
        public string Expression { get; set; }

        /// <summary>
        /// 计算范围
        /// </summary>
        public string Evaluator { get; set; }

        /// <summary>
        /// 打印
        /// </summary>
        public string PrintOn { get; set; }
    }
}
