using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Microsoft.Win32;
using Xunit;

namespace security.Tests
{
    /// <summary>Registry keys a test creates; the outermost key it had to create is deleted again at the end.</summary>
    public sealed class RegistryScope : IDisposable
    {
        /// <summary>
        /// Each entry is a hive and the shortest prefix of a path that did not exist before Create.
        /// </summary>
        private readonly List<Tuple<RegistryKey, string>> created = new List<Tuple<RegistryKey, string>>();

        public RegistryKey Create(RegistryKey hive, string path)
        {
            string prefix = null;
            // The walk goes from the top down. The first missing prefix is recorded and the walk
            // stops, since every key below it is new too.
            foreach (string part in path.Split('\\'))
            {
                prefix = prefix == null ? part : prefix + "\\" + part;
                using (RegistryKey key = hive.OpenSubKey(prefix))
                {
                    if (key == null)
                    {
                        created.Add(Tuple.Create(hive, prefix));
                        break;
                    }
                }
            }
            // CreateSubKey opens or creates the whole path. The caller disposes the returned key.
            return hive.CreateSubKey(path);
        }

        public void Dispose()
        {
            // Keys are deleted in reverse order of creation. With false, a key that is already
            // gone does not throw.
            foreach (Tuple<RegistryKey, string> key in Enumerable.Reverse(created))
            {
                key.Item1.DeleteSubKeyTree(key.Item2, false);
            }
        }
    }

    public class ServiceTests
    {
        private const string Services = @"SYSTEM\CurrentControlSet\Services\";

        private static void AddService(RegistryScope registry, string name, string image)
        {
            using (RegistryKey key = registry.Create(Registry.LocalMachine, Services + name))
            {
                key.SetValue("DisplayName", name + " display");
                key.SetValue("ImagePath", image);
                // A Start value of 2 marks the service as automatic start.
                key.SetValue("Start", 2);
            }
        }

        [Fact]
        public void ServicesListSplitUninstallAndRemoveAgain()
        {
            string running = ProcessTests.SleepCopy("svcrun");
            // A process runs from the same image as the registry ImagePath, so this service shows
            // as Running. The other has no process and shows as Stopped.
            Process service = Ui.Start(running, "60");
            using (RegistryScope registry = new RegistryScope())
            using (Ui ui = new Ui())
            {
                try
                {
                    AddService(registry, "securitytestrun", running);
                    // ImagePath carries an argument after the executable path.
                    AddService(registry, "securityteststop", ProcessTests.SleepCopy("svcstop") + " --arg");
                    CheckedListBox list = ui.Get<CheckedListBox>("servicecheckedListBox1");

                    ui.Click("button22_Click");
                    Assert.Contains("securityteststop", list.Items.Cast<string>());
                    // This list holds services that are not running.
                    Assert.DoesNotContain("securitytestrun", list.Items.Cast<string>());
                    ui.Click("svc_list_all_button23_Click");
                    Assert.Contains("securitytestrun securitytestrun display Running", ui.Log("Service_richTextBox7"));
                    Assert.Contains("securityteststop securityteststop display Stopped", ui.Log("Service_richTextBox7"));
                    ui.Click("button7_Click");
                    Assert.Contains($"securitytestrun DisplayName : securitytestrun display ImagePath : {running} Start : 2", ui.Log("regist_richTextBox7"));

                    ui.Click("service_list_button21_Click");
                    Assert.DoesNotContain("securityteststop", list.Items.Cast<string>());
                    list.SetItemChecked(list.Items.IndexOf("securitytestrun"), true);
                    ui.Click("service_uninstall_button23_Click");
                    // Uninstalling ends the service's process and removes its key.
                    Assert.True(service.WaitForExit(5000));
                    Assert.Null(Registry.LocalMachine.OpenSubKey(Services + "securitytestrun"));
                    Assert.Equal(new[] { "securitytestrun" }, ui.Get<CheckedListBox>("servicesremovedlistcheckedListBox1").Items.Cast<string>());

                    TextBox minutes = ui.Get<TextBox>("servuce_unintstall_interval_textBox6");
                    // Zero minutes is rejected with a log line, and no timer is created.
                    minutes.Text = "0";
                    ui.Click("serviceautoremoveagainbutton24_Click");
                    Assert.Contains("minutes must be a positive number : 0", ui.Log("Service_richTextBox7"));
                    Assert.Null(ui.Get<Timer>("servicetimer"));
                    minutes.Text = "1";
                    ui.Click("servicekillbutton28_Click");
                    // One minute makes an interval of 60000 ms.
                    Assert.Equal(60000, ui.Get<Timer>("servicetimer").Interval);
                    Assert.Equal("●", ui.Get<Button>("servicekillbutton28").Text);

                    AddService(registry, "securitytestrun", running);
                    // Tick is called directly instead of waiting a minute. The re-added running
                    // service is removed again and the stopped one is kept.
                    ui.Call("servicetimer_Tick", null, EventArgs.Empty);
                    Assert.Null(Registry.LocalMachine.OpenSubKey(Services + "securitytestrun"));
                    Assert.NotNull(Registry.LocalMachine.OpenSubKey(Services + "securityteststop"));
                    ui.Click("serviceautoremoveagainbutton24_Click");
                    Assert.Null(ui.Get<Timer>("servicetimer"));
                }
                finally
                {
                    if (!service.HasExited)
                    {
                        service.Kill();
                    }
                    // Deleting a missing key does not throw, so this cleanup also works after the
                    // uninstall removed a key.
                    Registry.LocalMachine.DeleteSubKeyTree(Services + "securitytestrun", false);
                    Registry.LocalMachine.DeleteSubKeyTree(Services + "securityteststop", false);
                }
            }
        }

        private static object Value(RegistryKey hive, string path)
        {
            using (RegistryKey key = hive.OpenSubKey(path, true))
            {
                key.Flush(); // Mono writes a changed key later, and would bring back a deleted parent
                return key.GetValue("securitytest");
            }
        }

        [Fact]
        public void StartupRegiTerminateDeletesTheListedKeysValuesOnly()
        {
            const string run = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", other = @"SOFTWARE\Microsoft\Windows\CurrentVersion\SecurityTestOther";
            using (RegistryScope registry = new RegistryScope())
            using (Ui ui = new Ui())
            {
                foreach (RegistryKey hive in new[] { Registry.LocalMachine, Registry.CurrentUser })
                {
                    using (RegistryKey key = registry.Create(hive, run))
                    {
                        key.SetValue("securitytest", "/usr/bin/securitytest --start");
                    }
                }
                // This key is outside the startup list, so its value must survive.
                using (RegistryKey key = registry.Create(Registry.CurrentUser, other))
                {
                    key.SetValue("securitytest", "kept");
                }
                ui.Click("Apistartupregiterminatebutton21_Click");
                Assert.Null(Value(Registry.LocalMachine, run));
                Assert.Null(Value(Registry.CurrentUser, run));
                Assert.Equal("kept", Value(Registry.CurrentUser, other));
                // The log is compared in lower case, so the case of the hive and key names does
                // not matter.
                Assert.Contains(@"hkey_current_user\software\microsoft\windows\currentversion\run securitytest /usr/bin/securitytest --start", ui.Log("apihook_richTextBox7").ToLower());
            }
        }
    }
}
