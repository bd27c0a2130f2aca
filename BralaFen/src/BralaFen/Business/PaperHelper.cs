/*
 * Loads paper definitions from Paper.xml or from a given XML file: name, direction, width, margins
 * and sizes. It then matches them against a report's paper model and direction. PaperItems caches
 * the default file's list on first access. IsUpdReportAttr uses that cache to tell the caller
 * whether the report width must change, and on the first margin edit it copies the paper's margins
 * into the report. Both loaders swallow exceptions and return the items read so far.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using JaltaDex;
using JaltaDex.Model;

namespace BralaFen.Business
{
    /// <summary>
    /// 纸张配置业务类
    /// </summary>
    public class PaperHelper
    {
        /// <summary>
        /// Backing field for PaperItems, where null means not yet loaded. An empty list from a
        /// missing or failed file is still non-null, so it is cached and not retried.
        /// </summary>
        private List<PaperItem> paperItems;
        public List<PaperItem> PaperItems
        {
            get
            {
                if (paperItems == null)
                {
                    paperItems = LoadConfigData();
                }
                return paperItems;
            }
        }

        /// <summary>
        /// 加载纸张配置信息
        /// </summary>
        /// <returns></returns>
        public List<PaperItem> LoadConfigData()
        {
            List<PaperItem> paperItems = new List<PaperItem>();
            try
            {
                string path = Path.Combine(QDPath.GetBaseDirectory(App.BasePath), "Paper.xml");

                if (File.Exists(path))
                {
                    XElement root = XElement.Load(path);
                    var elements = root.Elements("Paper");
                    foreach (XElement item in elements)
                    {
                        PaperItem paperItem = new PaperItem();
                        // Name, Direction and Width are required on every Paper element. A missing
                        // one throws, which ends the loop and returns only the items already
                        // added.
                        paperItem.ItemName = item.Attribute("Name").Value;
                        paperItem.Direction = item.Attribute("Direction").Value;
                        paperItem.Width = double.Parse(item.Attribute("Width").Value);
                        // Margins and paper sizes are kept as strings, and callers parse them only
                        // when they are non-empty, so an absent attribute just leaves the value
                        // unset.
                        if (item.Attribute("Top") != null) paperItem.Top = item.Attribute("Top").Value;
                        if (item.Attribute("Bottom") != null) paperItem.Bottom = item.Attribute("Bottom").Value;
                        if (item.Attribute("Left") != null) paperItem.Left = item.Attribute("Left").Value;
                        if (item.Attribute("Right") != null) paperItem.Right = item.Attribute("Right").Value;
                        if (item.Attribute("PaperWidth") != null) paperItem.PaperWidth = item.Attribute("PaperWidth").Value;
                        if (item.Attribute("PaperHeight") != null) paperItem.PaperHeight = item.Attribute("PaperHeight").Value;
                        // PrintWidth is read only by this overload, and SetPrintReportWidth
                        // subtracts it from Width.
                        if (item.Attribute("PrintWidth") != null) paperItem.PrintWidth = double.Parse(item.Attribute("PrintWidth").Value);
                        paperItems.Add(paperItem);
                    }
                }
            }
            catch
            {
            }
            return paperItems;
        }

        /// <summary>
        /// 从纸张配置文件中读取
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public List<PaperItem> LoadConfigData(string path)
        {
            // Reads the same Paper elements as the parameterless overload but from any file, such
            // as one stored with a saved report. PrintWidth is not read here, so it keeps its
            // default.
            List<PaperItem> paperItems = new List<PaperItem>();
            try
            {
                if (File.Exists(path))
                {
                    XElement root = XElement.Load(path);
                    var elements = root.Elements("Paper");
                    foreach (XElement item in elements)
                    {
                        PaperItem paperItem = new PaperItem();
                        paperItem.ItemName = item.Attribute("Name").Value;
                        paperItem.Direction = item.Attribute("Direction").Value;
                        paperItem.Width = double.Parse(item.Attribute("Width").Value);
                        if (item.Attribute("Top") != null) paperItem.Top = item.Attribute("Top").Value;
                        if (item.Attribute("Bottom") != null) paperItem.Bottom = item.Attribute("Bottom").Value;
                        if (item.Attribute("Left") != null) paperItem.Left = item.Attribute("Left").Value;
                        if (item.Attribute("Right") != null) paperItem.Right = item.Attribute("Right").Value;
                        if (item.Attribute("PaperWidth") != null) paperItem.PaperWidth = item.Attribute("PaperWidth").Value;
                        if (item.Attribute("PaperHeight") != null) paperItem.PaperHeight = item.Attribute("PaperHeight").Value;
                        paperItems.Add(paperItem);
                    }
                }
            }
            catch
            {
            }
            return paperItems;
        }

        /// <summary>
        /// 判断是否需要更新报表属性
        /// </summary>
        /// <param name="MyReportDesignerData"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public bool IsUpdReportAttr(ReportDesignerData MyReportDesignerData, ref double width)
        {
            bool result = false;
            // Matches on both Direction and ItemName, and the first match wins. With no match,
            // width, the margins and the false result are left untouched.
            PaperItem paperItem = PaperItems.FirstOrDefault(p => p.Direction == MyReportDesignerData.Direction && p.ItemName == MyReportDesignerData.PaperModel);
            if (paperItem != null)
            {
                // Compares the doubles exactly. Example: with a configured Width of 800 and width
                // passed in as 780, width becomes 800 and the method returns true; passing 800
                // returns false.
                if (!paperItem.Width.Equals(width))
                {
                    result = true;
                    width = paperItem.Width;
                }

                // Margins are copied only while IsFirstModifyMargin is set. An empty configured
                // margin keeps the report's current value, and a non-numeric one makes
                // decimal.Parse throw.
                if (MyReportDesignerData.IsFirstModifyMargin)
                {
                    if (!string.IsNullOrEmpty(paperItem.Top)) MyReportDesignerData.TopMargin = decimal.Parse(paperItem.Top);
                    if (!string.IsNullOrEmpty(paperItem.Bottom)) MyReportDesignerData.BottomMargin = decimal.Parse(paperItem.Bottom);
                    if (!string.IsNullOrEmpty(paperItem.Left)) MyReportDesignerData.LeftMargin = decimal.Parse(paperItem.Left);
                    if (!string.IsNullOrEmpty(paperItem.Right)) MyReportDesignerData.RightMargin = decimal.Parse(paperItem.Right);
                }
            }
            return result;
        }

    }
}
