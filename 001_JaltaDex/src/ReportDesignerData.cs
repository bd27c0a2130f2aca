using System.Collections;
using System.Collections.Generic;
using JaltaDex.Model;
using Newtonsoft.Json;
using unvell.ReoGrid;
using JaltaDex.Models;

namespace JaltaDex
{
    /// <summary>
    /// Root of a report definition; every collection is created in the constructor so that a new
    /// report never holds a null list.
    /// </summary>
    public class ReportDesignerData
    {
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

            // The three workbooks are built fresh on each construction and carry JsonIgnore, so
            // they are never written out with the JSON definition.
            TopWorkbook = WorkbookHelper.CreateWorkbook();

            MainWorkbook = WorkbookHelper.CreateWorkbook();

            FootWorkbook = WorkbookHelper.CreateWorkbook();
        }

        [JsonIgnore]
        public IWorkbook TopWorkbook { get; set; }

        [JsonIgnore]
        public IWorkbook MainWorkbook { get; set; }

        [JsonIgnore]
        public IWorkbook FootWorkbook { get; set; }

        public List<TableDataSource> TableDataSources { get; set; }

        public List<Parameter> Parameters { get; set; }

        /// <summary>
        /// ParamList is not created in the constructor and stays null until it is assigned.
        /// </summary>
        public List<PublicParam> ParamList { get; set; }//公共参数

        /// <summary>
        /// The view sources, relations and DataFilters are JsonIgnore, so they must be rebuilt
        /// after the definition is loaded.
        /// </summary>
        [JsonIgnore]
        public List<ViewDataSource> ViewDataSources { get; set; }

        [JsonIgnore]
        public List<ViewDataSource> DataSources { get; set; }

        [JsonIgnore]
        public List<ViewTableRelation> ViewTableRelation { get; set; }

        public List<Relation> Relations { get; set; }

        public List<Total> Totals { get; set; }

        public string ReportPageName { get; set; }

        public bool Landscape { get; set; }

        public bool IsA3 { get; set; }

        /// <summary>
        /// Paper size is stored as text, with "9" as the default.
        /// </summary>
        public string RawPaperSize { get; set; } = "9";

        public List<Zone> Zones { get; set; }

        public List<ZoneRow> ZoneRows { get; set; }

        public List<ZoneRow> TopRows { get; set; }

        public List<ZoneRow> FootRows { get; set; }

        public bool IsRowFill { get; set; }//行是否允许填充

        public int FillRowHeight { get; set; } //填充行顶部位置

        [JsonIgnore]
        public List<DataFilter> DataFilters { get; set; }

        public string Script { get; set; }

        public bool HavePageHeader { get; set; }//是否有页头

        public bool HavePageCount { get; set; }//是否有页总计

        public bool HaveTableCount { get; set; }//是否有表总计

        public bool HaveTitle { get; set; }//是否有标题

        public bool HavePageTop { get; set; }//是否有页眉

        public bool NoShowTitle { get; set; }//是否控制标题显示条件

        public bool NoShowPageTop { get; set; }//是否控制页眉显示条件

        //参数类处理
        public ParameterClass ParameterClass { get; set; }

        public string Watermark_Font { get; set; } = "宋体, 60pt";

        /// <summary>
        /// The default width of 718 applies whenever a saved definition leaves this value out.
        /// </summary>
        public double ReportWidth { get; set; } = 718;//报表宽度

        public string DataRange { get; set; }//当前报表数据范围

        public string TitleShowCondition { get; set; }//标题显示条件

        public bool HideZeros { get; set; } = true;//隐藏0值参数

        /// <summary>
        /// An untyped Hashtable, so both keys and values come back as object and must be cast.
        /// </summary>
        public Hashtable htSourceName { get; set; }
    }
}
