namespace JaltaDex
{
    /// <summary>
    /// Process-wide static settings shared by every caller, so setting one affects every designer
    /// opened afterwards in the same process.
    /// </summary>
    public class App
    {
        /// <summary>
        /// 基础数据包目录
        /// </summary>
        public static string BasePath { get; set; }

        /// <summary>
        /// 专用数据包目录
        /// </summary>
        public static string BaseZyPath { get; set; }

        /// <summary>
        /// 报表设计器加载的数据包目录(如果不传,则为基础数据包目录和专用数据包目录加载项包含的数据,如果传值,则传最全的数据路径)
        /// </summary>
        public static string ReportDataPath { get; set; }

        /// <summary>
        /// 版本信息，如果为空则使用公共版本信息RationVersion.xml，如果不为空则按版本信息进行检索
        /// 版本信息以工程目录(BaseZyPath)为依据
        /// </summary>
        public static string RationVersion { get; set; }
    }
}
