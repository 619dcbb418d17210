/*
 * Keeps a short list of recently used machines in the current user's registry and exchanges
 * line-based text commands with the machine over TCP. The list lives in L10 and L10Count:
 * BuildLast10 loads it from the LAST10 value, and each change is written back through
 * SaveEasyNames. Command helpers use the shared client and stream fields, either opening and
 * closing them per call or, when NeedOpen is false, relying on a socket an earlier OpenFileSocket
 * call left open. get1028Version uses its own port 1028 connection to check for another user and
 * read the version and machine data, and records what it learns in the registry and the list.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;

namespace SmartConsole
{
    class ALNORIOComm
    {
        /// <summary>
        /// One remembered machine: the device name used to reach it and the display name shown for
        /// it.
        /// </summary>
        public struct LAST10
        {
            public string DeviceName;
            public string EasyName;
        };
        /// <summary>
        /// Ten fixed slots. Only the first L10Count are in use, and slots past that may hold stale
        /// copies after a delete.
        /// </summary>
        public static LAST10[] L10 = new LAST10[10];
        /// <summary>
        /// Number of used slots, from 0 to 10.
        /// </summary>
        public static int L10Count = 0;
        public static StreamWriter ToRCM;
        /// <summary>
        /// Shared connection state set by OpenFileSocket and closed by CloseSocket. Only one
        /// connection is held at a time, and a new open replaces these references.
        /// </summary>
        public static NetworkStream networkStream;
        public static TcpClient client;
        public static StreamWriter streamWriter;
        public static StreamReader streamReader;
        /// <summary>
        /// Index of the L10 slot that Delete_Click and Rename_Click act on. It must be set before
        /// either handler runs and must be below 10.
        /// </summary>
        public static int PassI;
        /// <summary>
        /// Rename_Click sets this to the current name before showing the dialog and treats any
        /// different value after the dialog closes as the new name.
        /// </summary>
        public static string NewName;
        public static string ALNORIOVersionString = "no version found";
        public static double ALNORIOVersion = 0;
        /// <summary>
        /// Reset by CheckForUpdate and returned once UpdateForm closes.
        /// </summary>
        public static bool DoneUpdate = false;
        public static string newIPAddress;

        /// <summary>
        /// Returns the last IPv4 address in the host's address list, because "InterNetwork" is the
        /// IPv4 family, or "?" when there is none.
        /// </summary>
        public static string GetLocalIP()
        {
            string localIP="?";
            foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                if (ip.AddressFamily.ToString() == "InterNetwork")
                    localIP = ip.ToString();
            }
            return localIP;
        }
        /// <summary>
        /// "Bad" is the default for a missing value or a failed read, so either case gives an empty
        /// list.
        /// </summary>
        public static void BuildLast10()
        {
            int n = 0;
            string values = ReadRegistryIPKey("LAST10");
            if (values == "Bad")
            {
                L10Count = 0;
                return;
            }

            int i;
            // Stored values alternate device name and easy name, joined by '~'. Each pass uses two
            // entries, and at most ten pairs are loaded. A last entry without its pair, as in "A~B~C",
            // is skipped, and so is the single empty entry an emptied list saves.
            for (i = 0; n + 1 < values.Split('~').Length && i < 10; n++, i++)
            {
                // Pair i is taken from k[n] and k[n+1]. For example, "A~a~B~b" loads two entries,
                // and a 24-entry value stops at ten pairs.
                string[] k = values.Split('~');
                L10[i].DeviceName = k[n];
                n++;
                L10[i].EasyName = k[n];
            }
            L10Count = i;
        }
        /// <summary>
        /// A device already in the list keeps its slot and only gets the new name. Otherwise the
        /// entry is appended at L10Count.
        /// </summary>
        public static void AddToLast10(string DName, string EName)
        {
            int n;
            // When no slot matches, the loop ends with n equal to L10Count.
            for (n = 0; n < L10Count && n < 10; n++)
                if (L10[n].DeviceName == DName)
                {
                    L10[n].EasyName = EName;
                    SaveEasyNames();
                    return;
                }
            // When all ten slots are full, the oldest entry (slot 0) is dropped to make room at the
            // end.
            if (n == 10)
            {
                // Array.Copy handles the overlapping ranges, moving slots 1 to 9 into 0 to 8. The
                // new entry then goes into slot 9, and L10Count stays at 10.
                Array.Copy(L10, 1, L10, 0, 9);
                n = 9;
            }
            if (n < 10)
            {
                L10[n].DeviceName = DName;
                L10[n].EasyName = EName;
                L10Count = n + 1;
            }
            SaveEasyNames();
        }
        /// <summary>
        /// Removes the first matching entry and shifts later entries down. For example, [A,B,C]
        /// with A deleted becomes [B,C] with a count of 2. When nothing matches, nothing is saved.
        /// </summary>
        public static void DeleteFromLast10(string DName)
        {
            for (int n = 0; n < L10Count && n < 10; n++)
                if (L10[n].DeviceName == DName)
                {
                    n += 1;
                    for (; n < L10Count && n < 10; n++)
                        L10[n - 1] = L10[n];
                    L10Count -= 1;
                    SaveEasyNames();
                    return;
                }
        }
        /// <summary>
        /// Unknown devices get "CNC Router", the same default that get1028Version reports.
        /// </summary>
        public static string GetEasyName(string DeviceName)
        {
            // Scans only the used slots, so a stale slot left behind by a delete does not match.
            for (int n = 0; n < L10Count && n < 10; n++)
                if (L10[n].DeviceName == DeviceName)
                {
                    return L10[n].EasyName;
                }
            return "CNC Router";
        }
        /// <summary>
        /// Writes the used pairs as "D0~E0~D1~E1…", which is the layout BuildLast10 reads.
        /// </summary>
        public static void SaveEasyNames()
        {
            int n;
            string values;
            n = 0;
            // An empty list saves an empty value.
            values = L10Count > 0 ? L10[n].DeviceName + "~" + L10[n].EasyName : "";
            n++;
            for (; n < L10Count; n++)
            {
                values += "~" + L10[n].DeviceName + "~" + L10[n].EasyName;
            }
            WriteRegistryIPKey("LAST10", values);
        }

        /// <summary>
        /// Opens HKCU\SOFTWARE\ALNORIO, creating it if needed. Value names are upper-cased, as in
        /// WriteRegistryIPKey. Any error, including a stored value that is not a string and fails
        /// the cast, returns "Bad".
        /// </summary>
        public static string ReadRegistryIPKey(string KeyName)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\ALNORIO"))
                {
                    return ((string)key.GetValue(KeyName.ToUpper(), "Bad")); 
                }
            }
            catch
            {
                return "Bad";
            }
        }
        /// <summary>
        /// The fields keep their references after closing, so a later call that skips the open
        /// would use closed streams.
        /// </summary>
        public static void CloseSocket()
        {
            if (streamReader != null)
                streamReader.Close();

            if (streamWriter != null)
                streamWriter.Close();

            if (client!=null)
                client.Close();
        }
        /// <summary>
        /// Uses a 100 ms read timeout.
        /// </summary>
        public static bool OpenFileSocket(string server, int port)
        {
            return OpenFileSocket(server, port, 100);
        }
        /// <summary>
        /// Connects synchronously. The timeout applies only to reads, not to the connect. Any
        /// failure returns false, and the fields may then be partly replaced.
        /// </summary>
        public static bool OpenFileSocket(string server, int port, int timeout)
        {
            try
            {
                client = new TcpClient(server, port);
                networkStream = client.GetStream();
                networkStream.ReadTimeout = timeout;
                streamWriter = new StreamWriter(networkStream);
                streamReader = new StreamReader(networkStream);
                // Each WriteLine is sent at once, before ReadLine waits for the reply.
                streamWriter.AutoFlush = true;
                return true;
            }
            catch
            {
                return false;
            }

        }
        public static string GetALNORIOData(string Command, string server, int port, bool NeedOpen)
        {
            return GetALNORIOData(Command, server, port, NeedOpen, 100);
        }
        /// <summary>
        /// Sends one command line and returns one reply line. It returns null if the open fails or
        /// if any write or read fails. On an error it closes the shared socket even when the socket
        /// was not opened here.
        /// </summary>
        public static string GetALNORIOData(string Command, string server, int port, bool NeedOpen, int timeout)
        {
            try
            {
                if (NeedOpen)
                {
                    if (!OpenFileSocket(server, port, timeout))
                        return null;
                }

                streamWriter.WriteLine(Command);

                // ReadLine returns null if the peer closes the connection without replying.
                string retvalue = streamReader.ReadLine();
                if (NeedOpen) CloseSocket();
                return retvalue;
            }
            catch
            {
                CloseSocket();
                return null;
            }

        }
        /// <summary>
        /// When retvalue is false, the call returns "OK" after the write without reading a reply.
        /// </summary>
        public static string SendALNORIOData(string Command, string server, int port, bool retvalue, bool NeedOpen)
        {
            // The open is outside the try. A failed open is reported by OpenFileSocket's return
            // value instead.
            if (NeedOpen)
            {
                // Uses the two-argument overload, so the read timeout is 100 ms.
                if (!OpenFileSocket(server,port))
                    return null;
            }

            try
            {
                streamWriter.WriteLine(Command);

                string value = "OK";
                if (retvalue) value = streamReader.ReadLine();
                if (NeedOpen) CloseSocket();
                return value;
            }
            catch
            {
                // A failed write or read, such as a reply slower than the timeout, returns null as a
                // failed open does, and closes a socket opened here.
                if (NeedOpen) CloseSocket();
                return null;
            }
        }
        /// <summary>
        /// Errors are shown in a message box and not thrown, so callers carry on.
        /// </summary>
        public static void WriteRegistryIPKey(string KeyName, string Value)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\ALNORIO"))
                    key.SetValue(KeyName.ToUpper(), Value);
            }
            catch (Exception e)
            {
                MessageBox.Show("Could not save registry "+ KeyName + " value " + Value + " msg= " + e.Message);
            }
        }

        /// <summary>
        /// Returns -1 if the connection fails, if the user declines to disconnect the other user,
        /// or if that disconnect fails. It returns 0 for any other failure and the version number
        /// on success.
        /// </summary>
        public static double get1028Version(string server, bool check1027, out string CNCName)
        {
            CNCName = "CNC Router";
            TcpClient client1028;
            try 
            {
                client1028 = new TcpClient(server, 1028);
            }
            catch
            {
                                MessageBox.Show("Could not connect to port 1028 on ALNORIO at " + server +".  You must restart the machine.");
                return -1;
            }
            NetworkStream health1028;
            StreamWriter healthstreamWriter1028;
            StreamReader healthstreamReader1028;
            try
            {

                health1028 = client1028.GetStream();
                healthstreamWriter1028 = new StreamWriter(health1028);
                healthstreamReader1028 = new StreamReader(health1028);
                healthstreamWriter1028.AutoFlush = true;
                // Replies on this connection may take up to one second.
                client1028.ReceiveTimeout = 1000;

                if (check1027)
                {
                    // "B" asks whether another user is connected. The reply goes through
                    // Convert.ToBoolean, so text other than true or false throws and ends in the
                    // error 3 handler.
                    healthstreamWriter1028.WriteLine("B");
                    bool InUse = Convert.ToBoolean(healthstreamReader1028.ReadLine());
                    if (InUse)
                    {
                        if (MessageBox.Show("Another user is connected to the ALNORIO.  Disconnect other user and connect?", "Warning",
                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // "X" asks the device to drop the other user. Its reply is read and
                            // ignored, and after 500 ms "B" checks again.
                            healthstreamWriter1028.WriteLine("X");
                            healthstreamReader1028.ReadLine();
                            System.Threading.Thread.Sleep(500);
                            healthstreamWriter1028.WriteLine("B");
                            if (Convert.ToBoolean(healthstreamReader1028.ReadLine()))
                            {
                                MessageBox.Show("Disconnection Failed", "WARNING",
                                    MessageBoxButtons.OK);
                                client1028.Close();
                                healthstreamReader1028.Close();
                                healthstreamWriter1028.Close();
                                health1028.Close();
                                return -1;
                            }
                        }
                        else
                        {
                            client1028.Close();
                            healthstreamReader1028.Close();
                            healthstreamWriter1028.Close();
                            health1028.Close();
                            return -1;
                        }
                    }
                }

                // "V" returns the OS version text. It is parsed only at the end, after the
                // connection is closed.
                healthstreamWriter1028.WriteLine("V");
                string value = healthstreamReader1028.ReadLine();
                ALNORIOVersionString = "Connected to ALNORIO OS Version: " + value;
                try
                {
                    // "C" returns "ip~device~name", and fields after the third are ignored. The
                    // inner try keeps a failure here from losing the version already read.
                    healthstreamWriter1028.WriteLine("C");
                    string[] MachData = (healthstreamReader1028.ReadLine().Split('~'));
                    if (MachData.Length >= 3)
                    {
                        WriteRegistryIPKey("LASTIP", MachData[0]);
                        WriteRegistryIPKey("LASTDEVICE", MachData[1]);
                        AddToLast10(MachData[1], MachData[2]);
                        CNCName = MachData[2];
                    }
                    else
                    {
                        WriteRegistryIPKey("LASTDEVICE", "Bad");
                        // The server is saved as LASTIP only when it has four dot-separated parts,
                        // such as a dotted IPv4 address rather than a host name.
                        if (server.Split('.').Length == 4)
                            WriteRegistryIPKey("LASTIP", server);
                    }
                }
                catch
                {
                    WriteRegistryIPKey("LASTDEVICE", "Bad");
                    if (server.Split('.').Length == 4)
                        WriteRegistryIPKey("LASTIP", server);
                }
                client1028.Close();
                healthstreamReader1028.Close();
                healthstreamWriter1028.Close();
                health1028.Close();

                // The reply has a dot for its decimal point whatever the PC's culture. A reply that is
                // not numeric throws and ends up in the error 3 handler, which returns 0.
                ALNORIOVersion = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
                return Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (ArgumentNullException)
            {
                client1028.Close();
                MessageBox.Show("Socket Failed error 1", "ERROR",
                MessageBoxButtons.OK);
            }
            catch (SocketException)
            {
                client1028.Close();
                MessageBox.Show("Server " + server + " Socket Failed error 2", "ERROR",
                MessageBoxButtons.OK);
            }
            catch (Exception e)
            {
                client1028.Close();
                MessageBox.Show("Socket Failed error 3 " + e.StackTrace, "ERROR",
                MessageBoxButtons.OK);
            }
            // All three handlers fall through to here, so 0 means a failure after connecting, and
            // ALNORIOVersion keeps its earlier value.
            return 0;
        }
        /// <summary>
        /// Asks for confirmation before removing slot PassI. The removal saves the list.
        /// </summary>
        public static void Delete_Click(Object sender, EventArgs e)
        {
            if (MessageBox.Show("Delete " + L10[PassI].EasyName + " " +  L10[PassI].DeviceName + "?",
                "Delete ALNORIO", MessageBoxButtons.YesNo) == DialogResult.Yes)
                DeleteFromLast10(L10[PassI].DeviceName);
        }
        public static void Rename_Click(Object sender, EventArgs e)
        {
            NewName = L10[PassI].EasyName;
            RenameMachine dlg1 = new RenameMachine(L10[PassI].EasyName);
            dlg1.ShowDialog();
            if (NewName != L10[PassI].EasyName)
            {
                // "R~name" is sent on port 1028 to the device name used as the host. The reply is
                // read but not checked, and the new name is saved even when none comes.
                SendALNORIOData("R~" + NewName, L10[PassI].DeviceName, 1028, true, true);

                L10[PassI].EasyName = NewName;
                SaveEasyNames();
            }
        }
        public static string GetIPAddress(string defaultaddress)
        {
            newIPAddress = defaultaddress;
            GetIPForm dlg1 = new GetIPForm(defaultaddress);
            // Only the height is changed, to 140; the width stays as the form defines it.
            dlg1.Size = new System.Drawing.Size(dlg1.Size.Width, 140);
            // The value set above is discarded. A dialog closed without setting newIPAddress makes
            // the method return null.
            newIPAddress = null;
            dlg1.ShowDialog();
            return newIPAddress;
        }
        /// <summary>
        /// Waits up to 100 ms for a reply. Any exception, such as a name that does not resolve,
        /// returns false.
        /// </summary>
        public static bool PingIt(string server)
        {
            using (Ping ping = new Ping())
            {
                try
                {
                    if (ping.Send(server, 100).Status == IPStatus.Success)
                        return true;
                }
                catch
                {
                }
            }

            return false;
        }
        /// <summary>
        /// Looks for the update executable relative to the working directory. Its file version is
        /// folded into one number and compared with vd, and Doit shows the dialog even when the
        /// file is not newer.
        /// </summary>
        public static bool CheckForUpdate(double vd, string address, bool Doit)
        {
            DoneUpdate = false;
            try
            {
                if (Directory.Exists("ALNORIO Update"))
                    if (File.Exists("ALNORIO Update\\ALNORIO_CE.exe"))
                    {
                        string[] versionParts = FileVersionInfo.GetVersionInfo("ALNORIO Update\\ALNORIO_CE.exe").FileVersion.Split('.');
                        double vuf = Convert.ToDouble(versionParts[0] + "." + versionParts[1] + versionParts[2] + versionParts[3], System.Globalization.CultureInfo.InvariantCulture);
                        if (vuf > vd | Doit)
                        {
                            DoneUpdate = false;
                            UpdateForm updatedlg = new UpdateForm(vd, address, vuf);
                            updatedlg.ShowDialog();
                            return DoneUpdate;
                        }
                    }
                return false;
            }
            catch { }

            return false;
        }
    }

}
