/*
 * Form handlers that inspect captured packets and the modules loaded by running processes.
 * Selecting a captured packet reads its source and destination addresses from the row text, looks
 * up the destination on whois.com, draws the packet bytes into pictureBox1 and logs the lookup
 * rows with a hex dump. Each count button pairs every list box row with the entry at the same
 * index in its count list. So receivedbytelist, packetcnt, sourcecnt and destcnt must stay
 * index-aligned with their list boxes, and the flush button clears them together. Other buttons
 * scan windowed processes for hook-like module names, and compare the clipboard's module list with
 * the text saved from the rich text box.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace security
{
    public partial class Formula1 : Form
    {
        /// <summary>
        /// Builds one log entry from the selected packet: its addresses, selected whois rows and
        /// the hex dump of the bytes stored at the same index.
        /// </summary>
        private void lstPacketInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            StringBuilder completebuilder = new StringBuilder();

            // Whois Web-client
            WebClient wc = new WebClient();
            string receivedhex = "";

            try
            {
                int selectedIndex = lstPacketInfo.SelectedIndex;
                if (selectedIndex >= 0)
                {
                    // BytesToHexString also replaces the picture box image. This runs before the
                    // whois request, so the picture updates even when the download then fails.
                    receivedhex = BytesToHexString(receivedbytelist[selectedIndex]);
                    string sourceip = lstPacketInfo.SelectedItem.ToString().Split(':')[0].Split(']')[1].Trim();
                    string destip = lstPacketInfo.SelectedItem.ToString().Split('>')[1].Split(':')[0].Trim();

                    completebuilder.Append($" ip : {sourceip} destip : {destip} \r\n");

                    string whoisurl = @"http://whois.com/whois/" + destip;

                    // The response is split on '\n' only, so each row keeps any trailing carriage
                    // return.
                    string[] whois_response = wc.DownloadString(whoisurl).Split('\n');

                    completebuilder.Append($" {destip} ");

                    // Each keyword is tested on its own, so a row containing two keywords is
                    // appended twice. Colons become " _ " and then all spaces are removed, so
                    // "Country: KR" ends up as "Country_KR".
                    foreach (string row in whois_response)
                    {
                        if (row.Contains("Country"))
                        {
                            completebuilder.Append(row.Replace(":", " _ ").Replace(" ", ""));  
                            completebuilder.Append(" ");
                        }

                        if (row.Contains("Organization"))
                        {
                            completebuilder.Append(row.Replace(":", " _ ").Replace(" ", ""));  
                            completebuilder.Append(" ");
                        }
                        if (row.Contains("OrgName"))
                        {
                            completebuilder.Append(row.Replace(":", " _ ").Replace(" ", ""));  
                            completebuilder.Append(" ");
                        }
                        if (row.Contains("Address"))
                        {
                            completebuilder.Append(row.Replace(":", " _ ").Replace(" ", ""));  
                            completebuilder.Append(" ");
                        }
                        if (row.Contains("City"))
                        {
                            completebuilder.Append(row.Replace(":", " _ ").Replace(" ", ""));  
                            completebuilder.Append(" ");
                        }
                        if (row.Contains("StateProv"))
                        {
                            completebuilder.Append(row.Replace(":", " _ ").Replace(" ", ""));  
                            completebuilder.Append(" ");
                        }
                        if (row.Contains("PostalCode"))
                        {
                            completebuilder.Append(row.Replace(":", " _ ").Replace(" ", ""));  
                            completebuilder.Append(" ");
                        }
                    }
                    completebuilder.Append(" \r\n");
                    completebuilder.Append("received bytes to hex ---- \r\n");
                    completebuilder.Append($"{receivedhex} \r\n"); 
                    errorlogapinetwork(completebuilder.ToString());
                }
            }
            catch (Exception ex)
            {
                errorlogapinetwork(ex.ToString());
            }
            // The client is disposed after both the success path and the catch.
            wc.Dispose(); 
        }

        /// <summary>
        /// Returns uppercase hex pairs separated by spaces, so {0x0A, 0xFF} gives "0A FF". It
        /// returns "(Empty)" for null or empty input and "false" after an exception. As a side
        /// effect it shows the bytes as a picture.
        /// </summary>
        private string BytesToHexString(byte[] bytes)
        {
            Bitmap tempBitmap;
            try
            {
                // 이미지 생성
                if (bytes == null || bytes.Length == 0)
                {
                    return "(Empty)";
                }

                // The image is the largest square whose pixels fit in the bytes. Integer division
                // comes first. With 100 bytes, 100/3 = 33, sqrt ≈ 5.74, so the image is 5x5 and
                // uses 75 bytes. The last 25 bytes are not drawn. Fewer than 3 bytes give a 1x1
                // image with no pixel set.
                int imageSize = Math.Max(1, (int)Math.Floor(Math.Sqrt(bytes.Length / 3)));

                // 빈 비트맵 생성
                tempBitmap = new Bitmap(imageSize, imageSize);

                int byteIndex = 0;
                for (int y = 0; y < imageSize; y++)
                {
                    for (int x = 0; x < imageSize; x++)
                    {
                        // Pixel n reads bytes 3n, 3n+1 and 3n+2 as red, green and blue, filling
                        // rows left to right. FromArgb with three values leaves every pixel
                        // opaque.
                        if (byteIndex + 2 < bytes.Length)
                        {
                            byte r = bytes[byteIndex];
                            byte g = bytes[byteIndex + 1];
                            byte b = bytes[byteIndex + 2];
                            Color pixelColor = Color.FromArgb(r, g, b);
                            tempBitmap.SetPixel(x, y, pixelColor);
                            byteIndex += 3;
                        }
                        else
                        {

                            Console.WriteLine($"경고: 픽셀({x},{y})에 필요한 바이트 부족. 데이터 끝에 도달.");

                            break; // 루프 종료
                        }
                    }
                    // 외부 루프 종료 조건도 확인 (중첩 루프 break만으로는 부족할 수 있음)
                    if (byteIndex + 2 >= bytes.Length && y < imageSize - 1)
                    {
                        break; // 외부 루프도 종료
                    }
                }

                // 이미지 설정
                this.Invoke(new MethodInvoker(delegate ()
                {
                    // Invoke runs this on the UI thread and waits. The picture box then keeps the
                    // bitmap until the next call disposes it here.
                    pictureBox1.Image?.Dispose();
                    pictureBox1.Image = tempBitmap;
                }));

                // String
                StringBuilder hexStr = new StringBuilder(bytes.Length * 3);
                // The capacity of three characters per byte covers two hex digits and a space.
                // Trim drops the space after the last byte.
                foreach (byte b in bytes)
                {
                    hexStr.AppendFormat("{0:X2} ", b);
                }
                return hexStr.ToString().Trim();
            }
            catch (Exception ex)
            {
                errorlogapinetwork(ex.ToString());
                // On failure the caller logs the text "false" where the dump would be.
                return "false";
            }
        }

        private void sourcerawiplistBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Logs the count stored at the same index as the selected source address.
            int selectedIndex = sourcerawiplistBox1.SelectedIndex;
            if (selectedIndex >= 0)
            {
                errorlogapinetwork($" {sourcecnt[selectedIndex]} ");
            }

        }

        private void destrawiplistBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same as the source list, but reads destcnt.
            int selectedIndex = destrawiplistBox2.SelectedIndex;
            if (selectedIndex >= 0)
            {
                errorlogapinetwork($" {destcnt[selectedIndex]} ");
            }
        }

        /// <summary>
        /// Writes one line per source address with its count. If sourcecnt is shorter than the list
        /// box, the indexer throws. The exception is logged and none of the partial text is.
        /// </summary>
        private void sourcecntbutton28_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder builder = new StringBuilder();
                int i = 0;
                foreach (string item in sourcerawiplistBox1.Items)
                {
                    builder.Append($" {item} : cnt {sourcecnt[i++]} \r\n");
                }
                errorlogapinetwork(builder.ToString());
            }
            catch (Exception ex)
            {
                errorlogapinetwork(ex.ToString()); 
            }
        }

        /// <summary>
        /// Same pairing as the source button, using destrawiplistBox2 and destcnt.
        /// </summary>
        private void destcntbutton29_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder builder = new StringBuilder();
                int i = 0;
                foreach (string item in destrawiplistBox2.Items)
                {
                    builder.Append($" {item} : cnt {destcnt[i++]} \r\n");
                }
                errorlogapinetwork(builder.ToString());
            }
            catch (Exception ex)
            {
                errorlogapinetwork(ex.ToString()); 
            }
        }

        /// <summary>
        /// Pairs each packet row with packetcnt at the same index.
        /// </summary>
        private void rawcntbutton28_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder builder = new StringBuilder();
                int i = 0;
                foreach (string item in lstPacketInfo.Items)
                {
                    builder.Append($" {item} : cnt {packetcnt[i++]} \r\n");
                }
                errorlogapinetwork(builder.ToString());
            }
            catch (Exception ex)
            {
                errorlogapinetwork(ex.ToString());
            }
        }

        /// <summary>
        /// Clears the data lists and the list boxes together. Clearing only one side would make
        /// later selections read the wrong entry or go out of range.
        /// </summary>
        private void flushlistbutton28_Click(object sender, EventArgs e)
        {
            try
            {
                packetcnt.Clear();
                destcnt.Clear();
                sourcecnt.Clear();
                receivedbytelist.Clear();
                lstPacketInfo.Items.Clear();
                sourcerawiplistBox1.Items.Clear();
                destrawiplistBox2.Items.Clear();
            }
            catch (Exception ex)
            {
                errorlogapinetwork(ex.ToString());
            }
        }

        /// <summary>
        /// Only runs the scan. Nothing here detaches or changes a module.
        /// </summary>
        private void unhookallbutton28_Click(object sender, EventArgs e)
        {
            ScanForHookLibraries();
        }


        private void ScanForHookLibraries()
        {
            // The previous scan's finds are released, so the list holds this scan's alone.
            suspiciousProcesses.ForEach(p => p.Dispose());
            suspiciousProcesses.Clear();
            foreach (Process process in Process.GetProcesses())
            {
                try
                {
                    // Session 0 holds services. Processes without a window title are skipped too,
                    // so only interactive windowed processes are scanned.
                    if (process.SessionId == 0 ||
                        string.IsNullOrWhiteSpace(process.MainWindowTitle))
                        continue;

                    // Reading Modules can throw for a process the caller may not open. The catch
                    // logs the process name and the loop moves on to the next process.
                    foreach (ProcessModule module in process.Modules)
                    {
                        string modName = module.ModuleName.ToLower();

                        // The module name is lowercased first, so the checks are case-insensitive.
                        // The real user32.dll, which every windowed process loads, is not flagged;
                        // a name that only contains it is.
                        if (modName.Contains("hook") || (modName.Contains("user32") && modName != "user32.dll") || modName.Contains("mouse"))
                        {
                            errorlogHWND($"[!] 의심 모듈 발견: {modName} (PID: {process.Id}, 이름: {process.ProcessName})");
                            // Flagged Process objects stay undisposed in the list until the next
                            // scan releases them.
                            suspiciousProcesses.Add(process);
                            // Stops at the first match, so each process is added at most once even
                            // when several modules match.
                            break;
                        }
                    }
                }
                catch
                {
                    errorlogHWND(process.ProcessName + " 접근 권한 없음..");
                    // Access denied or process exited
                }
            }
        }

        /// <summary>
        /// PasteClipboardToRichTextBox reads both lastdllcheck and the clipboard. So the box text
        /// must be saved before it is overwritten, and the clipboard filled before the comparison
        /// runs.
        /// </summary>
        private void DllCheckButton_Click(object sender, EventArgs e)
        {
            lastdllcheck = loginpage_dllcheck_richTextBox5.Text;
            loginpage_dllcheck_richTextBox5.Text = " After form loaded..... ";

            Program.CopyModuleNamesToClipboard();

            PasteClipboardToRichTextBox();

        }

        private void PasteClipboardToRichTextBox()
        {
            // The saved text becomes lowercase file names, taken as the text after the last
            // backslash. "C:\Windows\System32\KERNEL32.DLL" becomes "kernel32.dll", and blank
            // lines are dropped.
            string[] lines = lastdllcheck.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            tlines.Clear();

            foreach (var line in lines)
            {
                var tname = line.Split('\\').Last().Trim().ToLower();

                if (tname == "") continue;
                tlines.Add(tname);
            }

            string clipboardText = "";

            if (Clipboard.ContainsText())
            {
                clipboardText = Clipboard.GetText();
            }
            else
            {
                // With no text on the clipboard, clipboardText stays empty and the loop below
                // appends nothing.
                MessageBox.Show("클립보드에 붙여넣을 텍스트가 없습니다.");
            }

            var now_lines = clipboardText.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            foreach (var now_line in now_lines)
            {
                var name = now_line.Split('\\').Last().Trim();
                if (name == "") continue;

                // A module name found in the saved list is appended in black and an unknown one in
                // red. The full original line is kept in both cases.
                if (List_Include(name.ToLower()))
                {
                    AppendColoredText(now_line + "\r\n", Color.Black);
                }
                else
                {
                    AppendColoredText(now_line + "\r\n", Color.Red);
                }
            }
        }

        /// <summary>
        /// Matches by substring, not equality. A saved entry "xntdll.dll" would accept "ntdll.dll".
        /// Each call walks the whole saved list.
        /// </summary>
        private bool List_Include(string s)
        {
            foreach (var line in tlines)
            {
                if (line.Contains(s))
                {
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Invoke lets callers on other threads use this method. Moving the caret to the end before
        /// setting SelectionColor colors only the appended text. Restoring ForeColor afterwards
        /// keeps later text in the default color.
        /// </summary>
        public void AppendColoredText(string newText, Color color)
        {
            this.Invoke(new Action(() =>
            {
                loginpage_dllcheck_richTextBox5.SelectionStart = loginpage_dllcheck_richTextBox5.TextLength;

                loginpage_dllcheck_richTextBox5.SelectionColor = color;
                loginpage_dllcheck_richTextBox5.AppendText(newText);

                loginpage_dllcheck_richTextBox5.SelectionColor = loginpage_dllcheck_richTextBox5.ForeColor;
            }));
        }
    }
}
