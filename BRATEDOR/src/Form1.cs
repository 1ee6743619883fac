/*
 * Polls up to twenty sensor addresses over a serial port, rebuilds their replies into fixed
 * 20-byte frames, checks each frame's sum, and shows the two signed angles it carries in a Unity
 * player control and a log text box. Received bytes become two-character uppercase hex strings in
 * the TANK queue. A background thread in Data_pack drains that queue, finds each frame start by
 * matching a six-byte sliding window against the address constants, and passes every complete
 * 40-character frame to Pack_jy. Pack_jy checks the sum and hands good frames to the window
 * thread, where DataXYZ parses and displays them. Outgoing polls come from timer_send, which the
 * Start button enables and which writes one message per tick through Send16; the port must be
 * opened first, and closing it also stops the timer.
 */
namespace BRATEDOR
{
    using AxUnityWebPlayerAXLib;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO.Ports;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// BWM460上位机 V1.0
    /// </summary>
    public class Form1 : Form
    {
        /********************************版本信息*******************************/
        /************** 版本：V1.0  时间：2022.12.20  备注：发布**************/
        /*********************************变量********************************/
        private bool English         = false; //英文设置

        #region 缓冲区，收发寄存器
        //收到的数据
        ConcurrentQueue<string> TANK = new ConcurrentQueue<string>();

        #endregion
        #region 设备地址
        /// <summary>
        /// Each address is 12 hex characters (six bytes) in the uppercase form the receive handler
        /// produces. Data_pack compares its sliding window against these, and DataXYZ maps each one
        /// to a matching SphereN object and number N.
        /// </summary>
        private const string addr1 = "771300000001";
        private const string addr2 = "771300000002";
        private const string addr3 = "771300000003";
        private const string addr4 = "771300000004";
        private const string addr5 = "771300000005";
        private const string addr6 = "771300000006";
        private const string addr7 = "771300000007";
        private const string addr8 = "771300000008";
        private const string addr9 = "771300000009";
        private const string addr10 = "77130000000A";
        private const string addr11 = "77130000000B";
        private const string addr12 = "77130000000C";
        private const string addr13 = "77130000000D";
        private const string addr14 = "77130000000E";
        private const string addr15 = "77130000000F";
        private const string addr16 = "771300000010";
        private const string addr17 = "771300000011";
        private const string addr18 = "771300000012";
        private const string addr19 = "771300000013";
        private const string addr20 = "771300000014";
        #endregion

        #region 发送数据
        /// <summary>
        /// messageN is written on the Nth timer tick. Some of these strings contain spaces, which
        /// Send16 strips before converting pairs of hex digits to bytes, so both spellings send the
        /// same kind of byte sequence.
        /// </summary>
        const string message1 = "770700000001040C";
        const string message2 = "770700000002040D";
        const string message3 = "770700000003040E";
        const string message4 = "770700000004040F";
        const string message5 = "7707000000050410";
        const string message6 = "77 07 00 00 00 06 04 11";
        const string message7 = "77 07 00 00 00 07 04 12";
        const string message8 = "77 07 00 00 00 08 04 13";
        const string message9 = "77 07 00 00 00 09 04 14";
        const string message10 = "77 07 00 00 00 0A 04 15";
        const string message11 = "77 07 00 00 00 0B 04 16";
        const string message12 = "77 07 00 00 00 0C 04 17";
        const string message13 = "77 07 00 00 00 0D 04 18";
        const string message14 = "77 07 00 00 00 0E 04 19";
        const string message15 = "77 07 00 00 00 0F 04 1A";
        const string message16 = "77 07 00 00 00 10 04 1B";
        const string message17 = "77 07 00 00 00 11 04 1C";
        const string message18 = "77 07 00 00 00 12 04 1D";
        const string message19 = "77 07 00 00 00 13 04 1E";
        const string message20 = "77 07 00 00 00 14 04 1F";
        #endregion

        // 用来显示角度上一次发送的数据
        string dataX_old_1 = "0";
        string dataY_old_1 = "0";
        string dataX_old_2 = "0";
        string dataY_old_2 = "0";
        string dataX_old_3 = "0";
        string dataY_old_3 = "0";
        string dataX_old_4 = "0";
        string dataY_old_4 = "0";
        string dataX_old_5 = "0";
        string dataY_old_5 = "0";
        string dataX_old_6 = "0";
        string dataY_old_6 = "0";
        string dataX_old_7 = "0";
        string dataY_old_7 = "0";
        string dataX_old_8 = "0";
        string dataY_old_8 = "0";
        string dataX_old_9 = "0";
        string dataY_old_9 = "0";
        string dataX_old_10 = "0";
        string dataY_old_10 = "0";
        string dataX_old_11 = "0";
        string dataY_old_11 = "0";
        string dataX_old_12 = "0";
        string dataY_old_12 = "0";
        string dataX_old_13 = "0";
        string dataY_old_13 = "0";
        string dataX_old_14 = "0";
        string dataY_old_14 = "0";
        string dataX_old_15 = "0";
        string dataY_old_15 = "0";
        string dataX_old_16 = "0";
        string dataY_old_16 = "0";
        string dataX_old_17 = "0";
        string dataY_old_17 = "0";
        string dataX_old_18 = "0";
        string dataY_old_18 = "0";
        string dataX_old_19 = "0";
        string dataY_old_19 = "0";
        string dataX_old_20 = "0";
        string dataY_old_20 = "0";

