/*
 * Loads parent-child table relations once per process from an XML file under the application base
 * path and caches them in static members shared by every caller. Each ViewDataSource element
 * becomes a ViewTableRelation holding a name and parent and child column lists. Nested elements
 * are filled recursively into Items, and unlike the data source loader, no version filter is
 * applied.
 */
using JaltaDex;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace BralaFen.Business
{
    public class ViewRelationTableHelper
    {
        /// <summary>
        /// Set even when loading fails, so an absent or unreadable file yields an empty or partial
        /// list for the rest of the process.
        /// </summary>
        private static bool _loaded { get; set; }

        private static List<ViewTableRelation> _viewTableRelations { get; set; }

        public static List<ViewTableRelation> GetViewTableRelations()
        {
            if (!_loaded)
            {
                LoadConfigData();
                _loaded = true;
            }
            return _viewTableRelations;
        }
        private static void LoadConfigData()
        {
            try
            {
                _viewTableRelations = new List<ViewTableRelation>();
                string path = Path.Combine(QDPath.GetBaseDirectory(App.BasePath), "主从表关系.xml");
                if (File.Exists(path))
                {
                    XElement root = XElement.Load(path);
                    IEnumerable<XElement> elements = root.Elements("ViewDataSource");
                    foreach (XElement xe in elements)
                    {
                        ViewTableRelation addItem = new ViewTableRelation();
                        // Added before being filled, so an exception swallowed below can leave a
                        // partly filled relation in the list.
                        _viewTableRelations.Add(addItem);
                        FillViewData(xe, addItem);
                    }
                }
            }
            catch (Exception) { }
        }

        internal static void FillViewData(XElement xe, ViewTableRelation viewData)
        {
            var name = xe.Attribute("Name")?.Value ?? "";
            viewData.Name = name;
            viewData.ParentColumns = xe.Attribute("ParentColumns")?.Value ?? "";
            viewData.ChildColumns = xe.Attribute("ChildColumns")?.Value ?? "";
            if (xe.HasElements)
            {
                foreach (XElement xe2 in xe.Elements("ViewDataSource"))
                {
                    ViewTableRelation addItem = new ViewTableRelation();
                    viewData.Items.Add(addItem);
                    FillViewData(xe2, addItem);
                }
            }
        }
    }
}
