using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;

namespace security
{
    public partial class Formula1 : Form
    {
        /// <summary>
        /// Acts as a toggle. Any existing watcher is stopped and disposed first, so at most one
        /// watcher is held in _processWatcher. When blocking is off, the method stops there.
        /// </summary>
        public void SubscribeToEvents()
        {
            try
            {
                if (_processWatcher != null)
                {
                    _processWatcher.Stop();
                    _processWatcher.Dispose();
                    _processWatcher = null;
                    if (blockingprocessbool == false)
                    {
                        errorlog("process watching terminated.");
                        return;
                    }
                }

                EventQuery eventQuery = new EventQuery("SELECT * FROM __InstanceCreationEvent WITHIN 1 WHERE TargetInstance isa \"Win32_Process\"");
                _processWatcher = new ManagementEventWatcher();
                _processWatcher.EventArrived += new EventArrivedEventHandler(OnProcessStarted);
                // Win32_ProcessStartTrace supplies the ProcessName, ProcessID and ParentProcessID
                // fields that OnProcessStarted reads. It normally needs administrator rights, and
                // a failing Start is caught and logged.
                _processWatcher.Query = new WqlEventQuery("SELECT * FROM Win32_ProcessStartTrace");
                _processWatcher.Start();
            }
            catch (Exception ex)
            {
                UpdateRichTextBox("SubscribeToEvents error : " + ex.ToString());
            }
        }

