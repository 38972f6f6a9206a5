using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace security.Tests
{
    public class CancelProcTests
    {
        [Fact]
        public void AllowAndBlockMoveCheckedEntriesWithoutDuplicates()
        {
            using (Ui ui = new Ui())
            {
                CheckedListBox allow = ui.Get<CheckedListBox>("allowcheckedListBox"), block = ui.Get<CheckedListBox>("blockcheckedListBox");
                block.Items.AddRange(new object[] { "/a/one", "/a/two", "/a/three" });
                allow.Items.Add("/a/two");
                block.SetItemChecked(0, true);
                block.SetItemChecked(1, true);
                // Checked block entries move to allow. "/a/two" is already there, so it is not
                // added twice, and "/a/one" is appended after it.
                ui.Click("allowbutton21_Click");
                Assert.Equal(new[] { "/a/three" }, block.Items.Cast<string>());
                Assert.Equal(new[] { "/a/two", "/a/one" }, allow.Items.Cast<string>());

                // After the move, index 1 of allow is "/a/one", which goes back to the end of
                // block.
                allow.SetItemChecked(1, true);
                ui.Click("blockbutton22_Click");
                Assert.Equal(new[] { "/a/two" }, allow.Items.Cast<string>());
                Assert.Equal(new[] { "/a/three", "/a/one" }, block.Items.Cast<string>());
            }
        }

        [Fact]
        public void SavedAllowListLoadsBackLowercase()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "allowlist.txt");
            // Deleting first makes the opening load hit a missing file, which is logged as
            // FileNotFoundException rather than thrown.
            File.Delete(file);
            using (Ui ui = new Ui())
            {
                CheckedListBox allow = ui.Get<CheckedListBox>("allowcheckedListBox");
                ui.Click("loadallowbutton22_Click");
                Assert.Contains("FileNotFoundException", ui.Log("richTextBox1"));

                allow.Items.AddRange(new object[] { "/usr/bin/One", "/usr/bin/two" });
                ui.Click("saveallowbutton21_Click");
                allow.Items.Clear();
                allow.Items.Add("/usr/bin/two");
                ui.Click("loadallowbutton22_Click");
                // Loading lowercases entries, skips "/usr/bin/two" already present and appends
                // "/usr/bin/one".
                Assert.Equal(new[] { "/usr/bin/two", "/usr/bin/one" }, allow.Items.Cast<string>());
            }
            File.Delete(file);
        }

        [Fact]
        public void LastProcessKillEndsThePidAndLogsANonNumber()
        {
            Process child = Ui.Start("sleep", "30");
            using (Ui ui = new Ui())
            {
                ui.Get<TextBox>("lastpidtextBox6").Text = child.Id.ToString();
                ui.Click("processidkillbutton21_Click");
                Assert.True(child.WaitForExit(5000));
                Assert.Contains($"killed PID: {child.Id}", ui.Log("richTextBox1"));

                // A non-numeric pid is logged as FormatException instead of escaping the click
                // handler.
                ui.Get<TextBox>("lastpidtextBox6").Text = "12a";
                ui.Click("processidkillbutton21_Click");
                Assert.Contains("FormatException", ui.Log("richTextBox1"));
            }
        }

        [Fact]
        public void BlackListAddsRemovesChecksAndTerminates()
        {
            string path = ProcessTests.SleepCopy("blacklisted.exe");
            Process child = Ui.Start(path, "30");
            using (Ui ui = new Ui())
            {
                ListBox black = ui.Get<ListBox>("pidnameblacklistBox1");
                int before = black.Items.Count;
                TextBox name = ui.Get<TextBox>("blacklisttextBox6");
                // A whitespace-only name is ignored and a repeated name is logged, so the list
                // grows by exactly one.
                name.Text = "  ";
                ui.Click("blacklistaddbutton28_Click");
                name.Text = "Blacklisted.exe";
                ui.Click("blacklistaddbutton28_Click");
                ui.Click("blacklistaddbutton28_Click");
                Assert.Equal(before + 1, black.Items.Count);
                Assert.Contains("already listed 'Blacklisted.exe'", ui.Log("richTextBox1"));

                // This waits up to 2 seconds until the child no longer reports the name "sleep",
                // so the check sees it under its copied file name.
                Ui.WaitFor(() => Process.GetProcessById(child.Id).ProcessName != "sleep", 2000);
                ui.Click("listcheckbutton28_Click");
                // The listed spelling differs in case from the file name, so the match ignores
                // case.
                Assert.Contains($"Blacklisted.exe PID: {child.Id}", ui.Log("richTextBox1"));
                // The list already holds dllhost.exe before the test adds anything. An entry with
                // no process is logged as not running.
                Assert.Contains("dllhost.exe : not running", ui.Log("richTextBox1"));

                ui.Click("blacklistterminatebutton28_Click");
                Assert.True(child.WaitForExit(5000));

                black.SelectedItem = "Blacklisted.exe";
                ui.Click("blacklistremovebutton29_Click");
                Assert.Equal(before, black.Items.Count);
            }
        }

        [Fact]
        public void DoubleClickOnAPidShowsItsDetailsAndSockets()
        {
            using (Ui ui = new Ui())
            {
                ui.Get<TabControl>("tabControl1").SelectedIndex = 1;
                RichTextBox log = ui.Get<RichTextBox>("richTextBox1");
                int pid = Process.GetCurrentProcess().Id;
                ui.Form.errorlog($"Process started:test PID: {pid} ParentPID : 1");
                Ui.Pump(100);
                // "PID: " is 5 characters, so +6 lands on the second digit. The 2-pixel shift
                // keeps the click inside that character.
                Point at = log.GetPositionFromCharIndex(log.Text.IndexOf($"PID: {pid}") + 6);
                ui.Call("richTextBox1_MouseDoubleClick", log, new MouseEventArgs(MouseButtons.Left, 2, at.X + 2, at.Y + 2, 0));
                Assert.Contains($"--- 프로세스 ID: {pid} ---", log.Text);
                Assert.Contains($"ProcessID =============={pid}", log.Text);

                // int.MaxValue parses, but no such process exists, so GetProcessById throws
                // ArgumentException, which is logged.
                ui.Form.errorlog("PID: 2147483647");
                at = log.GetPositionFromCharIndex(log.Text.IndexOf("2147483647") + 1);
                ui.Call("richTextBox1_MouseDoubleClick", log, new MouseEventArgs(MouseButtons.Left, 2, at.X + 2, at.Y + 2, 0));
                Assert.Contains("ArgumentException", log.Text);
            }
        }

        [Fact]
        public void TopBarKillerEndsListedProcessesOnlyWhileOn()
        {
            string path = ProcessTests.SleepCopy("topbarkill");
            using (Ui ui = new Ui())
            {
                ui.Get<RichTextBox>("richTextBox7").Text = "dllhost.exe\ntopbarkill.exe";
                Process listed = Ui.Start(path, "30");
                ui.Click("processkillbutton23_Click");
                // ● marks the killer as on and ○ as off.
                Assert.Equal("●", ui.Get<Button>("processkillbutton23").Text);
                Assert.True(Ui.WaitFor(() => listed.HasExited, 5000));

                ui.Click("processkillbutton23_Click");
                Assert.Equal("○", ui.Get<Button>("processkillbutton23").Text);
                Process survivor = Ui.Start(path, "30");
                // Once switched off, a listed process started afterwards must survive 1.5 seconds
                // of message pumping.
                Ui.Pump(1500);
                Assert.False(survivor.HasExited);
                survivor.Kill();
            }
        }
    }
}
