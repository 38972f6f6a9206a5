using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace security.Tests
{
    public class FirewallTests
    {
        private static void AddRule(string name, string dir)
        {
            Ui.Start("netsh", $"advfirewall firewall add rule name=\"{name}\" dir={dir} action=block protocol=TCP localport=9").WaitForExit();
        }

        [Fact]
        public void OpenPortsAreListedAndBlockedInbound()
        {
            // Port 0 lets the system pick a free port, read back below.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using (new ProcessTests.Rules())
            using (Ui ui = new Ui())
            {
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                Process self = Process.GetCurrentProcess();
                ui.Click("wflistopenportsbutton21_Click");
                CheckedListBox ports = ui.Get<CheckedListBox>("wfpidportcheckedListBox1");
                // Entries read "TCP <port> <pid>".
                int index = ports.Items.IndexOf($"TCP {port} {self.Id}");
                Assert.True(index >= 0);
                Assert.Contains(self.ProcessName, ui.Get<CheckedListBox>("wfprogramcheckedListBox2").Items.Cast<string>());

                ports.SetItemChecked(index, true);
                ui.Click("wfblocklistbutton21_Click");
                string rules = ProcessTests.NetshRules();
                Assert.Contains($"Rule Name:                            Block TCP Port {port}\n", rules);
                // Exactly one rule exists afterwards, so blocking one checked port adds a single
                // rule.
                Assert.Single(rules.Split('\n').Where(l => l.StartsWith("Rule Name:")));
                Assert.Matches($@"LocalPort:\s+{port}\n", rules);
            }
            listener.Stop();
        }

        [Fact]
        public void ShowRulesByDirectionAndDeleteTheCheckedOnes()
        {
            using (new ProcessTests.Rules())
            using (Ui ui = new Ui())
            {
                AddRule("test in one", "in");
                AddRule("test in two", "in");
                AddRule("test out", "out");
                CheckedListBox rules = ui.Get<CheckedListBox>("wfshowcheckedListBox1");
                ui.Get<ComboBox>("wfluangagesetcomboBox1").SelectedIndex = 3;
                ui.Click("wfshowoutrulebutton21_Click");
                // The outbound button lists only outbound rules. The inbound one lists inbound
                // rules in creation order.
                Assert.Equal(new[] { "test out" }, rules.Items.Cast<string>());
                ui.Click("wfshowrulebutton21_Click");
                Assert.Equal(new[] { "test in one", "test in two" }, rules.Items.Cast<string>());
                Assert.Contains("Direction:                            In", ui.Log("wf_richTextBox7"));

                rules.SetItemChecked(0, true);
                // Deleting removes the checked rule from both the list and the firewall, leaving
                // the unchecked one.
                ui.Click("WFdeleteselectedrulebutton27_Click");
                Assert.Equal(new[] { "test in two" }, rules.Items.Cast<string>());
                string left = ProcessTests.NetshRules();
                Assert.DoesNotContain("test in one", left);
                Assert.Contains("test in two", left);
            }
        }

        [Fact]
        public void KeepDeleteRemovesACheckedRuleAddedAgain()
        {
            using (new ProcessTests.Rules())
            using (Ui ui = new Ui())
            {
                AddRule("test again", "in");
                ui.Click("wfshowrulebutton21_Click");
                ui.Get<CheckedListBox>("wfshowcheckedListBox1").SetItemChecked(0, true);
                TextBox minutes = ui.Get<TextBox>("wfkeepdelminutestextBox7");
                minutes.Text = "-5";
                ui.Click("wfkeepdelminutestbutton27_Click");
                // A non-positive number is logged and no timer is created.
                Assert.Contains("minutes must be a positive number : -5", ui.Log("wf_richTextBox7"));
                Assert.Null(ui.Get<Timer>("wfkeepdeltimer"));

                minutes.Text = "2";
                ui.Click("wfkeepdelminutestbutton27_Click");
                Timer timer = ui.Get<Timer>("wfkeepdeltimer");
                // 2 minutes gives 2 × 60 × 1000 = 120000 ms.
                Assert.Equal(120000, timer.Interval);
                // OnTick is protected, so reflection runs a tick without waiting the interval.
                System.Action tick = () => typeof(Timer).GetMethod("OnTick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(timer, new object[] { System.EventArgs.Empty });
                tick();
                Assert.DoesNotContain("test again", ProcessTests.NetshRules());
                AddRule("test again", "in");
                // A rule added again under a checked name is deleted on the next tick. The list
                // keeps the name, so it stays targeted.
                tick();
                Assert.DoesNotContain("test again", ProcessTests.NetshRules());
                Assert.Equal(new[] { "test again" }, ui.Get<CheckedListBox>("wfshowcheckedListBox1").Items.Cast<string>());
                // A second click stops the timer and removes it.
                ui.Click("wfkeepdelminutestbutton27_Click");
                Assert.Null(ui.Get<Timer>("wfkeepdeltimer"));
            }
        }
    }
}
