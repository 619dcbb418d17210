/*
 * Connects to a machine at a typed IPv4 address and then mirrors its remote console over a second
 * TCP link. ConnectUp pings the address, asks ALNORIOComm for the OS version, locks the address
 * boxes and saves a typed address as LASTIP in the registry; connectDisconnectConsoleDisplay then
 * opens port 1031 at LASTIP, reads one handshake block and starts RunRCM on its own thread. RunRCM
 * splits the incoming bytes into command packets and hands each to the SmartConsole form, except
 * key packets, which it leaves in keypush. A watcher thread calls HeartBeat about every 10 ms;
 * HeartBeat runs on the UI thread, blinks the heartbeat indicators, restores pressed key styles
 * from keypush and reports a lost link that RunRCM flagged through TriggerClose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO;
using System.Threading;

namespace SmartConsole
{
    public partial class ConnectForm : Form
    {
        // Running variables and Behavior flags
        public bool connectionOK = false;
        /// <summary>
        /// Static, so every ConnectForm shares it; true while the port 1031 link and its RunRCM
        /// thread are up, and cleared by CloseSocket1031 before a deliberate abort so RunRCM's
        /// catch can tell a user disconnect from a lost link.
        /// </summary>
        private static bool ConnectedRCM = false;
        /// <summary>
        /// Set on the RunRCM thread when the link drops; HeartBeat shows the lost-connection text
        /// on the UI thread and clears it.
        /// </summary>
        private bool TriggerClose = false;        
        /// <summary>
        /// Holds the OS version from the last ConnectUp that got a positive version.
        /// </summary>
        private double CurrentVersion;
        private string BaseCaption;
        /// <summary>
        /// Last key reported by the console, or '\0' for none; RunRCM writes it and HeartBeat takes
        /// it, both under lock(this).
        /// </summary>
        private char keypush = '\0';

        private SmartConsole smartConsoleObject;
        /// <summary>
        /// Shares one NetworkStream with ALNORIOComm.ToRCM; both are opened in OpenFileSocket1031
        /// and closed in CloseSocket1031.
        /// </summary>
        private static BinaryReader FromRCM;  // We declare the streams used for communication here.
        public Thread ALNORIOWatcher;
        /// <summary>
        /// Counts HeartBeat calls; once it passes 20 the indicators toggle and it restarts at 0,
        /// giving one toggle per 21 calls.
        /// </summary>
        private int HeartbeatPace = 0;
        public bool OpenClient = false;
        public Thread RCMThread;

        // Define the constants used in this sample packet protocol: 
        const byte SOH = 0x01;    // Start of header
        const byte ETX = 0x03;    // End of text
        const byte EOT = 0x04;    // End of transmission
        /// <summary>
        /// Separates the fields inside a packet payload; CArray splits on it.
        /// </summary>
        const byte ENQ = 0x05;    // Enquiry
        const byte ETB = 0x17;    // End of transmission block

        /// <summary>
        /// Takes the SmartConsole form whose keys, tab, caption and screen this form drives.
        /// </summary>
        public ConnectForm(SmartConsole sc)
        {
            InitializeComponent();
            this.Text = "Version 1.2";
            BaseCaption = this.Text;
            ALNORIOComm.BuildLast10();

            // The "Bad" result is skipped; only a value with exactly four dot-separated parts
            // fills the boxes, part 0 into IPTextBox1 through part 3 into IPTextBox4.
            String Deafult_IP_Address = ALNORIOComm.ReadRegistryIPKey("LASTIP");
            if (Deafult_IP_Address != "Bad")
            {
                if (Deafult_IP_Address.Split('.').Length == 4)
                {
                    IPTextBox1.Text = Deafult_IP_Address.Split('.')[0];
                    IPTextBox2.Text = Deafult_IP_Address.Split('.')[1];
                    IPTextBox3.Text = Deafult_IP_Address.Split('.')[2];
                    IPTextBox4.Text = Deafult_IP_Address.Split('.')[3];
                }
            }

            localIPaddressTextBox.Text = ALNORIOComm.GetLocalIP();

            // The watcher loops until FormClosing aborts it; its first HeartBeat comes after a 200
            // ms sleep, while smartConsoleObject is assigned on the next line.
            ALNORIOWatcher = new Thread(RunWatcher);
            ALNORIOWatcher.Start();
            smartConsoleObject = sc;
        }

        private delegate void HeartBeatCallback();
        /// <summary>
        /// RunWatcher calls this off the UI thread, so it re-invokes itself on the UI thread and
        /// returns; exceptions from Invoke, such as once the form is torn down, are swallowed.
        /// </summary>
        private void HeartBeat()
        {
            if (radioButtonHeartbeat.InvokeRequired)
            {
                try
                {
                    HeartBeatCallback callback = new HeartBeatCallback(HeartBeat);
                    this.Invoke(callback);
                }
                catch { };

                return;
            }

            // Process the heartbeat. This must be multhreaded with invokes for the white flash
            if (connectionOK && HeartbeatPace > 20)
            {
                // Example: pace is checked before it is incremented, so after a reset to 0 and the
                // increment to 1, twenty more calls bring it to 21 and the next call toggles, one
                // blink per 21 calls, about 210 ms at the 10 ms sleep. While disconnected the pace
                // keeps rising, so the first blink comes on the first call after connecting.
                HeartbeatPace = 0;
                radioButtonHeartbeat.Checked = !radioButtonHeartbeat.Checked;

                if (ConnectedRCM)
                {
                    // radioButton2 is set from radioButton1's new value, so the two always show
                    // opposite states; the caption is rewritten on each beat while the console
                    // link is up.
                    smartConsoleObject.radioButton1.Checked = !smartConsoleObject.radioButton1.Checked;
                    smartConsoleObject.radioButton2.Checked = !smartConsoleObject.radioButton1.Checked;
                    smartConsoleObject.Text = "Smart Console Version " + smartConsoleObject.ConsoleVersion + " Simulator";
                }
            }
            HeartbeatPace++;

            // Taken and cleared together, so a key the reader thread sets meanwhile waits for the next beat.
            char key;
            lock (this) { key = keypush; keypush = '\0'; }
            // Each key code returns its button or buttons to the Standard style, while 'E'
            // flattens them all instead; a code with no case is still consumed and ignored.
            if (key != '\0')
            {
                switch (key)
                {
                // 'P' covers both stop buttons, and '5' and '0' also cover buttonZUp and
                // buttonZDown.
                case 'P':
                    smartConsoleObject.buttonStopL.FlatStyle = FlatStyle.Standard;
                    smartConsoleObject.buttonStopR.FlatStyle = FlatStyle.Standard;
                    break;
                case 'S':
                    smartConsoleObject.buttonStart.FlatStyle = FlatStyle.Standard;
                    break;
                case 'N':
                    smartConsoleObject.buttonEnter.FlatStyle = FlatStyle.Standard;
                    break;
                case '1':
                    smartConsoleObject.buttonKey1.FlatStyle = FlatStyle.Standard;
                    break;
                case '2':
                    smartConsoleObject.buttonKey2.FlatStyle = FlatStyle.Standard;
                    break;
                case '3':
                    smartConsoleObject.buttonKey3.FlatStyle = FlatStyle.Standard;
                    break;
                case '4':
                    smartConsoleObject.buttonKey4.FlatStyle = FlatStyle.Standard;
                    break;
                case '5':
                    smartConsoleObject.buttonKey5.FlatStyle = FlatStyle.Standard;
                    smartConsoleObject.buttonZUp.FlatStyle = FlatStyle.Standard;
                    break;
                case '6':
                    smartConsoleObject.buttonKey6.FlatStyle = FlatStyle.Standard;
                    break;
                case '7':
                    smartConsoleObject.buttonKey7.FlatStyle = FlatStyle.Standard;
                    break;
                case '8':
                    smartConsoleObject.buttonKey8.FlatStyle = FlatStyle.Standard;
                    break;
                case '9':
                    smartConsoleObject.buttonKey9.FlatStyle = FlatStyle.Standard;
                    break;
                case '0':
                    smartConsoleObject.buttonKey0.FlatStyle = FlatStyle.Standard;
                    smartConsoleObject.buttonZDown.FlatStyle = FlatStyle.Standard;
                    break;
                case '+':
                    smartConsoleObject.buttonPlusMinus.FlatStyle = FlatStyle.Standard;
                    break;
                case '.':
                    smartConsoleObject.buttonDecimal.FlatStyle = FlatStyle.Standard;
                    break;
                case 'C':
                    smartConsoleObject.buttonFunction.FlatStyle = FlatStyle.Standard;
                    break;
                case 'F':
                    smartConsoleObject.buttonFileFolder.FlatStyle = FlatStyle.Standard;
                    break;
                case 'H':
                    smartConsoleObject.buttonHome.FlatStyle = FlatStyle.Standard;
                    break;

                case 'a':
                    smartConsoleObject.buttonSoftKey1.FlatStyle = FlatStyle.Standard;
                    break;
                case 'b':
                    smartConsoleObject.buttonSoftKey2.FlatStyle = FlatStyle.Standard;
                    break;
                case 'c':
                    smartConsoleObject.buttonSoftKey3.FlatStyle = FlatStyle.Standard;
                    break;
                case 'd':
                    smartConsoleObject.buttonSoftKey4.FlatStyle = FlatStyle.Standard;
                    break;

                // Sets the same 25 buttons that smartConsoleButtonStatus enables to Flat at once.
                case 'E':
                    smartConsoleObject.buttonKey2.FlatStyle = FlatStyle.Flat;
                    smartConsoleObject.buttonKey3.FlatStyle = FlatStyle.Flat;
                    smartConsoleObject.buttonKey4.FlatStyle = FlatStyle.Flat;
                    smartConsoleObject.buttonKey6.FlatStyle = FlatStyle.Flat;
                    smartConsoleObject.buttonKey7.FlatStyle = FlatStyle.Flat;
                    smartConsoleObject.buttonKey8.FlatStyle = FlatStyle.Flat;
                    smartConsoleObject.buttonKey9.FlatStyle = FlatStyle.Flat;
                    smartConsoleObject.buttonKey0.FlatStyle = FlatStyle.Flat;
                    smartConsoleObject.buttonZDown.FlatStyle = FlatStyle.Flat;
                    smartConsoleObject.buttonKey5.FlatStyle = FlatStyle.Flat;
                    smartConsoleObject.buttonZUp.FlatStyle = FlatStyle.Flat;
                    smartConsoleObject.buttonKey1.FlatStyle = FlatStyle.Flat;
                    smartConsoleObject.buttonEnter.FlatStyle = FlatStyle.Flat;
                    smartConsoleObject.buttonStopL.FlatStyle = FlatStyle.Flat;
                    smartConsoleObject.buttonStopR.FlatStyle = FlatStyle.Flat;
                    smartConsoleObject.buttonStart.FlatStyle = FlatStyle.Flat;
                    smartConsoleObject.buttonDecimal.FlatStyle = FlatStyle.Flat;
                    smartConsoleObject.buttonPlusMinus.FlatStyle = FlatStyle.Flat;
                    smartConsoleObject.buttonFunction.FlatStyle = FlatStyle.Flat;
                    smartConsoleObject.buttonFileFolder.FlatStyle = FlatStyle.Flat;
                    smartConsoleObject.buttonHome.FlatStyle = FlatStyle.Flat;

                    smartConsoleObject.buttonSoftKey1.FlatStyle = FlatStyle.Flat;
                    smartConsoleObject.buttonSoftKey2.FlatStyle = FlatStyle.Flat;
                    smartConsoleObject.buttonSoftKey3.FlatStyle = FlatStyle.Flat;
                    smartConsoleObject.buttonSoftKey4.FlatStyle = FlatStyle.Flat;

                    break;
                }
            }
            // The flag comes from RunRCM's thread; the label is written here because this part
            // runs on the UI thread.
            if (TriggerClose)
            {
                labelStatus.Text = "Lost connection to ALNORIO";
                TriggerClose = false;
            }
        }

        /// <summary>
        /// Runs on ALNORIOWatcher; the loop has no exit and ends only when ConnectForm_FormClosing
        /// aborts the thread.
        /// </summary>
        public void RunWatcher()
        {
            Thread.Sleep(200);
            while (true)
            {
                Thread.Sleep(10);
                HeartBeat();
            }
        }

        /// <summary>
        /// Accepts a four-part dotted address or another non-null string; null is ignored. Each
        /// failure returns with connectionOK still false, which connectButton_Click then passes to
        /// smartConsoleButtonStatus.
        /// </summary>
        public void ConnectUp(String IPaddress)
        {
            if (IPaddress == null)
            {
                return;
            }

            radioButtonHeartbeat.Visible = true;
            // Lets the indicator paint before the ping and version query, which block the UI
            // thread.
            Application.DoEvents();

            if (!ALNORIOComm.PingIt(IPaddress))
            {
                MessageBox.Show("Could not connect to " + IPaddress, " IP Ping Failed", MessageBoxButtons.OK);
                return;
            }
            // Do a socket connect and ask for 1028 Software version 
            string Result = "CNC Router";
            // The out argument replaces the initial text; a version of 0 or less means the query
            // failed and leaves the form disconnected.
            double osVersion = ALNORIOComm.get1028Version(IPaddress, false, out Result);
            if (osVersion <= 0)
            {
                this.Text = BaseCaption;
                return;
            }

            CurrentVersion = osVersion;

            // A positive version below 5.322 only shows a warning; the connection still proceeds.
            if (osVersion < 5.322)
            {
                MessageBox.Show("Version is " + osVersion.ToString("0.000") +
                    " should be 5.206 or higher.",
                    "Version Error", MessageBoxButtons.OK);
                if (osVersion == 0)
                {
                    MessageBox.Show("Could not connect to " + IPaddress,
                    "Connection Error", MessageBoxButtons.OK);
                    this.Text = BaseCaption;
                    return;
                }
            }

            //remove check sign
            radioButtonHeartbeat.Text = null;
            Application.DoEvents();
            System.Threading.Thread.Sleep(100);

            // A typed address shows as typed (saved below); a device name shows the one stored on connecting.
            string[] Parts = (IPaddress.Split('.').Length == 4 ? IPaddress : ALNORIOComm.ReadRegistryIPKey("LASTIP")).Split('.');
            // Fewer than four parts make Parts[3] throw, and the catch ends the connect before
            // connectionOK is set.
            try
            {
                IPTextBox1.Text = Parts[0];
                IPTextBox2.Text = Parts[1];
                IPTextBox3.Text = Parts[2];
                IPTextBox4.Text = Parts[3];
            }
            catch
            {
                MessageBox.Show("IP Address Failed", "ERROR", MessageBoxButtons.OK);
                this.Text = BaseCaption;
                return;
            }

            // From here the address boxes are locked and the button becomes Disconnect;
            // connectionOK also lets HeartBeat start blinking.
            connectionOK = true;
            buttonActivityLog.Visible = true;

            IPTextBox1.Enabled = false;
            IPTextBox2.Enabled = false;
            IPTextBox3.Enabled = false;
            IPTextBox4.Enabled = false;
            IPTextBox1.Visible = true;
            IPTextBox2.Visible = true;
            IPTextBox3.Visible = true;
            IPTextBox4.Visible = true;
            label2.Visible = true;
            radioButtonHeartbeat.Visible = true;

            try
            {
                // Only a typed dotted address is saved as LASTIP, which the port 1031 connect, its
                // ping and the activity log path all read.
                if (IPaddress.Split('.').Length == 4)
                {
                    ALNORIOComm.WriteRegistryIPKey("LASTIP", IPaddress);
                }
            }
            catch
            {
                MessageBox.Show("There is a problem writing to the Registry", "WARNING", MessageBoxButtons.OK);
            }

            connectButton.BackColor = Color.LightGray;
            connectButton.Text = "Disconnect";
            radioButtonHeartbeat.Visible = true;
            labelStatus.Text = Result + " OS version " + osVersion.ToString("0.000");
            // With ConnectedRCM false this opens the console link rather than closing it.
            connectDisconnectConsoleDisplay();
        }

        /// <summary>
        /// Toggles on connectionOK: when connected it tears down both links and re-enables the
        /// address boxes; otherwise it connects using the four boxes joined with dots.
        /// </summary>
        private void connectButton_Click(object sender, EventArgs e)
        {
            if (connectionOK)
            {
                radioButtonHeartbeat.Visible = false;
                ALNORIOComm.CloseSocket();
                connectionOK = false;
                IPTextBox1.Enabled = true;
                IPTextBox2.Enabled = true;
                IPTextBox3.Enabled = true;
                IPTextBox4.Enabled = true;
                label2.Visible = false;
                radioButtonHeartbeat.Visible = false;
                buttonActivityLog.Visible = false;
                connectButton.BackColor = Color.LightGreen;
                connectButton.Text = "Connect";
                this.Text = BaseCaption;

                // If connected to the console close that connection
                if (ConnectedRCM)
                {
                    // CloseSocket1031 clears ConnectedRCM before the abort, so RunRCM's catch does
                    // not report a lost connection.
                    CloseSocket1031();
                    RCMThread.Abort();
                    labelStatus.Text = "Remote Smart Console Disconnected.";
                }
                smartConsoleButtonStatus(false);
                return;
            }

            // Only emptiness is checked here; the box contents are passed on as typed.
            if (string.IsNullOrEmpty(IPTextBox1.Text) ||
                string.IsNullOrEmpty(IPTextBox2.Text) ||
                string.IsNullOrEmpty(IPTextBox3.Text) ||
                string.IsNullOrEmpty(IPTextBox4.Text))
            {
                MessageBox.Show("Incomplete IP Address. Please Enter a Valid IP Address", "Invalid IP", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                ConnectUp(IPTextBox1.Text + "." + IPTextBox2.Text + "." + IPTextBox3.Text + "." + IPTextBox4.Text);
            }
            // Runs after either branch, so a refused or failed connect leaves the console keys
            // disabled.
            smartConsoleButtonStatus(connectionOK);
        }

        /// <summary>
        /// Closes the console link first when both links are up, then optionally runs the button
        /// handler; with connectionOK still true the handler takes its disconnect branch and,
        /// ConnectedRCM being cleared, does not close the console link again. If connectionOK is
        /// false, the handler instead tries to connect from the boxes.
        /// </summary>
        public void disconnectIfConnected(bool callConnectButtonClick)
        {
            if (connectionOK && ConnectedRCM)
            {
                connectDisconnectConsoleDisplay();
            }
            if (callConnectButtonClick)
            {
                connectButton_Click(connectButton, null);
            }
        }

        /// <summary>
        /// Toggles the port 1031 console link. When closed it makes up to 20 attempts 500 ms apart
        /// on the calling thread, about 10 s plus ping time on a dead target; a handshake that
        /// fails stops the retries at once.
        /// </summary>
        private void connectDisconnectConsoleDisplay()
        {
            // If not connected try to open it
            if (ConnectedRCM)
            {
                CloseSocket1031();
                RCMThread.Abort();  // Not nice, but ok
                labelStatus.Text = "Remote Smart Console Disconnected.";
                return;
            }
            int localCounter = 0;
            while (localCounter < 20)
            {
                if (ALNORIOComm.PingIt(ALNORIOComm.ReadRegistryIPKey("LASTIP")) && OpenFileSocket1031())
                {
                    byte RCMError;
                    // ReadRCMBlock must reach EOT within the 5 s read timeout; only then is the
                    // link treated as live.
                    if (ReadRCMBlock(out RCMError))
                    {
                        smartConsoleObject.tabControl1.SelectedIndex = 1;
                        // ConnectedRCM is set before the thread starts, so a read failure in
                        // RunRCM is treated as a lost connection and closes the socket.
                        ConnectedRCM = true;
                        RCMThread = new Thread(RunRCM);
                        RCMThread.Start();
                        labelStatus.Text = "Remote Smart Console Connected.";
                        // Sent after the reader thread is running, so any reply is parsed by
                        // RunRCM.
                        ALNORIOComm.ToRCM.WriteLine("v");
                        smartConsoleObject.Debugger("Remote Smart Console Connected");
                        return;
                    }
                    else
                    {
                        labelStatus.Text = "Connection busy";
                        CloseSocket1031();
                        break;
                    }
                }
                // Shows attempt numbers 0 to 19.
                labelStatus.Text = "No connection, retrying " + localCounter.ToString("0");
                System.Threading.Thread.Sleep(500);
                localCounter++;
            }
        }

        /// <summary>
        /// Covers the same 25 SmartConsole buttons that HeartBeat restyles, soft keys included.
        /// </summary>
        private void smartConsoleButtonStatus(bool enabled)
        {
            smartConsoleObject.buttonSoftKey1.Enabled = enabled;
            smartConsoleObject.buttonSoftKey2.Enabled = enabled;
            smartConsoleObject.buttonSoftKey3.Enabled = enabled;
            smartConsoleObject.buttonSoftKey4.Enabled = enabled;

            smartConsoleObject.buttonFileFolder.Enabled = enabled;
            smartConsoleObject.buttonKey2.Enabled = enabled;
            smartConsoleObject.buttonKey3.Enabled = enabled;
            smartConsoleObject.buttonHome.Enabled = enabled;
            smartConsoleObject.buttonStopR.Enabled = enabled;
            smartConsoleObject.buttonKey6.Enabled = enabled;
            smartConsoleObject.buttonKey1.Enabled = enabled;
            smartConsoleObject.buttonKey5.Enabled = enabled;
            smartConsoleObject.buttonKey4.Enabled = enabled;
            smartConsoleObject.buttonStopL.Enabled = enabled;
            smartConsoleObject.buttonKey9.Enabled = enabled;
            smartConsoleObject.buttonKey8.Enabled = enabled;
            smartConsoleObject.buttonKey7.Enabled = enabled;
            smartConsoleObject.buttonEnter.Enabled = enabled;
            smartConsoleObject.buttonDecimal.Enabled = enabled;
            smartConsoleObject.buttonKey0.Enabled = enabled;
            smartConsoleObject.buttonPlusMinus.Enabled = enabled;
            smartConsoleObject.buttonFunction.Enabled = enabled;
            smartConsoleObject.buttonZUp.Enabled = enabled;
            smartConsoleObject.buttonStart.Enabled = enabled;
            smartConsoleObject.buttonZDown.Enabled = enabled;
        }

        /// <summary>
        /// Threads made with new Thread are foreground and would keep the process alive; the
        /// watcher always exists from the constructor, but RCMThread only after a console connect,
        /// hence the null test.
        /// </summary>
        private void ConnectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (RCMThread != null)  // Not nice, but ok
            {
                RCMThread.Abort();
            }
            ALNORIOWatcher.Abort();
        }

        /// <summary>
        /// Builds a network share path: two backslashes, the LASTIP value, then
        /// \hdd1\ActivityLog.txt; quotes are stripped and the path wrapped in one pair so notepad
        /// gets it as one argument even with spaces.
        /// </summary>
        private void buttonActivityLog_Click(object sender, EventArgs e)
        {
            String FN = "\\\\" + ALNORIOComm.ReadRegistryIPKey("LASTIP") + "\\hdd1\\ActivityLog.txt";
            if (System.IO.File.Exists(FN))
            {
                System.Diagnostics.Process.Start("notepad.exe", "\"" + FN.Replace("\"", "") + "\"");
            }
            else
            {
                MessageBox.Show("could not find activity log");
            }
        }

        /// <summary>
        /// Connects to LASTIP on port 1031 and puts a writer in ALNORIOComm.ToRCM and a reader in
        /// FromRCM over one stream; any failure returns false, which the retry loop counts as a
        /// failed attempt.
        /// </summary>
        static public bool OpenFileSocket1031()
        {
            try
            {
                TcpClient Client;
                NetworkStream theNetworkStream;
                Client = new TcpClient(ALNORIOComm.ReadRegistryIPKey("LASTIP"), 1031);
                theNetworkStream = Client.GetStream();
                // Bounds each ReadByte on this link: silence over 5000 ms throws in ReadRCMBlock
                // or RunRCM, and both treat that as failure.
                theNetworkStream.ReadTimeout = 5000;
                ALNORIOComm.ToRCM = new StreamWriter(theNetworkStream);
                FromRCM = new BinaryReader(theNetworkStream);
                // Each WriteLine, such as the "v" command, is sent at once.
                ALNORIOComm.ToRCM.AutoFlush = true;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Closes both ends of the console link, logs the close to the SmartConsole and clears
        /// ConnectedRCM; both disconnect paths call it before aborting RCMThread.
        /// </summary>
        public void CloseSocket1031()
        {
            if (ALNORIOComm.ToRCM != null) { ALNORIOComm.ToRCM.Close(); }
            if (FromRCM != null) { FromRCM.Close(); }
            smartConsoleObject.Debugger("Closed connection to Smart Console");
            ConnectedRCM = false;
        }

        /// <summary>
        /// Reads bytes until EOT and returns true; a timeout or closed stream lands in the catch,
        /// shows a message and returns false.
        /// </summary>
        private bool ReadRCMBlock(out byte RCMError)
        {
            RCMError = 0;
            String log = " read RCM = ";
            try
            {
                byte received = 0;
                int State = 0;
                while (true)
                {
                    received = FromRCM.ReadByte();
                    switch (received)
                    {
                        case SOH:
                            State = SOH;
                            break;
                        case EOT:
                            return true;
                        case ETX:
                        case ETB:
                            break;
                        default:
                            break;
                    }

                    log += received.ToString("0") + " ";

                    // State becomes 1 at SOH and rises by one per byte, so for SOH, A, B, C the
                    // byte C is read with State at 4 and stored in RCMError.
                    if ((State == EOT))
                    {
                        RCMError = received;
                    }
                    State++;
                }
            }
            catch
            {
                MessageBox.Show("RCM socket failed");
                return false;
            }
        }

        /// <summary>
        /// Splits a payload on ENQ into n+1 strings for n ENQ bytes, each byte becoming the char of
        /// the same code. Example: bytes A B ENQ C give {"AB","C"}; an ENQ at either end or two in
        /// a row give null entries, and an empty list gives one null entry.
        /// </summary>
        private string[] CArray(List<byte> blist)
        {
            int n = 1;
            foreach (byte b in blist)
            {
                if (b == ENQ) { n++; }
            }
            string[] sa = new string[n];
            n = 0;
            string s = null;
            foreach (byte b in blist)
            {
                if (b == ENQ)
                {
                    sa[n] = s;
                    n++;
                    s = null;
                }
                else
                {
                    s += ((char)b).ToString();
                }

            }
            sa[n] = s;
            return sa;
        }

        /// <summary>
        /// Runs on RCMThread, reading the console link one byte at a time until a read fails or the
        /// thread is aborted.
        /// </summary>
        private void RunRCM()
        {
            byte received = 0;
            smartConsoleObject.Debugger("Started Smart Console Thread");
            try
            {
                // Process commands forever in this thread loop
                bool readingPacket = false;
                int index = 0;
                char theCommand = (char)0;
                List<byte> theBuffer = new List<byte>();
                while (true)
                {
                    // Blocks here; with the 5 s read timeout a silent console ends the loop
                    // through the catch below.
                    received = FromRCM.ReadByte();
                    // If we're not currently reading a packet then we need to look
                    // for the start of header character to begin reading a new packet.
                    if (!readingPacket)
                    {
                        if (received == SOH)
                        {
                            readingPacket = true;
                            // index counts bytes since SOH, so index 1 is the command byte.
                            index = 1;
                        }
                    }
                    else
                    {
                        // Read the command from the next byte
                        if (index == 1)
                        {
                            theCommand = (char)received;
                        }
                        else
                        {
                            switch (received)
                            {
                                // ETX is the only step that empties theBuffer; ETB does not, so a
                                // packet without ETX after its command appends to the previous
                                // payload.
                                case ETX:
                                    theBuffer.Clear();
                                    break;
                                // Ends the packet without processing it, leaving theBuffer as it
                                // is.
                                case EOT:
                                    readingPacket = false;
                                    break;
                                case ETB:
                                    // End of the packet.  Do a processing here depending on the
                                    // command that we received.
                                    readingPacket = false;
                                    if (theBuffer.Count > 0)
                                    {
                                        string[] sa = CArray(theBuffer);
                                        string zm = "Command " + theCommand.ToString();
                                        foreach (string s in sa)
                                        {
                                            zm += "<" + s + ">";
                                        }
                                    }

                                    // Example: SOH 'b' ETX '5' ETB sets keypush to '5', the first
                                    // character of the first field, which HeartBeat later uses to
                                    // restore buttonKey5 and buttonZUp.
                                    if (theCommand == 'b')
                                    {
                                        // Keypad update received. Process it
                                        lock (this) { keypush = CArray(theBuffer)[0][0]; }
                                    }
                                    else
                                    {
                                        // Every other command goes to ParseScreen with its
                                        // ENQ-split fields, called here on this reader thread, not
                                        // the UI thread.
                                        smartConsoleObject.ParseScreen(theCommand, CArray(theBuffer));
                                    }                                    
                                    break;
                                default:
                                    // Store the contents of the packet in the buffer to be 
                                    // used later during the processing phase.
                                    theBuffer.Add(received);
                                    break;
                            }
                        }
                        index++;
                    }
                }
            }
            catch (Exception E)
            {
                smartConsoleObject.Debugger("Lost connection to Smart Console");

                // ConnectedRCM is false when the link was closed on purpose, so only an unexpected
                // end closes the socket and sets TriggerClose for HeartBeat to report.
                if (ConnectedRCM)
                {
                    CloseSocket1031();
                    System.Console.WriteLine("Triggering CLOSE");
                    System.Console.WriteLine(E.Message);
                    System.Console.WriteLine(E.StackTrace);
                    TriggerClose = true;
                }
            }
        }
    }
}
