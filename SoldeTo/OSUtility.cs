/*
 * Shows this PC's IP and a combo box filled from the registry's last-ten list, preselecting the
 * stored LASTIP. Check queries the typed machine over two ALNORIOComm connections, reading
 * reachability and the table version from port 1028 and the OS channel from port 2000. The machine
 * is stored as LASTIP, and added to the last-ten list and the combo box, only when the version is
 * positive or the channel is neither empty nor "0". Closing the form clears the owning AppWindow's
 * OSUtilityOpen flag.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using CyriZo;

namespace SoldeTo
{
    /// <summary>
    /// The ALNORIO OS utility: this PC's IP, the remembered machines, and for the chosen machine
    /// its reachability, OS version (port 1028) and OS channel (port 2000).
    /// </summary>
    public partial class OSUtility : Form
    {
        private AppWindow appWindow;
        private RegistryEditor registry = new RegistryEditor();

        public OSUtility(AppWindow window)
        {
            InitializeComponent();
            appWindow = window;

            labelLocalIP.Text = "Local IP: " + registry.GetLocalIP();
            registry.BuildLast10();
            for (int i = 0; i < registry.L10Count; i++)
            {
                comboBoxMachine.Items.Add(registry.L10[i].DeviceName);
            }
            string lastIP = registry.ReadRegistryIPKey("LASTIP");
            // A "Bad" reading leaves both the combo box text and the name box empty.
            if (lastIP != "Bad")
            {
                comboBoxMachine.Text = lastIP;
                textBoxName.Text = registry.GetEasyName(lastIP);
            }
        }

        private void comboBoxMachine_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBoxName.Text = registry.GetEasyName(comboBoxMachine.Text);
        }

        private void buttonCheck_Click(object sender, EventArgs e)
        {
            string ip = comboBoxMachine.Text.Trim();
            if (ip == "")
            {
                MessageBox.Show("Please enter the IP address of the ALNORIO machine");
                return;
            }

            Cursor = Cursors.WaitCursor;
            ALNORIOComm comm1028 = new ALNORIOComm(ip, 1028);
            labelReachable.Text = "Reachable: " + (comm1028.PingIt(ip) ? "Yes" : "No");
            double version = comm1028.get1028TableVersion();
            // Zero or a negative version shows "Not available". InvariantCulture keeps a decimal
            // point, so 5.4 never prints as "5,4".
            labelOSVersion.Text = "OS Version: " + (version > 0 ? version.ToString(CultureInfo.InvariantCulture) : "Not available");
            string channel = new ALNORIOComm(ip, 2000).get2000OSChannel();
            bool haveChannel = !string.IsNullOrEmpty(channel) && channel != "0";
            labelOSChannel.Text = "OS Channel: " + (haveChannel ? channel : "Not available");
            Cursor = Cursors.Default;

            if (version > 0 || haveChannel)
            {
                registry.WriteRegistryIPKey("LASTIP", ip);
                // An empty Name box falls back to the registry's easy name for the IP, so the list
                // entry always gets a name.
                registry.AddToLast10(ip, textBoxName.Text.Trim() == "" ? registry.GetEasyName(ip) : textBoxName.Text.Trim());
                if (!comboBoxMachine.Items.Contains(ip))
                {
                    comboBoxMachine.Items.Add(ip);
                }
            }
        }

        private void OSUtility_FormClosed(object sender, FormClosedEventArgs e)
        {
            appWindow.OSUtilityOpen = false;
        }
    }
}
