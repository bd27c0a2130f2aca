/*
 * Bundles the data package paths, a version string and the public parameters into one object.
 */
using JaltaDex.Models;
using System.Collections.Generic;

namespace JaltaDex
{
    public class ParameterClass
    {
        /// <summary>
        /// A public field set to an empty list, unlike PublicParameterDic, which stays null until
        /// it is assigned.
        /// </summary>
        public List<PublicParam> ParamList = new List<PublicParam>();

        /// <summary>
        /// 基础数据包目录
        /// </summary>
        public string BasePath { get; set; }

        /// <summary>
        /// 专用数据包目录
        /// </summary>
        public string BaseZyPath { get; set; }

        /// <summary>
        /// 报表设计器加载的数据包目录(如果不传,则为基础数据包目录和专用数据包目录加载项包含的数据,如果传值,则传最全的数据路径)
        /// </summary>
        public string ReportDataPath { get; set; }

        public Dictionary<string,string> PublicParameterDic { get; set; }//公共参数

        /// <summary>
        /// 版本信息，如果为空则使用公共版本信息RationVersion.xml，如果不为空则按版本信息进行检索
        /// </summary>
        public string RationVersion { get; set; }
    }
}
