namespace JaltaDex
{
    /// <summary>
    /// IsChecked starts as false on every new filter.
    /// </summary>
    public class Filter
    {
        public Filter() { }
         

        public string Key { get; set; }

        public string Value { get; set; }

        public bool IsChecked { get; set; }
    }
}
