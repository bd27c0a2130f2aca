/*
 * Pairs a label meant for display with its stored value.
 */
namespace BralaFen.Models.OtherModels
{
    public class PrintOnItem
    {
        public string Display { get; set; }
        public string Value { get; set; }
    }

}
