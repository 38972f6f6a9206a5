using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace security.Tests
{
    /// <summary>Jobs that run through the WMI, netstat, cmd/netsh and web stand-ins.</summary>
    public class ProcessTests
    {
        /// <summary>A copy of /bin/sleep under a lowercase temporary path of its own, as the allow list compares.</summary>
        public static string SleepCopy(string name)
        {
            // Each call gets a directory of its own, so copies never clash and each path is unique
            // to its test.
            string dir = Path.Combine(Path.GetTempPath(), "securitytest" + Guid.NewGuid().ToString("n").Substring(0, 8));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.Copy("/bin/sleep", path);
            // The wait makes sure the copy is executable before anything starts it.
            Ui.Start("chmod", $"+x {path}").WaitForExit();
            return path;
        }

        [Fact]
        public void AutoBlockKillsNewProcessesNotAllowedAndSparesAllowedOnes()
        {
            string blocked = SleepCopy("blockme"), allowed = SleepCopy("allowme");
            using (Ui ui = new Ui())
            {
                // The allowed path is added before blocking starts, so the first new processes are
                // already judged against it.
                ui.Get<CheckedListBox>("allowcheckedListBox").Items.Add(allowed);
                ui.Click("button12_Click");
                Assert.True(ui.Get<bool>("blockingprocessbool"));
                // This short pump lets the watcher start before the two processes are launched.
                Ui.Pump(300);
                Process victim = Ui.Start(blocked, "30");
                Process survivor = Ui.Start(allowed, "30");
                try
                {
                    Assert.True(Ui.WaitFor(() => victim.HasExited));
                    Assert.Contains(blocked, ui.Get<CheckedListBox>("blockcheckedListBox").Items.Cast<string>());
                    // The launcher of the blocked process, this test, is recorded by its path in
                    // lower case.
                    Assert.Contains(Process.GetCurrentProcess().MainModule.FileName.ToLower(), ui.Get<CheckedListBox>("parentpidcheckedListBox").Items.Cast<string>());
                    // The extra half second shows that the allowed process is not killed late.
                    Ui.Pump(500);
                    Assert.False(survivor.HasExited);
                    Assert.DoesNotContain(allowed, ui.Get<CheckedListBox>("blockcheckedListBox").Items.Cast<string>());

                    // a parent gone before the check still leaves its child checked and killed
                    string orphan = SleepCopy("orphan");
                    // The shell starts the copy in the background, prints its PID and exits after
                    // 0.09 s. The parent is therefore usually gone before the watcher checks the
                    // child.
                    Process parent = Process.Start(new ProcessStartInfo("sh", $"-c '{orphan} 30 & echo $!; sleep 0.09'") { UseShellExecute = false, RedirectStandardOutput = true });
                    int child = int.Parse(parent.StandardOutput.ReadLine());
                    // The child counts as killed when its /proc entry is gone or its state is Z, a
                    // zombie not yet reaped.
                    Assert.True(Ui.WaitFor(() => !File.Exists($"/proc/{child}/stat") || File.ReadAllText($"/proc/{child}/stat").Contains(") Z ")));
                    Assert.Contains($"ParentPID : {parent.Id}", ui.Get<CheckedListBox>("parentpidcheckedListBox").Items.Cast<string>());
                }
                finally
                {
                    // A second click stops blocking. It runs in finally so the watcher never
                    // outlives the test.
                    ui.Click("button12_Click");
                    if (!survivor.HasExited)
                    {
                        survivor.Kill();
                    }
                }
                Assert.False(ui.Get<bool>("blockingprocessbool"));
                Assert.Null(ui.Get<object>("_processWatcher"));
                Assert.Contains("process watching terminated.", ui.Log("richTextBox1"));
            }
        }

        [Fact]
        public void ProcessDetailsShowOwnerAndListeningSockets()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            try
            {
                int port = ((IPEndPoint)listener.LocalEndpoint).Port, pid = Process.GetCurrentProcess().Id;
                using (Ui ui = new Ui())
                {
                    // Both methods are called directly with this process's PID, and their output
                    // goes to richTextBox1.
                    ui.Call("processinformation", pid);
                    ui.Call("socketbyprocessid", pid);
                    string log = ui.Log("richTextBox1");
                    Assert.Contains($"프로세스 ID: {pid}", log);
                    Assert.Contains($"소유자 사용자: {Environment.UserName}", log);
                    Assert.Contains($"TCP 127.0.0.1:{port} 0.0.0.0:0 LISTENING {pid}", log);
                    // The two spaces are deliberate: UDP lines have an empty state field before
                    // the PID.
                    Assert.Contains($"UDP 127.0.0.1:{((IPEndPoint)udp.Client.LocalEndPoint).Port} *:0  {pid}", log);
                    // a pid with no process throws to the caller
                    Assert.ThrowsAny<ArgumentException>(() => ui.Call("processinformation", int.MaxValue));
                }
                // The system chose the listener's port, so exactly one socket entry may carry it.
                ProcessSocketInfo info = Formula1.GetProcessSocketInformation().Single(s => s.LocalPort == port);
                Assert.Equal(pid, info.ProcessId);
                Assert.Equal("LISTENING", info.State);
            }
            finally
            {
                listener.Stop();
                udp.Close();
            }
        }

        public static string NetshRules()
        {
            // The output is read to the end before WaitForExit, so a full pipe cannot stall netsh.
            Process netsh = Process.Start(new ProcessStartInfo("netsh", "advfirewall firewall show rule name=all dir=in") { UseShellExecute = false, RedirectStandardOutput = true });
            string output = netsh.StandardOutput.ReadToEnd();
            netsh.WaitForExit();
            return output;
        }

        /// <summary>Points the netsh stand-in at a rules file of the test's own for its duration.</summary>
        public sealed class Rules : IDisposable
        {
            /// <summary>
            /// The previous value is captured at construction so Dispose restores it, null
            /// included.
            /// </summary>
            private readonly string before = Environment.GetEnvironmentVariable("NETSH_RULES");
            private readonly string file = Path.GetTempFileName();

            public Rules()
            {
                // GetTempFileName creates the file. Deleting it leaves a unique path with no rules
                // yet.
                File.Delete(file);
                Environment.SetEnvironmentVariable("NETSH_RULES", file);
            }

            public void Dispose()
            {
                Environment.SetEnvironmentVariable("NETSH_RULES", before);
                File.Delete(file);
            }
        }

        [Fact]
        public void PortBlockingLeavesOneRuleAPort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using (new Rules())
            using (Ui ui = new Ui())
            {
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                // The same port is blocked twice, and exactly one rule must result.
                ui.Form.BlockPortInFirewall("in", "TCP", 1).Wait();
                ui.Form.BlockPortInFirewall("in", "TCP", 1).Wait();
                string rules = NetshRules();
                Assert.Single(rules.Split('\n').Where(l => l.StartsWith("Rule Name:") && l.EndsWith("Block TCP Port 1")));
                Assert.Contains("Ok.", ui.Log("wf_richTextBox7"));

                ui.Click("button14_Click");
                // button14 adds rules for listening ports in the background, so the test polls
                // until the listener's port appears.
                Assert.True(Ui.WaitFor(() => NetshRules().Contains($"Block TCP Port {port}\n")));
                Assert.Contains($"Port: {port}", ui.Log("network_richTextBox7"));
            }
            listener.Stop();
        }

        [Fact]
        public void SelectingAPacketShowsAddressesWhoisHexAndPicture()
        {
            using (Ui ui = new Ui())
            {
                // The 48 bytes run from 0 to 47, so the hex dump starts "00 01 02 03" and the
                // picture is expected to be 4 pixels wide.
                byte[] packet = Enumerable.Range(0, 48).Select(i => (byte)i).ToArray();
                ui.Call("AppendPacketInfo", "[UDP] 10.1.2.3:5000 -> 192.0.2.7:53 (길이: 48 바이트)", packet);
                ui.Get<ListBox>("lstPacketInfo").SelectedIndex = 0;
                string log = ui.Log("network_richTextBox7");
                Assert.Contains("ip : 10.1.2.3 destip : 192.0.2.7", log);
                Assert.Contains("Country_US", log);
                Assert.Contains("OrgName_InternetAssignedNumbersAuthority(TEST-NET-1)", log);
                Assert.Contains("00 01 02 03", log);
                Assert.Equal(4, ui.Get<PictureBox>("pictureBox1").Image.Width);
            }
        }
    }
}
