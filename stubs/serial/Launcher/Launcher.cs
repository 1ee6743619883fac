// Stand-in for the SerialPort.DataReceived event that Mono never raises. It runs the program's own
// Main in this process and, from one background thread, raises DataReceived (through Mono's
// internal SerialPort.OnDataReceived, as .NET raises it) for each SerialPort field of an open form
// that is open and has bytes waiting.
// Usage: LD_PRELOAD=.../ptymodem.so mono Launcher.exe
namespace Launcher
{
    using System;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    public static class DataReceivedLauncher
    {
        private static readonly MethodInfo OnDataReceived = typeof(SerialPort).GetMethod(
            "OnDataReceived", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);

        [STAThread]
        private static void Main()
        {
            StartRaising();
            typeof(BRATEDOR.Form1).Assembly.EntryPoint.Invoke(null, null);
        }

        /// <summary>
        /// Starts the background thread that raises DataReceived for the open forms' ports.
        /// </summary>
        public static void StartRaising()
        {
            new Thread(() =>
            {
                while (true)
                {
                    RaiseForWaitingBytes();
                    Thread.Sleep(5);
                }
            }) { IsBackground = true }.Start();
        }

        private static void RaiseForWaitingBytes()
        {
            Form[] forms;
            try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
            catch (InvalidOperationException) { return; }
            foreach (Form form in forms)
            {
                foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Where(f => f.FieldType == typeof(SerialPort)))
                {
                    var port = (SerialPort)field.GetValue(form);
                    try
                    {
                        if (port == null || !port.IsOpen || port.BytesToRead == 0) continue;
                        var args = Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { SerialData.Chars }, null);
                        OnDataReceived.Invoke(port, new[] { args });
                    }
                    catch (TargetInvocationException e) when (e.InnerException is IOException || e.InnerException is TimeoutException)
                    {
                        // The port was closed under a handler's waiting read, which ends when the
                        // line hangs up or its next bytes come.
                    }
                }
            }
        }
    }
}
