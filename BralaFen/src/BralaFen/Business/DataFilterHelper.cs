/*
 * Reads the data-source filter XML file once per process and caches the result in static state, so
 * every later call to GetDataFilters returns that same list whatever arguments it gets.
 * LoadConfigData builds one DataFilter per DataFilter element that IsShowDataSource lets through,
 * with one Filter per child Filter element. A missing attribute becomes an empty string, and a
 * missing Checked becomes false.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.IO;
using JaltaDex;

namespace BralaFen.Business
{
    public class DataFilterHelper
    {
        /// <summary>
        /// Set after the first load even when loading threw, so a failed load is never retried.
        /// </summary>
        private static bool _loaded { get; set; }
        private static string _rationVersion { get; set; }
        private static string _path { get; set; }

        /// <summary>
        /// Null until the first GetDataFilters call; after it, an empty list if the file is absent.
        /// </summary>
        private static List<DataFilter> _dataFilters { get; set; }

        public static List<DataFilter> GetDataFilters(string rationVersion, string path)
        {
            if (!_loaded)
            {
                _rationVersion = rationVersion;
                _path = path;
                LoadConfigData();
                _loaded = true;
            }
            return _dataFilters;
        }

        private static void LoadConfigData()
        {
            try
            {
                _dataFilters = new List<DataFilter>();
                // The file is looked for in the directory QDPath.GetBaseDirectory gives for _path;
                // when nothing exists there the list stays empty.
                var filepath = Path.Combine(QDPath.GetBaseDirectory(_path), "数据源过滤条件.xml");
                if (File.Exists(filepath))
                {
                    var doc = XElement.Load(filepath);

                    var elements = doc.Elements("DataFilter");
                    foreach (XElement element in elements)
                    {
                        if (!IsShowDataSource(element))
                            continue;
                        DataFilter dataFilter = new DataFilter();
                        dataFilter.Name = element.Attribute("Name")?.Value ?? "";
                        _dataFilters.Add(dataFilter);
                        var subelements = element.Elements("Filter");
                        foreach (XElement subelement in subelements)
                        {
                            Filter filter = new Filter();
                            filter.Key = subelement.Attribute("Key")?.Value ?? "";
                            filter.Value = subelement.Attribute("Value")?.Value ?? "";
                            // bool.Parse accepts only true or false in any letter case; other text
                            // throws, and the catch below ends loading with only what was read so
                            // far.
                            filter.IsChecked = bool.Parse(subelement.Attribute("Checked")?.Value ?? "false");
                            filter.SqlTableName = subelement.Attribute("SqlTableName")?.Value ?? "";
                            filter.SqlFilterExpression = subelement.Attribute("SqlFilterExpression")?.Value ?? "";
                            filter.SqlSortExpression = subelement.Attribute("SqlSortExpression")?.Value ?? "";
                            dataFilter.Filters.Add(filter);
                        }
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Keeps an element when no ration version was given, when it has no RationVersion
        /// attribute, or when that attribute equals the given version exactly; given V2, elements
        /// marked V2 or unmarked pass and V1 is dropped.
        /// </summary>
        private static bool IsShowDataSource(XElement xElement)
        {
            bool isShow = true;

            if (string.IsNullOrEmpty(_rationVersion))
                return isShow;
            var version = xElement.Attribute("RationVersion")?.Value ?? "";
            if (!string.IsNullOrEmpty(version))
                if (version != _rationVersion)
                    isShow = false;
            return isShow;
        }
    }
}
