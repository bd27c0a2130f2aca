using System.Collections.Generic;

namespace JaltaDex.Model
{
    /// <summary>
    /// A named group of function items, starting with an empty list.
    /// </summary>
    public class FuncType
    {
        public FuncType()
        {
            FuncItems = new List<FuncItem>();
        }
        public string TypeName { get; set; }
        public List<FuncItem> FuncItems { get; set; }
    }
    public class FuncItem
    {
        public string ItemName { get; set; }

        public string Content { get; set; }
        /// <summary>
        /// Marks an entry as a system variable rather than a function.
        /// </summary>
        public bool SystemVariables { get; set; }
    }
}
