using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Xunit;

namespace security.Tests
{
    public class TopBarTests
    {
        /// <summary>
        /// Reads the file named by XDG_OPEN_LOG, waiting up to 5 s for it to appear. It returns ""
        /// if the file is never written. Each opened link ends in a newline.
        /// </summary>
        private static string Opened()
        {
            string log = Environment.GetEnvironmentVariable("XDG_OPEN_LOG");
            return Ui.WaitFor(() => File.Exists(log), 5000) ? File.ReadAllText(log) : "";
        }

        [Fact]
        public void AdchangeLoadsTheNextAdAndAClickOpensItsPage()
        {
            using (Ui ui = new Ui())
            {
                PictureBox ad = ui.Get<PictureBox>("adpictureBox1");
                ui.Click("adchangebtn_Click");
                // The pixel at (0,0) is expected to differ between consecutive ads.
                Color first = ((Bitmap)ad.Image).GetPixel(0, 0);
                ui.Click("adchangebtn_Click");
                Assert.NotEqual(first, ((Bitmap)ad.Image).GetPixel(0, 0));

                ui.Click("adpictureBox1_Click");
                ui.Click("programupgradebutton21_Click");
                string adserver = ConfigurationManager.AppSettings["adserver"];
                // The trailing newline makes the whole URL match, not just a prefix.
                Assert.True(Ui.WaitFor(() => Opened().Contains(ConfigurationManager.AppSettings["downloadpage"] + "\n")));
                // Clicking the ad opens the ad server address followed by the current adindex.
                Assert.Contains($"{adserver}{ui.Get<int>("adindex")}\n", Opened());
            }
        }

        // RefreshSection, and for Mono, whose RefreshSection does nothing, its cached configuration dropped
        private static void Reload()
        {
            ConfigurationManager.RefreshSection("appSettings");
            // The fields are looked up with ?., so where they don't exist Reload only refreshes
            // the section.
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            system?.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(system, null);
        }

        [Fact]
        public void AdchangeWithTheAdServerDownLogsTheFailure()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            // Starting and stopping a listener yields a port that was just free, and nothing
            // listens on it afterwards.
            free.Stop();
            // the setting points the ad server at a port where nothing listens
            string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, config = File.ReadAllText(file);
            try
            {
                // The config file on disk is edited. finally writes back the original text and
                // reloads, so later tests see the real ad server.
                File.WriteAllText(file, config.Replace(ConfigurationManager.AppSettings["adserver"], $"http://127.0.0.1:{port}/ad/"));
                Reload();
                using (Ui ui = new Ui())
                {
                    ui.Click("adchangebtn_Click");
                    Assert.Contains("WebException", ui.Log("richTextBox1"));
                    // A failed load leaves no image, and the form stays open.
                    Assert.Null(ui.Get<PictureBox>("adpictureBox1").Image);
                    Assert.True(ui.Form.Visible);
                }
            }
            finally
            {
                File.WriteAllText(file, config);
                Reload();
            }
        }
    }
}
