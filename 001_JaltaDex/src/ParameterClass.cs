using System.Collections.Generic;
using JaltaDex.Models;

namespace JaltaDex
{
    public class ParameterClass
    {
        /// <summary>
        /// ParamList is a public field that starts as an empty list, while the dictionary property
        /// starts as null.
        /// </summary>
        public List<PublicParam> ParamList = new List<PublicParam>();//公共参数
        public string BasePath { get; set; }
        public string BaseZyPath { get; set; }
        public string ReportDataPath { get; set; }//数据路径位置
        public Dictionary<string,string> PublicParameterDic { get; set; }//公共参数
        public string RationVersion { get; set; }//报表版本（区分测试版）
    }
}
