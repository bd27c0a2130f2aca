/*
 * Models a report data zone that links a data source, a parent zone and child zones, with row
 * indexes and layout flags. A new zone gets a fresh Guid, an empty child list and an empty
 * DataFilter. The copy constructor and Clone both pass through Assign, so a copy keeps its own new
 * ID and filter but takes over only the fields Assign copies.
 */
using System.Collections.Generic;
using System;
using FastReport.Utils.Json.Serialization;
using unvell.ReoGrid;

namespace JaltaDex.Model
{
    public class Zone
    {
        public Zone()
        {
            ID = System.Guid.NewGuid();
            ChildRow = new List<Zone>();
            dataFilter = new DataFilter();
        }

        public Zone(Zone zone) : this()
        {
            this.Assign(zone);
        }

        /// <summary>
        /// Copies only SourceName, the four row-kind flags and ChildRow, and does nothing when zone
        /// is null. ChildRow is copied as a reference, so both zones then share one child list.
        /// </summary>
        public void Assign(Zone zone)
        {
            if (zone != null)
            {
                this.SourceName = zone.SourceName;
                this.IsHeadRow = zone.IsHeadRow;
                this.IsFootRow = zone.IsFootRow;
                this.IsPageRow = zone.IsPageRow;
                this.IsTableRow = zone.IsTableRow;
                this.ChildRow = zone.ChildRow;
            }
        }

        /// <summary>
        /// Reads the first eight bytes of the Guid's byte array as a long, so two different IDs can
        /// give the same value.
        /// </summary>
        [JsonIgnore]
        public long DistintID
        {
            get
            {
                return BitConverter.ToInt64(ID.ToByteArray(), 0);
            }
        }

        #region 属性和字段
        public IWorkbook Owner { get; set; }

        public System.Guid ID { get; set; }

        /// <summary>
        /// 父项中对应的数据源 标识
        /// </summary>
        public Guid RelationID { get; set; }

        public string ParentRelationSource { get; set; }

        public string Name { get; set; }

        public string SourceName { get; set; }


        public string SourceNameXh { get; set; }

        public string SourceID { get; set; }

        public ZoneType ZoneType { get; set; }

        /// <summary>
        /// Returns the Parent property; SetParentZone writes that same property.
        /// </summary>
        public Zone GetParentZone()
        {
            return Parent;
        }

        public void SetParentZone(Zone value)
        {
            this.Parent = value;
        }

        public Zone Parent { get; set; }

        public bool IsHeadRow { get; set; }

        public bool IsFootRow { get; set; }

        public bool IsPageRow { get; set; }

        public bool IsTableRow { get; set; }

        /// <summary>
        /// These row indexes default to -1 rather than 0 until they are assigned.
        /// </summary>
        public int ParentID { get; set; } = -1;

        public int MainRow { get; set; } = -1;
        public int HeadRow { get; set; } = -1;
        public int FootRow { get; set; } = -1;

        public int PageCountRow { get; set; } = -1;

        public int PagePageRow { get; set; } = -1;

        public List<Zone> ChildRow { get; set; }

        public ViewDataSource ViewDataSource { get; set; }

        /// <summary>
        /// The constructor creates a fresh empty DataFilter for each zone; Assign does not copy it.
        /// </summary>
        public DataFilter dataFilter { get; set; }

        /// <summary>
        /// 数据区是否自动扩大
        /// </summary>
        public bool 自动扩大 { get; set; }

        /// <summary>
        /// 数据区是否允许跨页断行
        /// </summary>
        public bool 允许跨页断行 { get; set; }

        /// <summary>
        /// 数据区是否从新页开始
        /// </summary>
        public bool 从新页开始 { get; set; }

        /// <summary>
        /// 数据区子项明细为空
        /// </summary>
        public bool 子项明细为空 { get; set; }

        /// <summary>
        /// 数据区不显示
        /// </summary>
        public bool 数据区不显示 { get; set; }

        /// <summary>
        /// 数据区不显示的选项:大于 Greater、大于或等于 GreaterOrEqual、等于 =、小于 Less、小于或等于 LessOrEqual、不等于 NotEqual、为空 Empty、不为空 NotEmpty
        /// </summary>
        public string 数据区不显示选项 { get; set; }

        /// <summary>
        /// 标题是否每页显示
        /// </summary>
        public bool 标题每页显示 { get; set; }

        /// <summary>
        /// 脚注是否每页显示
        /// </summary>
        public bool 脚注每页显示 { get; set; }

        /// <summary>
        /// 数据源为空时标题是否显示
        /// </summary>
        public bool 数据源为空标题显示 { get; set; }

        /// <summary>
        /// 数据范围
        /// </summary>
        public string DataRange { get; set; }

        /// <summary>
        /// Backing field for StartSpace, which starts as an empty string rather than null.
        /// </summary>
        private string startSpace = "";

        /// <summary>
        /// 进入被打印出的第一张页时，预留的空白区域大小，实测需扣除上边距
        /// </summary>
        public string StartSpace
        { get { return startSpace; } set { startSpace = value; } }
        #endregion

        /// <summary>
        /// Builds a new zone through the copy constructor, so the clone gets a new ID and holds
        /// only the fields Assign copies.
        /// </summary>
        public Zone Clone()
        {
            return new Zone(this);
        }
    }
}
