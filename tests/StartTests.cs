using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using security.codes;
using Xunit;

namespace security.Tests
{
    public class StartTests
    {
        [Fact]
        public void WindowStartsWithItsTabsAndResources()
        {
            using (Ui ui = new Ui())
            {
                Assert.True(ui.Form.Visible);
                Assert.NotNull(ui.Form.Icon);
                // The tab order is part of the check, not just the set of tab names.
                Assert.Equal(new[] { "Main", "CancelProc", "HWND", "Service", "winfirewall", "Network", "Registry", "apihookdetect" },
                    ui.Get<TabControl>("tabControl1").TabPages.Cast<TabPage>().Select(t => t.Text));
                Assert.Contains("(?<pid>", ui.Get<TextBox>("textBox5").Text);
                Assert.Contains(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\RunOnce", ui.Get<RichTextBox>("apistarupregirichTextBox4").Lines);
                Assert.Contains("554", ui.Log("network_richTextBox7"));
                Assert.Contains("schtasks", ui.Get<RichTextBox>("richTextBox4").Text);
                // Form1_Load: the baseline of the self dll check holds this process's modules
                Assert.Contains("mscorlib.dll", ui.Get<RichTextBox>("loginpage_dllcheck_richTextBox5").Lines);
            }
        }

        private static Color LineColor(RichTextBox box, string line)
        {
            // The line's text is selected to read its colour. This moves the box's selection.
            int index = System.Array.IndexOf(box.Lines, line);
            box.Select(box.GetFirstCharIndexFromLine(index), line.Length);
            return box.SelectionColor;
        }

        [Fact]
        public void SelfDllCheckMarksModulesMissingFromTheBaselineRed()
        {
            using (Ui ui = new Ui())
            {
                RichTextBox box = ui.Get<RichTextBox>("loginpage_dllcheck_richTextBox5");
                // The baseline is cut to mscorlib alone. After the check the box lists module
                // names, and those missing from the baseline are red.
                box.Text = @"C:\Windows\Microsoft.NET\Framework64\v4.0.30319\mscorlib.dll";
                ui.Click("DllCheckButton_Click");
                Assert.Equal(Color.Black.ToArgb(), LineColor(box, "mscorlib.dll").ToArgb());
                Assert.Equal(Color.Red.ToArgb(), LineColor(box, "security.exe").ToArgb());
            }
        }

        [Fact]
        public void IpWhoisParsesTheReplyOfTheServerItAsks()
        {
            TcpListener server = new TcpListener(IPAddress.Loopback, 43);
            server.Start();
            string asked = null;
            Thread serving = new Thread(() =>
            {
                // Two connections are served, one for GetIpWhoisInfo and one for
                // GetIpWhoisInfostring.
                for (int i = 0; i < 2; i++)
                {
                    try
                    {
                    using (TcpClient client = server.AcceptTcpClient())
                    {
                        // The first line is the query, which is kept to check which address was
                        // asked for.
                        asked = new System.IO.StreamReader(client.GetStream(), Encoding.ASCII).ReadLine();
                        byte[] reply = Encoding.UTF8.GetBytes("inetnum: 1.2.3.0 - 1.2.3.255\r\nnetname: TESTNET\r\ncountry: KR\r\norganisation: Test Org\r\n");
                        client.GetStream().Write(reply, 0, reply.Length);
                    }
                    }
                    catch (SocketException)
                    {
                        // Stop() during a pending accept raises SocketException, which ends the
                        // thread.
                        return;
                    }
                }
            });
            serving.Start();
            try
            {
                IpWhois whois = new IpWhois();
                ((Dictionary<string, string>)typeof(IpWhois).GetField("RirWhoisServers", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .GetValue(whois))["apnic"] = "127.0.0.1";

                Dictionary<string, string> info = whois.GetIpWhoisInfo("1.2.3.4");
                Assert.Equal("1.2.3.4", asked);
                Assert.Equal("Success", info["Status"]);
                Assert.Equal("KR", info["country"]);
                Assert.Equal("Test Org", info["orgname"]);
                Assert.Contains("netname: TESTNET", whois.GetIpWhoisInfostring("1.2.3.4"));

                // An invalid address gives Status "Fail" with an Error message, not an exception.
                Dictionary<string, string> invalid = whois.GetIpWhoisInfo("not an address");
                Assert.Equal("Fail", invalid["Status"]);
                Assert.False(string.IsNullOrEmpty(invalid["Error"]));
            }
            finally
            {
                // The join is bounded, so a missing second connection cannot hang the test. Stop
                // then ends any pending accept.
                serving.Join(5000);
                server.Stop();
            }
        }

        [Fact]
        public void CaptureListsCountRepeatsAndFlushTogether()
        {
            using (Ui ui = new Ui())
            {
                ui.Call("AppendSourceIplist", "10.0.0.1");
                ui.Call("AppendSourceIplist", "10.0.0.1");
                ui.Call("AppendDestIplist", "10.0.0.2");
                ui.Call("AppendPacketInfo", "[UDP] 10.0.0.1:5 -> 10.0.0.2:6", new byte[] { 1 });
                ui.Call("AppendPacketInfo", "[TCP] 10.0.0.1:7 -> 10.0.0.2:8", new byte[] { 2 });
                ui.Call("AppendPacketInfo", "[UDP] 10.0.0.1:5 -> 10.0.0.2:6", new byte[] { 3 });

                Assert.Equal(new[] { 1 }, ui.Get<List<int>>("sourcecnt"));
                Assert.Equal(new[] { 1, 0 }, ui.Get<List<int>>("packetcnt"));
                Assert.Equal(2, ui.Get<List<byte[]>>("receivedbytelist").Count);

                ui.Click("rawcntbutton28_Click");
                ui.Click("sourcecntbutton28_Click");
                ui.Click("destcntbutton29_Click");
                string log = ui.Log("network_richTextBox7");
                Assert.Contains("[UDP] 10.0.0.1:5 -> 10.0.0.2:6 : cnt 1", log);
                Assert.Contains("[TCP] 10.0.0.1:7 -> 10.0.0.2:8 : cnt 0", log);
                Assert.Contains("10.0.0.1 : cnt 1", log);
                Assert.Contains("10.0.0.2 : cnt 0", log);

                // A flush clears the counts, the byte list and the list boxes together.
                ui.Click("flushlistbutton28_Click");
                Assert.Empty(ui.Get<List<int>>("packetcnt"));
                Assert.Empty(ui.Get<List<int>>("sourcecnt"));
                Assert.Empty(ui.Get<List<byte[]>>("receivedbytelist"));
                Assert.Empty(ui.Get<ListBox>("lstPacketInfo").Items);
                Assert.Empty(ui.Get<ListBox>("destrawiplistBox2").Items);
            }
        }
    }
}
