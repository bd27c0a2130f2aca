/*
 * Reads report-function definitions from ReportFunc.xml into a list of FuncType groups, each
 * holding its FuncItem entries. The file is looked up in App.BasePath when that is set, otherwise
 * in the application domain's base directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using JaltaDex;
using JaltaDex.Model;

namespace BralaFen.Business
{
    /// <summary>
    /// 报表函数业务类
    /// </summary>
    public class FuncHelper
    {
        /// <summary>
        /// 加载报表函数配置信息
        /// </summary>
        /// <returns></returns>
        public List<FuncType> LoadConfigData()
        {
            // Any exception below is swallowed, so callers get whatever was built before the
            // failure, and a missing file gives an empty list. Each FuncType is added to the list
            // before its items are read, so a bad item leaves its group only partly filled.
            List<FuncType> funcTypes = new List<FuncType>();
            try
            {
                string path = Path.Combine(QDPath.GetBaseDirectory(App.BasePath), "ReportFunc.xml");

                if (File.Exists(path))
                {
                    XElement root = XElement.Load(path);
                    var elements = root.Elements("FuncType");
                    foreach (XElement item in elements)
                    {
                        FuncType funcType = new FuncType();
                        funcType.TypeName = item.Attribute("Name").Value;
                        funcTypes.Add(funcType);
                        foreach (XElement subitem in item.Elements("FuncItem"))
                        {
                            FuncItem funcItem = new FuncItem();
                            funcItem.ItemName = subitem.Attribute("Name").Value;
                            funcItem.Content = subitem.Attribute("Content").Value;
                            // SystemVariables is optional: when it is absent the item keeps its
                            // default, and when it is present it must parse as true or false.
                            if (subitem.Attribute("SystemVariables") != null)
                                funcItem.SystemVariables = bool.Parse(subitem.Attribute("SystemVariables").Value);
                            funcType.FuncItems.Add(funcItem);
                        }
                    }
                }
            }
            catch
            {
            }
            return funcTypes;
        }
    }
}
