using System;
using System.IO;
using System.Windows.Forms;
using CyriZo;
using Xunit;
using static Tests.TestUtil;

namespace Tests
{
    public class CyriZoTests : IDisposable
    {
        // The controller stand-in keeps the auth file on its hdd1 share (run/); each test removes what it wrote.
        public void Dispose()
        {
            // On Windows the UNC argument is rooted, so Path.Combine returns the share path
            // itself. Where '\' is not a separator, it becomes a single file name inside run/.
            // Either way it names the auth file that Grant causes to be written.
            File.Delete(Path.Combine(FindRoot(), "run", "\\\\" + StubIp(2) + "\\hdd1\\smb.auth"));
        }

        static FormCyriZo FormAt(string ip)
        {
            var form = new FormCyriZo();
            string[] parts = ip.Split('.');
            for (int i = 0; i < 4; i++)
                Get<TextBox>(form, "textBoxIP" + (i + 1)).Text = parts[i];
            return form;
        }

        static string Box(FormCyriZo form, string name) { return Get<TextBox>(form, name).Text; }

        static string Read(string ip, string command = "SMB Settings~Read")
        {
            var comm = new ALNORIOComm(ip, 2000);
            Assert.True(comm.OpenFileSocket(null));
            string reply = comm.GetALNORIOData(command);
            comm.CloseSocket();
            return reply;
        }

        // Behind the licence: a granted reply of the test's own writes the encrypted auth file.
        static void Grant(FormCyriZo form)
        {
            // The form's own socket2000 is opened around the call and closed after it, so
            // processSMBCheckResponse runs with the connection it expects.
            var socket = Get<ALNORIOComm>(form, "socket2000");
            socket.OpenFileSocket(null);
            // "1~permanent seat" is the granted reply; processSMBCheckResponse must return true
            // for it.
            Assert.True((bool)Call(form, "processSMBCheckResponse", "1~permanent seat"));
            socket.CloseSocket();
        }

        // Passes the licence the way the Activate test does: the test's own granted reply, then Activate.
        static FormCyriZo Activated(string ip)
        {
            var form = FormAt(ip);
            Messages(() => Click(form, "buttonConnect_Click"));
            Grant(form);
            Messages(() => Click(form, "buttonActivate_Click"));
            Assert.True(Get<GroupBox>(form, "groupBoxNetworkParameters").Enabled);
            return form;
        }

        [Fact]
        public void ConnectFillsTheSettingsAndEnablesActivate()
        {
            var form = FormAt(StubIp(2));
            Assert.Empty(Messages(() => Click(form, "buttonConnect_Click")));
            string[] reply = Read(StubIp(2)).Split('~');
            // The DOMAIN field is name:flag, and flag "D" means the Domain radio button. For
            // example, "WORKGROUP:W" leaves it unchecked.
            string[] domain = reply[0].Substring("DOMAIN=".Length).Split(':');
            Assert.Equal(domain[0], Box(form, "textBoxDomain"));
            Assert.Equal(domain[1] == "D", Get<RadioButton>(form, "radioButtonDomain").Checked);
            // The DNS field is compared with the four DNS boxes joined by dots.
            string dns = Array.Find(reply, r => r.StartsWith("DNS=")).Substring(4);
            Assert.Equal(dns, string.Join(".", Box(form, "textBoxDNSIP1"), Box(form, "textBoxDNSIP2"),
                Box(form, "textBoxDNSIP3"), Box(form, "textBoxDNSIP4")));
            Assert.True(Get<Button>(form, "buttonActivate").Enabled);
            Assert.False(Get<Button>(form, "buttonConnect").Enabled);
        }

        [Fact]
        public void ConnectTakesEmptyWinsAndDnsAddresses()
        {
            // Writes an empty WINS and DNS. In a write '^' separates the fields, while a read
            // separates them with '~'.
            Assert.Equal("OK", Read(StubIp(2), "SMB Settings~Write~DOMAIN=SHOPNET:W^WINS=^DNS="));
            try
            {
                var form = FormAt(StubIp(2));
                Assert.Empty(Messages(() => Click(form, "buttonConnect_Click")));
                Assert.Equal("SHOPNET", Box(form, "textBoxDomain"));
                for (int i = 1; i <= 4; i++)
                    Assert.Equal("", Box(form, "textBoxWINSIP" + i) + Box(form, "textBoxDNSIP" + i));
                Assert.True(Get<Button>(form, "buttonActivate").Enabled);
            }
            finally
            {
                Read(StubIp(2), "SMB Settings~Write~DOMAIN=WORKGROUP:W^DNS=127.0.0.53");
            }
        }

        // Port 1033 is connected by the constructor; a one-off IP-override query leaves that connection in use.
        [Fact]
        public void IpOverrideQueryKeepsTheOwnConnection()
        {
            var comm = new ALNORIOComm(StubIp(2), 1033);
            string info = comm.GetALNORIOData("I");
            Assert.StartsWith("1~", info);
            // The one-off query to the same IP must give the same reply. The GetALNORIOData after
            // it shows the constructor's connection is still usable.
            Assert.Equal(info, comm.getALNORIODataIPOverride("I", StubIp(2)));
            Assert.Equal(info, comm.GetALNORIOData("I"));
            comm.CloseSocket();
        }

