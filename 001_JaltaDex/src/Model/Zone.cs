using System;
using System.Collections.Generic;
using unvell.ReoGrid;
using JaltaDex.Model;

namespace JaltaDex.Model
{
    /// <summary>
    /// 主带区
    /// </summary>
    public class Zone
    {
        /// <summary>
        /// The Guid and an empty filter are created on every construction, so a clone never shares
        /// them with its source.
        /// </summary>
        public Zone()
        {
            ID = Guid.NewGuid();

            ChildRow = new List<Zone>();
            dataFilter = new DataFilter();

        }

        /// <summary>
        /// Copies the source zone's settings after this() has created the new Guid, child list and
        /// filter.
        /// </summary>
        public Zone(Zone zone) : this()
        {
            Assign(zone);
        }

        /// <summary>
        /// A null argument leaves this zone unchanged.
        /// </summary>
        public void Assign(Zone zone)
        {
            if (zone != null)
            {
                SourceName = zone.SourceName;

                IsHeadRow = zone.IsHeadRow;

                IsFootRow = zone.IsFootRow;

                IsPageRow = zone.IsPageRow;

                IsTableRow = zone.IsTableRow;

                // The list reference is shared and not copied, so adding a child to a clone also
                // adds it to the source zone.
                ChildRow = zone.ChildRow;
            }
        }

        /// <summary>
        /// A value of -1 in these row indexes means that no row has been assigned.
        /// </summary>
        public int ParentID { get; set; } = -1;

        public int MainRow { get; set; } = -1;

        public int HeadRow { get; set; } = -1;

        public int FootRow { get; set; } = -1;

        public int PageCountRow { get; set; } = -1;

        public int PagePageRow { get; set; } = -1;

        public string StartSpace { get; set; } = "";

        public IWorkbook Owner { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// 关系ID
        /// </summary>
        public Guid RelationID { get; set; }

        /// <summary>
        /// 上一级数据源之间关系
        /// </summary>
        public string ParentRelationSource { get; set; }

        /// <summary>
        /// 带区标题
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 数据源名称
        /// </summary>
        public string SourceName { get; set; }

        public string SourceNameXh { get; set; }

        /// <summary>
        /// 数据源Id
        /// </summary>
        public string SourceID { get; set; }

        /// <summary>
        /// 带区类型
        /// </summary>
        public ZoneType ZoneType { get; set; }

        public Zone GetParentZone()
        {
            return Parent;
        }

        public void SetParentZone(Zone value)
        {
            Parent = value;
        }

        public Zone Parent { get; set; }

        public bool IsHeadRow { get; set; }

        public bool IsFootRow { get; set; }

        public bool IsPageRow { get; set; }

        public bool IsTableRow { get; set; }

        public List<Zone> ChildRow { get; set; }

        //视图数据源
        public ViewDataSource ViewDataSource { get; set; }

        /// <summary>
        /// 数据过滤器
        /// </summary>
        public DataFilter dataFilter { get; set; }

        #region 属性

        /// <summary>
        /// 克隆此带区对象，返回新的带区
        /// </summary>
        /// <returns></returns>
        public Zone Clone()
        {
            return new Zone(this);
        }

        /// <summary>
        /// 根据数据源的记录数目自动向下扩大
        /// </summary>
        public bool 自动扩大 { get; set; }

        /// <summary>
        /// 下一页开始时继续打印本带区，而不是换行打印“（续）”
        /// </summary>
        public bool 允许跨页断行 { get; set; }

        /// <summary>
        /// 每次打印本带区都从新一页开始，即在本带区之后立即换页
        /// </summary>
        public bool 从新页开始 { get; set; }

        /// <summary>
        /// 如果通过数据源没有取到数据，则强制打印此带区的内容
        /// </summary>
        public bool 子项明细为空 { get; set; }

        /// <summary>
        /// 不打印此带区
        /// </summary>
        public bool 数据区不显示 { get; set; }

        /// <summary>
        /// 不打印此带区条件
        /// </summary>
        public string 数据区不显示选项 { get; set; }

        /// <summary>
        /// 每页都出现此带区
        /// </summary>
        public bool 标题每页显示 { get; set; }

        public bool 脚注每页显示 { get; set; }

        /// <summary>
        /// 数据源取到空数据时继续显示带区标题
        /// </summary>
        public bool 数据源为空标题显示 { get; set; }

        #endregion

        /// <summary>
        /// 当前带区数据范围
        /// </summary>
        public string DataRange { get; set; }
    }

    /// <summary>
    /// 选项集合
    /// </summary>
    [Flags]
    public enum ZoneType
    {
        [System.ComponentModel.Description("主带区")]
        MainRow = 1,

        [System.ComponentModel.Description("标题")]
        HeadRow = 2,

        [System.ComponentModel.Description("脚注")]
        FootRow = 3,

        [System.ComponentModel.Description("页统计")]
        PageRow = 4,

        [System.ComponentModel.Description("表统计")]
        TableRow = 5,


        [System.ComponentModel.Description("页头")]
        PageHeaderRow = 6,


        [System.ComponentModel.Description("页眉")]
        PageBrowsRow = 7,


    }
}
