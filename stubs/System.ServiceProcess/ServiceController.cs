// Stand-in for the Windows Service Control Manager (System.ServiceProcess) on Linux: only the
// members that the program calls. A service is a subkey of HKLM\SYSTEM\CurrentControlSet\Services
// with an ImagePath; it is Running while a process runs that executable (/proc/<pid>/exe).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Microsoft.Win32;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7,
    }

    public class ServiceController
    {
        private const string ServicesKey = @"SYSTEM\CurrentControlSet\Services";
        private readonly string imagePath;

        private ServiceController(string name, string displayName, string imagePath)
        {
            ServiceName = name;
            DisplayName = displayName;
            this.imagePath = imagePath;
        }

        public string ServiceName { get; }

        public string DisplayName { get; }

        /// <summary>
        /// Status is only ever Running or Stopped here. The Windows controller also reports pending
        /// and paused states.
        /// </summary>
        public ServiceControllerStatus Status => Processes().Any() ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;

        public static ServiceController[] GetServices()
        {
            List<ServiceController> services = new List<ServiceController>();
            using (RegistryKey root = Registry.LocalMachine.OpenSubKey(ServicesKey))
            {
                foreach (string name in root?.GetSubKeyNames() ?? new string[0])
                {
                    using (RegistryKey key = root.OpenSubKey(name))
                    {
                        string image = key?.GetValue("ImagePath") as string;
                        if (!string.IsNullOrWhiteSpace(image))
                        {
                            services.Add(new ServiceController(name, key.GetValue("DisplayName") as string ?? name, Executable(image)));
                        }
                    }
                }
            }
            return services.ToArray();
        }

        public void Stop()
        {
            foreach (int pid in Processes())
            {
                // This sends SIGTERM and returns, without the Windows check that the service is
                // running.
                kill(pid, 15);
            }
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime end = DateTime.UtcNow + timeout;
            while (Status != desiredStatus)
            {
                if (DateTime.UtcNow > end)
                {
                    throw new TimeoutException($"{ServiceName} did not reach {desiredStatus}");
                }
                Thread.Sleep(50);
            }
        }

        // "C:\x\svc.exe" -k arg  ->  C:\x\svc.exe ;  /usr/bin/svc arg  ->  /usr/bin/svc
        private static string Executable(string image)
        {
            image = image.Trim();
            return image.StartsWith("\"") ? image.Substring(1).Split('"')[0] : image.Split(' ')[0];
        }

        private IEnumerable<int> Processes()
        {
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                if (int.TryParse(Path.GetFileName(dir), out int pid) && ExePath(pid) == imagePath && !IsZombie(pid))
                {
                    yield return pid;
                }
            }
        }

        private static bool IsZombie(int pid)
        {
            try
            {
                return File.ReadAllText($"/proc/{pid}/stat").Split(')').Last().Trim().StartsWith("Z");
            }
            catch (IOException)
            {
                return true;
            }
        }

        private static string ExePath(int pid)
        {
            byte[] buffer = new byte[4096];
            int length = readlink($"/proc/{pid}/exe", buffer, buffer.Length);
            return length > 0 ? Encoding.UTF8.GetString(buffer, 0, length) : null;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int readlink(string path, byte[] buffer, int size);

        [DllImport("libc", SetLastError = true)]
        private static extern int kill(int pid, int signal);
    }
}
