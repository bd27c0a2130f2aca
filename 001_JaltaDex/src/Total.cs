namespace JaltaDex
{
    /// <summary>
    /// 总计
    /// </summary>
    public class Total
    {
        /// <summary>
        /// Every member is a free-form string with no check on its content.
        /// </summary>
        public Total() { }

        public string Name { get; set; }

        public string Expression { get; set; }

        public string Evaluator { get; set; }

        public string PrintOn { get; set; }
    }
}
