using JaltaDex.Models;
using JaltaDex.Model;
using BralaFen.Models.DataModels;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using unvell.ReoGrid;

namespace JaltaDex
{
    /// <summary>
    /// Root of a saved report template. Members marked JsonIgnore are runtime-only and come back
    /// empty or default after loading from JSON.
    /// </summary>
    public class ReportDesignerData
    {
        /// <summary>
        /// Every list and the three workbooks are created here, so a fresh template never holds
        /// null collections. ParamList, ViewDataSources, DataSources, ViewTableRelation and
        /// ParameterClass are left null.
        /// </summary>
        public ReportDesignerData()
        {
            TableDataSources = new List<TableDataSource>();
            Relations = new List<Relation>();
            Totals = new List<Total>();
            Zones = new List<Zone>();
            Parameters = new List<Parameter>();
            ZoneRows = new List<ZoneRow>();
            DataFilters = new List<DataFilter>();
            htSourceName = new Hashtable();
            TopRows = new List<ZoneRow>();
            FootRows = new List<ZoneRow>();
            TopCells = new List<ZoneRow>();
            MainCells = new List<ZoneRow>();
            FootCells = new List<ZoneRow>();
            // Top, main and foot areas each get their own workbook. They are JsonIgnore, so their
            // contents are not written to JSON and must be rebuilt from the row and cell lists
            // after loading.
            TopWorkbook = WorkbookHelper.CreateWorkbook();
            MainWorkbook = WorkbookHelper.CreateWorkbook();
            FootWorkbook = WorkbookHelper.CreateWorkbook();
            Aggregates = new List<jAggregate>();
        }

        /// <summary>
        /// 顶端文档
        /// </summary>
        [JsonIgnore]
        public IWorkbook TopWorkbook { get; set; }

        /// <summary>
        /// 主文档
        /// </summary>
        [JsonIgnore]
        public IWorkbook MainWorkbook { get; set; }

        /// <summary>
        /// 底端文档
        /// </summary>
        [JsonIgnore]
        public IWorkbook FootWorkbook { get; set; }

        /// <summary>
        /// 数据源，保存的json数据
        /// </summary>
        public List<TableDataSource> TableDataSources { get; set; }

        /// <summary>
        /// 参数变量列表
        /// </summary>
        public List<Parameter> Parameters { get; set; }

        /// <summary>
        /// 公共参数列表
        /// </summary>
        public List<PublicParam> ParamList { get; set; }

        /// <summary>
        /// view数据源
        /// </summary>
        [JsonIgnore]
        public List<ViewDataSource> ViewDataSources { get; set; }
        /// <summary>
        /// Runtime-only list, separate from ViewDataSources; it is not saved with the template.
        /// </summary>
        [JsonIgnore]
        public List<ViewDataSource> DataSources { get; set; }
        /// <summary>
        /// Runtime-only relation tree; only Relations is saved.
        /// </summary>
        [JsonIgnore]
        public List<ViewTableRelation> ViewTableRelation { get; set; }

        /// <summary>
        /// 表数据关系，只是数据源之间关系
        /// </summary>
        public List<Relation> Relations { get; set; }

        /// <summary>
        /// 计算字段数据
        /// </summary>
        public List<Total> Totals { get; set; }

        /// <summary>
        /// 报表页面名称
        /// </summary>
        public string ReportPageName { get; set; }

        /// <summary>
        /// 是否横向
        /// </summary>
        public bool Landscape { get; set; }

        /// <summary>
        /// 方向
        /// </summary>
        public string Direction
        {
            // Derived from Landscape only and has no setter; change Landscape to change it.
            get
            {
                return this.Landscape ? "横向" : "纵向";
            }
        }

        /// <summary>
        /// 报表模板的纸张大小
        /// </summary>
        public string RawPaperSize { get; set; } = "9";

        /// <summary>
        /// 纸张名称
        /// </summary>
        public string PaperModel
        {
            // Only two outcomes: IsA3 true gives "A3", anything else gives "A4", whatever
            // RawPaperSize holds.
            get
            {
                return IsA3 ? "A3" : "A4";
            }
        }

