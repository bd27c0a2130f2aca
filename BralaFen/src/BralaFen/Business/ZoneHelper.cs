/*
 * Keeps a report designer's tree of zones and the flat list of sheet rows (ZoneRow) that stands
 * for it. SetZoneRows flattens the tree depth-first into consecutively numbered rows in the order
 * head, main, children, foot, page, table. The index methods rebuild row positions from counts
 * over myReportDesignerData.ZoneRows and rely on that same order. The insert methods reshape the
 * tree and set indentation, the temp-row methods keep each row ID equal to its list position, and
 * the delete and binding methods clear type flags, replace master-detail relations and hand out
 * per-source sequence numbers. myReportDesignerData must be assigned before any method that reads
 * it.
 */
using JaltaDex;
using JaltaDex.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Linq;

namespace BralaFen.Business
{
    /// <summary>
    /// 分区帮助类
    /// </summary>
    public class ZoneHelper
    {
        /// <summary>
        /// Filled by SetZoneRows; the lookup and count methods below read
        /// myReportDesignerData.ZoneRows instead, not this list.
        /// </summary>
        public List<ZoneRow> ZoneRows = new List<ZoneRow>();
        /// <summary>
        /// Shared designer state (zone tree, rows, relations, sequence table); almost every method
        /// dereferences it, so it must be set first.
        /// </summary>
        public ReportDesignerData myReportDesignerData;
        /// <summary>
        /// 根据当前选择的行获取Zone数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ZoneRow FindZoneRow(int id)
        {
            // Returns null when no row has this ID; after the temp-row methods run, IDs equal list
            // positions.
            return myReportDesignerData.ZoneRows.FirstOrDefault(p => p.ID == id);
        }

        /// <summary>
        /// 设定行分区
        /// </summary>
        public void SetZoneRows()
        {
            // The counter is captured by the recursive lambda, so numbering keeps running across
            // all nesting levels rather than restarting per level.
            int id = 0;
            ZoneRows.Clear();
            // Declared as null first so the lambda can call itself through the variable.
            Action<List<Zone>> act = null;
            act = (List<Zone> zones) =>
                {
                    // Local to each call, so the recursive call below cannot overwrite the main
                    // row ID that this level's foot, page and table rows point to.
                    int parentid = -1;
                    foreach (Zone zone in zones)
                    {
                        if (zone.IsHeadRow)
                        {
                            // A head row comes before its main row, so its parent is the ID the
                            // main row is about to receive. Example: a zone with a head row, a
                            // child and a foot row gives head 0 (parent 1), main 1, child main 2,
                            // foot 3 (parent 1).
                            AddZoneRow(id, ZoneType.HeadRow, zone, id + 1);
                            id++;
                        }
                        // Main rows keep the default parent of -1.
                        AddZoneRow(id, ZoneType.MainRow, zone);
                        parentid = id;
                        id++;

                        // Children's rows are numbered between the zone's main row and its
                        // trailing rows.
                        act(zone.ChildRow);
                        if (zone.IsFootRow)
                        {
                            AddZoneRow(id, ZoneType.FootRow, zone, parentid);
                            id++;
                        }
                        if (zone.IsPageRow)
                        {
                            AddZoneRow(id, ZoneType.PageRow, zone, parentid);
                            id++;
                        }
                        if (zone.IsTableRow)
                        {
                            AddZoneRow(id, ZoneType.TableRow, zone, parentid);
                            id++;
                        }
                    }
                };
            //计算ZoneType
            act(myReportDesignerData.Zones);
        }

        /// <summary>
        /// 往实体类中添加行对象
        /// </summary>
        /// <param name="id"></param>
        /// <param name="zoneType"></param>
        /// <param name="zone"></param>
        /// <param name="parentid"></param>
        private void AddZoneRow(int id, ZoneType zoneType, Zone zone, int parentid = -1)
        {
            ZoneRow zonerow = new ZoneRow();
            zonerow.ID = id;
            zonerow.SourceName = zone.SourceName;
            zonerow.ZoneType = zoneType;
            zonerow.Zone = zone;
            // -1 marks a row with no parent row.
            zonerow.ParentID = parentid;
            ZoneRows.Add(zonerow);
        }

