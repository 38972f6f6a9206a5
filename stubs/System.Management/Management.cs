// Stand-in for Windows WMI (System.Management) on Linux: only the members that the program calls.
// Win32_ProcessStartTrace events come from watching /proc for new pids; Win32_Process and its
// GetOwner answer from /proc and the user database.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace System.Management
{
    public class EventQuery
    {
        public EventQuery(string query)
        {
            QueryString = query;
        }

        public string QueryString { get; }
    }

    public class WqlEventQuery : EventQuery
    {
        public WqlEventQuery(string query) : base(query)
        {
        }
    }

    public class ManagementBaseObject
    {
        internal readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// An unknown property name throws KeyNotFoundException in this stub, while
        /// System.Management throws ManagementException.
        /// </summary>
        public object this[string propertyName] => properties[propertyName];
    }

    public class ManagementObject : ManagementBaseObject
    {
        // GetOwner: args[0] the user (from the process's uid), args[1] the domain (host name); 0 is success.
        public object InvokeMethod(string methodName, object[] args)
        {
            if (methodName != "GetOwner")
            {
                // Any method but GetOwner throws NotSupportedException here, while
                // System.Management raises ManagementException.
                throw new NotSupportedException(methodName);
            }
            string uid = ProcFs.Field(File.ReadAllLines($"/proc/{properties["ProcessID"]}/status"), "Uid:").Split('\t')[0];
            string user = File.ReadAllLines("/etc/passwd").Select(l => l.Split(':')).FirstOrDefault(f => f.Length > 2 && f[2] == uid)?[0];
            if (user == null)
            {
                return 2u;
            }
            args[0] = user;
            args[1] = Environment.MachineName;
            return 0u;
        }
    }

    // Nothing native is held here, so Dispose has nothing to release.
    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            this.items = items;
        }

        public int Count => items.Count;

        public IEnumerator GetEnumerator() => items.GetEnumerator();

        public void Dispose()
        {
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        // Select * From Win32_Process [Where ProcessID = N]
        public ManagementObjectCollection Get()
        {
            if (!Regex.IsMatch(query, @"\bfrom\s+Win32_Process\b", RegexOptions.IgnoreCase))
            {
                throw new NotSupportedException(query);
            }
            Match where = Regex.Match(query, @"ProcessID\s*=\s*(\d+)", RegexOptions.IgnoreCase);
            IEnumerable<int> pids = where.Success ? new[] { int.Parse(where.Groups[1].Value) } : ProcFs.Pids();
            List<ManagementObject> found = new List<ManagementObject>();
            foreach (int pid in pids)
            {
                ManagementObject obj = new ManagementObject();
                if (ProcFs.Describe(pid, obj.properties))
                {
                    found.Add(obj);
                }
            }
            return new ManagementObjectCollection(found);
        }

        public void Dispose()
        {
        }
    }

    public class EventArrivedEventArgs : EventArgs
    {
        internal EventArrivedEventArgs(ManagementBaseObject newEvent)
        {
            NewEvent = newEvent;
        }

        public ManagementBaseObject NewEvent { get; }
    }

    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    // Win32_ProcessStartTrace: a background thread polls /proc and raises one event a new pid.
    public class ManagementEventWatcher : IDisposable
    {
        private Thread thread;
        private volatile bool running;

        public EventQuery Query { get; set; }

        public event EventArrivedEventHandler EventArrived;

        public void Start()
        {
            if (Query == null || Query.QueryString.IndexOf("Win32_ProcessStartTrace", StringComparison.OrdinalIgnoreCase) < 0)
            {
                throw new NotSupportedException(Query?.QueryString);
            }
            HashSet<int> known = new HashSet<int>(ProcFs.Pids());
            running = true;
            thread = new Thread(() =>
            {
                while (running)
                {
                    // Polling every 50 ms misses any process that starts and exits between two
                    // scans, unlike real Win32_ProcessStartTrace events.
                    Thread.Sleep(50);
                    foreach (int pid in ProcFs.Pids().Where(known.Add).ToList())
                    {
                        ManagementBaseObject e = new ManagementBaseObject();
                        if (running && ProcFs.Describe(pid, e.properties))
                        {
                            EventArrived?.Invoke(this, new EventArrivedEventArgs(e));
                        }
                    }
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            running = false;
        }

        public void Dispose()
        {
            running = false;
        }
    }

    internal static class ProcFs
    {
        public static IEnumerable<int> Pids()
        {
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                if (int.TryParse(Path.GetFileName(dir), out int pid))
                {
                    yield return pid;
                }
            }
        }

        public static string Field(string[] status, string name)
        {
            return status.First(l => l.StartsWith(name)).Substring(name.Length).Trim();
        }

        // ProcessName, ProcessID, ParentProcessID of a running pid; false when it is gone.
        public static bool Describe(int pid, Dictionary<string, object> properties)
        {
            try
            {
                string[] status = File.ReadAllLines($"/proc/{pid}/status");
                properties["ProcessName"] = Field(status, "Name:");
                properties["ProcessID"] = (uint)pid;
                properties["ParentProcessID"] = uint.Parse(Field(status, "PPid:"));
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
