using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using Xunit;

namespace security.Tests
{
    /// <summary>Jobs that run through the user32/kernel32 stand-ins on the X server and the raw capture.</summary>
    public class WindowTests
    {
        [DllImport("user32.dll")]
        private static extern bool IsWindowVisible(IntPtr hWnd);

        [Fact]
        public void HideAndShowHwndUnmapAndMapTheWindow()
        {
            using (Ui ui = new Ui())
            {
                IntPtr handle = ui.Form.Handle;
                ui.Get<TextBox>("textBox2").Text = handle.ToString();
                Assert.True(IsWindowVisible(handle));
                ui.Click("button19_Click");
                Assert.False(IsWindowVisible(handle));
                ui.Click("button18_Click");
                Assert.True(IsWindowVisible(handle));

                ui.Click("DisableScreen_Click");
                ui.Click("EnableScreen_Click");
                ui.Get<TextBox>("textBox2").Text = "not a handle";
                ui.Click("EnableScreen_Click");
                Assert.Contains("FormatException", ui.Log("HWND_richTextBox7"));
            }
        }

        [Fact]
        public void TxIncDepProtectsThisProgramsOwnWindow()
        {
            using (Ui ui = new Ui())
            {
                ui.Form.Text = "security test window";
                Ui.Pump(200);
                ui.Get<TextBox>("textBox3").Text = "security test window";
                ui.Click("button20_Click");
                string log = ui.Log("richTextBox1");
                Assert.Contains("제목: security test window", log);
                Assert.Contains("DLL injection protection (Microsoft signed only) : True", log);
                Assert.Contains("DEP enable : True", log);

                ui.Get<RichTextBox>("richTextBox1").Clear();
                ui.Get<TextBox>("textBox3").Text = "no window has this title";
                ui.Click("button20_Click");
                Assert.Equal("", ui.Log("richTextBox1"));
            }
        }

        [Fact]
        public void RawCaptureListsAUdpDatagramAndStopsOnTheSecondPress()
        {
            using (Ui ui = new Ui())
            using (UdpClient receiver = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            using (UdpClient sender = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                int port = ((IPEndPoint)receiver.Client.LocalEndPoint).Port, from = ((IPEndPoint)sender.Client.LocalEndPoint).Port;
                ui.Click("button17_Click");
                Assert.True(ui.Get<bool>("bContinueReceiving"));
                Assert.Equal(ui.Get<Label>("realipaddrtxt").Text, ui.Get<TextBox>("txtLocalIP").Text);
                Ui.Pump(200);
                sender.Send(new byte[] { 1, 2, 3 }, 3, new IPEndPoint(IPAddress.Loopback, port));
                ListBox packets = ui.Get<ListBox>("lstPacketInfo");
                string line = $"[UDP] 127.0.0.1:{from} -> 127.0.0.1:{port} (길이: 31 바이트)";
                Assert.True(Ui.WaitFor(() => packets.Items.Contains(line)));
                Assert.True(int.Parse(ui.Get<Label>("packetcntlabel14").Text) > 0);
                Assert.Contains("127.0.0.1", ui.Get<ListBox>("sourcerawiplistBox1").Items.Cast<string>());
                Assert.Contains("127.0.0.1", ui.Get<ListBox>("destrawiplistBox2").Items.Cast<string>());

                ui.Click("button17_Click");
                Assert.False(ui.Get<bool>("bContinueReceiving"));
                Assert.Null(ui.Get<Socket>("mainSocket"));
            }
        }
    }
}
