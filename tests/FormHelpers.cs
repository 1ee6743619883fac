using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRATEDOR;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Reaches Form1's designer fields and pumps its window messages, as a user's session would.
/// </summary>
static class FormHelpers
{
    static FormHelpers()
    {
        Launcher.DataReceivedLauncher.StartRaising();
    }

    public static Form1 Shown()
    {
        var form = new Form1();
        form.Show();
        Pump(() => form.Visible);
        return form;
    }

    /// <summary>
    /// A shown Form1 whose Open button has opened the line's port.
    /// </summary>
    public static Form1 OpenOn(SerialLine line)
    {
        Form1 form = Shown();
        Field<ComboBox>(form, "comboBox_COM").SelectedItem = line.Port;
        Field<Button>(form, "button_Open_Cose").PerformClick();
        return form;
    }

    public static T Field<T>(Form1 form, string name)
    {
        return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    public static void Click(Form1 form, string controlName)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Field<Control>(form, controlName), new object[] { EventArgs.Empty });
    }

    /// <summary>
    /// Handles window messages until the condition holds; false after the time runs out.
    /// </summary>
    public static bool Pump(Func<bool> until, int milliseconds = 5000)
    {
        var clock = Stopwatch.StartNew();
        while (!until())
        {
            if (clock.ElapsedMilliseconds > milliseconds) return false;
            Application.DoEvents();
            Thread.Sleep(5);
        }
        return true;
    }

    /// <summary>
    /// The bytes of one of Form1's request constants, such as message6 "77 07 00 00 00 06 04 11".
    /// </summary>
    public static byte[] Message(int sensor)
    {
        string hex = ((string)typeof(Form1).GetField("message" + sensor, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Replace(" ", "");
        return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
    }
}

/// <summary>
/// A socat pseudo-terminal pair: Port is listed by SerialPort.GetPortNames, and the far end,
/// where the sensors would be, is read in the background and written by the test.
/// </summary>
sealed class SerialLine : IDisposable
{
    static int next = 40;
    readonly Process socat;
    readonly string farEnd;
    readonly List<byte> received = new List<byte>();
    readonly FileStream reader;
    readonly FileStream writer;

    public SerialLine()
    {
        int number = Interlocked.Increment(ref next);
        Port = "/dev/ttyUSB" + number;
        farEnd = Path.Combine(Path.GetTempPath(), "sensors" + number);
        socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + farEnd) { UseShellExecute = false });
        FormHelpers.Pump(() => File.Exists(Port) && File.Exists(farEnd));
        reader = new FileStream(farEnd, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        writer = new FileStream(farEnd, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
        new Thread(() =>
        {
            var buffer = new byte[64];
            try
            {
                int count;
                while ((count = reader.Read(buffer, 0, buffer.Length)) > 0) lock (received) received.AddRange(buffer.Take(count));
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }) { IsBackground = true }.Start();
    }

    public string Port { get; private set; }

    public byte[] Received { get { lock (received) return received.ToArray(); } }

    public void Write(params byte[] bytes)
    {
        writer.Write(bytes, 0, bytes.Length);
        writer.Flush();
    }

    public void Dispose()
    {
        socat.Kill();
        socat.WaitForExit();
        File.Delete(Port);
        File.Delete(farEnd);
        reader.Dispose();
        writer.Dispose();
    }
}
