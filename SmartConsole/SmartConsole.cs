/*
 * Hosts the controller console as a tabbed form: an embedded connection form sits on one page and
 * the console's controls on the other, which are enabled after a successful connect. Screen
 * packets arrive through ParseScreen, possibly on another thread, are moved to the UI thread and
 * redrawn as a four-row label. Key buttons send their Tag text through ALNORIOComm.ToRCM. The
 * machines menu is rebuilt from ALNORIOComm.L10 on every opening, and closing the form tears down
 * the client, the connection, the watcher thread and any Simulation windows.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;

namespace SmartConsole
{
    public partial class SmartConsole : Form
    {
        public string ConsoleVersion = "?";
        private ConnectForm connectForm;
        private ConsoleClient consoleClient;
        /// <summary>
        /// One slot per console row. Slots that were never written stay null, and string.Join
        /// renders a null as an empty row.
        /// </summary>
        private string[] screenLines = new string[4];

        public SmartConsole()
        {
            InitializeComponent();
            // The connection panel lives on page 0; page 1 is the console.
            connectForm = new ConnectForm(this);
            // A Form must stop being top-level before it can be added to another control's
            // Controls collection; otherwise Add throws.
            connectForm.TopLevel = false;
            connectForm.FormBorderStyle = FormBorderStyle.None;
            tabPage1.Controls.Add(connectForm);
            connectForm.Show();

            // The controller connects back to port 1040 and reports the loaded file.
            consoleClient = new ConsoleClient();
            // As a background thread it cannot keep the process running after the main form exits.
            consoleClient.Receive.IsBackground = true;
            consoleClient.FileNameReceived += consoleClient_FileNameReceived;
        }

        public void Debugger(string message)
        {
            // Callable from any thread. Off the UI thread it queues itself, and if BeginInvoke
            // throws (for example, the handle is gone) the message is dropped.
            if (InvokeRequired)
            {
                try { BeginInvoke(new Action<string>(Debugger), message); } catch { }
                return;
            }
            listBoxDebug.Items.Add(DateTime.Now.ToString("HH:mm:ss ") + message);
            // Scrolls so the newest entry stays visible.
            listBoxDebug.TopIndex = listBoxDebug.Items.Count - 1;
        }

        // The console's packets: 'v' its version, 'c' clears the screen, 'w' writes line fields[0] with fields[1].
        public void ParseScreen(char command, string[] fields)
        {
            // Handled before the thread check because it only stores a field and touches no
            // control.
            if (command == 'v')
            {
                ConsoleVersion = fields[0];
                return;
            }
            if (InvokeRequired)
            {
                try { BeginInvoke(new Action<char, string[]>(ParseScreen), command, fields); } catch { }
                return;
            }
            // 'c' keeps the row count but empties every row. For 'w' with fields {"2","HI"}, rows
            // become [null,null,"HI",null] and the label text becomes "\n\nHI\n".
            if (command == 'c')
                screenLines = new string[screenLines.Length];
            else if (command == 'w')
                screenLines[Convert.ToInt32(fields[0])] = fields[1];
            labelScreen.Text = string.Join("\n", screenLines);
        }

        private void buttonKey_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure, including writing with no console stream, is reported as not
                // connected.
                ALNORIOComm.ToRCM.WriteLine((string)((Button)sender).Tag);
            }
            catch
            {
                Debugger("Console is not connected");
            }
        }

        private void consoleClient_FileNameReceived(object sender, EventArgs e, string Status)
        {
            // Raised off the UI thread, so the label update is queued with BeginInvoke.
            BeginInvoke(new Action(delegate { labelFile.Text = "File: " + Status; }));
        }

        private void buttonSimulation_Click(object sender, EventArgs e)
        {
            Simulation sim = new Simulation(ALNORIOComm.ReadRegistryIPKey("LASTIP"));
            // The window is shown only if its constructor left it undisposed.
            if (!sim.IsDisposed)
                sim.Show();
        }

        private void ConnectTo(string address)
        {
            if (address == null)
                return;
            // Any open connection is dropped first. Console controls are enabled only if ConnectUp
            // leaves connectionOK set.
            connectForm.disconnectIfConnected(connectForm.connectionOK);
            connectForm.ConnectUp(address);
            if (connectForm.connectionOK)
                foreach (Control c in tabPage2.Controls)
                    c.Enabled = true;
        }

        private void machinesToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            machinesToolStripMenuItem.DropDownItems.Clear();
            for (int i = 0; i < ALNORIOComm.L10Count; i++)
            {
                // Each delegate captures its own copy. Capturing i would give every handler the
                // value L10Count.
                int n = i;
                ToolStripMenuItem machine = new ToolStripMenuItem(ALNORIOComm.L10[n].EasyName + " (" + ALNORIOComm.L10[n].DeviceName + ")");
                machine.DropDownItems.Add("Connect", null, delegate { ConnectTo(ALNORIOComm.L10[n].DeviceName); });
                // The shared handlers read PassI to learn which entry was clicked, so it is set
                // just before each call.
                machine.DropDownItems.Add("Rename", null, delegate(object s, EventArgs a) { ALNORIOComm.PassI = n; ALNORIOComm.Rename_Click(s, a); });
                machine.DropDownItems.Add("Delete", null, delegate(object s, EventArgs a) { ALNORIOComm.PassI = n; ALNORIOComm.Delete_Click(s, a); });
                machinesToolStripMenuItem.DropDownItems.Add(machine);
            }
            machinesToolStripMenuItem.DropDownItems.Add(new ToolStripSeparator());
            machinesToolStripMenuItem.DropDownItems.Add("Another IP...", null, delegate
            {
                ConnectTo(ALNORIOComm.GetIPAddress(ALNORIOComm.ReadRegistryIPKey("LASTIP")));
            });
            machinesToolStripMenuItem.DropDownItems.Add("Check for OS Update...", null, delegate
            {
                ALNORIOComm.CheckForUpdate(ALNORIOComm.ALNORIOVersion, ALNORIOComm.ReadRegistryIPKey("LASTIP"), true);
            });
        }

        private void SmartConsole_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Alive is cleared before the wake-up connection below so the listener sees it when
            // AcceptSocket returns.
            consoleClient.Alive = false;
            connectForm.disconnectIfConnected(connectForm.connectionOK);
            connectForm.ALNORIOWatcher.Abort();
            // ToList copies the forms first, because closing them while enumerating OpenForms
            // would change the collection.
            foreach (Simulation sim in Application.OpenForms.OfType<Simulation>().ToList())
                sim.Close();
            // The listener waits in AcceptSocket: one connection lets it see Alive is false and end.
            try { new TcpClient("127.0.0.1", 1040).Close(); } catch { }
        }
    }
}
