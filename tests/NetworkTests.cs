using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace security.Tests
{
    public class NetworkTests
    {
        [Fact]
        public void ConnectionsListenersAndAddressesAreListed()
        {
            // Port 0 lets the system pick a free port. The asserts read the real port back from
            // LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            using (TcpClient client = new TcpClient())
            using (Ui ui = new Ui())
            {
                // The connection is made before any listing, so it shows as Established.
                client.Connect((IPEndPoint)listener.LocalEndpoint);
                // These four listings append to the same log, which is read once afterwards.
                ui.Click("button8_Click");
                ui.Click("button9_Click");
                ui.Click("button10_Click");
                ui.Click("button11_Click");
                string log = ui.Log("network_richTextBox7");
                Assert.Contains($"TCP {client.Client.LocalEndPoint} -> {listener.LocalEndpoint} Established", log);
                Assert.Contains($"TCP LISTENING {listener.LocalEndpoint}", log);
                Assert.Contains($"UDP LISTENING {udp.Client.LocalEndPoint}", log);
                Assert.Contains("lo : 127.0.0.1", log);
            }
            // The listener stays up until the Ui is disposed, so every listing sees it.
            listener.Stop();
        }

        [Fact]
        public void NetstatAndNetanalyseReadTheListenerLine()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            using (Ui ui = new Ui())
            {
                int port = ((IPEndPoint)listener.LocalEndpoint).Port, pid = Process.GetCurrentProcess().Id;
                ui.Click("netstat_Click");
                // The trailing space ends the PID, so PID 12 cannot match a line for PID 123.
                Assert.Contains($"TCP 127.0.0.1:{port} 0.0.0.0:0 LISTENING {pid} ", ui.Log("network_richTextBox7"));

                ui.Click("netanalyse_Click");
                Assert.Contains($"protocol=TCP local_addr=127.0.0.1 local_port={port} remote_addr=0.0.0.0 remote_port=0 state=LISTENING pid={pid} process_name=", ui.Log("network_richTextBox7"));
                Assert.Contains($"protocol=UDP local_addr=127.0.0.1 local_port={((IPEndPoint)udp.Client.LocalEndPoint).Port} remote_addr=* remote_port=0 pid={pid} process_name=", ui.Log("network_richTextBox7"));
                // "[1-9]" requires a match count that starts with a nonzero digit, that is, at
                // least one matched line.
                Assert.Matches(@"matched lines : [1-9]", ui.Log("network_richTextBox7"));

                // The group is never closed, so the pattern is invalid. The ArgumentException is
                // expected in the log, not thrown.
                ui.Get<TextBox>("textBox4").Text = "(?<protocol>\\S+";
                ui.Click("netanalyse_Click");
                Assert.Contains("ArgumentException", ui.Log("network_richTextBox7"));
            }
            listener.Stop();
        }

        [Fact]
        public void QueryAProcessChosenFromTheList()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using (Ui ui = new Ui())
            {
                int pid = Process.GetCurrentProcess().Id;
                ComboBox query = ui.Get<ComboBox>("querycomboBox");
                ui.Click("listprocessbtn_Click");
                // Exactly one item must start with this PID followed by a space. Selecting it
                // copies the PID into querytextBox.
                query.SelectedItem = query.Items.Cast<string>().Single(i => i.StartsWith($"{pid} "));
                Assert.Equal(pid.ToString(), ui.Get<TextBox>("querytextBox").Text);

                ui.Click("queryluanchbtn_Click");
                ui.Click("processidipbtn_Click");
                string log = ui.Log("richTextBox1");
                Assert.Contains($"--- 프로세스 ID: {pid} ---", log);
                Assert.Contains($"TCP {listener.LocalEndpoint} 0.0.0.0:0 LISTENING {pid}", log);

                // int.MaxValue is used as a PID that no process has. The failure is expected as a
                // logged ArgumentException.
                ui.Get<TextBox>("querytextBox").Text = "2147483647";
                ui.Click("queryluanchbtn_Click");
                Assert.Contains("ArgumentException", ui.Log("network_richTextBox7"));
            }
            listener.Stop();
        }

        [Fact]
        public void UdpTableShowsTheOwnerOfABoundPort()
        {
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            using (Ui ui = new Ui())
            {
                Process self = Process.GetCurrentProcess();
                ui.Click("Udptablebtn_Click");
                Assert.Contains($"UDP {udp.Client.LocalEndPoint} PID: {self.Id} {self.ProcessName}", ui.Log("network_richTextBox7"));
            }
        }
    }
}
