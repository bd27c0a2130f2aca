namespace JaltaDex
{
    public class ColHeaderInfo
    {
        /// <summary>
        /// Width is a ushort, so it must lie in the range 0 to 65535.
        /// </summary>
        public ColHeaderInfo(string name, ushort width)
        {
            Name = name;
            Width = width;
        }

        public string Name { get; set; }

        public ushort Width { get; set; }
    }
}
