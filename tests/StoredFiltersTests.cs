using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ISZL.Entities;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.UI;
using VCLib.Common;
using Xunit;

// The jobs that read filters and templates stored in the XML form of expressions (the seed data's block of stored
// filters): disp-direct generation, violation analysis and the lists module's groups (the regional referral-number
// template: IszlHandlerNotifyTests.ReferralGetsItsCreateDateAndCannotPrecedeThePlannedDate).
[Collection("Zendezo")]
public class StoredFiltersTests
{
    private static Guid Key(string prefix, int n) => new Guid(prefix + "-0000-0000-0000-" + n.ToString("D12"));

    [Fact]
    public void Generation_takes_the_insured_of_the_kinds_filter_and_leaves_out_the_excluded()
    {
        IszlServerSetup.Start();
        string Generate()
        {
            var plan = DICT_PLAN_PM.GetInstance(IszlSeed.Id(21));
            plan.PlanYear.Value = 2;
            var selection = SELECTION.GetInstance();
            selection.Year.Value = 2026;
            selection.V016Dispt = V016_DISPT.GetInstance(Key("18b00000", 1));
            selection.MO = (MO)BaseObject.GetInstance("ISZL.MO", IszlSeed.Id(1));
            var message = (Process)IszlSeed.Run("DispDirectGenerationProcess", null, ("SelectionParameter", selection), ("DictPlanPmParameter", plan)).Values.Cast<object>().First();
            return ((ClientMessageBoxInfo)message.Object).Text;
        }
        void Dies(Guid id)
        {
            var insured = (INSURED)BaseObject.GetInstance("ISZL.INSURED", id);
            insured.DateDeath.Value = new DateTime(2026, 1, 1);
            insured.Save();
        }

        List<DISP_DIRECT_LINK> Links() => new Query("ISZL.DISP_DIRECT_LINK").Run().Cast<DISP_DIRECT_LINK>()
            .Where(l => Equals(l.Selection.V016Dispt?.PrimaryKey, Key("18b00000", 1))).ToList();
        try
        {
            // Of the insured attached to the MO (the kind's filter), the deceased are excluded.
            Dies(Key("5d000000", 10));
            Dies(Key("60000000", 1));
            Assert.EndsWith("Создано: 1, Актуализировано: 0.", Generate());
            Assert.Equal(Key("5c000000", 41), Links().Single().DispDirect.Insured.InsuredID.Value);

            // The next selection takes the link again, with the reason whose record filter it now meets.
            Dies(Key("5c000000", 41));
            Assert.EndsWith("Создано: 0, Актуализировано: 1.", Generate());
            Assert.Equal(18, Links().Single(l => l.ExclusionReason != null).ExclusionReason.ExclusionReasonID.Value);
        }
        finally
        {
            // The store keeps the rows a test adds: they go, so that other tests see the seed data only.
            var links = Links();
            Delete(links.Concat<BaseObject>(links.Select(l => l.DispDirect)).Concat(links.Select(l => l.Selection)));
        }
    }

    private static void Delete(IEnumerable<BaseObject> rows)
    {
        foreach (var row in rows.GroupBy(r => r.PrimaryKey).Select(g => g.First()).ToList())
            row.Delete();
    }

    [Fact]
    public void Analysis_finds_a_violation_only_where_its_filter_matches()
    {
        IszlServerSetup.Start();
        IszlSeed.Run("ViolationsAnalysisProcess", Key("5f000000", 31));
        var cases = new Query("ISZL.ONK_VIOLATION_CASE").Run().Cast<ONK_VIOLATION_CASE>().Where(c => c.Violation != null).ToList();
        var overwritten = cases.Select(c => c.GetAttributeAsString(new Path(new StepString("ONK_COMPLETE_TREATMEN_CASE"), new StepString("Overwritten")))).ToList();
        Delete(cases);
        // The seed's overwritten cases (the filter) are found; the one not overwritten is not.
        Assert.Equal(4, overwritten.Count);
        Assert.All(overwritten, o => Assert.Equal("True", o));
    }

    [Fact]
    public void A_groups_list_appears_for_the_users_of_its_filter_and_shows_only_its_filters_rows()
    {
        Starter.Scope = null;
        using (new Client.FormMain())
        using (var main = ZendezoSetup.MainOf("lists"))
        {
            var folder = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "ISZL.ListsClientModule")
                .DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Группы");
            var item = folder.DropDownItems.OfType<ToolStripMenuItem>().Single();
            Assert.Equal("Диапазоны модулей", item.Text);
            var before = Application.OpenForms.Cast<Form>().ToList();
            item.PerformClick();
            using (var list = Application.OpenForms.OfType<StandardListForm>().Single(f => !before.Contains(f)))
                Assert.Equal(new[] { "Модуль ССЗ" }, list.Objects.Select(o => o.GetAttributeAsString(new StepString("Name"))));
        }
    }
}
