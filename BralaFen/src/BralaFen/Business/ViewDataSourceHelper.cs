/*
 * Builds a tree of view data sources from an XML file in a base directory taken from the parameter
 * object's path. It skips any element whose RationVersion differs from the parameter's version.
 * GetViewDataSources loads once and caches the result. LoadConfigData reads the top-level
 * ViewDataSource elements, and FillViewData recursively fills each node's attributes, nested
 * sources and columns. FillViewData also appends to DataSources every kept node that has any child
 * element, children before parents, so DataSources is a flat list that GetViewDataSources resets
 * before loading.
 */
using JaltaDex;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace BralaFen.Business
{
    public class ViewDataSourceHelper
    {
        private ParameterClass _parameterClass;

        /// <summary>
        /// Set after the first load attempt whether it succeeded or not, so a missing or unreadable
        /// file is never retried for this instance.
        /// </summary>
        private bool _loaded { get; set; }
        private string _rationVersion { get; set; }
        private List<ViewDataSource> _viewDataSources { get; set; }

        public List<ViewDataSource> DataSources { get; set; }

        public ViewDataSourceHelper(ParameterClass parameterClass)
        {
            _parameterClass = parameterClass;
            // A null parameter object leaves the version null, which turns off version filtering
            // in IsShowDataSource.
            _rationVersion = _parameterClass?.RationVersion;
        }

        public List<ViewDataSource> GetViewDataSources()
        {
            if (!_loaded)
            {
                DataSources = new List<ViewDataSource>();
                LoadConfigData();
                _loaded = true;
            }
            return _viewDataSources;
        }

        private void LoadConfigData()
        {
            try
            {
                _viewDataSources = new List<ViewDataSource>();
                // Without a parameter the file is read from the application directory.
                string path = Path.Combine(QDPath.GetBaseDirectory(_parameterClass?.BaseZyPath), "设计器数据源.xml");
                if (File.Exists(path))
                {
                    XElement root = XElement.Load(path);
                    IEnumerable<XElement> elements = root.Elements("ViewDataSource");
                    foreach (XElement xe in elements)
                    {
                        if (!IsShowDataSource(xe))
                            continue;

                        // The node is added to the list before it is filled, so an exception
                        // thrown while filling is swallowed below and leaves a partly filled node
                        // in the result.
                        ViewDataSource addItem = new ViewDataSource();
                        _viewDataSources.Add(addItem);
                        FillViewData(xe, addItem);
                    }
                }
            }
            catch (Exception) { }
        }

        private bool IsShowDataSource(XElement xElement)
        {
            var isShow = true;
            // Example: with version "2", an element with RationVersion "3" is hidden, while one
            // with "2" or with no such attribute is shown; with no version every element is shown.
            if (string.IsNullOrEmpty(_rationVersion)) return isShow;
            var value = xElement.Attribute("RationVersion")?.Value ?? "";
            if (!string.IsNullOrEmpty(value) && value != _rationVersion)
                isShow = false;
            return isShow;
        }

        private void FillViewData(XElement xe, ViewDataSource viewData)
        {
            var name = xe.Attribute("Name")?.Value ?? "";
            // A missing IsDataSource attribute gives Convert.ToBoolean(null), which is false.
            var isDataSource = Convert.ToBoolean(xe.Attribute("IsDataSource")?.Value);
            var linkedDataSourceName = xe.Attribute("LinkedDataSourceName")?.Value ?? "";

            viewData.ID = xe.Attribute("ID")?.Value ?? "";
            viewData.Name = name;
            viewData.LinkedDataSourceName = linkedDataSourceName;
            viewData.IsDataSource = isDataSource;
            viewData.FilterStr = xe.Attribute("FilterStr")?.Value ?? "";
            viewData.ParentColumns = xe.Attribute("ParentColumns")?.Value ?? "";
            viewData.ChildColumns = xe.Attribute("ChildColumns")?.Value ?? "";
            viewData.DataRange = xe.Attribute("DataRange")?.Value ?? "";
            // Nested ViewDataSource elements pass the same version filter and become Items, and
            // Column elements map their Key attribute to Caption and Value to Name.
            if (xe.HasElements)
            {
                if (xe.Elements("ViewDataSource") != null)
                {
                    foreach (XElement xe2 in xe.Elements("ViewDataSource"))
                    {
                        if (!IsShowDataSource(xe2))
                            continue;

                        ViewDataSource addItem = new ViewDataSource();
                        viewData.Items.Add(addItem);
                        FillViewData(xe2, addItem);
                    }
                }

                if (xe.Elements("Column") != null)
                {
                    foreach (XElement xe2 in xe.Elements("Column"))
                    {
                        ViewColumn addItem = new ViewColumn();
                        viewData.ViewColumns.Add(addItem);
                        addItem.Caption = xe2.Attribute("Key")?.Value ?? "";
                        addItem.Name = xe2.Attribute("Value")?.Value ?? "";
                    }

                    // Runs for every node with any child element, since Elements returns an empty
                    // sequence rather than null; nested sources were added first, so children
                    // precede their parents in DataSources.
                    DataSources.Add(viewData);
                }
            }
        }
    }
}