        [Fact]
        public void ConnectErrors()
        {
            var form = FormAt(StubIp(2));
            // An empty third box must be refused before any connection is tried.
            Get<TextBox>(form, "textBoxIP3").Text = "";
            Assert.Contains(Messages(() => Click(form, "buttonConnect_Click")), m => m.Contains("Invalid ALNORIO IP entered"));

            // No controller answers at StubIp(250), so connecting fails and Activate stays
            // disabled.
            form = FormAt(StubIp(250));
            Assert.Contains(Messages(() => Click(form, "buttonConnect_Click")), m => m.Contains("Unable to communicate with the ALNORIO"));
            Assert.False(Get<Button>(form, "buttonActivate").Enabled);
        }

        [Fact]
        public void ActivateIsRefusedByTheLicenceServerUntilAnAuthFileIsWritten()
        {
            var form = FormAt(StubIp(2));
            Messages(() => Click(form, "buttonConnect_Click"));
            var group = Get<GroupBox>(form, "groupBoxNetworkParameters");

            var shown = Messages(() => Click(form, "buttonActivate_Click"));
            // Without an auth file the licence server answers "No licence", and the network group
            // stays disabled.
            Assert.Contains(shown, m => m.StartsWith("License Error: SMB Server Error: No licence"));
            Assert.False(group.Enabled);

            Grant(form);

            // After Grant, a second Activate finds the licence already active and enables the
            // group.
            shown = Messages(() => Click(form, "buttonActivate_Click"));
            Assert.Contains(shown, m => m.Contains("SMB Server License Already Activated."));
            Assert.True(group.Enabled);
        }

        [Fact]
        public void LicenceRepliesThatAreNotGrantsAreErrors()
        {
            var form = FormAt(StubIp(2));
            // The three replies differ in form: no '~' at all, a first field of "0", and a first
            // field that is not a number. Each must return false with its own error number.
            Assert.Contains(Messages(() => Assert.False((bool)Call(form, "processSMBCheckResponse", "Unknown"))), m => m.Contains("error 1"));
            Assert.Contains(Messages(() => Assert.False((bool)Call(form, "processSMBCheckResponse", "0~none"))), m => m.Contains("error 4"));
            Assert.Contains(Messages(() => Assert.False((bool)Call(form, "processSMBCheckResponse", "x~permanent"))), m => m.Contains("error 5"));
        }

        [Fact]
        public void SaveParametersWritesTheSettings()
        {
            var form = Activated(StubIp(2));
            Get<TextBox>(form, "textBoxDomain").Text = "SHOPNET";
            Get<RadioButton>(form, "radioButtonDomain").Checked = true;
            string[] wins = { "127", "0", "0", "54" };
            for (int i = 0; i < 4; i++)
                Get<TextBox>(form, "textBoxWINSIP" + (i + 1)).Text = wins[i];

            Assert.Contains(Messages(() => Click(form, "buttonSaveParameters_Click")), m => m.Contains("SMB parameters successfully saved"));
            Assert.StartsWith("DOMAIN=SHOPNET:D~WINS=127.0.0.54~DNS=", Read(StubIp(2)));

            // Without WINS boxes only the domain and DNS are sent.
            Get<TextBox>(form, "textBoxWINSIP2").Text = "";
            // The Workgroup radio button is saved as flag W.
            Get<RadioButton>(form, "radioButtonWorkgroup").Checked = true;
            Messages(() => Click(form, "buttonSaveParameters_Click"));
            Assert.StartsWith("DOMAIN=SHOPNET:W~DNS=", Read(StubIp(2)));

            // An empty domain name is refused with its own message.
            Get<TextBox>(form, "textBoxDomain").Text = "";
            Assert.Contains(Messages(() => Click(form, "buttonSaveParameters_Click")), m => m.Contains("Please enter in a Domain/Workgroup name"));
            Get<TextBox>(form, "textBoxDomain").Text = "SHOPNET";
            // One empty DNS box refuses the whole save. WINS differs: an empty box there only
            // drops the WINS field.
            Get<TextBox>(form, "textBoxDNSIP4").Text = "";
            Assert.Contains(Messages(() => Click(form, "buttonSaveParameters_Click")), m => m.Contains("Invalid DNS IP entered. One or more of the IP fields are empty"));
        }

        [Fact]
        public void NetworkPropertiesStartsTheControlPanel()
        {
            // Deleted first so that only this test's run can make the log contain the expected
            // command line.
            string log = Path.Combine(Environment.GetEnvironmentVariable("STUB_LOG_DIR") ?? ".", "control.exe.log");
            File.Delete(log);
            Click(Activated(StubIp(2)), "buttonNetworkProperties_Click");
            // The control panel is started as a separate process, so the log is polled with
            // WaitFor instead of read once.
            Assert.True(WaitFor(() => File.Exists(log) && File.ReadAllText(log).Contains("/name Microsoft.NetworkAndSharingCenter")));
        }
    }
}
