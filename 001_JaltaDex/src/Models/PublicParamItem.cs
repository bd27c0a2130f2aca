using System;
using System.Collections.Generic;

namespace JaltaDex.Models
{
    public class PublicParam
    {
        /// <summary>
        /// ParamItemList is a public field that the constructor always fills with a new list.
        /// </summary>
        public List<PublicParamItem> ParamItemList;
        public PublicParam(string name)
        {
            Name =name;
            ParamItemList = new List<PublicParamItem>();
        }
        public string Name { get; set; }
    }

    //公共参数
    public class PublicParamItem
    {
        public string Name { get; set; }

        public object Value { get; set; }

        public string DataType { get; set; }

        public PublicParamItem(string name, object value)
        {
            Name = name;
            Value = value;
            // The type name comes from the runtime type of the value, for example "System.Int32"
            // for 5, and a null value gives "System.Object".
            DataType = value != null ? value.GetType().ToString() : "System.Object";
        }
    }
}
