namespace JaltaDex
{
    /// <summary>
    /// 列头信息
    /// </summary>
    public class ColHeaderInfo
    {
        /// <summary>
        /// Width is a ushort, so it holds 0 to 65535 and cannot be negative.
        /// </summary>
        public ColHeaderInfo(string name, ushort width)
        {
            this.Name = name;
            this.Width = width;
        }

        /// <summary>
        /// 列头名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 列头宽度
        /// </summary>
        public ushort Width { get; set; }
    }
}
