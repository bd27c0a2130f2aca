using System;
using FastReport.Utils.Json.Serialization;

namespace JaltaDex.Model
{
    /// <summary>
    /// One row of a zone in the grid, tied to its zone by ID.
    /// </summary>
    public class ZoneRow
    {
        /// <summary>
        /// ZoneRow行标识
        /// </summary>
        public System.Guid XH { get; set; }
        /// <summary>
        /// Each row gets a new Guid and grows by default.
        /// </summary>
        public ZoneRow()
        {
            XH = System.Guid.NewGuid();
            自动扩大 = true;
        }

        /// <summary>
        /// Zone行对应ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Zone名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The int ID widened to a long; not saved to JSON.
        /// </summary>
        [JsonIgnore]
        public long DistintID
        {
            get
            {
                return ID;
            }
        }

        /// <summary>
        /// 父项
        /// </summary>
        public int ParentID { get; set; } = -1;

        /// <summary>
        /// 对应数据源名称
        /// </summary>
        public string SourceName { get; set; }

        /// <summary>
        /// 对应数据源区域类型
        /// </summary>
        public ZoneType ZoneType { get; set; }

        /// <summary>
        /// 对应Zone
        /// </summary>
        public Zone Zone { get; set; }

        /// <summary>
        /// 纵向扩大
        /// </summary>
        public bool 自动扩大 { get; set; } = true;

        /// <summary>
        /// Zone填充至页面底部
        /// </summary>
        public bool 填充至底部 { get; set; }

        /// <summary>
        /// Zone不填充至页面底部
        /// </summary>
        public bool 不填充至底部 { get; set; }

        /// <summary>
        /// Zone不自动扩大
        /// </summary>
        public bool 不自动扩大 { get; set; }

        /// <summary>
        /// 脚本对应内容
        /// </summary>
        public string ScriptText { get; set; }

        /// <summary>
        /// 行数
        /// </summary>
        public int CurRow { get; set; }

        /// <summary>
        /// 列数
        /// </summary>
        public int CurCol { get; set; }
    }
}
