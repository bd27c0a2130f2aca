/*
 * Edits one jAggregate in a modal dialog. When the form is shown, it builds the data-area and
 * print-on choices from jReportDesignerData and selects the entries that match the aggregate's
 * saved values. On OK, IsValid checks the inputs and NameExists checks for duplicate names, then
 * AssignProperties copies the field values back into Aggregate. CurrentAction ("add" or "edit")
 * changes how duplicate names are checked and what the reset button restores.
 */
using JaltaDex.Model;
using BralaFen.Models.DataModels;
using BralaFen.Models.OtherModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BralaFen.Forms
{
    public partial class AggregateForm : Form
    {
        /// <summary>
        /// The caller must set this before OK is pressed, because AssignProperties writes into it
        /// without a null check.
        /// </summary>
        public jAggregate Aggregate { get; set; }
        public JaltaDex.ReportDesignerData jReportDesignerData { get; set; }
        /// <summary>
        /// Only the exact strings "add" and "edit" are acted on; any other value skips the
        /// duplicate-name check, and reset does nothing.
        /// </summary>
        public string CurrentAction { get; set; }
        public string OldName { get; set; }

        /// <summary>
        /// Built in the same order as the combo items, so an index found in this list is also a
        /// valid SelectedIndex for the matching combo.
        /// </summary>
        List<PrintOnItem> jPrintOnItems;
        List<EvaluatorItem> jEvaluatorItems;

        public AggregateForm()
        {
            InitializeComponent();
        }

        private void jOk_Click(object sender, EventArgs e)
        {
            // On failure the dialog stays open because DialogResult is left unset; setting it to
            // OK below closes a modal form.
            if (!IsValid()) return;

            AssignProperties();

            DialogResult = DialogResult.OK;
        }

        private void AssignProperties()
        {
            Aggregate.Name = jName.Text;
            Aggregate.TotalType = GetTotalType();
            Aggregate.Expression = jExpression.Text;
            // IsValid has already rejected an empty jEvaluator.Text, and the combo is a
            // DropDownList, so a selected item is expected here.
            Aggregate.Evaluator = ((EvaluatorItem)jEvaluator.SelectedItem).Display;
            // Removes the display prefix to get the zone name: "数据区: A2" becomes "A2", which is
            // SourceName followed by SourceNameXh.
            Aggregate.SourceName = Aggregate.Evaluator.Replace("数据区: ", "");

            Aggregate.EvaluateCondition = jEvaluateCondition.Text;
            Aggregate.PrintOn = ((PrintOnItem)jPrintOn.SelectedItem).Value;
            // The row ID string from LoadEvaluators, kept separately from the display text saved
            // in Evaluator.
            Aggregate.DataRowId = ((EvaluatorItem)jEvaluator.SelectedItem).Value;
        }

        private string GetTotalType()
        {
            string s = "";
            return s;
        }

        private bool IsValid()
        {
            if (string.IsNullOrEmpty(jName.Text))
            {
                MessageBox.Show("合计项的名称不能为空值。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // Runs before the other field checks, so a duplicate name is reported even if the
            // expression is also empty.
            if (NameExists())
            {
                MessageBox.Show("合计项的名称已经存在。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (string.IsNullOrEmpty(jExpression.Text))
            {
                MessageBox.Show("合计项的表达式不能为空值。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (string.IsNullOrEmpty(jEvaluator.Text))
            {
                MessageBox.Show("合计项的段区不能为空值。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (string.IsNullOrEmpty(jPrintOn.Text))
            {
                MessageBox.Show("合计项的段上打印不能为空值。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }

        private bool NameExists()
        {
            bool flag = false;
            if (jReportDesignerData != null)
            {
                if (CurrentAction == "add")
                {
                    // Names are compared after trimming, so " Total_1 " clashes with "Total_1"; in
                    // add mode any existing match counts.
                    jAggregate existing = jReportDesignerData.Aggregates.FirstOrDefault(x => x.Name.Trim() == jName.Text.Trim());

                    if (existing != null)
                        flag = true;
                }
                else if (CurrentAction == "edit")
                {
                    // In edit mode the aggregate's own entry is excluded by id, so keeping its
                    // current name is not a clash.
                    jAggregate existing = jReportDesignerData.Aggregates.FirstOrDefault(x => x.id != this.Aggregate.id && x.Name.Trim() == jName.Text.Trim());

                    if (existing != null)
                        flag = true;
                }
            }

            return flag;
        }

        private void jCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void jReset_Click(object sender, EventArgs e)
        {
            RefreshName();
        }

        private void RefreshName()
        {
            // In add mode a new default name is applied to Aggregate straight away, before OK is
            // pressed; in edit mode the original name is put back.
            if (CurrentAction == "add")
            {
                if (Aggregate != null)
                {
                    string name = GetDefaultName();
                    Aggregate.ResetName(name);
                    jName.Text = Aggregate.Name;
                }
            }
            else if (CurrentAction == "edit")
            {
                jName.Text = OldName;
            }
        }

        private string GetDefaultName()
        {
            string s = "";
            if (jReportDesignerData != null)
            {
                // Finds the largest digit part among existing names; a part that fails to parse
                // leaves m at 0 and is ignored.
                long n = 0;
                foreach (jAggregate aggregate in jReportDesignerData.Aggregates)
                {
                    string str = aggregate.GetDigitPartOfName();
                    long m;
                    long.TryParse(str, out m);
                    if (m > n)
                        n = m;
                }

                // With digit parts "3" and "7" this gives "Total_8"; with no aggregates it gives
                // "Total_1".
                s = string.Format("Total_{0}", n + 1);
            }

            // Reached only when there is no designer data; the suffix is the first eight bytes of
            // a new Guid read as an Int64, so it can be negative.
            if (string.IsNullOrEmpty(s))
                s = string.Format("Total_{0}", BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 0));

            return s;
        }

        private void AggregateForm_Shown(object sender, EventArgs e)
        {
            //加载段区
            LoadEvaluators();
            //加载输出打印
            LoadPrintOns();

            if (Aggregate != null)
            {
                jName.Text = Aggregate.Name;
                jExpression.Text = Aggregate.Expression;

                //遍历设置段区
                int index = -1;
                if (!string.IsNullOrEmpty(Aggregate.Evaluator) && jEvaluatorItems.Count > 0)
                {
                    // Aggregate.Evaluator stores the display text, so it is matched on Display
                    // rather than on Value.
                    EvaluatorItem jEvaluatorItem = jEvaluatorItems.FirstOrDefault(x => x.Display == Aggregate.Evaluator);
                    if (jEvaluatorItem != null)
                        index = jEvaluatorItems.IndexOf(jEvaluatorItem);
                }

                // If nothing matches, no item is selected, and IsValid will ask the user to pick
                // one.
                if (index >= 0)
                    jEvaluator.SelectedIndex = index;

                jEvaluateCondition.Text = Aggregate.EvaluateCondition;

                //遍历设置段上打印
                int printOnIndex = -1;
                if (!string.IsNullOrEmpty(Aggregate.PrintOn) && jPrintOnItems.Count > 0)
                {
                    // PrintOn stores the Value (for example "DataFooter_5"), so it is matched on
                    // Value.
                    PrintOnItem jPrintOnItem = jPrintOnItems.FirstOrDefault(x => x.Value == Aggregate.PrintOn);
                    if (jPrintOnItem != null)
                        printOnIndex = jPrintOnItems.IndexOf(jPrintOnItem);
                }

                if (printOnIndex >= 0)
                    jPrintOn.SelectedIndex = printOnIndex;
            }
        }

        private void LoadPrintOns()
        {
            jPrintOnItems = new List<PrintOnItem>();

            if (jReportDesignerData != null)
            {
                foreach (ZoneRow regionRow in jReportDesignerData.ZoneRows)
                {
                    if (regionRow.ZoneType == ZoneType.MainRow)
                    {
                        // Only footer rows of main zones are offered, and only if column 0 of
                        // their sheet row has text to label them.
                        if (regionRow.Zone != null && regionRow.Zone.IsFootRow == true) //脚行
                        {
                            string str = GetDisplayName(jReportDesignerData, regionRow.ID);
                            if (!string.IsNullOrEmpty(str))
                            {
                                PrintOnItem jPrintOnItem = new PrintOnItem();
                                jPrintOnItem.Display = string.Format("{0}_脚统", str);
                                // The value is keyed by the zone's DistintID, not by the row
                                // number that was used to get the label.
                                jPrintOnItem.Value = string.Format("DataFooter_{0}", regionRow.Zone.DistintID.ToString());

                                jPrintOnItems.Add(jPrintOnItem);
                            }
                        }
                    }
                }
            }

            // The page-total and report-total entries are always added after any footer entries,
            // so the list is never empty.
            PrintOnItem pageTotal = new PrintOnItem();
            pageTotal.Display = "页统";
            pageTotal.Value = string.Format("{0}", "ColumnFooter1");
            jPrintOnItems.Add(pageTotal);

            PrintOnItem reportTotal = new PrintOnItem();
            reportTotal.Display = "表统";
            reportTotal.Value = string.Format("{0}", "ReportSummary1");
            jPrintOnItems.Add(reportTotal);

            jPrintOn.Items.AddRange(jPrintOnItems.ToArray());
            jPrintOn.DisplayMember = "Display";
            jPrintOn.ValueMember = "Value";
        }

        private void LoadEvaluators()
        {
            jEvaluatorItems = new List<EvaluatorItem>();
            if (jReportDesignerData != null)
            {
                foreach (ZoneRow regionRow in jReportDesignerData.ZoneRows)
                {
                    // Every main-row zone gives one entry; the name joins SourceName and
                    // SourceNameXh, so "A" and "2" become "数据区: A2".
                    if (regionRow.ZoneType == ZoneType.MainRow)
                    {
                        //获取段区的名称
                        string evaluator = string.Format("{0}{1}", regionRow.Zone.SourceName, regionRow.Zone.SourceNameXh);
                        if (!string.IsNullOrEmpty(evaluator))
                        {
                            EvaluatorItem jEvaluatorItem = new EvaluatorItem();
                            jEvaluatorItem.Display = string.Format("数据区: {0}", evaluator);
                            // The row ID is kept as a string and later copied into DataRowId.
                            jEvaluatorItem.Value = regionRow.ID.ToString();

                            jEvaluatorItems.Add(jEvaluatorItem);
                        }
                    }
                }
            }

            jEvaluator.Items.AddRange(jEvaluatorItems.ToArray());
            jEvaluator.DisplayMember = "Display";
            jEvaluator.ValueMember = "Value";
        }

        private string GetDisplayName(JaltaDex.ReportDesignerData jReportDesignerData, int rowNo)
        {
            string s = "";
            if (jReportDesignerData != null)
            {
                // Labels are always read from the first worksheet of the main workbook.
                unvell.ReoGrid.Worksheet jWorksheet = jReportDesignerData.MainWorkbook.Worksheets[0];
                if (jWorksheet != null)
                {
                    // Row numbers outside the sheet's row range give an empty label, so
                    // LoadPrintOns skips that footer.
                    if (rowNo >= 0 && rowNo <= jWorksheet.Rows - 1)
                    {
                        // Reads column 0 of the row; an empty cell gives "".
                        s = jWorksheet.GetCellData(rowNo, 0)?.ToString() ?? "";
                    }
                }
            }
            return s;
        }
    }
}
