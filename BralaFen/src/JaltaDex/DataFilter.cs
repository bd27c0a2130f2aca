/*
 * Holds a named set of filters and merges the checked ones into one table name, one sort
 * expression and one filter expression for a query. Unchecked filters take no part in any result.
 * The count and the Get methods each read the Filters list afresh, so changing the list or its
 * check flags changes their next result.
 */
using System;
using System.Collections.Generic;
using FastReport.Utils.Json.Serialization;

namespace JaltaDex
{
    public class DataFilter
    {
        public DataFilter()
        {
            Filters = new List<Filter>();
        }

        public string Name { get; set; }

        /// <summary>
        /// 是否满足所有条件
        /// </summary>
        public bool FilterIsAnd { get; set; } = true;

        /// <summary>
        /// The constructor creates this list empty. If it is set to null, CheckedCount and every
        /// Get method throw when they enumerate it.
        /// </summary>
        public List<Filter> Filters { get; set; }

        /// <summary>
        /// Counts the filters with IsChecked set, recomputed on every read.
        /// </summary>
        [JsonIgnore]
        public int CheckedCount
        {
            get
            {
                int c = 0;
                foreach (Filter filter in Filters)
                {
                    if (filter.IsChecked)
                        c++;
                }
                return c;
            }
        }

        /// <summary>
        /// Returns the table name of the first checked filter that has a non-empty one, or an empty
        /// string if none does; later filters are ignored.
        /// </summary>
        public string GetTableName()
        {
            string s = "";
            foreach (Filter filter in Filters)
            {
                if (filter.IsChecked)
                {
                    if (!string.IsNullOrEmpty(filter.SqlTableName))
                    {
                        s = filter.SqlTableName;
                        break;
                    }
                }
            }
            return s;
        }

        public string GetSortExpression()
        {
            string s = "";
            foreach (Filter filter in Filters)
            {
                if (filter.IsChecked)
                {
                    if (!string.IsNullOrEmpty(filter.SqlSortExpression))
                    {
                        s = filter.SqlSortExpression;
                        break;
                    }
                }
            }
            return s;
        }

        /// <summary>
        /// Joins the non-empty expressions of checked filters, each wrapped in parentheses, with
        /// and when FilterIsAnd is true, else with or; e.g. "x&gt;1" and "y&lt;2" give "(x&gt;1)
        /// and (y&lt;2)", and no match gives an empty string.
        /// </summary>
        public string GetFilterExpression()
        {
            string s = "";
            String And = " or ";
            if (FilterIsAnd)
                And = " and ";
            foreach (Filter filter in Filters)
            {
                if (filter.IsChecked)
                {
                    if (!string.IsNullOrEmpty(filter.SqlFilterExpression))
                    {
                        if (!string.IsNullOrEmpty(s))
                            s += And;

                        s += "(" + filter.SqlFilterExpression + ")";
                    }
                }
            }

            return s;
        }
    }
}