        #region 插入父节点

        /// <summary>
        /// 插入父节点
        /// </summary>
        /// <param name="zone"></param>
        /// <param name="NewZone"></param>
        public void AddParentZone(Zone zone, Zone NewZone)
        {
            // A new parent takes the zone's place and the zone itself moves under it, so the sheet
            // rows that hold the zone stay part of the tree.
            Zone parentZone = zone.GetParentZone();
            if (parentZone != null)
            {
                // The index is taken before the insert, so NewZone takes the zone's slot and the
                // zone moves to index + 1 until it is removed below.
                int index = parentZone.ChildRow.FindIndex(p => p.ID == zone.ID);
                NewZone.SetParentZone(parentZone);//设定新节点父节点
                // Each tree level adds five spaces of indentation, which GetRowName puts in front
                // of the row name.
                NewZone.StartSpace = parentZone.StartSpace + "     ";

                parentZone.ChildRow.Insert(index, NewZone);

                zone.SetParentZone(NewZone);
                zone.StartSpace = NewZone.StartSpace + "     ";

                // The zone becomes NewZone's only child and is then dropped from its old list, so
                // its own subtree moves with it.
                NewZone.ChildRow.Add(zone);
                parentZone.ChildRow.Remove(zone);
            }
            else
            {
                // Top-level case; if the zone is not in Zones the index is -1 and Insert throws
                // ArgumentOutOfRangeException.
                int index = myReportDesignerData.Zones.FindIndex(p => p.ID == zone.ID);
                myReportDesignerData.Zones.Insert(index, NewZone);
                zone.SetParentZone(NewZone);
                zone.StartSpace = NewZone.StartSpace + "     ";

                NewZone.ChildRow.Add(zone);
                myReportDesignerData.Zones.Remove(zone);
            }
        }
        #endregion

        #region 插入子节点
        /// <summary>
        /// 插入子节点
        /// </summary>
        /// <param name="zone"></param>
        /// <param name="NewZone"></param>
        public void AddChildZone(Zone zone, Zone NewZone)
        {
            // The new zone is appended as the last child, one indentation level deeper than its
            // parent.
            NewZone.SetParentZone(zone);//设定新节点父节点
            NewZone.StartSpace = zone.StartSpace + "     ";
            zone.ChildRow.Add(NewZone);
        }
        #endregion

        #region 插入平级节点
        /// <summary>
        /// 插入平级节点
        /// </summary>
        /// <returns></returns>
        public Zone AddSameLevelZone(Zone zone, Zone NewZone)
        {
            Zone parentzone = zone.GetParentZone();
            if (parentzone != null)
            {
                NewZone.SetParentZone(parentzone);//设定新节点父节点
                NewZone.StartSpace = parentzone.StartSpace + "     ";
                // Appended at the end of the sibling list, not directly after the given zone.
                parentzone.ChildRow.Add(NewZone);
            }
            else
            {
                // A top-level new zone keeps the StartSpace it came with.
                myReportDesignerData.Zones.Add(NewZone);
            }
            // Null when the zone was at the top level.
            return parentzone;
        }
        #endregion


        /// <summary>
        /// 获取相同级别最后一个为第几行
        /// </summary>
        /// <param name="zone"></param>
        /// <returns></returns>
        public int GetSameLevelLastIndex(int rowid, Zone zone)
        {
            List<ZoneRow> zoneRows = myReportDesignerData.ZoneRows;
            // Counts only the zone's own main and foot rows; its head, page and table rows are
            // left out.
            int currentZoneCount = zoneRows.Count(
               p => p.Zone.ID.Equals(zone.ID) && (p.ZoneType == ZoneType.MainRow || p.ZoneType == ZoneType.FootRow));
            // Example: rowid 4 with one main and one foot row gives 5; one descendant with a
            // single row then raises it to 6.
            int index = rowid + currentZoneCount - 1;
            Action<List<Zone>> act = null;
            act = (List<Zone> list) =>
            {
                foreach (Zone child in list)
                {
                    // Every row of every descendant is counted, whatever its type.
                    index += zoneRows.Count(p => p.Zone.ID.Equals(child.ID));
                    act(child.ChildRow);
                }
            };
            act(zone.ChildRow);
            return index;
        }

