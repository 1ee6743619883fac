/*
 * Drives the serial-port window end to end, through the private controls that FormHelpers reads by
 * reflection. The first test starts the program's entry point on its own thread and reaches the
 * window only through Invoke. Every other test works on a window from Shown or OpenOn, paired with
 * a SerialLine whose Port and Received bytes stand in for a device. The tests cover opening and
 * closing the port, polling, reply parsing, the language switch and the label hover colour.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRATEDOR;
using Xunit;
using static FormHelpers;

public class FormTests
{
    [Fact]
    public void MainShowsTheWindowWithThePortsAnd9600()
    {
        // Main runs its own message loop on this thread, so the form and its controls are read
        // afterwards only through form.Invoke.
        var main = new Thread(() => typeof(Form1).Assembly.EntryPoint.Invoke(null, null));
        main.Start();
        // Waits up to ten seconds for a window whose handle exists, because the entry point starts
        // asynchronously.
        Assert.True(SpinWait.SpinUntil(() => Application.OpenForms.OfType<Form1>().Any(f => f.IsHandleCreated), 10000));
        Form1 form = Application.OpenForms.OfType<Form1>().Single();
        // Form1_Load lists the ports before it selects a baud rate.
        Assert.True(SpinWait.SpinUntil(() => form.Invoke(new Func<object>(() => Field<ComboBox>(form, "comboBox_BaudRate").SelectedItem)) != null, 10000));

        // Collects all three values in one Invoke, so they are read together on the window's
        // thread.
        var shown = (object[])form.Invoke(new Func<object>(() => new object[]
        {
            Field<ComboBox>(form, "comboBox_COM").Items.Cast<string>().ToArray(),
            Field<ComboBox>(form, "comboBox_BaudRate").SelectedItem,
            Field<Button>(form, "button_Open_Cose").Enabled,
        }));
        Assert.Equal(SerialPort.GetPortNames(), shown[0]);
        Assert.Equal("9600", shown[1]);
        // The open button is expected to be usable only when at least one port name exists.
        Assert.Equal(SerialPort.GetPortNames().Length > 0, shown[2]);

        // Closing the window ends the message loop, so Main returns and the thread can be joined.
        form.Invoke(new Action(form.Close));
        Assert.True(main.Join(10000));
    }

    [Fact]
    public void OpenLocksTheSettingsAndCloseGivesThemBack()
    {
        using (var line = new SerialLine())
        using (Form1 form = Shown())
        {
            // The port name must be chosen before the click, because opening takes the selected
            // name and the default 9600 baud.
            Field<ComboBox>(form, "comboBox_COM").SelectedItem = line.Port;
            var open = Field<Button>(form, "button_Open_Cose");
            var port = Field<SerialPort>(form, "serialPort");

            open.PerformClick();
            Assert.True(port.IsOpen);
            Assert.Equal(line.Port, port.PortName);
            Assert.Equal(9600, port.BaudRate);
            Assert.Equal("1", open.Tag.ToString());
            Assert.Equal("关闭", open.Text);
            Assert.False(Field<ComboBox>(form, "comboBox_COM").Enabled);
            Assert.False(Field<ComboBox>(form, "comboBox_BaudRate").Enabled);
            Assert.True(Field<Button>(form, "button5").Enabled);
            Assert.True(Field<PictureBox>(form, "pictureBox_open").Visible);
            Assert.False(Field<PictureBox>(form, "pictureBox_close").Visible);

            // Polling is started before the close, so the close is also checked for resetting
            // button5's caption and stopping timer_send.
            Field<Button>(form, "button5").PerformClick();
            open.PerformClick();
            Assert.False(port.IsOpen);
            Assert.Equal("0", open.Tag.ToString());
            Assert.Equal("打开", open.Text);
            Assert.Equal("开始", Field<Button>(form, "button5").Text);
            Assert.False(Field<System.Windows.Forms.Timer>(form, "timer_send").Enabled);
            Assert.True(Field<ComboBox>(form, "comboBox_COM").Enabled);
            Assert.True(Field<ComboBox>(form, "comboBox_BaudRate").Enabled);
            Assert.False(Field<Button>(form, "button5").Enabled);
            Assert.True(Field<PictureBox>(form, "pictureBox_close").Visible);

            // A second open after a close checks that the port can be reused; the last click
            // closes it before disposal.
            open.PerformClick();
            Assert.True(port.IsOpen);
            open.PerformClick();
        }
    }

    [Fact]
    public void APortThatWontOpenShowsTheMessageAndStaysClosed()
    {
        string message = null;
        using (Form1 form = Shown())
        {
            // The name stays listed and selected after the line is disposed, so the click tries to
            // open a port that the test expects to fail.
            using (var line = new SerialLine())
            {
                Field<ComboBox>(form, "comboBox_COM").Items.Add(line.Port);
                Field<ComboBox>(form, "comboBox_COM").SelectedItem = line.Port;
            }
            // The message window blocks PerformClick until it closes, and this form timer still
            // ticks inside that modal loop, reads the private text and closes the box.
            var closer = new System.Windows.Forms.Timer { Interval = 50 };
            closer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is Form1));
                if (box == null) return;
                message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            };
            closer.Start();
            Field<Button>(form, "button_Open_Cose").PerformClick();
            closer.Dispose();

            Assert.Equal("串口被其他应用占用", message);
            Assert.False(Field<SerialPort>(form, "serialPort").IsOpen);
            Assert.Equal("0", Field<Button>(form, "button_Open_Cose").Tag.ToString());
            Assert.True(Field<ComboBox>(form, "comboBox_COM").Enabled);
        }
    }

    [Fact]
    public void StartPollsTheSensorsInTurnAndStopEndsIt()
    {
        using (var line = new SerialLine())
        using (Form1 form = OpenOn(line))
        {
            var start = Field<Button>(form, "button5");
            start.PerformClick();
            Assert.Equal("停止", start.Text);

            // The expected bytes are addresses 1 through 20 and then 1 again, so the poll must
            // wrap after sensor 20. The wait is for at least 168 bytes.
            Assert.True(Pump(() => line.Received.Length >= 21 * 8));
            start.PerformClick();
            Assert.Equal("开始", start.Text);
            byte[] expected = Enumerable.Range(1, 20).Concat(new[] { 1 }).SelectMany(Message).ToArray();
            Assert.Equal(expected, line.Received.Take(expected.Length));

            int sent = line.Received.Length;
            // Pumping for 300 ms after Stop checks that nothing more is sent.
            Pump(() => false, 300);
            Assert.Equal(sent, line.Received.Length);
        }
    }

    [Fact]
    public void AReplyIsLoggedAndSentToTheView()
    {
        TextWriter console = Console.Out;
        var view = new ThreadsWriter();
        Console.SetOut(view);
        try
        {
            using (var line = new SerialLine())
            using (Form1 form = OpenOn(line))
            {
                // 40 replies, more lines than the log box shows, so that it scrolls.
                int[] sensors = Enumerable.Range(0, 40).Select(i => i % 20 + 1).ToArray();
                foreach (int n in sensors) line.Write(SensorChain.Sensors.Reply(n, 12.0345, -1.5));

                var log = Field<TextBox>(form, "textBox1");
                // Each reply gives one log line: "7713000000", the address as two hex digits, then
                // each angle padded. For sensor 10 that is "77130000000A    012.0345
                // -001.5000".
                string expected = string.Concat(sensors.Select(n => "7713000000" + n.ToString("X2") + "    012.0345    -001.5000\r\n"));
                Assert.True(Pump(() => log.Text.Length >= expected.Length));
                Assert.Equal(expected, log.Text);
                // Each reply gives three console lines, in the order RotateZ, RotateX, Address,
                // which is the order Scene.Sensor sends them.
                Assert.Equal(sensors.SelectMany(n => new[] { "Sphere" + n + ".RotateZ(-1.5)", "Sphere" + n + ".RotateX(12.0345)", "Sphere" + n + ".Address(" + n + ")" }), view.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
                // The view, like the log box, is only used on the window's own thread.
                Assert.Equal(new[] { Thread.CurrentThread.ManagedThreadId }, view.Threads.Distinct());
            }
        }
        finally
        {
            Console.SetOut(console);
        }
    }

    [Fact]
    public void ABadFrameIsDroppedAndBytesBeforeAFrameAreSkipped()
    {
        using (var line = new SerialLine())
        using (Form1 form = OpenOn(line))
        {
            var log = Field<TextBox>(form, "textBox1");

            byte[] wrongChecksum = SensorChain.Sensors.Reply(3, 1, 1);
            // Changing one byte of a valid reply breaks its checksum, so the whole frame must be
            // dropped.
            wrongChecksum[19]++;
            line.Write(wrongChecksum);
            // These stray bytes come before a good frame and must be skipped without losing it.
            line.Write(0x13, 0x77, 0x00, 0x84, 0x77);
            line.Write(SensorChain.Sensors.Reply(4, -3.25, 7.5));

            Assert.True(Pump(() => log.Text.Length > 0));
            // Pumps a further 200 ms so that any late line from the bad frame or the stray bytes
            // would show up in the log.
            Pump(() => false, 200);
            Assert.Equal("771300000004    -003.2500    007.5000\r\n", log.Text);
        }
    }

    [Fact]
    public void TheLanguageLabelSwitchesEveryCaption()
    {
        using (Form1 form = Shown())
        {
            // Tags of 1 make the captions follow the open and running state, which is why the
            // English set shows Close and Stop.
            Field<Button>(form, "button_Open_Cose").Tag = 1;
            Field<Button>(form, "button5").Tag = 1;

            Click(form, "label10");
            Assert.Equal(
                new[] { "SET COM", "COM：", "BaudR：", "Address", "First：", "Second：", "Third：", "Close", "Stop", "语言： 中文" },
                Captions(form));

            // Only button5's tag returns to 0, so after switching back it shows the start caption
            // while the open button keeps the close one.
            Field<Button>(form, "button5").Tag = 0;
            Click(form, "label10");
            Assert.Equal(
                new[] { "串口设置", "COM口：", "波特率：", "设备地址", "第一节：", "第二节：", "第三节：", "关闭", "开始", "Language： English" },
                Captions(form));
        }
    }

    [Fact]
    public void TheLanguageLabelIsRedUnderTheMouse()
    {
        using (Form1 form = Shown())
        {
            var label = Field<Label>(form, "label10");
            // OnMouseEnter and OnMouseLeave are protected, so they are called by reflection to
            // raise the hover events without a real mouse.
            typeof(Control).GetMethod("OnMouseEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(label, new object[] { EventArgs.Empty });
            Assert.Equal(System.Drawing.Color.Red, label.ForeColor);
            typeof(Control).GetMethod("OnMouseLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(label, new object[] { EventArgs.Empty });
            Assert.Equal(System.Drawing.Color.Black, label.ForeColor);
        }
    }

    /// <summary>
    /// Standard output that notes the thread of each line written to it.
    /// </summary>
    sealed class ThreadsWriter : StringWriter
    {
        /// <summary>
        /// Holds the managed thread id of each WriteLine(string) call, in order, for the check that
        /// all output comes from one thread.
        /// </summary>
        public readonly System.Collections.Concurrent.ConcurrentQueue<int> Threads = new System.Collections.Concurrent.ConcurrentQueue<int>();

        /// <summary>
        /// Only this overload is recorded, so output written through other Write overloads leaves
        /// no thread id.
        /// </summary>
        public override void WriteLine(string value)
        {
            Threads.Enqueue(Thread.CurrentThread.ManagedThreadId);
            base.WriteLine(value);
        }
    }

    /// <summary>
    /// The names are listed in the same order as the expected caption arrays in the language test.
    /// </summary>
    static string[] Captions(Form1 form)
    {
        return new[] { "groupBox1", "label1", "label2", "groupBox3", "label3", "label4", "label5", "button_Open_Cose", "button5", "label10" }
            .Select(name => Field<Control>(form, name).Text).ToArray();
    }
}
