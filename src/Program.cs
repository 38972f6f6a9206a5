using System;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

namespace security
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Formula1());
        }

        /// <summary>
        /// 이 프로세스에 올라온 모듈 (파일) 이름을 한 줄에 하나씩 클립보드에 넣는다.
        /// PasteClipboardToRichTextBox 가 이것을 읽어 기준 목록과 비교한다.
        /// </summary>
        public static void CopyModuleNamesToClipboard()
        {
            StringBuilder builder = new StringBuilder();
            foreach (ProcessModule module in Process.GetCurrentProcess().Modules)
            {
                builder.Append($"{module.ModuleName}\r\n");
            }
            Clipboard.SetText(builder.ToString());
        }
    }
}
