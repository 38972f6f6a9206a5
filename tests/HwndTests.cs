using System;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace security.Tests
{
    /// <summary>The HWND tab against a small X window of the test's own (xlogo in a child process).</summary>
    public class HwndTests
    {
        private const string Title = "securitytest window";

        /// <summary>
        /// Starts xlogo with the fixed title and polls the HWND list until a line shows that title
        /// with the child's PID. It returns the child process and the handle as the decimal text
        /// the list printed.
        /// </summary>
        private static Process OpenWindow(Ui ui, out string hwnd)
        {
            Process child = Ui.Start("xlogo", $"-title \"{Title}\"");
            string found = null;
            Assert.True(Ui.WaitFor(() =>
            {
                // The box is cleared before every poll, so a match can only come from the list
                // this poll produced.
                ui.Get<RichTextBox>("HWND_richTextBox7").Clear();
                ui.Click("button2_Click");
                found = Regex.Match(ui.Log("HWND_richTextBox7"), $@"hwnd : (\d+) title : {Title} PID: {child.Id}").Groups[1].Value;
                // A failed Regex.Match leaves the group value empty, so "" means the window is not
                // listed yet.
                return found != "";
            }));
            hwnd = found;
            return child;
        }

        private static void End(Process child)
        {
            // The child may already have ended, for example after a close or kill test, so only a
            // live child is killed.
            if (!child.HasExited)
            {
                child.Kill();
            }
        }

        [Fact]
        public void ShowHwndListsTheWindowAndShowHiddenListsItOnceHidden()
        {
            using (Ui ui = new Ui())
            {
                Process child = OpenWindow(ui, out string hwnd);
                try
                {
                    ui.Get<RichTextBox>("HWND_richTextBox7").Clear();
                    ui.Click("button1_Click");
                    // The xlogo window is visible, so the hidden list (button1) must not show it
                    // until button19 hides it by the handle in textBox2.
                    Assert.DoesNotContain($"hwnd : {hwnd} ", ui.Log("HWND_richTextBox7"));

                    ui.Get<TextBox>("textBox2").Text = hwnd;
                    ui.Click("button19_Click");
                    ui.Click("button1_Click");
                    Assert.Contains($"hwnd : {hwnd} title : {Title} PID: {child.Id}", ui.Log("HWND_richTextBox7"));

                    ui.Click("process_list_button28_Click");
                    Assert.Contains(ui.Get<CheckedListBox>("Hwnd_Process_checkedListBox1").Items.Cast<string>(), l => l.StartsWith($"{child.Id} xlogo"));
                }
                finally
                {
                    End(child);
                }
            }
        }

        [Fact]
        public void CloseHwndAsksTheWindowToClose()
        {
            using (Ui ui = new Ui())
            {
                Process child = OpenWindow(ui, out string hwnd);
                ui.Get<TextBox>("textBox1").Text = hwnd;
                ui.Click("button3_Click");
                // The child is killed before the assert, so a failed close still leaves no process
                // behind.
                bool closed = child.WaitForExit(5000);
                End(child);
                Assert.True(closed);

                // "0x12" is not a decimal handle. The tab is expected to log the FormatException
                // instead of throwing.
                ui.Get<TextBox>("textBox1").Text = "0x12";
                ui.Click("button3_Click");
                Assert.Contains("FormatException", ui.Log("HWND_richTextBox7"));
            }
        }

        [Fact]
        public void KillByHandleByPidAndAllHiddenEndTheOwner()
        {
            using (Ui ui = new Ui())
            {
                Process child = OpenWindow(ui, out string hwnd);
                ui.Get<TextBox>("textBox1").Text = hwnd;
                ui.Click("button5_Click");
                Assert.True(child.WaitForExit(5000));

                child = OpenWindow(ui, out hwnd);
                ui.Get<TextBox>("textBox1").Text = child.Id.ToString();
                ui.Click("button4_Click");
                Assert.True(child.WaitForExit(5000));

                child = OpenWindow(ui, out hwnd);
                // The form is hidden and the xlogo window is still visible. Kill-all-hidden must
                // then leave xlogo running and must not end this test process.
                ui.Form.Hide();
                ui.Click("button6_Click");
                // Half a second is long enough to show that the visible window was left alone.
                Assert.False(child.WaitForExit(500));
                ui.Get<TextBox>("textBox2").Text = hwnd;
                ui.Click("button19_Click");
                ui.Click("button6_Click");
                Assert.True(child.WaitForExit(5000));
                // No "killed" line may name this process's own PID.
                Assert.DoesNotContain($"PID: {Process.GetCurrentProcess().Id}", ui.Log("HWND_richTextBox7").Split('\n').Where(l => l.StartsWith("killed")));
            }
        }
    }
}
