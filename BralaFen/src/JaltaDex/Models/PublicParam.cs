/*
 * Defines named collections of parameter items. Each item holds a name, a value and a type name
 * taken from that value.
 */
using System;
using System.Collections.Generic;

namespace JaltaDex.Models
{
    /// <summary>
    /// 公共参数
    /// </summary>
    public class PublicParam
    {
        /// <summary>
        /// 公共参数集合名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 公共参数项，集合中的集合
        /// </summary>
        public List<PublicParamItem> ParamItemList;

        /// <summary>
        /// Starts with an empty ParamItemList so items can be added at once.
        /// </summary>
        public PublicParam(string name)
        {
            this.Name = name;
            this.ParamItemList = new List<PublicParamItem>();
        }
    }

    public class PublicParamItem
    {
        /// <summary>
        /// Value的名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 参数基础值，可以是对象或者基础类型
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// Value的数据类型，如果是对象，则系统自动获取，如果是基础类型必须手工传进来
        /// </summary>
        public string DataType { get; set; }

        public PublicParamItem(string name, object value)
        {
            this.Name = name;
            this.Value = value;
            // The type name is the value's full runtime type name, e.g. 5 gives System.Int32; a
            // null value gives System.Object.
            this.DataType = value != null ? value.GetType().ToString() : "System.Object";
        }
    }
}
