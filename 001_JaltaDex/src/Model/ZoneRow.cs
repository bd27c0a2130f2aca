using System;
using JaltaDex.Model;

namespace JaltaDex.Model
{
    public class ZoneRow
    {
        /// <summary>
        /// A new zone row begins with 自动扩大 set to true and every other option false.
        /// </summary>
        public ZoneRow()
        {
            XH = Guid.NewGuid();
            自动扩大 = true;
        }

        public int ParentID { get; set; } = -1;

        public Guid XH { get; set; }

        public int ID { get; set; }

        public string Name { get; set; }

        public string SourceName { get; set; }

        public ZoneType ZoneType { get; set; }

        public Zone Zone { get; set; }

        public bool 自动扩大 { get; set; }
        /// <summary>
        /// These paired flags are independent booleans, so nothing here stops a conflicting pair
        /// from both being true.
        /// </summary>
        public bool 填充至底部 { get; set; }
        public bool 不填充至底部 { get; set; }
        public bool 不自动扩大 { get; set; }

    }
}