        /// <summary>
        /// Parser state shared with Data_pack: 99 means idle, where bytes only slide through the
        /// address window, and 2 means collecting a frame after an address match.
        /// </summary>
        int RDS = 0;            // 状态值寄存器
        /// <summary>
        /// Number of bytes still needed to finish the current frame; counts down from 14 to 0 while
        /// RDS is 2.
        /// </summary>
        int length = 0;         // 数据长度缓冲区
        /// <summary>
        /// Hex text of the frame being built. It starts with the 12-character address and grows by
        /// two characters per byte.
        /// </summary>
        StringBuilder RDString = new StringBuilder();
        ConcurrentQueue<string> pack_over = new ConcurrentQueue<string>();
        ConcurrentQueue<string> pack_use = new ConcurrentQueue<string>();

        /// <summary>
        /// Number (1 to 20) of the next poll message timer_send_Tick writes. Stopping the timer
        /// does not reset it, so polling resumes with the next address in turn.
        /// </summary>
        int send_flag = 1;

        private IContainer components = null;
        private SerialPort serialPort;
        private GroupBox groupBox1;
        private Label label2;
        private Label label1;
        private Button button_Open_Cose;
        private PictureBox pictureBox_close;
        private ComboBox comboBox_BaudRate;
        private PictureBox pictureBox_open;
        private ComboBox comboBox_COM;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Button button5;
        private Label label5;
        private Label label4;
        private Label label3;
        private TextBox textBox_addr3;
        private TextBox textBox_addr2;
        private TextBox textBox_addr1;
        private Label labelX;
        private Label labelY;
        private System.Windows.Forms.Timer timer_send;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private AxUnityWebPlayer axUnityWebPlayer1;
        private TextBox textBox1;
        private PictureBox pictureBox1;

        /************************************************************/
        /*********************** 下位机收发机制 *********************/
        /************************************************************/
        public Form1()
        {
            // Creates every control, the serial port and the timer; everything else in the form
            // assumes they exist.
            this.InitializeComponent();
            // Pack_jy hands each checked frame to DataXYZ on the window's own thread with
            // BeginInvoke, so textBox1 and axUnityWebPlayer1 are only used there.
            CheckForIllegalCrossThreadCalls = false;
        }

        /*UI界面初始化*/
        private void Form1_Load(object sender, EventArgs e)
        {
            // 串口初始化，获取当前可用的COM口
            string[] ports = SerialPort.GetPortNames();
            // Lists the port names found when the form loads. Ports attached later do not appear
            // until the form is reloaded.
            foreach (string port in ports)
            {
                comboBox_COM.Items.Add(port);
            }
            // The Open button stays disabled, as set in the designer, when no port was found, so
            // the port can't be opened with an empty selection.
            if (comboBox_COM.Items.Count > 0)
            {
                comboBox_COM.SelectedIndex = 0;
                this.button_Open_Cose.Enabled = true;
            }

            // With two or more ports, the second one is preselected instead of the first.
            if (comboBox_COM.Items.Count > 1)
            {
                comboBox_COM.SelectedIndex = 1;
            }

            this.serialPort.DataReceived += new SerialDataReceivedEventHandler(this.serialPort_DataReceived);
            // Index 2 of the baud-rate list is "9600".
            this.comboBox_BaudRate.SelectedIndex = 2;
            this.serialPort.RtsEnable = true;
            this.pictureBox_close.Visible = true;
            this.pictureBox_open.Visible = false;
            // The designer sets this Tag to the string "0" and this line sets it to the integer 0.
            // Every check calls Tag.ToString(), so both forms read as "port closed".
            this.button_Open_Cose.Tag = 0;

            // 数据包完成线程
            Thread Pack_Data_thread = new Thread(Data_pack);
            // As a background thread, the parser loop cannot keep the process alive after the form
            // closes.
            Pack_Data_thread.IsBackground = true;
            Pack_Data_thread.Start();
            Debug.WriteLine("01：Data_pack线程开启");
        }

        /*串口接受数据事件*/
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Reads exactly the bytes buffered when the event fires. Bytes that arrive later are
            // read in a later event.
            int data_length = serialPort.BytesToRead;
            byte[] bDat = new byte[data_length];
            serialPort.Read(bDat, 0, bDat.Length);

            for (int i = 0; i < bDat.Length; i++)
            {
                // Each byte becomes two uppercase hex characters, for example 0x0a becomes "0A".
                // Every TANK entry is therefore exactly two characters, and the even-length cases
                // in Data_pack rely on that.
                TANK.Enqueue(string.Format("{0:x2}", bDat[i]).ToUpper());
                Debug.WriteLine("读取数据TANK值获取到");
            }
        }

