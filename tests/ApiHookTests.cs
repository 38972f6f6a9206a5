using System.Diagnostics;
using System.IO;
using Xunit;

namespace security.Tests
{
    /// <summary>
    /// The patcher writes into its own copy-on-write page of libc, so the clean sleep copy stays a
    /// control. mprotect spans two pages because the five bytes may cross a page boundary. The
    /// flushed "patched" line is needed because stdout is a pipe and would otherwise stay buffered
    /// while pause blocks.
    /// </summary>
    public class ApiHookTests
    {
        // overwrites the first bytes of getppid in its own copy of libc with a jump, then waits
        private const string Patcher = @"#include <stdio.h>
#include <sys/mman.h>
#include <unistd.h>
int main(void) {
    unsigned char *f = (unsigned char *)getppid;
    long page = sysconf(_SC_PAGESIZE);
    mprotect((void *)((unsigned long)f & ~(page - 1)), page * 2, PROT_READ | PROT_WRITE | PROT_EXEC);
    f[0] = 0xE9; f[1] = 0x11; f[2] = 0x22; f[3] = 0x33; f[4] = 0x44;
    puts(""patched"");
    fflush(stdout);
    pause();
    return 0;
}";

        [Fact]
        public void ChoosingADllFillsItsFunctionTable()
        {
            using (Ui ui = new Ui())
            {
                ui.Get<ComboBox>("Api_hook_file_comboBox1").SelectedItem = "ws2_32.dll";
                // Picking a DLL replaces the function box with its preset list, in this order.
                Assert.Equal(new[] { "connect", "send", "recv", "WSASend", "WSARecv" }, ui.Get<RichTextBox>("api_hook_function_richTextBox5").Lines);
            }
        }

        private static string Detect(Ui ui, string target)
        {
            // The log is cleared first so the returned text covers only this run. nosuchfunction
            // exercises the symbol-not-found path.
            ui.Get<RichTextBox>("apihook_richTextBox7").Clear();
            ui.Get<TextBox>("Api_targetprocess_textBox6").Text = target;
            ui.Get<ComboBox>("Api_hook_file_comboBox1").Text = "libc.so.6";
            ui.Get<RichTextBox>("api_hook_function_richTextBox5").Text = "getppid\ngetpid\nnosuchfunction";
            ui.Click("APIhookdetectbutton21_Click");
            return ui.Log("apihook_richTextBox7");
        }

        [Fact]
        public void SeveralHookDetectComparesTheTargetsFunctionBytes()
        {
            string source = Path.Combine(Path.GetTempPath(), "hookpatcher.c"), patcher = Path.Combine(Path.GetTempPath(), "hookpatcher");
            File.WriteAllText(source, Patcher);
            Ui.Start("gcc", $"-o {patcher} {source}").WaitForExit();
            Process clean = Ui.Start(ProcessTests.SleepCopy("hookclean"), "30");
            Process patched = Process.Start(new ProcessStartInfo(patcher) { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // The bytes are in place only once this line arrives, so detection must wait for
                // it.
                Assert.Equal("patched", patched.StandardOutput.ReadLine());
                using (Ui ui = new Ui())
                {
                    string log = Detect(ui, "hookclean.exe");
                    Assert.Matches(@"getppid 0x[0-9A-F]+ offset 0x[0-9A-F]+ : clean here ", log);
                    Assert.Matches(@"getpid 0x[0-9A-F]+ offset 0x[0-9A-F]+ : clean here ", log);
                    Assert.Contains("nosuchfunction : not found in libc.so.6", log);

                    log = Detect(ui, "hookpatcher");
                    // 47 characters are 16 bytes as two hex digits each plus 15 dashes. The
                    // target's bytes begin with the five the patcher wrote.
                    Assert.Matches(@"getppid 0x[0-9A-F]+ offset 0x[0-9A-F]+ : hooked here [0-9A-F-]{47} there E9-11-22-33-44-", log);
                    Assert.Matches(@"getpid 0x[0-9A-F]+ offset 0x[0-9A-F]+ : clean here ", log);

                    Assert.Contains("nosuchprocess : not running", Detect(ui, "nosuchprocess"));
                }
            }
            finally
            {
                // The patcher pauses forever and the clean copy sleeps 30 seconds, so both are
                // killed even when an assert fails.
                clean.Kill();
                patched.Kill();
            }
        }
    }
}