        /// <summary>
        /// 获取某个层次中，Zone里最大索引值为第几
        /// </summary>
        public int GetLevelLastIndex(Zone zone)
        {
            Zone lastzone;
            int index = 0;
            Zone parentZone = zone.GetParentZone();
            if (parentZone != null)
            {
                // Null if the list is empty, and then lastzone.ID below throws.
                lastzone = parentZone.ChildRow.LastOrDefault();
            }
            else
            {
                lastzone = myReportDesignerData.Zones.LastOrDefault();
            }

            // The last zone must already have a main row; otherwise zonerow is null and zonerow.ID
            // throws.
            ZoneRow zonerow = myReportDesignerData.ZoneRows.FirstOrDefault(
                p => p.Zone?.ID == lastzone.ID && p.ZoneType == ZoneType.MainRow);
            // Adds the main row ID of the last zone at this level, plus one for each row of its
            // block below it: its children's rows and its own foot, page and table rows.
            index += zonerow.ID;
            Func<Zone, bool> inBlock = null;
            // Walks up the parent chain, so a row belongs to the block if its zone is lastzone or
            // any of lastzone's descendants; rows with no zone are excluded.
            inBlock = z => z != null && (z.ID == lastzone.ID || inBlock(z.GetParentZone()));
            // Example: last zone main row 7, a child main row 8 and the last zone's foot row 9
            // give 7 + 2 = 9.
            int count = myReportDesignerData.ZoneRows.Count(p => p.ID > zonerow.ID && inBlock(p.Zone));
            index += count;

            return index;
        }


        #region 获取行数


        /// <summary>
        /// 根据zone对应的行
        /// </summary>
        /// <param name="zone"></param>
        /// <param name="zoneType"></param>
        /// <returns></returns>
        public ZoneRow GetZoneRow(Zone zone, ZoneType zoneType)
        {
            // The null check skips the blank rows added by InsertTempZoneRow; returns null if no
            // row matches.
            return myReportDesignerData.ZoneRows.FirstOrDefault(p => p.Zone != null && p.Zone?.ID == zone.ID && p.ZoneType == zoneType);
        }

        /// <summary>
        /// 获取特定区域中的行数
        /// </summary>
        /// <param name="zone"></param>
        /// <param name="zoneType"></param>
        /// <returns></returns>
        public int GetZoneCount(Zone zone, ZoneType zoneType)
        {
            // Same filter as GetZoneRow, but it counts every match.
            int count = myReportDesignerData.ZoneRows.Count(p => p.Zone != null && p.Zone?.ID == zone.ID && p.ZoneType == zoneType);
            return count;
        }

        /// <summary>
        /// 获取行名称
        /// </summary>
        /// <param name="zone"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public string GetRowName(Zone zone, string title)
        {
            // Example: StartSpace of five spaces, source "S", sequence "1" and title "T" give "
            // S1_T"; with an empty sequence the number part is simply missing.
            if (!string.IsNullOrEmpty(title))
                return zone.StartSpace + zone.SourceName + zone.SourceNameXh + "_" + title;
            return zone.StartSpace + zone.SourceName + zone.SourceNameXh;
        }