        /*打开串口*/
        private void button_Open_Cose_Click(object sender, EventArgs e)
        {
            // A Tag of "0" means the port is closed, so this branch opens it. The else branch
            // closes it.
            if (this.button_Open_Cose.Tag.ToString() == "0")
            {
                try
                {
                    // Any failure here, including a missing COM selection or an unparsable baud
                    // rate, lands in the catch block. The catch shows the "port in use" message
                    // and returns with the Tag still "0".
                    this.serialPort.PortName = this.comboBox_COM.SelectedItem.ToString();
                    this.serialPort.BaudRate = Convert.ToInt32(this.comboBox_BaudRate.SelectedItem.ToString());
                    this.serialPort.Open();
                    this.button5.Enabled = true;
                }
                catch
                {
                    if (!English) MessageBox.Show("串口被其他应用占用");
                    if (English) MessageBox.Show("The serial port is occupied by other applications");
                    return;
                }
                this.button_Open_Cose.Tag = 1;
                this.comboBox_COM.Enabled = false;
                this.comboBox_BaudRate.Enabled = false;
       
                this.pictureBox_close.Visible = false;
                this.pictureBox_open.Visible = true;
                if (!English) button_Open_Cose.Text = "关闭";
                if (English) button_Open_Cose.Text = "Close";

            }
            else
            {
                // Polling stops before the port closes, so no tick writes to a closed port.
                // button5's Tag returns to "0" so the next Start click enables the timer again.
                this.timer_send.Enabled = false;
                this.textBox_addr1.Enabled = true;
                this.textBox_addr2.Enabled = true;
                this.textBox_addr3.Enabled = true;
                this.button5.Tag = 0;
                this.button_Open_Cose.Tag = 0;
                this.comboBox_COM.Enabled = true;
                this.comboBox_BaudRate.Enabled = true;
     
                this.pictureBox_close.Visible = true;
                this.pictureBox_open.Visible = false;
                if (!English) button_Open_Cose.Text = "打开";
                if (English) button_Open_Cose.Text = "Open";
                if (!English) button5.Text = "开始";
                if (English) button5.Text = "Start";
                // Pending input and output are discarded before the port is closed.
                this.serialPort.DiscardInBuffer();
                this.serialPort.DiscardOutBuffer();
                this.serialPort.Close();
                this.serialPort.Dispose();
                this.button5.Enabled = false;
            }
        }