        /// <summary>
        /// 是否A3
        /// </summary>
        public bool IsA3 { get; set; }

        /// <summary>
        /// 水印的字体 
        /// </summary>
        public string Watermark_Font { get; set; } = "宋体, 60pt";

        /// <summary>
        /// 区域列表
        /// </summary>
        public List<Zone> Zones { get; set; }

        /// <summary>
        /// 报表表格数据
        /// </summary>
        public List<ZoneRow> ZoneRows { get; set; }

        /// <summary>
        /// 顶端报表表格数据
        /// </summary>
        public List<ZoneRow> TopRows { get; set; }

        /// <summary>
        /// 底端报表表格数据
        /// </summary>
        public List<ZoneRow> FootRows { get; set; }

        /// <summary>
        /// 报表宽度
        /// </summary>
        public double ReportWidth { get; set; } = 718;

        /// <summary>
        /// 是否行填充
        /// </summary>
        public bool IsRowFill { get; set; }

        /// <summary>
        /// 填充行的高度
        /// </summary>
        public int FillRowHeight { get; set; }

        /// <summary>
        /// 数据过滤条件
        /// </summary>
        [JsonIgnore]
        public List<DataFilter> DataFilters { get; set; }

        /// <summary>
        /// 脚本
        /// </summary>
        public string Script { get; set; }

        /// <summary>
        /// 含有页头
        /// </summary>
        public bool HavePageHeader { get; set; }

        /// <summary>
        /// 含有页合计
        /// </summary>
        public bool HavePageCount { get; set; }

        /// <summary>
        /// 含有表合计
        /// </summary>
        public bool HaveTableCount { get; set; }

        /// <summary>
        /// 含有标题
        /// </summary>
        public bool HaveTitle { get; set; }

        /// <summary>
        /// 含有页顶
        /// </summary>
        public bool HavePageTop { get; set; }

        /// <summary>
        /// 标题不显示
        /// </summary>
        public bool NoShowTitle { get; set; }

        /// <summary>
        /// 页顶不显示
        /// </summary>
        public bool NoShowPageTop { get; set; }

        /// <summary>
        /// 页脚不显示
        /// </summary>
        public bool NoShowPageBottom { get; set; }


        /// <summary>
        /// 零值不显示
        /// </summary>
        public bool HideZeros { get; set; } = true;

        /// <summary>
        /// 参数对象
        /// </summary>
        public ParameterClass ParameterClass { get; set; }

        /// <summary>
        /// 第一次修改页边距,初始为true,报表设计器打开后,修改成0
        /// </summary>
        public bool IsFirstModifyMargin { get; set; } = true;

        /// <summary>
        /// 顶边距
        /// </summary>
        public decimal TopMargin { get; set; } = decimal.One;

        /// <summary>
        /// 左边距
        /// </summary>
        public decimal LeftMargin { get; set; } = decimal.One;

        /// <summary>
        /// 右边距
        /// </summary>
        public decimal RightMargin { get; set; } = decimal.One;

        /// <summary>
        /// 底边距
        /// </summary>
        public decimal BottomMargin { get; set; } = decimal.One;

        /// <summary>
        /// 报表数据范围
        /// </summary>
        public string DataRange { get; set; }

        /// <summary>
        /// 标题显示条件
        /// </summary>
        public string TitleShowCondition { get; set; }

        /// <summary>
        /// source集合
        /// </summary>
        public Hashtable htSourceName { get; set; }

        /// <summary>
        /// 数值列汇总类型数据
        /// </summary>
        public List<jAggregate> Aggregates { get; set; }

        /// <summary>
        /// 顶端主区域指定单元格数据
        /// </summary>
        public List<ZoneRow> TopCells { get; set; }

        /// <summary>
        /// 主区域指定单元格数据
        /// </summary>
        public List<ZoneRow> MainCells { get; set; }

        /// <summary>
        /// 底端主区域指定单元格数据
        /// </summary>
        public List<ZoneRow> FootCells { get; set; }

        /// <summary>
        /// 是否奇偶页边距
        /// </summary>
        public bool IsEvenPageMargins { get; set; } 
    }
}