        /// <summary>
        /// This is an async void handler on a WMI thread, so every exception must be caught here.
        /// Nothing above it can observe one.
        /// </summary>
        private async void OnProcessStarted(object sender, EventArrivedEventArgs e)
        {
            int processid;
            string log,processfilename,parentfilename;
            try
            {

                string processname = e.NewEvent["ProcessName"].ToString().ToLower();

                // If parsing fails, the id stays 0.
                int.TryParse(e.NewEvent["ProcessID"].ToString(), out processid);
                int parentprocessid;
                int.TryParse(e.NewEvent["ParentProcessID"].ToString(), out parentprocessid);

                

                log = "Process started:" + processname + " PID: " + processid.ToString()+" ParentPID : "+ parentprocessid.ToString();
                // 프로세스 ID를 사용하여 해당 프로세스 정보 가져오기
                try
                {
                    // Waits briefly before opening the new process. A process that exits within
                    // this window, or whose MainModule access is denied, throws into the catch
                    // below and is only logged.
                    await Task.Delay(100);
                    Process process = Process.GetProcessById(processid);
                    // The allow and block lists are compared by exact string against this
                    // lowercased full path, and ListBox IndexOf matches strings case-sensitively.
                    // Entries therefore have to be lowercase full paths.
                    processfilename = process.MainModule?.FileName.ToLower();

                    // The parent is opened before the allow check. A parent that has exited or
                    // cannot be opened is recorded by its id, and the start is still checked.
                    try
                    {
                        Process Parentprocess = Process.GetProcessById(parentprocessid);
                        parentfilename = Parentprocess.MainModule?.FileName.ToLower();
                    }
                    catch (Exception)
                    {
                        parentfilename = "ParentPID : " + parentprocessid.ToString();
                    }

                    if (blockingprocessbool ==true)
                    {
                        // Invoke runs the list checks and Kill on the UI thread and blocks this
                        // WMI thread until they finish. Because of that, the text appended to log
                        // inside the delegate is already there when log is written below.
                        this.Invoke((MethodInvoker)delegate
                        {
                            lastpidtextBox6.Text = processid.ToString();
                            // safe 폴더 및 하위 폴더에서 PID 찾기
                            if (allowcheckedListBox.Items.IndexOf(processfilename) == -1)
                            {
                                try
                                {
                                    log = log + " blocked PID: " + processid.ToString();
                                    // Each path is recorded once. Its parent's path is recorded
                                    // only the first time that child path is blocked.
                                    if (blockcheckedListBox.Items.IndexOf(processfilename) == -1)
                                    {
                                        textBox1.Text = e.NewEvent["ProcessID"].ToString();
                                        blockcheckedListBox.Items.Add(processfilename);
                                        if (parentpidcheckedListBox.Items.IndexOf(parentfilename) == -1)
                                        {
                                            parentpidcheckedListBox.Items.Add(parentfilename);
                                        }
                                    }
                                    // Kill runs on every start not on the allow list, even when
                                    // the path is already in the block list. A failed kill, such
                                    // as an exited process or denied access, is only logged.
                                    process?.Kill();        

                                }
                                catch (Exception ex)
                                {
                                    UpdateRichTextBox(" process kill error : "+ex.ToString() + " ");
                                }
                            }
                        });
                    }
                }
                catch (Exception ex)
                {
                    errorlog(" get process by id error : " + ex.ToString());
                }
                UpdateRichTextBox(" "+log + " ");
            }
            catch (Exception ex)
            {
                UpdateRichTextBox("process property error : "+ex.ToString());
            }
        }
        /// <summary>
        /// GetProcessById sits outside the try, so an id with no running process throws to the
        /// caller. Inside, the path and owner have their own catches, so one denied field does not
        /// drop the rest.
        /// </summary>
        private void processinformation(int processid)
        {
            // ID로 특정 프로세스 가져오기
            Process process = Process.GetProcessById(processid);
            // 환경 변수 출력
            StringBuilder output = new StringBuilder();
            output.AppendLine("Environment Variables:");
            try
            {
                output.AppendLine($"--- 프로세스 ID: {process.Id} ---");
                output.AppendLine($"  프로세스 이름: {process.ProcessName}");
                output.AppendLine($"  컴퓨터 이름: {process.MachineName}");
                output.AppendLine($"  process.MainWindowTitle = {process.MainWindowTitle}");
                output.AppendLine($"  process.ProcessorAffinity = {process.ProcessorAffinity}");
                output.AppendLine($"  process.SessionId = {process.SessionId}");
                output.AppendLine($"  process.Site = {process.Site}");

                // 실행 파일 경로는 권한이 필요할 수 있습니다 (시스템 프로세스는 접근 불가 가능성 높음)
                try
                {
                    output.AppendLine($"  실행 파일 경로: {process.MainModule?.FileName}");
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    output.AppendLine("  실행 파일 경로: (접근 거부 - 권한 필요)");
                }
                catch (InvalidOperationException)
                {
                    output.AppendLine("  실행 파일 경로: (정보 없음 또는 프로세스 종료됨)");
                }

                output.AppendLine($"  시작 시간: {process.StartTime}");
                output.AppendLine($"  총 프로세스 시간: {process.TotalProcessorTime}");
                output.AppendLine($"  사용자 CPU 시간: {process.UserProcessorTime}");
                // Integer division to whole MB, for example 15,728,640 / 1,048,576 = 15. Anything
                // under 1 MB shows 0.
                output.AppendLine($"  프라이빗 메모리: {process.PrivateMemorySize64 / (1024 * 1024)} MB");
                output.AppendLine($"  작업 세트 메모리: {process.WorkingSet64 / (1024 * 1024)} MB");
                output.AppendLine($"  스레드 개수: {process.Threads.Count}");
                output.AppendLine($"  핸들 개수: {process.HandleCount}");

                // 프로세스 소유자 정보 (높은 권한 필요할 수 있음)
                try
                {
                    string owner = GetProcessOwner(process.Id);
                    output.AppendLine($"  소유자 사용자: {owner}");
                }
                catch (Exception ex)
                {
                    output.AppendLine($"  소유자 사용자: (정보 없음 또는 오류: {ex.Message})");
                }

                output.AppendLine("------------------------------------");
            }
            catch (Exception ex)
            {
                // 프로세스에 접근 권한이 없거나 이미 종료된 경우 등
                output.AppendLine($"--- 프로세스 ID: {process.Id} ({process.ProcessName}) 정보 가져오기 오류 ---");
                output.AppendLine($"  오류 메시지: {ex.Message}");
                output.AppendLine("------------------------------------");
            }

            UpdateRichTextBox(output.ToString());
        }
        // 프로세스 소유자 정보를 얻기 위한 도우미 함수 (WMI 사용 - 관리 영역 접근 필요)
        public static string GetProcessOwner(int processId)
        {
            // WMI GetOwner fills argList: index 0 gets the user and index 1 the domain. A return
            // of 0 means success, and only the user part is returned.
            string query = "Select * From Win32_Process Where ProcessID = " + processId;
            using ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
            using ManagementObjectCollection processList = searcher.Get();

            foreach (ManagementObject obj in processList)
            {
                string[] argList = new string[] { string.Empty, string.Empty };
                int returnVal = Convert.ToInt32(obj.InvokeMethod("GetOwner", argList));
                if (returnVal == 0)
                {
                    return argList[0];
                }
            }

            // Reached when no process has this id or every GetOwner call failed.
            return "알 수 없음";
        }
        /// <summary>
        /// Runs netstat on every call. An id of 0 prints only the header line.
        /// </summary>
        private void socketbyprocessid(int processid)
        {
            List<ProcessSocketInfo> results = GetProcessSocketInformation();
            UpdateRichTextBox("ProcessID =============="+processid.ToString());

            if (processid != 0)
            {
                // 해당 이름을 가진 프로세스의 소켓 정보만 필터링
                List<ProcessSocketInfo> foundSockets = results
                                                 .Where(x => x.ProcessId == processid)
                                                 .ToList();

                // 찾은 소켓 정보 출력 또는 처리
                if (foundSockets.Any())
                {
                    foreach (ProcessSocketInfo s in foundSockets.OrderBy(x => x.ProcessName))
                    {
                        UpdateRichTextBox(s.ToString());
                    }
                }
                else
                {
                    UpdateRichTextBox("No sockets found for process '" + processid.ToString() + "'.");
                }

            }
        }
        /// <summary>
        /// Any failure returns whatever was parsed so far, possibly an empty list. The error goes
        /// only to Console.
        /// </summary>
        public static List<ProcessSocketInfo> GetProcessSocketInformation()
        {
            List<ProcessSocketInfo> results = new List<ProcessSocketInfo>();

            try
            {
                // netstat.exe를 실행하여 결과를 가져옵니다.
                // -a: 모든 연결 및 수신 대기 포트 표시
                // -n: 주소 및 포트 번호를 숫자 형식으로 표시
                // -o: 연결을 소유한 프로세스 ID (PID) 표시
                ProcessStartInfo startInfo = new ProcessStartInfo("netstat.exe");
                startInfo.Arguments = "-a -n -o";
                startInfo.UseShellExecute = false; // 셸을 사용하지 않고 직접 실행
                startInfo.RedirectStandardOutput = true; // 표준 출력 리디렉션
                startInfo.CreateNoWindow = true; // 콘솔 창 생성 안 함

                using (Process proc = Process.Start(startInfo))
                {
                    StreamReader reader = proc.StandardOutput;
                    string line;

                    // netstat 출력 결과를 한 줄씩 읽어 파싱합니다.
                    while ((line = reader.ReadLine()) != null)
                    {
                        // 앞뒤 공백 제거 및 헤더 라인 스킵
                        line = line.Trim();
                        if (string.IsNullOrWhiteSpace(line) ||
                            line.StartsWith("Proto") || // 출력 헤더 라인
                            line.StartsWith("Active")) // 섹션 헤더 라인 (Active Connections)
                        {
                            continue; // 다음 줄로
                        }

                        // 정규표현식을 사용하여 각 필드를 추출합니다.
                        // 예: TCP    192.168.1.10:80      192.168.1.20:54321  LISTENING       1234
                        //     TCP    [::]:135             [::]:0              LISTENING       567
                        //     UDP    0.0.0.0:5000         *:*                                 890
                        // 패턴: Protocol Local_Address Remote_Address State/None PID/None
                        Regex regex = new Regex(@"^(?<Protocol>\w+)\s+(?<LocalAddress>[\d\.]+):(?<LocalPort>\d+)\s+(?<RemoteAddress>[\d\.]+|\*):(?<RemotePort>\d+|\*)\s*(?<State>\w+)?\s+(?<ProcessId>\d+)$");

                        // The address groups accept only digits and dots, and the remote address
                        // and port may be '*' (UDP). Bracketed IPv6 lines never match and are left
                        // out of the results.
                        Match match = regex.Match(line);

                        if (match.Success)
                        {
                            ProcessSocketInfo info = new ProcessSocketInfo
                            {
                                Protocol = match.Groups["Protocol"].Value,
                                LocalAddress = match.Groups["LocalAddress"].Value,
                                LocalPort = int.Parse(match.Groups["LocalPort"].Value),
                                RemoteAddress = match.Groups["RemoteAddress"].Value,
                                RemotePort = (match.Groups["RemotePort"].Value == "*" ? 0 : int.Parse(match.Groups["RemotePort"].Value)), // '*' 는 0으로 처리
                                State = match.Groups["State"].Success ? match.Groups["State"].Value : "", // UDP는 상태 없음
                                ProcessId = int.Parse(match.Groups["ProcessId"].Value)
                            };

                            // PID를 사용하여 프로세스 이름 가져오기
                            try
                            {
                                // A PID that has exited since netstat ran gets a placeholder name.
                                info.ProcessName = Process.GetProcessById(info.ProcessId).ProcessName;
                            }
                            catch (ArgumentException)
                            {
                                info.ProcessName = "N/A"; // 해당 PID의 프로세스가 이미 종료되었거나 액세스 권한 없음
                            }
                            catch (InvalidOperationException)
                            {
                                info.ProcessName = "N/A (Exited)"; // 프로세스가 종료됨
                            }

                            results.Add(info);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // 오류 처리
                Console.WriteLine("Error getting socket information: " + ex.Message);
            }

            return results;
        }

        private void button13_Click(object sender, EventArgs e)
        {
            IPGlobalProperties ipProperties = IPGlobalProperties.GetIPGlobalProperties();
            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface ni in interfaces)
            {
                IPInterfaceProperties ipProps = ni.GetIPProperties();
                foreach (UnicastIPAddressInformation ip in ipProps.UnicastAddresses)
                {
                    if (ip.Address.AddressFamily == AddressFamily.InterNetwork) // Displaying IPv4 addresses only
                    {
                        errorlogapinetwork($"IPv4 Address: {ip.Address}");
                        errorlogapinetwork($"Prefix Length: {ip.PrefixLength}");
                        errorlogapinetwork($"Address Type: {ip.AddressPreferredLifetime}");
                    }
                }
            }
        }

        /// <summary>
        /// textBox2 must hold the window handle as a decimal number; anything else is logged.
        /// Affinity 0 lets the window be captured again.
        /// </summary>
        private void EnableScreen_Click(object sender, EventArgs e)
        {
            try
            {
                SetWindowDisplayAffinity(new IntPtr(long.Parse(textBox2.Text)), 0);
            }
            catch (Exception ex)
            {
                errorlogHWND(ex.ToString());
            }
        }

        /// <summary>
        /// Affinity 1 makes screen capture show the window as black.
        /// </summary>
        private void DisableScreen_Click(object sender, EventArgs e)
        {
            try
            {
                SetWindowDisplayAffinity(new IntPtr(long.Parse(textBox2.Text)), 1);
            }
            catch (Exception ex)
            {
                errorlogHWND(ex.ToString());
            }
        }

        /// <summary>
        /// Ports are made distinct because IPv4 and IPv6 listeners often share a port, and each
        /// port should be blocked once. Each await finishes before the next port starts.
        /// </summary>
        private async void button14_Click(object sender, EventArgs e)
        {
            IPGlobalProperties properties = IPGlobalProperties.GetIPGlobalProperties();
            IPEndPoint[] tcpListeners = properties.GetActiveTcpListeners();
            List<int> currentdata = tcpListeners.Select(listener => listener.Port).Distinct().ToList();
            currentdata.Sort();

            errorlogapinetwork("TCP LISTENING");
            foreach (int port in currentdata)
            {
                string txt = $"Port: {port}";
                errorlogapinetwork(txt);
                await BlockPortInFirewall("in","TCP",port);
            }
        }
        public async Task BlockPortInFirewall(string dir,string protocol, int port)
        {
            // The method has no await, so it runs synchronously on the caller's thread. WaitOne
            // blocks that thread until any other rule change has released the semaphore, so netsh
            // calls never overlap.
            semaphore.WaitOne();
            // The rule name comes from protocol and port, for example "Block TCP Port 445".
            string ruleName = $"Block {protocol} Port {port}";
            string portlabel = "";
            // "in" filters on the local port, and any other value filters on the remote port.
            if (dir == "in")
            {
                portlabel = "localport";
            }
            else
            {
                portlabel = "remoteport";
            }
            ProcessStartInfo startInfo = new ProcessStartInfo();
            Process process = new Process();

            startInfo.FileName = "cmd.exe"; // Start the command prompt

            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.CreateNoWindow = true;
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;  // Redirect output

            // Redirect standard output and error
            startInfo.RedirectStandardInput = true;
            startInfo.RedirectStandardError = true;

            // Start the process
            process.EnableRaisingEvents = false;
            process.StartInfo = startInfo;
            process.Start();
            // Send commands to the command prompt
            // Delete Previous Rule
            process.StandardInput.WriteLine("netsh advfirewall firewall delete rule name=\"" + ruleName + "\"");

            // Deleting by the same name just before the add means repeated calls do not stack
            // duplicate rules. If no rule exists, netsh reports that and the add still runs.
            // Closing standard input after these two lines lets cmd exit so ReadToEnd can return.
            process.StandardInput.WriteLine($"netsh advfirewall firewall add rule name=\"{ruleName}\" dir={dir} action=block protocol={protocol} {portlabel}={port}");

            // Close the standard input stream
            process.StandardInput.Close();

            // Read the output at the end
            string output = process.StandardOutput.ReadToEnd();

            //error apply
            string error = process.StandardError.ReadToEnd();

            // Wait for the process to exit
            process.WaitForExit();
            process.Close();
            if (!string.IsNullOrEmpty(output))
            {
                errorlogWF(output); // Display the entire output
                errorlogapinetwork(output);
            }
            if (!string.IsNullOrEmpty(error))
            {
                errorlogWF("Error: " + error);
                errorlogapinetwork("Error: " + error);
            }
            semaphore.Release();
        }
        /// <summary>
        /// Works the same way as the TCP handler, but for UDP listeners.
        /// </summary>
        private async void button15_Click(object sender, EventArgs e)
        {
            IPGlobalProperties properties = IPGlobalProperties.GetIPGlobalProperties();
            IPEndPoint[] udpListeners = properties.GetActiveUdpListeners();
            List<int> currentdata = udpListeners.Select(listener => listener.Port).Distinct().ToList();
            currentdata.Sort();

            errorlogapinetwork("UDP LISTENING");
            foreach (int port in currentdata)
            {
                string netinfo = $"Port: {port}";
                errorlogapinetwork(netinfo);
                await BlockPortInFirewall("in","UDP",port);
            }
        }
        /// <summary>
        /// Logs every active TCP connection, then blocks each distinct remote port in both
        /// directions, one call at a time.
        /// </summary>
        private async void button16_Click(object sender, EventArgs e)
        {
            IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
            TcpConnectionInformation[] tcpConnections = ipGlobalProperties.GetActiveTcpConnections();

            List<int> currentdata = tcpConnections.Select(connection => connection.RemoteEndPoint.Port).Distinct().ToList();
            currentdata.Sort();
            foreach (TcpConnectionInformation tcpInfo in tcpConnections)
            {
                string netinfo = $"Local End Point: {tcpInfo.LocalEndPoint} ";
                netinfo += $"Remote End Point: {tcpInfo.RemoteEndPoint} ";
                netinfo += $"State: {tcpInfo.State}";
                errorlogapinetwork(netinfo);
            }

            foreach (int port in currentdata)
            {
                string netinfo = $"Port: {port}";
                errorlogapinetwork(netinfo);
                await BlockPortInFirewall("in", "TCP", port);
                await BlockPortInFirewall("out","TCP", port);
            }
        }
        private void button17_Click(object sender, EventArgs e)
        {
            // 로컬 IP 주소를 자동으로 가져오기 (IPv4 우선)
            foreach (IPAddress ip in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    txtLocalIP.Text = ip.ToString();
                    break;
                }
            }
            rawcapture();
        }
        /// <summary>
        /// Starts capture when idle and stops it when running. A raw socket needs administrator
        /// rights, which is why WSAEACCES 10013 gets its own message.
        /// </summary>
        public void rawcapture()
        {
            if (!bContinueReceiving)
            {
                try
                {

                    // 로컬 IP 주소 파싱 시도
                    if (!IPAddress.TryParse(txtLocalIP.Text, out IPAddress localAddress))
                    {
                        MessageBox.Show("유효한 로컬 IP 주소를 입력하세요.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // 원시 소켓 생성
                    mainSocket = new Socket(AddressFamily.InterNetwork, SocketType.Raw, ProtocolType.IP);

                    // 소켓 바인딩 (IP 주소는 로컬 머신의 주소, 포트는 0)
                    // 특정 네트워크 인터페이스에 바인딩
                    mainSocket.Bind(new IPEndPoint(localAddress, 0));

                    // SIO_RCVALL 설정: 모든 패킷 수신 (루프백 및 다른 IP로 향하는 패킷 포함)
                    byte[] byTrue = new byte[] { 1, 0, 0, 0 }; // Little-endian int 1
                    // ReceiveAll works only on a socket already bound to a local address, so Bind
                    // must come first. The value 1 turns receive-all on.
                    mainSocket.IOControl(IOControlCode.ReceiveAll, byTrue, null);

                    // The flag is set before the thread starts so the receive loop's condition is
                    // true on entry.
                    bContinueReceiving = true;
                    button17.Text = "감지 중지";

                    lstPacketInfo.Items.Clear();
                    lblStatus.Text = "상태: 패킷 감지 중...";

                    // 별도의 스레드에서 패킷 수신 시작 (UI 프리징 방지)
                    sniffingThread = new Thread(ReceivePackets);
                    // A background thread does not keep the process alive at exit while blocked in
                    // Receive.
                    sniffingThread.IsBackground = true;
                    sniffingThread.Start();
                }
                catch (SocketException ex)
                {
                    // SocketException 발생 시, 예를 들어 권한 오류(10013) 등 처리
                    if (ex.SocketErrorCode == SocketError.AccessDenied) // WSAEACCES (권한 없음)
                    {
                        MessageBox.Show($"원시 소켓을 사용하려면 관리자 권한으로 프로그램을 실행해야 합니다.\n\n{ex.Message}", "권한 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (ex.SocketErrorCode == SocketError.AddressAlreadyInUse) // WSAEADDRINUSE (주소 사용 중)
                    {
                        MessageBox.Show($"지정된 IP 주소 또는 포트가 이미 사용 중입니다. 다른 IP를 선택하거나 다른 서비스를 종료하세요.\n\n{ex.Message}", "주소 사용 중 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show($"소켓 오류 발생: {ex.Message}", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    bContinueReceiving = false; // 감지 중지
                    button17.Text = "감지 시작";
                    lblStatus.Text = "상태: 오류 발생";
                    if (mainSocket != null)
                    {
                        mainSocket.Close();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"오류 발생: {ex.Message}", "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bContinueReceiving = false;
                    button17.Text = "감지 시작";
                    lblStatus.Text = "상태: 오류 발생";
                    if (mainSocket != null)
                    {
                        mainSocket.Close();
                    }
                }
            }
            else
            {
                // 감지 중지 로직
                bContinueReceiving = false;
                button17.Text = "감지 시작";
                lblStatus.Text = "상태: 중지됨";
                if (mainSocket != null)
                {
                    mainSocket.Close(); // 소켓 닫기
                    mainSocket = null;
                }
                if (sniffingThread != null && sniffingThread.IsAlive)
                {
                    // 스레드가 종료될 때까지 잠시 기다림
                    sniffingThread.Join(100);
                }
            }
        }
        private void ReceivePackets()
        {
            while (bContinueReceiving)
            {
                try
                {
                    // 패킷 수신 (블로킹 호출)
                    int nReceived = mainSocket.Receive(byteData);

                    // Copies the packet out of byteData before anything else, because the next
                    // Receive overwrites that shared buffer. The stored packet lists keep these
                    // copies, never the buffer itself.
                    byte[] receivedBytes = new byte[nReceived];
                    Array.Copy(byteData, 0, receivedBytes, 0, nReceived);
                    
                    if (nReceived > 0)
                    {
                        // Anything under 20 bytes cannot hold an IPv4 header.
                        if (nReceived < 20) // 최소 IP 헤더 (20바이트) 확인
                        {
                            // 최소 IP 헤더보다 짧으면 처리 건너뜀
                            continue;
                        }

                        // MemoryStream과 BinaryReader를 사용하여 바이트 배열 파싱
                        MemoryStream ms = new MemoryStream(byteData, 0, nReceived);
                        // The header length is the low nibble of the first byte counted in 4-byte
                        // words. For example, 0x45 gives 5 * 4 = 20 bytes.
                        BinaryReader br = new BinaryReader(ms);

                        // IP 헤더 파싱
                        int ipHeaderLength = (br.ReadByte() & 0x0F) * 4; // 첫 바이트 상위 4비트는 버전, 하위 4비트는 헤더 길이 (4바이트 단위)
                        byte tos = br.ReadByte();
                        ushort totalLength = br.ReadUInt16(); // 전체 IP 패킷 길이
                        ushort id = br.ReadUInt16();
                        ushort fragmentOffset = br.ReadUInt16();
                        byte ttl = br.ReadByte();
                        byte protocol = br.ReadByte(); // 프로토콜 (TCP, UDP, ICMP 등)
                        ushort checksum = br.ReadUInt16();
                        // On a little-endian machine ReadUInt32 leaves the four wire bytes in
                        // their original memory order. That is the layout the IPAddress(long)
                        // constructor takes, so the addresses need no swap.
                        IPAddress sourceAddress = new IPAddress(br.ReadUInt32()); // 출발지 IP 주소
                        IPAddress destinationAddress = new IPAddress(br.ReadUInt32()); // 목적지 IP 주소

                        // 프로토콜에 따른 포트 번호 파싱 (TCP 또는 UDP만 해당)
                        // ms.Position을 IP 헤더의 길이만큼 이동하여 다음 프로토콜 헤더 시작 지점으로 설정
                        ms.Position = ipHeaderLength;
                        // Position is set from the header-length field so any IP options are
                        // skipped. The next two 16-bit words are read as ports. Wire bytes 01 BB
                        // read as 0xBB01, and NetworkToHostOrder turns that into 0x01BB = 443. A
                        // packet too short for these reads throws EndOfStreamException, which is
                        // logged below.
                        ushort sourcePort = (ushort)IPAddress.NetworkToHostOrder(br.ReadInt16());
                        ushort destinationPort = (ushort)IPAddress.NetworkToHostOrder(br.ReadInt16());

                        string protocolInfo = "";
                        // Protocol 6 is TCP and 17 is UDP. Other protocols are shown by number,
                        // with the same four bytes still read as ports.
                        if (protocol == 6) // TCP
                        {
                            protocolInfo = "TCP";
                        }
                        else if (protocol == 17) // UDP
                        {
                            protocolInfo = "UDP";
                        }
                        else
                        {
                            protocolInfo = $"{protocol}";
                        }
                        // Only the first matching port adds a label.
                        if (sourcePort == 80 || destinationPort == 80) 
                        {
                            protocolInfo += "HTTP";
                        }
                        else if (sourcePort == 443 || destinationPort == 443)
                        {
                            protocolInfo += "HTTPS";
                        }
                        else if (sourcePort == 42 || destinationPort == 42)
                        {
                            protocolInfo += "DNS";
                        }
                        else if (sourcePort == 53 || destinationPort == 53)
                        {
                            protocolInfo += "DNS";
                        }

                        // Port 554 traffic goes to its own counter and is listed only when its box
                        // is checked. Everything else is counted in the general counter and can be
                        // listed once per matching checkbox.
                        if (sourcePort == 554 || destinationPort == 554)
                        {
                            rtspCounter();
                            if (rtspcheckBox3.Checked == true)
                            {
                                string info = $"[{protocolInfo}] {sourceAddress}:{sourcePort} -> {destinationAddress}:{destinationPort} (길이: {nReceived} 바이트)";
                                AppendPacketInfo(info, receivedBytes);
                                AppendSourceIplist($"{sourceAddress}");
                                AppendDestIplist($"{destinationAddress}");
                            }
                        }
                        else
                        {
                            PacketCounter();
                            if (networkcountonlycheckBox1.Checked == false)
                            {
                                string info = $"[{protocolInfo}] {sourceAddress}:{sourcePort} -> {destinationAddress}:{destinationPort} (길이: {nReceived} 바이트)";
                                AppendPacketInfo(info, receivedBytes);
                                AppendSourceIplist($"{sourceAddress}");
                                AppendDestIplist($"{destinationAddress}");
                            }
                            if (dnscheckBox1.Checked == true)
                            {
                                if (sourcePort == 42 || destinationPort == 42 || sourcePort == 53 || destinationPort == 53)
                                {
                                    string info = $"[{protocolInfo}] {sourceAddress}:{sourcePort} -> {destinationAddress}:{destinationPort} (길이: {nReceived} 바이트)";
                                    AppendPacketInfo(info, receivedBytes);
                                    AppendSourceIplist($"{sourceAddress}");
                                    AppendDestIplist($"{destinationAddress}");
                                }
                            }
                            if (httpcheckBox2.Checked == true)
                            {
                                if (sourcePort == 80 || destinationPort == 80 || sourcePort == 443 || destinationPort == 443)
                                {
                                    string info = $"[{protocolInfo}] {sourceAddress}:{sourcePort} -> {destinationAddress}:{destinationPort} (길이: {nReceived} 바이트)";
                                    AppendPacketInfo(info, receivedBytes);
                                    AppendSourceIplist($"{sourceAddress}");
                                    AppendDestIplist($"{destinationAddress}");
                                }
                            }
                            if (etccheckBox4.Checked == true)
                            {
                                string info = $"[{protocolInfo}] {sourceAddress}:{sourcePort} -> {destinationAddress}:{destinationPort} (길이: {nReceived} 바이트)";
                                AppendPacketInfo(info, receivedBytes);
                                AppendSourceIplist($"{sourceAddress}");
                                AppendDestIplist($"{destinationAddress}");
                            }
                        }
                    }
                }
                catch (ObjectDisposedException) // 소켓이 닫혔을 때 (감지 중지 시)
                {
                    // 정상 종료 시 발생하는 예외이므로 무시
                    break;
                }
                catch (Exception ex)
                {
                    // Other errors are logged, and the loop keeps going while the flag is set.
                    errorlogapinetwork("오류 발생: " + ex.Message);
                }
            }
        }
        /// <summary>
        /// The count lives in the label text, so the method re-invokes itself on the UI thread.
        /// </summary>
        private void rtspCounter()
        {
            try
            {
                if (sourcerawiplistBox1.InvokeRequired)
                {
                    sourcerawiplistBox1.Invoke(new Action(rtspCounter));
                }
                else
                {
                    int cnt;
                    // 현재 레이블의 카운트 값을 정수로 변환 시도합니다.
                    if (int.TryParse(rtspignorecntlabel13.Text, out cnt))
                    {
                        // 카운트 값을 증가시킵니다.
                        cnt++;
                        // Wraps at 2,000,000,000, below int.MaxValue 2,147,483,647, so cnt++ can
                        // never overflow. Unparseable text restarts the count at 1.
                        if (cnt > 2000000000)
                        {
                            cnt = 1; // 20억을 초과하면 1로 리셋
                        }
                        // 변환된 값을 다시 레이블 텍스트에 할당합니다.
                        // 정수 값을 문자열로 명시적으로 변환하여 할당합니다.
                        rtspignorecntlabel13.Text = cnt.ToString();
                    }
                    else
                    {
                        // 레이블 텍스트가 유효한 숫자가 아닐 경우, 처리합니다.
                        rtspignorecntlabel13.Text = "1";
                        errorlogapinetwork("경고: rtspignorecntlabel13의 텍스트가 유효한 숫자가 아니어서 1로 초기화되었습니다.");
                    }
                }
                
            }
            catch(Exception ex)
            {
                errorlogapinetwork(ex.ToString());
            }
        }
        private void PacketCounter()
        {
            try
            {
                if (packetcntlabel14.InvokeRequired)
                {
                    packetcntlabel14.Invoke(new Action(PacketCounter));
                }
                else
                {
                    int cnt;
                    // 현재 레이블의 카운트 값을 정수로 변환 시도합니다.
                    if (int.TryParse(packetcntlabel14.Text, out cnt))
                    {
                        // 카운트 값을 증가시킵니다.
                        cnt++;
                        // Same wrap rule as the RTSP counter. For example, 2,000,000,000 + 1
                        // becomes 1.
                        if (cnt > 2000000000)
                        {
                            cnt = 1; // 20억을 초과하면 1로 리셋
                        }
                        // 변환된 값을 다시 레이블 텍스트에 할당합니다.
                        // 정수 값을 문자열로 명시적으로 변환하여 할당합니다.
                        packetcntlabel14.Text = cnt.ToString();
                    }
                    else
                    {
                        // 레이블 텍스트가 유효한 숫자가 아닐 경우, 처리합니다.
                        // 여기서는 1로 초기화하고 경고 메시지를 남깁니다.
                        packetcntlabel14.Text = "1";
                        errorlogapinetwork("경고: packetcntlabel14 텍스트가 유효한 숫자가 아니어서 1로 초기화되었습니다.");
                    }
                }
                
            }
            catch(Exception ex)
            {
                errorlogapinetwork(ex.ToString());
            }
        }
        /// <summary>
        /// sourcecnt runs parallel to the list items, and index i holds the repeat count of item i.
        /// A first sighting stores 0, so the value counts extra sightings.
        /// </summary>
        private void AppendSourceIplist(string ipinfo)
        {
            try
            {
                if (sourcerawiplistBox1.InvokeRequired)
                {
                    sourcerawiplistBox1.Invoke(new Action<string>(AppendSourceIplist), ipinfo);
                }
                else
                {
                    // 리스트 박스에 동일한 문자열이 있는지 확인
                    int findindex = sourcerawiplistBox1.Items.IndexOf(ipinfo);

                    if (findindex == -1) // 문자열이 리스트에 없다면
                    {
                        sourcecnt.Add(0);
                        sourcerawiplistBox1.Items.Add(ipinfo);
                        // 마지막 항목이 보이도록 스크롤 (선택 사항)
                        sourcerawiplistBox1.TopIndex = sourcerawiplistBox1.Items.Count - 1;
                    }
                    else
                    {
                        sourcecnt[findindex] = sourcecnt[findindex] + 1;
                    }
                    // 너무 많은 항목이 쌓이지 않도록 전체 항목 삭제 (선택 사항)
                    if (sourcerawiplistBox1.Items.Count > 2000) // 예: 2000개 초과 시 삭제
                    {
                        sourcerawiplistBox1.Items.Clear();
                        // Both are cleared together to keep the counts aligned with the items.
                        sourcecnt.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                errorlogapinetwork(ex.ToString());
            }
        }
        private void AppendDestIplist(string ipinfo)
        {
            try
            {
                if (destrawiplistBox2.InvokeRequired)
                {
                    destrawiplistBox2.Invoke(new Action<string>(AppendDestIplist), ipinfo);
                }
                else
                {
                    // 리스트 박스에 동일한 문자열이 있는지 확인
                    int findindex = destrawiplistBox2.Items.IndexOf(ipinfo);

                    if (findindex == -1) // 문자열이 리스트에 없다면
                    {
                        // Must be added alongside the item so destcnt.Count always equals the item
                        // count.
                        destcnt.Add(0);
                        destrawiplistBox2.Items.Add(ipinfo);
                        // 마지막 항목이 보이도록 스크롤 (선택 사항)
                        destrawiplistBox2.TopIndex = destrawiplistBox2.Items.Count - 1;
                    }
                    else
                    {
                        destcnt[findindex] = destcnt[findindex] + 1;
                    }
                    // 너무 많은 항목이 쌓이지 않도록 전체 항목 삭제 (선택 사항)
                    if (destrawiplistBox2.Items.Count > 2000) // 예: 2000개 초과 시 삭제
                    {
                        destrawiplistBox2.Items.Clear();
                        destcnt.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                errorlogapinetwork(ex.ToString());
            }
        }
        /// <summary>
        /// receivedbytelist and packetcnt run parallel to lstPacketInfo items, so the bytes and the
        /// repeat count at index i belong to line i. All are cleared together past 12000.
        /// </summary>
        private void AppendPacketInfo(string info,byte [] receivedbytes)
        {
            try
            {
                if (lstPacketInfo.InvokeRequired)
                {
                    lstPacketInfo.Invoke(new Action<string, byte[]>(AppendPacketInfo), info, receivedbytes);
                }
                else
                {
                    // 같은 줄이 이미 있으면 packetcnt 만 올린다 (sourcecnt 와 같은 방식)
                    int findindex = lstPacketInfo.Items.IndexOf(info);
                    if (findindex != -1)
                    {
                        packetcnt[findindex] = packetcnt[findindex] + 1;
                        return;
                    }
                    lstPacketInfo.Items.Add(info);
                    receivedbytelist.Add(receivedbytes);
                    packetcnt.Add(0);
                    // 마지막 항목이 보이도록 스크롤 (선택 사항)
                    lstPacketInfo.TopIndex = lstPacketInfo.Items.Count - 1;
                    // 너무 많은 항목이 쌓이지 않도록 전체 항목 삭제 (선택 사항)
                    if (lstPacketInfo.Items.Count > 12000) // 예: 12000개 초과 시 삭제
                    {
                        lstPacketInfo.Items.Clear();
                        receivedbytelist.Clear(); // List.Clear(): 모든 요소 제거
                        packetcnt.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                errorlogapinetwork(ex.ToString());
            }
        }

        /// <summary>
        /// ShowWindow reuses the same handle text, so a hidden window can be shown again.
        /// </summary>
        private void button18_Click(object sender, EventArgs e)
        {
            //textBox2.Text is hwnd key number , 5 is active
            ShowWindow(new IntPtr(long.Parse(textBox2.Text)), 5);
        }

        private void button19_Click(object sender, EventArgs e)
        {
            //textBox2.Text is hwnd key number , 0 is hide
            ShowWindow(new IntPtr(long.Parse(textBox2.Text)), 0);
        }

        private void button20_Click(object sender, EventArgs e)
        {
            // EnumWindows calls the callback once per top-level window.
            EnumWindows(EnumWindowCallBack, IntPtr.Zero);
        }
        private bool EnumWindowCallBack(IntPtr hWnd, IntPtr lParam) 
        {
            // An empty title box matches every visible window, because Contains("") is always
            // true.
            string titlename = textBox3.Text;
            ProcessSecurity protect = new ProcessSecurity(this);
            if (IsWindowVisible(hWnd))
            {
                // Titles longer than 255 characters are cut to fit this buffer.
                StringBuilder sb = new StringBuilder(256);
                GetWindowText(hWnd, sb, sb.Capacity);
                if(sb.ToString().Contains(titlename))
                {
                    UpdateRichTextBox("윈도우 핸들: " + hWnd.ToString() + ", 제목: " + sb.ToString());

                    // DEP is enabled only when the injection protection call reports success.
                    if (protect.EnableDLLInjectionProtection(hWnd)==true) 
                    {
                        protect.EnableDEP(hWnd);
                    }
                }
            }
            return true; // 열거 계속:
        }
    }
}