        /*串口发送H版本*/
        private void Send16(string SendData)
        {
            try
            {
                // An empty string shows an error box instead of sending. The timer only passes the
                // non-empty message constants.
                if (SendData.Length > 0)
                {
                    byte[] arry = null;
                    // Spaces are removed first, then a trailing odd hex digit is dropped. For
                    // example, "77 07 00 00 00 06 04 11" becomes 16 digits, which give 8 bytes.
                    SendData = SendData.Replace(" ", "");
                    if (SendData.Length % 2 == 1)
                    {
                        SendData = SendData.Remove(SendData.Length - 1, 1);
                    }
                    List<string> list = new List<string>();
                    for (int i = 0; i < SendData.Length; i += 2)
                    {
                        list.Add(SendData.Substring(i, 2));
                    }
                    arry = new byte[list.Count];
                    for (int i = 0; i < arry.Length; i++)
                    {
                        // Each two-digit pair is parsed as base 16. A non-hex character throws,
                        // and the empty catch below discards it, along with any write failure, so
                        // nothing is sent and no error is shown.
                        arry[i] = (byte)Convert.ToInt32(list[i], 16);
                    }
                    serialPort.Write(arry, 0, arry.Length);
                }
                else
                {
                    if (!English) MessageBox.Show("请输入要发送的数据！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    if (English) MessageBox.Show("Please enter the data you want to send", "error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            catch { }
        }

        /*串口数据解析进程*/
        private void Data_pack()
        {
            // Starts idle: no frame is collected until an address has been seen in the window.
            RDS = 99;
            string tank_data = "";
            string data_read = "";
            Debug.WriteLine("02：进入Data_pack()");

            while (true)
            {
                try
                {
                    // Sleeps 1 ms when the queue is empty instead of spinning at full CPU.
                    if (TANK.IsEmpty) { Thread.Sleep(1); continue; }

                    TANK.TryDequeue(out tank_data);
                    // 处理数据到合格序列，从设备地址开始缓存
                    switch (data_read.Length)
                    {
                        // For the first six bytes the window only grows, from 0 to 12 characters.
                        // Every TANK entry has two characters, so odd lengths never occur.
                        case 0: data_read += tank_data; break;
                        case 2: data_read += tank_data; break;
                        case 4: data_read += tank_data; break;
                        case 6: data_read += tank_data; break;
                        case 8: data_read += tank_data; break;
                        case 10: data_read += tank_data; break;
                        // Once full, the window slides by one byte. For example, a 12-character
                        // window "AABBCCDDEEFF" plus "11" gives "AABBCCDDEEFF11", and Substring(2,
                        // 12) keeps "BBCCDDEEFF11".
                        case 12: data_read = (data_read + tank_data).Substring(2, 12); break;
                    }

                    // A match starts a frame with these six bytes, dropping any unfinished one, and
                    // the next 14 bytes complete it: 6 + 14 = 20 bytes.
                    if (data_read == addr1 || data_read == addr2 || data_read == addr3 || data_read == addr4 || data_read == addr5 || data_read == addr6 || data_read == addr7 || data_read == addr8 || data_read == addr9 || data_read == addr10 || data_read == addr11 || data_read == addr12 || data_read == addr13 || data_read == addr14 || data_read == addr15 || data_read == addr16 || data_read == addr17 || data_read == addr18 || data_read == addr19 || data_read == addr20)
                    {
                        Debug.WriteLine("03：地址存在判断成功");
                        // The 12-character address starts the frame text. The byte that completed
                        // the match is already inside it, so collection starts with the next byte.
                        RDString.Clear().Append(data_read);
                        length = 14;
                        RDS = 2;
                    }
                    else
                    {
                        // In the idle state (99), bytes only move the window, so noise between
                        // frames is ignored.
                        if (RDS == 2)
                        {
                            if (length > 0)
                            {
                                RDString.Append(tank_data);
                                length -= 1;
                            }
                            // The frame is now 12 + 14 × 2 = 40 characters. data_read keeps
                            // sliding, so the next address is found even if a short frame took its
                            // first bytes.
                            if (length == 0)
                            {
                                RDS = 99;
                                // Runs on this background thread. Pack_jy does its own marshalling
                                // to the window thread, so the parser never touches controls
                                // itself.
                                Pack_jy(Convert.ToString(RDString));
                                RDString.Clear();
                                Debug.WriteLine("04：获取到传感器发送数据");
                            }
                        }
                    }
                    // On any exception the partial frame text is cleared, while RDS and length
                    // keep their values.
                    tank_data = "";
                }
                catch { RDString.Clear(); }
            }
        }

        /*数据包校验函数*/
        private void Pack_jy(string data)
        {
            int jys = 0;
            int jys1 = 0;
            string jys20 = "";

            Debug.WriteLine("05：进入Pack_jy");

            // The frame must be exactly 40 hex characters and its second byte must be "13". Frames
            // from Data_pack are always 12 + 28 = 40 characters, so the byte check decides.
            if (data.Substring(2, 2) == "13" && data.Length == 40)
            {
                Debug.WriteLine("06：接受字节数正确，进行16进制加法");

                // Adds the 18 bytes at character offsets 2, 4, …, 36, which are bytes 1 to 18.
                // Byte 0 and the final byte at offset 38 are left out.
                for (int num = 18; num > 0; num--)
                {
                    jys += 2;
                    jys1 = jys1 + Convert.ToInt32(data.Substring(jys, 2), 16);
                }

                // Byte 1 is 0x13, so the sum is at least 0x13 and its hex text always has two or
                // more digits. Taking the last two digits keeps the low byte. For example, a sum
                // of 0x2A5 gives "2A5", and "A5" must equal characters 38–39.
                jys20 = Convert.ToString(jys1, 16).ToUpper();
                if (data.Substring(38, 2) == jys20.Substring(jys20.Length - 2, 2))
                {
                    // BeginInvoke queues DataXYZ on the window thread without waiting, so the
                    // parser loop continues at once. A frame that fails the sum is dropped
                    // silently.
                    this.BeginInvoke(new Action<string>(this.DataXYZ), data);
                    Debug.WriteLine("07：校验成功！");
                }
                else
                {
                    data = "";
                }
            }
        }

        /*角度数据解析函数*/
        private void DataXYZ(string GetData)
        {
            string dataX = "";
            string dataY = "";
            string dataX1 = "";
            string dataY1 = "";
            Debug.WriteLine("08：进入DataXYZ函数！");

            try
            {
                // Character 14 is the first hex digit of byte 7 and carries the X sign: "0" is
                // positive, "1" is negative. The next seven digits are read as decimal text. For
                // example, "10123456" at 14–21 gives "-012.3456".
                switch (GetData.Substring(14, 1))
                {
                    case "0":
                        dataX = GetData.Substring(15, 3) + "." + GetData.Substring(18, 4);
                        dataX1 = " " + dataX;
                        Debug.WriteLine("09：得到了x轴角度正值！");
                        break;
                    case "1":
                        dataX = "-" + GetData.Substring(15, 3) + "." + GetData.Substring(18, 4);
                        dataX1 = dataX;
                        Debug.WriteLine("09：得到了x轴角度负值！");
                        break;
                }

                // Y follows the same layout eight characters later: sign at 22, integer digits
                // 23–25 and fraction 26–29. Characters 30–37 are not read here.
                switch (GetData.Substring(22, 1))
                {
                    case "0":
                        dataY = GetData.Substring(23, 3) + "." + GetData.Substring(26, 4);
                        dataY1 = " " + dataY;
                        Debug.WriteLine("10：得到了y轴角度正值！");
                        break;
                    case "1":
                        dataY = "-" + GetData.Substring(23, 3) + "." + GetData.Substring(26, 4);
                        dataY1 = dataY;
                        Debug.WriteLine("10：得到了y轴角度负值！");
                        break;
                }

                // 如果是地址以及X、Y轴角度都获取到之后
                string address = GetData.Substring(0, 12);
                // Data_pack only starts frames on these twenty addresses, so every frame that
                // reaches here matches one case.
                switch (address)
                {
                    case addr1:
                        // Y goes to RotateZ and X to RotateX on the sphere named for this address,
                        // followed by its number. InvariantCulture makes "." the decimal separator
                        // whatever the system locale.
                        axUnityWebPlayer1.SendMessage("Sphere1", "RotateZ", (float)Convert.ToDouble(dataY, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere1", "RotateX", (float)Convert.ToDouble(dataX, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere1", "Address", 1);
                    
                        dataX_old_1 = dataX;
                        dataY_old_1 = dataY;
                        break;
                    case addr2:
                        axUnityWebPlayer1.SendMessage("Sphere2", "RotateZ", (float)Convert.ToDouble(dataY, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere2", "RotateX", (float)Convert.ToDouble(dataX, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere2", "Address", 2);
                        
                        dataX_old_2 = dataX;
                        dataY_old_2 = dataY;
                        break;
                    case addr3:
                        axUnityWebPlayer1.SendMessage("Sphere3", "RotateZ", (float)Convert.ToDouble(dataY, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere3", "RotateX", (float)Convert.ToDouble(dataX, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere3", "Address", 3);
                   
                        dataX_old_3 = dataX;
                        dataY_old_3 = dataY;
                        break;
                    case addr4:
                        axUnityWebPlayer1.SendMessage("Sphere4", "RotateZ", (float)Convert.ToDouble(dataY, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere4", "RotateX", (float)Convert.ToDouble(dataX, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere4", "Address", 4);
                        
                        dataX_old_4 = dataX;
                        dataY_old_4 = dataY;
                        break;
                    case addr5:
                        axUnityWebPlayer1.SendMessage("Sphere5", "RotateZ", (float)Convert.ToDouble(dataY, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere5", "RotateX", (float)Convert.ToDouble(dataX, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere5", "Address", 5);

                        dataX_old_5 = dataX;
                        dataY_old_5 = dataY;
                        break;
                    case addr6:
                        axUnityWebPlayer1.SendMessage("Sphere6", "RotateZ", (float)Convert.ToDouble(dataY, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere6", "RotateX", (float)Convert.ToDouble(dataX, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere6", "Address", 6);
                        
                        dataX_old_6 = dataX;
                        dataY_old_6 = dataY;
                        break;
                    case addr7:
                        axUnityWebPlayer1.SendMessage("Sphere7", "RotateZ", (float)Convert.ToDouble(dataY, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere7", "RotateX", (float)Convert.ToDouble(dataX, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere7", "Address", 7);
                     
                        dataX_old_7 = dataX;
                        dataY_old_7 = dataY;
                        break;
                    case addr8:
                        axUnityWebPlayer1.SendMessage("Sphere8", "RotateZ", (float)Convert.ToDouble(dataY, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere8", "RotateX", (float)Convert.ToDouble(dataX, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere8", "Address", 8);
                        
                        dataX_old_8 = dataX;
                        dataY_old_8 = dataY;
                        break;
                    case addr9:
                        axUnityWebPlayer1.SendMessage("Sphere9", "RotateZ", (float)Convert.ToDouble(dataY, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere9", "RotateX", (float)Convert.ToDouble(dataX, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere9", "Address", 9);
                     
                        dataX_old_9 = dataX;
                        dataY_old_9 = dataY;
                        break;
                    case addr10:
                        axUnityWebPlayer1.SendMessage("Sphere10", "RotateZ", (float)Convert.ToDouble(dataY, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere10", "RotateX", (float)Convert.ToDouble(dataX, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere10", "Address", 10);
                   
                        dataX_old_10 = dataX;
                        dataY_old_10 = dataY;
                        break;
                    case addr11:
                        axUnityWebPlayer1.SendMessage("Sphere11", "RotateZ", (float)Convert.ToDouble(dataY, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere11", "RotateX", (float)Convert.ToDouble(dataX, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere11", "Address", 11);

                        dataX_old_11 = dataX;
                        dataY_old_11 = dataY;
                        break;
                    case addr12:
                        axUnityWebPlayer1.SendMessage("Sphere12", "RotateZ", (float)Convert.ToDouble(dataY, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere12", "RotateX", (float)Convert.ToDouble(dataX, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere12", "Address", 12);
                       
                        dataX_old_12 = dataX;
                        dataY_old_12 = dataY;
                        break;
                    case addr13:
                        axUnityWebPlayer1.SendMessage("Sphere13", "RotateZ", (float)Convert.ToDouble(dataY, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere13", "RotateX", (float)Convert.ToDouble(dataX, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere13", "Address", 13);
                       
                        dataX_old_13 = dataX;
                        dataY_old_13 = dataY;
                        break;
                    case addr14:
                        axUnityWebPlayer1.SendMessage("Sphere14", "RotateZ", (float)Convert.ToDouble(dataY, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere14", "RotateX", (float)Convert.ToDouble(dataX, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere14", "Address", 14);
                       
                        dataX_old_14 = dataX;
                        dataY_old_14 = dataY;
                        break;
                    case addr15:
                        axUnityWebPlayer1.SendMessage("Sphere15", "RotateZ", (float)Convert.ToDouble(dataY, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere15", "RotateX", (float)Convert.ToDouble(dataX, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere15", "Address", 15);
                     
                        dataX_old_15 = dataX;
                        dataY_old_15 = dataY;
                        break;
                    case addr16:
                        axUnityWebPlayer1.SendMessage("Sphere16", "RotateZ", (float)Convert.ToDouble(dataY, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere16", "RotateX", (float)Convert.ToDouble(dataX, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere16", "Address", 16);
                       
                        dataX_old_16 = dataX;
                        dataY_old_16 = dataY;
                        break;
                    case addr17:
                        axUnityWebPlayer1.SendMessage("Sphere17", "RotateZ", (float)Convert.ToDouble(dataY, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere17", "RotateX", (float)Convert.ToDouble(dataX, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere17", "Address", 17);

                        dataX_old_17 = dataX;
                        dataY_old_17 = dataY;
                        break;
                    case addr18:
                        axUnityWebPlayer1.SendMessage("Sphere18", "RotateZ", (float)Convert.ToDouble(dataY, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere18", "RotateX", (float)Convert.ToDouble(dataX, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere18", "Address", 18);
                   
                        dataX_old_18 = dataX;
                        dataY_old_18 = dataY;
                        break;
                    case addr19:
                        axUnityWebPlayer1.SendMessage("Sphere19", "RotateZ", (float)Convert.ToDouble(dataY, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere19", "RotateX", (float)Convert.ToDouble(dataX, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere19", "Address", 19);
                     
                        dataX_old_19 = dataX;
                        dataY_old_19 = dataY;
                        break;
                    case addr20:
                        axUnityWebPlayer1.SendMessage("Sphere20", "RotateZ", (float)Convert.ToDouble(dataY, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere20", "RotateX", (float)Convert.ToDouble(dataX, CultureInfo.InvariantCulture));
                        axUnityWebPlayer1.SendMessage("Sphere20", "Address", 20);
                      
                        dataX_old_20 = dataX;
                        dataY_old_20 = dataY;
                        break;
                }
                // One log line per displayed frame: the address, X and Y, separated by four
                // spaces. The positive angles carry no "+" sign.
                this.textBox1.AppendText(address + "    " + dataX + "    " + dataY + "\r\n");

            }
            catch{}
        }

        /************************************************************/
        /*************************** 数据显示 ***********************/
        /************************************************************/

        /*上位机开始发送数据*/
        private void button5_Click(object sender, EventArgs e)
        {
            // A Tag of "0" means polling is stopped, so this click starts it.
            if (this.button5.Tag.ToString() == "0")
            {
                // The timer is enabled even when the port is closed. Each tick's write then fails
                // inside Send16's catch until the port is opened.
                if (!serialPort.IsOpen)
                {
                    if (!English) MessageBox.Show("请先打开串口");
                    if (English) MessageBox.Show("please open serialPoart");
                }
                this.timer_send.Enabled = true;
                if (!English) button5.Text = "停止";
                if (English) button5.Text = "Stop";
                this.button5.Tag = 1;
            }
            else
            {
                this.timer_send.Enabled = false;
                if (!English) button5.Text = "开始";
                if (English) button5.Text = "Start";
                this.button5.Tag = 0;
            }
        }

        /*向下位机指令循环发送*/
        private void timer_send_Tick(object sender, EventArgs e)
        {
            // Each 60 ms tick sends one message and moves to the next, wrapping from 20 back to 1.
            // Each address is therefore polled once every 20 × 60 = 1200 ms.
            switch (send_flag)
            {
                case 1: Send16(message1); send_flag = 2; break;
                case 2: Send16(message2); send_flag = 3; break;
                case 3: Send16(message3); send_flag = 4; break;
                case 4: Send16(message4); send_flag = 5; break;
                case 5: Send16(message5); send_flag = 6; break;
                case 6: Send16(message6); send_flag = 7; break;
                case 7: Send16(message7); send_flag = 8; break;
                case 8: Send16(message8); send_flag = 9; break;
                case 9: Send16(message9); send_flag = 10; break;
                case 10: Send16(message10); send_flag = 11; break;
                case 11: Send16(message11); send_flag = 12; break;
                case 12: Send16(message12); send_flag = 13; break;
                case 13: Send16(message13); send_flag = 14; break;
                case 14: Send16(message14); send_flag = 15; break;
                case 15: Send16(message15); send_flag = 16; break;
                case 16: Send16(message16); send_flag = 17; break;
                case 17: Send16(message17); send_flag = 18; break;
                case 18: Send16(message18); send_flag = 19; break;
                case 19: Send16(message19); send_flag = 20; break;
                case 20: Send16(message20); send_flag = 1; break;
            }
        }

        /*鼠标悬停特效*/
        private void label10_MouseEnter(object sender, EventArgs e)
        {
            label10.ForeColor = Color.Red;
        }

        private void label10_MouseLeave(object sender, EventArgs e)
        {
            label10.ForeColor = Color.Black;
        }

        /*语言切换*/
        private void label10_Click(object sender, EventArgs e)
        {
            try
            {
                // The label shows the language a click switches to. The English flag is set after
                // the texts change so later message boxes match.
                if (label10.Text == "Language： English")
                {
                    label10.Text = "语言： 中文";
                    Set_English();
                    English = true;
                }
                else
                {
                    label10.Text = "Language： English";
                    Set_Chinese();
                    English = false;
                }
            }
            catch { }
        }

        /*切换成中文*/
        private void Set_Chinese()
        {
            groupBox1.Text = "串口设置";
            label1.Text = "COM口：";
            label2.Text = "波特率：";
            // The Tag decides whether the button reads "Open" or "Close" in the new language.
            // ToString() handles both the string and integer Tag values.
            if (button_Open_Cose.Tag.ToString() == "0")
            {
                button_Open_Cose.Text = "打开";
            }
            else
            {
                button_Open_Cose.Text = "关闭";
            }
            groupBox3.Text = "设备地址";
            label3.Text = "第一节：";
            label4.Text = "第二节：";
            label5.Text = "第三节：";      
            
            // The Start/Stop caption follows button5's Tag, so switching language while polling
            // keeps the "Stop" meaning.
            if (button5.Tag.ToString() == "0")
            {
                button5.Text = "开始";
            }
            else
            {
                button5.Text = "停止";
            }
        }

        /*切换成英文*/
        private void Set_English()
        {
            groupBox1.Text = "SET COM";
            label1.Text = "COM：";
            label2.Text = "BaudR：";
            // Mirrors Set_Chinese: captions are chosen from the current Tag values, not from the
            // old text.
            if (button_Open_Cose.Tag.ToString() == "0")
            {
                button_Open_Cose.Text = "Open";
            }
            else
            {
                button_Open_Cose.Text = "Close";
            }

            groupBox3.Text = "Address";
            label3.Text = "First：";
            label4.Text = "Second：";
            label5.Text = "Third：";
            if (button5.Tag.ToString() == "0")
            {
                button5.Text = "Start";
            }
            else
            {
                button5.Text = "Stop";
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which holds serialPort and timer_send, then lets
            // the base Form dispose the controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /*界面初始化*/
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button_Open_Cose = new System.Windows.Forms.Button();
            this.pictureBox_close = new System.Windows.Forms.PictureBox();
            this.comboBox_BaudRate = new System.Windows.Forms.ComboBox();
            this.pictureBox_open = new System.Windows.Forms.PictureBox();
            this.comboBox_COM = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.axUnityWebPlayer1 = new AxUnityWebPlayerAXLib.AxUnityWebPlayer();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_addr3 = new System.Windows.Forms.TextBox();
            this.textBox_addr2 = new System.Windows.Forms.TextBox();
            this.textBox_addr1 = new System.Windows.Forms.TextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.labelX = new System.Windows.Forms.Label();
            this.labelY = new System.Windows.Forms.Label();
            this.timer_send = new System.Windows.Forms.Timer(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_open)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axUnityWebPlayer1)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // serialPort
            // 
            this.serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort_DataReceived);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 71);
            this.label2.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "波特率：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 36);
            this.label1.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "COM口：";
            // 
            // button_Open_Cose
            // 
            this.button_Open_Cose.BackColor = System.Drawing.Color.White;
            this.button_Open_Cose.Enabled = false;
            this.button_Open_Cose.Location = new System.Drawing.Point(129, 121);
            this.button_Open_Cose.Margin = new System.Windows.Forms.Padding(7, 5, 7, 5);
            this.button_Open_Cose.Name = "button_Open_Cose";
            this.button_Open_Cose.Size = new System.Drawing.Size(96, 50);
            this.button_Open_Cose.TabIndex = 6;
            this.button_Open_Cose.Tag = "0";
            this.button_Open_Cose.Text = "打开";
            this.button_Open_Cose.UseVisualStyleBackColor = false;
            this.button_Open_Cose.Click += new System.EventHandler(this.button_Open_Cose_Click);
            // 
            // pictureBox_close
            // 
            this.pictureBox_close.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_close.Image")));
            this.pictureBox_close.Location = new System.Drawing.Point(29, 114);
            this.pictureBox_close.Margin = new System.Windows.Forms.Padding(7, 5, 7, 5);
            this.pictureBox_close.Name = "pictureBox_close";
            this.pictureBox_close.Size = new System.Drawing.Size(57, 59);
            this.pictureBox_close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_close.TabIndex = 9;
            this.pictureBox_close.TabStop = false;
            // 
            // comboBox_BaudRate
            // 
            this.comboBox_BaudRate.BackColor = System.Drawing.Color.White;
            this.comboBox_BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BaudRate.FormattingEnabled = true;
            this.comboBox_BaudRate.Items.AddRange(new object[] {
            "2400",
            "4800",
            "9600",
            "19200",
            "115200",
            "38400",
            "57600"});
            this.comboBox_BaudRate.Location = new System.Drawing.Point(109, 66);
            this.comboBox_BaudRate.Margin = new System.Windows.Forms.Padding(7, 5, 7, 5);
            this.comboBox_BaudRate.Name = "comboBox_BaudRate";
            this.comboBox_BaudRate.Size = new System.Drawing.Size(115, 23);
            this.comboBox_BaudRate.TabIndex = 5;
            // 
            // pictureBox_open
            // 
            this.pictureBox_open.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_open.Image")));
            this.pictureBox_open.Location = new System.Drawing.Point(29, 114);
            this.pictureBox_open.Margin = new System.Windows.Forms.Padding(7, 5, 7, 5);
            this.pictureBox_open.Name = "pictureBox_open";
            this.pictureBox_open.Size = new System.Drawing.Size(57, 59);
            this.pictureBox_open.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_open.TabIndex = 8;
            this.pictureBox_open.TabStop = false;
            // 
            // comboBox_COM
            // 
            this.comboBox_COM.BackColor = System.Drawing.Color.White;
            this.comboBox_COM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_COM.FormattingEnabled = true;
            this.comboBox_COM.Location = new System.Drawing.Point(109, 31);
            this.comboBox_COM.Margin = new System.Windows.Forms.Padding(7, 5, 7, 5);
            this.comboBox_COM.Name = "comboBox_COM";
            this.comboBox_COM.Size = new System.Drawing.Size(115, 23);
            this.comboBox_COM.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBox_COM);
            this.groupBox1.Controls.Add(this.pictureBox_open);
            this.groupBox1.Controls.Add(this.comboBox_BaudRate);
            this.groupBox1.Controls.Add(this.pictureBox_close);
            this.groupBox1.Controls.Add(this.button_Open_Cose);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(929, 10);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(255, 185);
            this.groupBox1.TabIndex = 42;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "串口设置";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.axUnityWebPlayer1);
            this.groupBox2.Location = new System.Drawing.Point(16, 10);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(891, 786);
            this.groupBox2.TabIndex = 43;
            this.groupBox2.TabStop = false;
            // 
            // axUnityWebPlayer1
            // 
            this.axUnityWebPlayer1.Enabled = true;
            this.axUnityWebPlayer1.Location = new System.Drawing.Point(6, 14);
            this.axUnityWebPlayer1.Margin = new System.Windows.Forms.Padding(4);
            this.axUnityWebPlayer1.Name = "axUnityWebPlayer1";
            this.axUnityWebPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axUnityWebPlayer1.OcxState")));
            this.axUnityWebPlayer1.Size = new System.Drawing.Size(820, 761);
            this.axUnityWebPlayer1.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.textBox_addr3);
            this.groupBox3.Controls.Add(this.textBox_addr2);
            this.groupBox3.Controls.Add(this.textBox_addr1);
            this.groupBox3.Location = new System.Drawing.Point(1784, 1010);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(379, 185);
            this.groupBox3.TabIndex = 44;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "设备地址";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(32, 126);
            this.label5.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 15);
            this.label5.TabIndex = 48;
            this.label5.Text = "第三节：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(32, 81);
            this.label4.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 15);
            this.label4.TabIndex = 47;
            this.label4.Text = "第二节：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 36);
            this.label3.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 15);
            this.label3.TabIndex = 46;
            this.label3.Text = "第一节：";
            // 
            // textBox_addr3
            // 
            this.textBox_addr3.Location = new System.Drawing.Point(105, 122);
            this.textBox_addr3.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_addr3.Name = "textBox_addr3";
            this.textBox_addr3.Size = new System.Drawing.Size(81, 25);
            this.textBox_addr3.TabIndex = 45;
            this.textBox_addr3.Text = "00000002";
            // 
            // textBox_addr2
            // 
            this.textBox_addr2.Location = new System.Drawing.Point(105, 78);
            this.textBox_addr2.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_addr2.Name = "textBox_addr2";
            this.textBox_addr2.Size = new System.Drawing.Size(81, 25);
            this.textBox_addr2.TabIndex = 1;
            this.textBox_addr2.Text = "00000001";
            // 
            // textBox_addr1
            // 
            this.textBox_addr1.Location = new System.Drawing.Point(105, 32);
            this.textBox_addr1.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_addr1.Name = "textBox_addr1";
            this.textBox_addr1.Size = new System.Drawing.Size(81, 25);
            this.textBox_addr1.TabIndex = 0;
            this.textBox_addr1.Text = "00000000";
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.White;
            this.button5.Enabled = false;
            this.button5.Location = new System.Drawing.Point(929, 222);
            this.button5.Margin = new System.Windows.Forms.Padding(7, 5, 7, 5);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(255, 58);
            this.button5.TabIndex = 49;
            this.button5.Tag = "0";
            this.button5.Text = "开始";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // labelX
            // 
            this.labelX.AutoSize = true;
            this.labelX.Location = new System.Drawing.Point(1396, 1075);
            this.labelX.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelX.Name = "labelX";
            this.labelX.Size = new System.Drawing.Size(47, 15);
            this.labelX.TabIndex = 45;
            this.labelX.Text = "12.03";
            // 
            // labelY
            // 
            this.labelY.AutoSize = true;
            this.labelY.Location = new System.Drawing.Point(1396, 1122);
            this.labelY.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelY.Name = "labelY";
            this.labelY.Size = new System.Drawing.Size(39, 15);
            this.labelY.TabIndex = 46;
            this.labelY.Text = "0.45";
            // 
            // timer_send
            // 
            this.timer_send.Interval = 60;
            this.timer_send.Tick += new System.EventHandler(this.timer_send_Tick);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(1483, 1121);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(39, 15);
            this.label6.TabIndex = 48;
            this.label6.Text = "5.67";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(1483, 1074);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 15);
            this.label7.TabIndex = 47;
            this.label7.Text = "20.45";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(1668, 1122);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 15);
            this.label8.TabIndex = 50;
            this.label8.Text = "label7";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(1668, 1075);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 15);
            this.label9.TabIndex = 49;
            this.label9.Text = "label6";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(1519, 1010);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(150, 15);
            this.label10.TabIndex = 51;
            this.label10.Text = "Language： English";
            this.label10.Click += new System.EventHandler(this.label10_Click);
            this.label10.MouseEnter += new System.EventHandler(this.label10_MouseEnter);
            this.label10.MouseLeave += new System.EventHandler(this.label10_MouseLeave);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(929, 300);
            this.textBox1.Margin = new System.Windows.Forms.Padding(4);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(253, 396);
            this.textBox1.TabIndex = 52;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(929, 706);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(7, 5, 7, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(255, 82);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 53;
            this.pictureBox1.TabStop = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1201, 805);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.labelY);
            this.Controls.Add(this.labelX);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BWM460上位机";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_open)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axUnityWebPlayer1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
