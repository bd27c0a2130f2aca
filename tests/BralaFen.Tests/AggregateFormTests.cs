/*
 * Opens the designer on a sample, goes to the 合计 tab of the edit-field form and clicks the add
 * button once per failing check. An armed handler fills the aggregate dialog with valid values,
 * breaks the one field named by the case and arms a second handler that captures the message box
 * text. Then it clicks OK. The test asserts that the dialog stayed open, that the message matches,
 * and that neither the aggregate list nor its tree gained an entry.
 */
using BralaFen.Forms;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BralaFen.Tests
{
    /// <summary>
    /// AggregateForm's checks, met through the designer's 合计 panel: a failing check shows its message and the
    /// aggregate is not added.
    /// </summary>
    public class AggregateFormTests
    {
        /// <summary>The text of a message box (Mono's MessageBox form keeps it in a field).</summary>
        static string MessageOf(Form box) =>
            (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);

        /// <summary>
        /// Controls.Find searches nested controls, and indexing [0] throws when no control has the
        /// name, so a renamed control fails here.
        /// </summary>
        static T Ctl<T>(Control owner, string name) where T : Control => (T)owner.Controls.Find(name, true)[0];

        [Theory]
        [InlineData("empty name", "合计项的名称不能为空值。")]
        [InlineData("taken name", "合计项的名称已经存在。")]
        [InlineData("empty expression", "合计项的表达式不能为空值。")]
        [InlineData("no zone", "合计项的段区不能为空值。")]
        [InlineData("no print-on", "合计项的段上打印不能为空值。")]
        public void FailingCheckShowsItsMessageAndAddsNothing(string fault, string message)
        {
            using (var d = new Designer())
            {
                var ef = d.View._EditFieldForm;
                var page = Ctl<TabPage>(ef, "tabPage1");
                ((TabControl)page.Parent).SelectedTab = page;
                // Taken first, so the final asserts compare against the sample's own aggregate
                // count, whatever it is.
                int count = d.Data.Aggregates.Count;
                string shown = null;
                // Starts as OK, so the None assert can only pass if the handler ran and read the
                // dialog's result after the click.
                var result = DialogResult.OK;
                d.Answer<AggregateForm>(f =>
                {
                    var name = Ctl<TextBox>(f, "jName");
                    var expression = Ctl<TextBox>(f, "jExpression");
                    var zone = Ctl<ComboBox>(f, "jEvaluator");
                    var printOn = Ctl<ComboBox>(f, "jPrintOn");
                    // Every field is made valid first, so only the one fault line below can trip a
                    // check.
                    expression.Text = "[data0.amount]";
                    zone.SelectedIndex = 0;
                    printOn.SelectedIndex = 0;
                    if (fault == "empty name") name.Text = "";
                    // The name differs from the first aggregate's name only by a leading space;
                    // expecting 已经存在 means the comparison ignores that space. The sample must hold
                    // at least one aggregate.
                    if (fault == "taken name") name.Text = " " + d.Data.Aggregates[0].Name;
                    if (fault == "empty expression") expression.Text = "";
                    if (fault == "no zone") zone.SelectedIndex = -1;
                    if (fault == "no print-on") printOn.SelectedIndex = -1;
                    // Armed before OK so its timer finds the message box that OK opens, the newest
                    // modal visible form.
                    d.Answer<Form>(box => shown = MessageOf(box));
                    Ctl<Button>(f, "jOk").PerformClick();
                    // A failed check leaves DialogResult at None, keeping the dialog open until
                    // Answer applies Cancel.
                    result = f.DialogResult;
                }, DialogResult.Cancel);
                // Opens the dialog modally; the handler runs inside its loop, so the asserts below
                // run after it closes.
                Ctl<Button>(ef, "jAddAggregate").PerformClick();

                Assert.Equal(DialogResult.None, result);
                Assert.Equal(message, shown);
                Assert.Equal(count, d.Data.Aggregates.Count);
                Assert.Equal(count, Ctl<TreeView>(ef, "jAggregates").Nodes.Count);
            }
        }
    }
}