        /// <summary>
        /// Computes a row ID for a zone's row of the given type from its main row ID and the row
        /// counts of its subtree, without searching for that row.
        /// </summary>
        public int GetZoneRowIndexByType(Zone zone, ZoneType zoneType)
        {
            // Throws if the zone has no main row.
            int id = GetZoneRow(zone, ZoneType.MainRow).ID;
            //明细区域应该为1行，结束行为结尾共两行
            int icount = 0;
            // The zone's own main rows beyond the first, plus every main, head, foot, page and table
            // row of its descendants, move the result past the whole subtree.
            icount += GetZoneCount(zone, ZoneType.MainRow) - 1;
            Action<List<Zone>> act = null;
            act = (List<Zone> list) =>
            {
                foreach (Zone child in list)
                {
                    icount += GetZoneCount(child, ZoneType.MainRow);
                    if (child.IsHeadRow)
                        icount += GetZoneCount(child, ZoneType.HeadRow);
                    if (child.IsFootRow)
                        icount += GetZoneCount(child, ZoneType.FootRow);
                    if (child.IsPageRow)
                        icount += GetZoneCount(child, ZoneType.PageRow);
                    if (child.IsTableRow)
                        icount += GetZoneCount(child, ZoneType.TableRow);
                    act(child.ChildRow);
                }
            };

            act(zone.ChildRow);
            id += icount;
            // After the subtree the order is foot, page, table, as in SetZoneRows. Example: main
            // row 3 and one child main row give 4, so a foot row is 5, a page row after a foot row
            // is 6, and a table row after both is 7. Any other type gets the last subtree row.
            if (zoneType == ZoneType.FootRow)
            {
                id += 1;
            }
            else if (zoneType == ZoneType.PageRow)
            {
                if (zone.IsFootRow)
                    id += 2;
                else
                    id += 1;
            }
            else if (zoneType == ZoneType.TableRow)
            {
                if (zone.IsFootRow && zone.IsPageRow)
                    id += 3;
                else if (zone.IsFootRow || zone.IsPageRow)
                    id += 2;
                else
                    id += 1;
            }
            return id;
        }

        /// <summary>
        /// 插入临时新行
        /// </summary>
        /// <param name="index"></param>
        public void InsertTempZoneRow(int index)
        {
            // The blank row has no Zone; the lookups that check Zone for null skip it.
            ZoneRow zonerow = new ZoneRow();
            myReportDesignerData.ZoneRows.Insert(index, zonerow);
            int i = 0;
            // Renumbers every row so that each ID equals its list position again; ParentID values
            // are left as they were.
            foreach (ZoneRow row in myReportDesignerData.ZoneRows)
            {
                row.ID = i;
                i++;
            }
        }

        /// <summary>
        /// 删除临时行数据
        /// </summary>
        /// <param name="index"></param>
        public void DelTempZoneRow(int index)
        {
            // Throws if index is out of range; the loop below closes the gap in the numbering.
            myReportDesignerData.ZoneRows.RemoveAt(index);
            int i = 0;
            foreach (ZoneRow row in myReportDesignerData.ZoneRows)
            {
                row.ID = i;
                i++;
            }
        }
        #endregion
        #region 删除与清除行数据
        /// <summary>
        /// 判断是否需要删除行
        /// </summary>
        /// <param name="zone"></param>
        /// <returns></returns>
        public bool IsDelRow(Zone zone)
        {
            bool mark = true;
            Zone parentzone = zone.GetParentZone();
            if (parentzone == null)
            {
                // Refuses deletion only for a top-level zone when no row belongs to another zone
                // that has a source name, so the last bound top-level zone is kept.
                if (!myReportDesignerData.ZoneRows.Any(p => p.Zone.ID != zone.ID && !string.IsNullOrEmpty(p.Zone.SourceName)))
                {
                    mark = false;
                }
            }
            return mark;
        }

        /// <summary>
        /// 删除Zone类型
        /// </summary>
        /// <param name="zonerow"></param>
        /// <returns></returns>
        public bool DelZoneType(ZoneRow zonerow)
        {
            bool mark = false;
            int count = myReportDesignerData.ZoneRows.Count(p => p.Zone.ID == zonerow.Zone.ID && p.ZoneType == zonerow.ZoneType);
            // The type flag is cleared only when this is the zone's single row of that type; 0 or
            // several matches return false and leave the flags unchanged.
            if (count == 1)
            {
                switch (zonerow.ZoneType)
                {
                    case ZoneType.FootRow:
                        zonerow.Zone.IsFootRow = false;
                        break;
                    case ZoneType.HeadRow:
                        zonerow.Zone.IsHeadRow = false;
                        break;
                    case ZoneType.PageRow:
                        zonerow.Zone.IsPageRow = false;
                        break;
                    case ZoneType.TableRow:
                        zonerow.Zone.IsTableRow = false;
                        break;
                    // MainRow and the page header/footer types change no flag but still return
                    // true when the count is 1.
                    default:
                        break;
                }
                mark = true;
            }
            return mark;
        }

