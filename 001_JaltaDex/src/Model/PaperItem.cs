namespace JaltaDex.Model
{
    /// <summary>
    /// Both Direction and Width are held as text and are not parsed.
    /// </summary>
    public class PaperItem
    {
        public string ItemName { get; set; }

        public string Direction { get; set; }

        public string Width { get; set; }
    }
}
