/*
 * Pairs a view column's name with its caption.
 */
namespace JaltaDex
{
    public class ViewColumn
    {
        public string Name { get; set; }

        public string Caption { get; set; }

    }
}
