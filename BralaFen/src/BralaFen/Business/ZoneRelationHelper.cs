/*
 * Adds and removes master-detail relations between a parent and a child data source in the shared
 * designer data, which must be assigned before either method is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JaltaDex;

namespace BralaFen.Business
{
    /// <summary>
    /// 分区主从关系帮助类
    /// </summary>
    public class ZoneRelationHelper
    {
        /// <summary>
        /// Shared designer state whose Relations list both methods change.
        /// </summary>
        public ReportDesignerData myReportDesignerData;
        #region 绑定数据源

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        public void DelRelation(Guid id)
        {
            // Removes only the first relation with this ID; a missing ID changes nothing.
            Relation rt = myReportDesignerData.Relations.FirstOrDefault(p => p.ID == id);
            if (rt != null)
            {
                myReportDesignerData.Relations.Remove(rt);
            }
        }

        /// <summary>
        /// 添加主从关系
        /// </summary>
        /// <param name="ParentDataSource"></param>
        /// <param name="ChildDataSource"></param>
        /// <param name="viewDataSource"></param>
        public Relation AddRelation(string ParentDataSource, string ChildDataSource, ViewDataSource viewDataSource)
        {
            Relation r = new Relation();
            // Named parent + "_" + child; the key columns are taken from the view source and the
            // relation is appended to Relations.
            r.Name = ParentDataSource + "_" + ChildDataSource;
            r.ParentDataSource = ParentDataSource;
            r.ChildDataSource = ChildDataSource;
            r.ParentColumns = viewDataSource.ParentColumns;
            r.ChildColumns = viewDataSource.ChildColumns;
            myReportDesignerData.Relations.Add(r);
            return r;
        }
        #endregion

    }
}