        /// <summary>
        /// 获取当前节点及所有子节点的ID
        /// </summary>
        /// <returns>array</returns>
        public ArrayList GetDelRows(Zone zone)
        {
            ArrayList arrList = new ArrayList();
            // Collects the zone's ID and then its descendants' IDs depth-first, pre-order.
            arrList.Add(zone.ID);
            Action<List<Zone>> act = null;
            act = (List<Zone> list) =>
            {
                foreach (Zone child in list)
                {
                    arrList.Add(child.ID);
                    act(child.ChildRow);
                }
            };
            act(zone.ChildRow);
            // Relations of the whole subtree are dropped before the IDs are returned.
            DelZoneRelation(zone, true, arrList);
            // The boxed IDs are sorted by their own comparison, so the result follows ID order,
            // not tree order.
            arrList.Sort();
            return arrList;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="zone"></param>
        /// <param name="ismy"></param>
        /// <param name="zoneIds"></param>
        private void DelZoneRelation(Zone zone, bool ismy, ArrayList zoneIds)
        {
            ArrayList relationIds = new ArrayList();
            // Guid.Empty means the zone has no relation.
            if (zone.RelationID != Guid.Empty)
                relationIds.Add(zone.RelationID);

            Action<List<Zone>> act = null;
            act = (List<Zone> list) =>
            {
                foreach (Zone child in list)
                {
                    if (child.RelationID != Guid.Empty)
                        relationIds.Add(child.RelationID);
                    act(child.ChildRow);
                }
            };
            act(zone.ChildRow);

            // IDs with no matching relation are skipped; the zones keep their RelationID values.
            foreach (Guid id in relationIds)
            {
                Relation relation = myReportDesignerData.Relations.FirstOrDefault(p => p.ID == id);
                if (relation != null)
                {
                    myReportDesignerData.Relations.Remove(relation);
                }
            }
        }
        #endregion



        #region 绑定数据源


        /// <summary>
        /// Builds a row that is not added to any list and keeps the default ID.
        /// </summary>
        public ZoneRow AddDataRow(Zone zone, ZoneType zoneType)
        {
            ZoneRow zr = new ZoneRow();
            zr.Zone = zone;
            zr.ZoneType = zoneType;
            return zr;
        }

        /// <summary>
        /// Rebinds a zone to a new data source; its filters and all child zones are discarded.
        /// </summary>
        public void UpdZoneSource(Zone zone, string SourceName, ViewDataSource viewDataSource)
        {
            zone.SourceName = SourceName;
            zone.DataRange = viewDataSource.DataRange;
            zone.ViewDataSource = viewDataSource;
            zone.dataFilter.Filters.Clear();
            zone.ChildRow.Clear();
            string ParentDataSource = string.Empty;
            // Only a zone that already has a relation gets a new one; a top-level zone uses an
            // empty parent source name.
            if (zone.RelationID != Guid.Empty)
            {
                Relation rt;
                if (zone.GetParentZone() != null)
                {
                    Zone parentzone = zone.GetParentZone();
                    ParentDataSource = parentzone.SourceName;
                }
                DelRelation(zone.RelationID);
                // The old relation is removed before the new one is added, so the zone never
                // points to two.
                rt = AddRelation(ParentDataSource, SourceName, viewDataSource);
                zone.RelationID = rt.ID;
                zone.ParentRelationSource = ParentDataSource;
            }
            // Called while ZoneRows still shows the old rows, so the counters are reconciled
            // against the current sheet.
            zone.SourceNameXh = GetSourceNameXh(SourceName);
            // Writes the changed object back into its slot in the tree.
            UpdZone(zone);
        }

        /// <summary>
        /// htSourceName maps each source name to the last sequence number handed out for it.
        /// </summary>
        private string GetSourceNameXh(string SourceName)
        {
            Hashtable ht = myReportDesignerData.htSourceName;
            var myidlist = myReportDesignerData.ZoneRows.Where(p => p.ZoneType == ZoneType.MainRow).Select(n => n.Zone?.SourceName).ToList();
            ArrayList arrList = new ArrayList();
            // The keys are copied first because removing from a Hashtable while enumerating its
            // Keys throws InvalidOperationException.
            foreach (string key in ht.Keys)
            {
                arrList.Add(key);
            }

            foreach (string key in arrList)
            {
                // Counters for sources that no main row uses any more are dropped.
                if (!myidlist.Contains(key))
                {
                    ht.Remove(key);
                }
                else
                {
                    List<ZoneRow> Zones = myReportDesignerData.ZoneRows.Where(p => p.ZoneType == ZoneType.MainRow && p.Zone?.SourceName == key).ToList();
                    //计算最大值
                    int valuemax = 0;
                    foreach (ZoneRow src in Zones)
                    {
                        if (!string.IsNullOrEmpty(src.Zone.SourceNameXh))
                        {
                            // Empty sequences count as 0; a non-numeric one makes int.Parse throw.
                            int iCount = int.Parse(src.Zone.SourceNameXh);
                            if (iCount > valuemax)
                            {
                                valuemax = iCount;
                            }
                        }
                    }
                    // The stored counter is lowered to the highest sequence still in use. Example:
                    // stored 3, rows with "" and "1" give 1, so the next call returns "2".
                    int hsh = int.Parse(ht[key].ToString());
                    if (hsh > valuemax)
                    {
                        ht[key] = valuemax;
                    }
                }
            }

            string xh = string.Empty;
            // A known source gets the next number; a new source is stored as 0 and gets an empty
            // sequence, so its first zone carries no number.
            if (ht.ContainsKey(SourceName))
            {
                int hsh = int.Parse(ht[SourceName].ToString());
                hsh++;
                ht[SourceName] = hsh;
                xh = hsh.ToString();
            }
            else
            {
                ht.Add(SourceName, 0);
            }
            return xh;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        public void DelRelation(Guid id)
        {
            // Removes only the first match; nothing happens if none is found.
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
            // Example: parent "A" and child "B" give the name "A_B"; a top-level zone gives "_B".
            r.Name = ParentDataSource + "_" + ChildDataSource;
            r.ParentDataSource = ParentDataSource;
            r.ChildDataSource = ChildDataSource;
            r.ParentColumns = viewDataSource.ParentColumns;
            r.ChildColumns = viewDataSource.ChildColumns;
            myReportDesignerData.Relations.Add(r);
            return r;
        }
        #endregion


        #region 绑定数据源

        /// <summary>
        /// Searches the tree for the zone with this ID; null if none is found.
        /// </summary>
        public Zone GetZone(Guid id)
        {
            Func<List<Zone>, Zone> func = null;
            func = (List<Zone> list) =>
            {
                // The whole current level is checked before descending.
                Zone zone = list.Find(p => p.ID == id);
                if (zone != null)
                    return zone;
                // Then each child list is searched depth-first in order, and the first match ends
                // the search.
                foreach (Zone z in list)
                {
                    if (z.ChildRow.Any())
                        zone = func(z.ChildRow);
                    if (zone != null)
                        return zone;
                }

                return zone;
            };
            return func(myReportDesignerData.Zones);

        }

        /// <summary>
        /// 更新zone信息到实体对象zone
        /// </summary>
        public void UpdZone(Zone zone)
        {
            Zone zn = GetZone(zone.ID);
            if (zn != null)
            {
                // The zone is replaced in whichever list holds the found zone: its parent's
                // children or the top-level list.
                List<Zone> list = zn.GetParentZone()?.ChildRow ?? myReportDesignerData.Zones;
                // The passed object takes the place of the stored one, so any other reference to
                // the old object is no longer in the tree.
                list[list.IndexOf(zn)] = zone;
            }
        }
        #endregion


        /// <summary>
        /// Removes the direct children of parent that have no row in ZoneRows; deeper descendants
        /// are not checked.
        /// </summary>
        public void DelNoChildZone(Zone parent)
        {
            ArrayList dellist = new ArrayList();
            foreach (Zone child in parent.ChildRow)
            {
                ZoneRow zr = myReportDesignerData.ZoneRows.FirstOrDefault(p => p.Zone.ID == child.ID);
                if (zr == null)
                    dellist.Add(child);
            }
            // Removal happens after the scan because changing a List during foreach over it throws
            // InvalidOperationException.
            foreach (Zone d in dellist)
                parent.ChildRow.Remove(d);
        }
    }
}
