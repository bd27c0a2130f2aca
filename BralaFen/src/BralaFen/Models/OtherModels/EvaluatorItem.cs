/*
 * Pairs a label meant for display with the value it stands for.
 */
namespace BralaFen.Models.OtherModels
{
    public class EvaluatorItem
    {
        public string Display { get; set; }
        public string Value { get; set; }
    }
}
