using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace security
{
    /// <summary>
    /// "Tx Inc DEP": DLL 주입 방지(마이크로소프트 서명 DLL 만)와 DEP 를 켠다.
    /// 두 Windows API 는 호출한 프로세스에만 작용하므로, 이 프로그램 자신의 창일 때만 적용되고
    /// 다른 프로세스의 창이면 적용할 수 없다고 로그를 남긴다. EnumWindows 콜백 안에서 돌므로 예외를 던지지 않는다.
    /// </summary>
    public class ProcessSecurity
    {
        /// <summary>
        /// 8 selects the binary-signature entry of the Windows mitigation-policy enumeration, and
        /// flag 1 in that policy turns on Microsoft-signed-only loading.
        /// </summary>
        private const int ProcessSignaturePolicy = 8;
        private const uint MicrosoftSignedOnly = 1;
        private const uint PROCESS_DEP_ENABLE = 1;

        [DllImport("kernel32", SetLastError = true)]
        private static extern bool SetProcessMitigationPolicy(int policy, ref uint buffer, int length);

        [DllImport("kernel32", SetLastError = true)]
        private static extern bool SetProcessDEPPolicy(uint flags);

        private readonly Formula1 form;

        public ProcessSecurity(Formula1 form)
        {
            this.form = form;
        }

        private bool IsOwnWindow(IntPtr hWnd)
        {
            // Both policies act only on the calling process, so a window owned by any other pid is
            // logged and refused.
            Formula1.GetWindowThreadProcessId(hWnd, out uint pid);
            if (pid == Process.GetCurrentProcess().Id)
            {
                return true;
            }
            form.UpdateRichTextBox($"hwnd {hWnd} pid {pid} : protection cannot be applied to another process");
            return false;
        }

        public bool EnableDLLInjectionProtection(IntPtr hWnd)
        {
            try
            {
                if (!IsOwnWindow(hWnd))
                {
                    return false;
                }
                uint policy = MicrosoftSignedOnly;
                // The flags are passed by reference with their 4-byte size. A false result is
                // logged and returned, never thrown.
                bool result = SetProcessMitigationPolicy(ProcessSignaturePolicy, ref policy, sizeof(uint));
                form.UpdateRichTextBox($"DLL injection protection (Microsoft signed only) : {result}");
                return result;
            }
            catch (Exception ex)
            {
                form.UpdateRichTextBox(ex.ToString());
                return false;
            }
        }

        public void EnableDEP(IntPtr hWnd)
        {
            try
            {
                if (IsOwnWindow(hWnd))
                {
                    // The outcome is only logged here, so callers cannot tell success from
                    // refusal.
                    form.UpdateRichTextBox($"DEP enable : {SetProcessDEPPolicy(PROCESS_DEP_ENABLE)}");
                }
            }
            catch (Exception ex)
            {
                form.UpdateRichTextBox(ex.ToString());
            }
        }
    }
}
