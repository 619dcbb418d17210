/*
 * Drives a settings window that reads SMB network parameters (a domain or workgroup name, WINS and
 * DNS addresses) from a remote unit over an ALNORIOComm connection on port 2000, checks or
 * activates an SMB licence, and writes edited parameters back. Connect opens the connection, fills
 * the boxes, stores the two codes n1Code and n2Code, then enables Activate. Activate checks the
 * licence and, only on success, unlocks the parameter group so Save can send the values. Each
 * handler opens socket2000 and closes it again, so the object created by Connect is reused by
 * later clicks. GlobalVars holds the command strings, tags, delimiters and limits of the exchange.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;
using System.Diagnostics;

namespace CyriZo
{
    public partial class FormCyriZo : Form
    {
        //declare ALNORIOComm object
        ALNORIOComm socket2000;

        /// <summary>
        /// Filled by buttonConnect_Click from the last two '~'-separated items of the settings
        /// reply; later placed in the licence query URL and in the encrypted authorization message,
        /// so Connect must succeed before Activate uses them.
        /// </summary>
        string n1Code = "";
        string n2Code = "";

        public FormCyriZo()
        {
            // Must run first, since it creates labelDomainNote and textBoxNetworkHelp, which the
            // following lines write into.
            InitializeComponent();

            //get name of the userdomainname
            labelDomainNote.Text = "Detected Name: " + Environment.UserDomainName;

            // Static help text for finding WINS and DNS values; step 1 refers to the button
            // handled by buttonNetworkProperties_Click.
            textBoxNetworkHelp.AppendText("For help in determining WINS and DNS parameters follow these steps:\n");
            textBoxNetworkHelp.AppendText("\n");
            textBoxNetworkHelp.AppendText("1. Click on the \"Network Properties\" button\n");
            textBoxNetworkHelp.AppendText("2. From the dialog window, select \"Change adapter settings\"\n");
            textBoxNetworkHelp.AppendText("3. Double click on your network adapter and select \"Details\"\n");
            textBoxNetworkHelp.AppendText("4. Copy and fill in the WINS (if applicable) and DNS information\n");
        }

        //checkes the validity of the IP address
        private bool validIpAddress(string ipType, string ip1, string ip2, string ip3, string ip4)
        {
            //check to make sure IP address fields are not empty
            if (string.IsNullOrEmpty(ip1) ||
                string.IsNullOrEmpty(ip2) ||
                string.IsNullOrEmpty(ip3) ||
                string.IsNullOrEmpty(ip4))
            {
                // Only emptiness is checked; the MaxLength of 3 on each box is the only limit on
                // an octet's text, so the caller shows this message and stops when any part is
                // blank.
                MessageBox.Show("Invalid " + ipType + " entered. One or more of the IP fields are empty");
                return false;
            }

            return true;
        }

        private void buttonNetworkProperties_Click(object sender, EventArgs e)
        {
            Process process = new Process();
            // Launches Control Panel with the canonical name of the Network and Sharing Center,
            // where the user can read the adapter's WINS and DNS details.
            process.StartInfo.FileName = "control.exe";
            process.StartInfo.Arguments = @"/name Microsoft.NetworkAndSharingCenter";
            process.Start();
        }

        private void buttonConnect_Click(object sender, EventArgs e)
        {
            //declare variable
            string getSMBSettingsResponse;
            // tempResponse holds the '~'-separated reply items; ipComponents is reused for the
            // split of each tagged item.
            string[] tempResponse;
            string[] ipComponents;

            //check validity of IP address
            if (this.validIpAddress("ALNORIO IP", textBoxIP1.Text, textBoxIP2.Text,
                textBoxIP3.Text, textBoxIP4.Text))
            {
                //combine four IP paramters
                string targetIpAddress =
                    textBoxIP1.Text + "." +
                    textBoxIP2.Text + "." +
                    textBoxIP3.Text + "." +
                    textBoxIP4.Text;

                //create ALNORIOComm object with IP
                socket2000 = new ALNORIOComm(targetIpAddress, 2000);

                //open and try to connect to ALNORIO server
                if (socket2000 != null && socket2000.OpenFileSocket(null))
                {
                    //lock down the connect button
                    this.buttonConnect.Enabled = false;

                    //get SMB network parameters
                    getSMBSettingsResponse = socket2000.GetALNORIOData(GlobalVars.CmdGetSMBNetParameters);

                    // An empty or null reply skips parsing but still falls through to close the
                    // socket and enable Activate.
                    if (!String.IsNullOrEmpty(getSMBSettingsResponse))
                    {
                        //ALNORIO response items are separated by '~'
                        tempResponse = getSMBSettingsResponse.Split(GlobalVars.delimiter);

                        //grab the special codes that will be used for authentication
                        n1Code = tempResponse[tempResponse.Length - 2];
                        n2Code = tempResponse[tempResponse.Length - 1];

                        // Items are matched by prefix, so each of DOMAIN, WINS and DNS fills its
                        // own boxes; unmatched items such as the two codes are ignored.
                        foreach (string item in tempResponse)
                        {
                            //find domain name
                            if (item.StartsWith(GlobalVars.tagSmbnetDomain))
                            {
                                //split out into components separated by ':'
                                ipComponents = (item.Split('='))[1].Split(GlobalVars.charDomain);

                                // For "DOMAIN=WORK:D", splitting on '=' gives "WORK:D" and on ':'
                                // gives ["WORK","D"]; the name goes to the box and "D" selects
                                // Domain, while any other second part selects Workgroup.
                                textBoxDomain.Text = ipComponents[0];

                                if (ipComponents[1] == "D")
                                    this.radioButtonDomain.Checked = true;
                                else
                                    this.radioButtonWorkgroup.Checked = true;
                            }

                            else if (item.StartsWith(GlobalVars.tagSmbnetWins))
                            {
                                //split out into components separated by '.'; an empty address leaves the boxes empty
                                ipComponents = (item.Split('='))[1].Split(GlobalVars.charIp);
                                Array.Resize(ref ipComponents, 4);

                                textBoxWINSIP1.Text = ipComponents[0];
                                textBoxWINSIP2.Text = ipComponents[1];
                                textBoxWINSIP3.Text = ipComponents[2];
                                textBoxWINSIP4.Text = ipComponents[3];
                            }

                            else if (item.StartsWith(GlobalVars.tagSmbnetDns))
                            {
                                //split out into components separated by '.'; an empty address leaves the boxes empty
                                ipComponents = (item.Split('='))[1].Split(GlobalVars.charIp);
                                // Same padding as for WINS, so a DNS item with no address leaves
                                // all four DNS boxes blank.
                                Array.Resize(ref ipComponents, 4);

                                textBoxDNSIP1.Text = ipComponents[0];
                                textBoxDNSIP2.Text = ipComponents[1];
                                textBoxDNSIP3.Text = ipComponents[2];
                                textBoxDNSIP4.Text = ipComponents[3];
                            }
                        }
                    }

                    // The connection is closed after each read; Save and Activate reopen it
                    // through the same socket2000 object.
                    socket2000.CloseSocket();
                    buttonActivate.Enabled = true;
                }

                else
                    MessageBox.Show("Unable to communicate with the ALNORIO. Check that IP Address is correct");
            }
        }

        /// <summary>
        /// Requires a name and a full DNS address before opening the connection; WINS is optional.
        /// </summary>
        private void buttonSaveParameters_Click(object sender, EventArgs e)
        {
            //check validity of parameters
            if (string.IsNullOrEmpty(textBoxDomain.Text))
            {
                MessageBox.Show("Please enter in a Domain/Workgroup name");
                return;
            }

            if (!this.validIpAddress("DNS IP", textBoxDNSIP1.Text, textBoxDNSIP2.Text,
                textBoxDNSIP3.Text, textBoxDNSIP4.Text))
            {
                return;
            }

            //try to open ALNORIO connection
            if (socket2000.OpenFileSocket(null))
            {
                //declare variable
                string domainOptions = "";

                // The suffix ":D" or ":W" mirrors the read format, so the radio buttons round-trip
                // through the unit.
                if (radioButtonDomain.Checked)
                    domainOptions = GlobalVars.tagSmbnetDomain + "=" + textBoxDomain.Text + ":D";
                else
                    domainOptions = GlobalVars.tagSmbnetDomain + "=" + textBoxDomain.Text + ":W";

                //see if WINS have been set
                if (!string.IsNullOrEmpty(textBoxWINSIP1.Text) &&
                    !string.IsNullOrEmpty(textBoxWINSIP2.Text) &&
                    !string.IsNullOrEmpty(textBoxWINSIP3.Text) &&
                    !string.IsNullOrEmpty(textBoxWINSIP4.Text))
                {
                    domainOptions += "^" + GlobalVars.tagSmbnetWins + "=" +
                        textBoxWINSIP1.Text + "." +
                        textBoxWINSIP2.Text + "." +
                        textBoxWINSIP3.Text + "." +
                        textBoxWINSIP4.Text;
                }

                //add dns
                domainOptions += "^" + GlobalVars.tagSmbnetDns + "="
                    + textBoxDNSIP1.Text + "." +
                    textBoxDNSIP2.Text + "." +
                    textBoxDNSIP3.Text + "." +
                    textBoxDNSIP4.Text;

                //send save smb parameters command to ALNORIO 
                if (this.socket2000.GetALNORIOData(GlobalVars.CmdWriteSMBNetParameters + domainOptions) == GlobalVars.responseOK)
                    MessageBox.Show("SMB parameters successfully saved. Please power cycle machine for settings to take affect");
                else
                    MessageBox.Show("Unable to save SMB parameters. Please close application and try again.");

                // Closed only on the branch where the open succeeded.
                socket2000.CloseSocket();
            }

            else
            {
                // A failed open returns the window to its pre-connect state: parameters locked and
                // Connect enabled again.
                MessageBox.Show("Lost connection with ALNORIO. Please reconnect and try again");

                //lock down the network parameters
                this.groupBoxNetworkParameters.Enabled = false;

                //enable the conenct to ALNORIO button
                this.buttonConnect.Enabled = true;
            }
        }

        /// <summary>
        /// The parameter group is enabled only when validateAndAuthorizeSMBServer returns true; the
        /// socket is closed either way.
        /// </summary>
        private void buttonActivate_Click(object sender, EventArgs e)
        {
            socket2000.OpenFileSocket(null);

            //authorize the SMB Server
            if(this.validateAndAuthorizeSMBServer())
            {
                groupBoxNetworkParameters.Enabled = true;
            }

            socket2000.CloseSocket();
        }

        // Check to validate if the current machine has been authorized to install/use the SMB server
        // Query the HW listener to confirm if the authorization file exists.  If it doesn't, contact
        // the website to activate the SMB feature and create the authorization file
        private bool validateAndAuthorizeSMBServer()
        {
            // Asks the unit whether an authorization file is valid; if not, queries the licence
            // server with the two codes and, on a positive reply, has processSMBCheckResponse
            // write a new file. Any exception shows error 0 and returns false.
            try
            {
                // Sends "SMB Settings~AuthFile~Validate" over the open socket.
                string resp = this.socket2000.GetALNORIOData(GlobalVars.smbAuthCmd + GlobalVars.smbAuthCheckCmd);
                Console.WriteLine("Authorization RESP: " + resp);

                // A null or empty reply from the unit counts as failure (error 6).
                if (String.IsNullOrEmpty(resp))
                {
                    MessageBox.Show("SMB Server License check error 6. Please contact PRITATRA Support",
                    "License Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else if (resp.Equals(GlobalVars.smbAuthValidResp))
                {
                    // Only an exact match of "Auth File Valid" counts as already activated; any
                    // other reply goes to the licence server.
                    MessageBox.Show("SMB Server License Already Activated.",
                    "SMB Server License", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return true;
                }
                else
                {
                    //Perform POST to server
                    string url = "http://licence.example/scripts/check_licence.php?m=" + GlobalVars.packageTypeSmb + "&n1=" + n1Code + "&n2=" + n2Code;

                    // With maxRetries of 5, up to six HTTP requests may be made before the last
                    // body is returned.
                    string serverResponse = this.DataRequestToServer(url, GlobalVars.maxRetries);

                    if (this.processSMBCheckResponse(serverResponse))
                    {
                        MessageBox.Show("SMB Server License Activated. Setup the network parameters and power cycle the machine. ",
                        "SMB Server License", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;
                    }

                    return false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("SMB Server License check error 0. Please contact PRITATRA Support",
                    "License Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
            }

            return false;
        }

        /// <summary>
        /// Expects a reply of exactly two '~'-separated fields, "code~text". "-1~msg" shows msg;
        /// "1~permanent..." or "1~temporary..." writes the authorization file; "0~x" gives error 4.
        /// A positive code with other text returns false without a message, and a non-numeric code
        /// or null reply throws and gives error 5.
        /// </summary>
        private bool processSMBCheckResponse(string serverResponse)
        {
            try
            {
                // The "Unknown" value returned by DataRequestToServer on failure splits to one
                // field, so it ends in error 1.
                string[] response = serverResponse.Split(GlobalVars.charDelimiter);

                //check if proper reponse was returned
                if (response.Length != GlobalVars.smbAuthSpecifiedDelimiters)
                {
                    MessageBox.Show("SMB Server License check error 1. Please contact PRITATRA Support",
                        "License Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    //Convert response status to int
                    int code = Convert.ToInt32(response[0]);

                    if (code == GlobalVars.responseSMBServiceError)
                    {
                        MessageBox.Show("SMB Server Error: " + response[1] + " Please contact PRITATRA Support",
                                "License Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (code > 0)
                    {
                        //The seat was added or already added, either way, we should create the authorization file, if the check is successful
                        if (response[1].ToLower().StartsWith(GlobalVars.licenceTypePermanent) ||
                            response[1].ToLower().StartsWith(GlobalVars.licenceTypeTemporary))
                        {
                            //encrypt the authorized file and write to FW
                            SimpleAES enrcryptor = new SimpleAES();
                            // The clear message is "Authorized For~" followed by n1Code, '~' and
                            // n2Code; it is encrypted and sent as "SMB Settings~AuthFile~Write~"
                            // plus the encrypted text.
                            string clearMsg = GlobalVars.smbAuthResp + n1Code + GlobalVars.charDelimiter + n2Code;
                            string encryptedData = enrcryptor.EncryptToString(clearMsg);

                            //send save smb parameters command to ALNORIO 
                            if (this.socket2000.GetALNORIOData(GlobalVars.smbAuthCmd + GlobalVars.smbAuthWriteCmd  + encryptedData) == GlobalVars.responseOK)
                            {
                                Console.WriteLine("SMBCHECK: Authorization File Created");
                                // Only a reply of exactly "OK" counts as the file being written.
                                return true;
                            }
                            else
                            {
                                MessageBox.Show("SMB Server License check error 3. Please contact PRITATRA Support",
                                     "License Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                return false;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("SMB Server License check error 4. Please contact PRITATRA Support",
                            "License Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch
            {
                MessageBox.Show("SMB Server License check error 5. Please contact PRITATRA support",
                    "License Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return false;
        }

        //send request to server to check if SMB is activated
        public string DataRequestToServer(string url, int attempts_remaining)
        {
            // Sends a POST-method request to the URL with a 2000 ms timeout and returns the
            // response body; if the body contains the cloud error text and attempts remain, it
            // calls itself with one fewer attempt and returns that result instead.
            HttpWebRequest r = null;
            try
            {
                r = (HttpWebRequest)WebRequest.Create(url);
                r.Timeout = GlobalVars.smbServerTimeout;
                r.Method = GlobalVars.smbServerMethodType;
                r.ContentType = GlobalVars.smbServerContentType;

                HttpWebResponse resp = (HttpWebResponse)r.GetResponse();
                var strm = new System.IO.StreamReader(resp.GetResponseStream());
                string data = strm.ReadToEnd();
                resp.Close();
                // Releases the request after the body has been read in full.
                r.Abort();

                if (data.IndexOf(GlobalVars.cloudErrDetected) > -1 && attempts_remaining > 0)
                {
                    Console.WriteLine(GlobalVars.remainingAttempts + attempts_remaining);
                    // Recursion ends when attempts_remaining reaches 0 or a body without the error
                    // text arrives, e.g. 5, 4, 3, 2, 1, 0 for six calls at most.
                    data = DataRequestToServer(url, attempts_remaining - 1);
                }

                return data;
            }
            catch(Exception e)
            {
                Console.WriteLine(GlobalVars.serverExcept);
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
                if (r != null)
                    r.Abort();

                // Any exception, including a timeout, yields "Unknown" rather than throwing, which
                // processSMBCheckResponse treats as a malformed reply.
                return GlobalVars.serverRepsUnknown;
            }
        }
    }

    /// <summary>
    /// Constants shared by the form: commands for the unit, tags and separators of its replies, and
    /// HTTP settings and reply values for the licence server.
    /// </summary>
    class GlobalVars
    {
        public const string packageTypeSmb = "SMB-SOFTWARE";

        /// <summary>
        /// HttpWebRequest.Timeout is in milliseconds, so this is two seconds per request.
        /// </summary>
        public const int smbServerTimeout = 2000;
        public const int maxRetries = 5;
        public const string smbServerMethodType = "POST";
        public const string smbServerContentType = "application/x-www-form-urlencoded";
        /// <summary>
        /// Compared against the lowercased reply text, so the server's casing of the licence type
        /// does not matter.
        /// </summary>
        public const string licenceTypePermanent = "permanent";
        public const string licenceTypeTemporary = "temporary";

        //Response messages for Cloud DB Requests
        public const string cloudErrDetected = "An error message cannot be displayed";

        public const string serverExcept = "Expetion in DataRequestToServer";

        /// <summary>
        /// Ends with '~' so n1Code follows directly after the delimiter.
        /// </summary>
        public const string smbAuthResp = "Authorized For~";
        public const string serverRepsUnknown = "Unknown";

        public const string remainingAttempts = "Errored: ";

        //ALNORIO Commands
        public const string CmdGetSMBNetParameters = "SMB Settings~Read";
        /// <summary>
        /// The trailing '~' lets the domain, WINS and DNS payload be appended directly.
        /// </summary>
        public const string CmdWriteSMBNetParameters = "SMB Settings~Write~";

        public const string responseOK = "OK";

        public const string smbAuthCmd = "SMB Settings~AuthFile~";
        public const string smbAuthCheckCmd = "Validate";
        public const string smbAuthWriteCmd = "Write~";

        public const string smbAuthValidResp = "Auth File Valid";
        /// <summary>
        /// Splits licence replies and joins the codes; the char array delimiter holds the same
        /// character for splitting the settings reply.
        /// </summary>
        public const char charDelimiter = '~';
        /// <summary>
        /// A count of fields after splitting, not of delimiters: "1~permanent" has one '~' and
        /// gives two fields.
        /// </summary>
        public const int smbAuthSpecifiedDelimiters = 2;

        //ALNORIO response items are separated by '~'
        public static readonly char[] delimiter = { '~' };

        /// <summary>
        /// Matched with StartsWith on each reply item and used before '=' when writing.
        /// </summary>
        public const string tagSmbnetDomain = "DOMAIN";
        public const string tagSmbnetWins = "WINS";
        public const string tagSmbnetDns = "DNS";

        /// <summary>
        /// Separates the name from its D or W type in the DOMAIN item.
        /// </summary>
        public static readonly char[] charDomain = { ':' };
        public static readonly char[] charIp = { '.' };

        //License check response status codes;
        public const int responseSMBServiceError = -1;
    }
}
