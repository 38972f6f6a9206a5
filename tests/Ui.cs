using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using security;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace security.Tests
{
    /// <summary>A shown Formula1 and reflection access to its controls and handlers, as the designer wires them.</summary>
    public class Ui : IDisposable
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        public readonly Formula1 Form = new Formula1();

        public Ui()
        {
            Form.Show();
            Pump(200);
        }

        public T Get<T>(string name) => (T)typeof(Formula1).GetField(name, All).GetValue(Form);

        public void Set(string name, object value) => typeof(Formula1).GetField(name, All).SetValue(Form, value);

        public object Call(string method, params object[] args)
        {
            try
            {
                return typeof(Formula1).GetMethod(method, All).Invoke(Form, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void Click(string handler) => Call(handler, Form, EventArgs.Empty);

        public string Log(string box) => Get<RichTextBox>(box).Text;

        public static void Pump(int ms)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Pumps the form's messages until the condition holds or the time is up.</summary>
        public static bool WaitFor(Func<bool> condition, int ms = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > ms)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public static Process Start(string file, string arguments)
        {
            return Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false });
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
            Pump(50);
        }
    }
}
