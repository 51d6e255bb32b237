using System;
using System.Linq;
using System.Windows.Forms;
using ISZL.Entities;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.UI;
using Xunit;

// The standard list's object commands: the commands the user's client modules give for the
// selected objects show on the list's tool strip; clicking one runs it on the selection.
[Collection("Zendezo")]
public class IszlListCommandsTests
{
    private static object Packet(int n) => new Guid("20000000-0000-0000-0000-0000000000" + n);

    [Fact]
    public void A_packets_list_retries_its_selected_packets_as_a_group_for_the_sync_errors_user_only()
    {
        Starter.Scope = null;
        using (new Client.FormMain())
        {
            ZendezoSetup.SignIn("syncerrors");
            using (var list = StandardListForm.Open(new StandardListFormParameters { Entity = INTEGRATION_MESSAGE_LOG.ObjectName, MultiSelect = true }))
            {
                var before = new Query("ISZL.INTEGRATION_ERROR").Run().Cast<BaseObject>().Select(o => o.PrimaryKey).ToList();
                Select(list, Packet(21), Packet(23));
                Tools(list).Single(t => t.Text == "Повторить обработку пакета").PerformClick();

                // Each selected packet was handled again: its unknown packet type is logged as a new error of it.
                var logged = new Query("ISZL.INTEGRATION_ERROR").Run().Cast<INTEGRATION_ERROR>().Where(o => !before.Contains(o.PrimaryKey))
                    .Select(o => o.IntegrationMessageLog.PrimaryKey).Distinct().OrderBy(k => k.ToString());
                Assert.Equal(new[] { Packet(21), Packet(23) }, logged);

                // A user without the sync errors module gets no such command on the packet.
                ZendezoSetup.SignIn("violsettings");
                Select(list, Packet(22));
                Assert.DoesNotContain(Tools(list), t => t.Text == "Повторить обработку пакета");
            }
        }
    }

    private static void Select(StandardListForm list, params object[] keys)
    {
        foreach (ListViewItem item in list.Controls.OfType<ListView>().Single().Items)
            item.Selected = keys.Contains(((BaseObject)item.Tag).PrimaryKey);
    }

    private static ToolStripItem[] Tools(StandardListForm list)
        => list.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().ToArray();
}
