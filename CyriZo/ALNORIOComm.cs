/*
 * Holds one TCP connection to a server and exchanges one-line text commands and replies over it.
 * The constructor's port decides whether it connects at once and with what read timeout; ports
 * 2000, 1031 and 1028 stay unconnected until a caller opens the socket. A mutex pairs each command
 * with its reply when several threads share the instance. A failed exchange closes the connection,
 * and later exchanges return null until the socket is reopened. One-off requests can go to another
 * address on the same port without dropping the main connection.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Net.NetworkInformation;
using System.Globalization;

namespace CyriZo
{
    public class ALNORIOComm
    {
        /// <summary>
        /// Held from the write until the read of a reply, so two threads cannot interleave a
        /// command with another thread's reply.
        /// </summary>
        private Mutex commMut = new Mutex();

        private const double MIN_VERSION = 5.206;

        private string SERVERIP;
        /// <summary>
        /// Used both as the port to connect to and to pick the read timeout.
        /// </summary>
        private int SERVERPORT;

        public NetworkStream networkStream;
        public TcpClient client;
        public StreamWriter streamWriter;
        public StreamReader streamReader;
        public BinaryReader binaryReader;
        public String ALNORIOVersionString = "no version found";

        public ALNORIOComm(string serverIP, int serverPort)
        {
            SERVERIP = serverIP;
            SERVERPORT = serverPort;

            // Ports 2019 and 2004 connect with a 30000 ms read timeout and 2007 with 10000 ms. Any
            // other port outside 2000, 1031 and 1028 connects with the default overload's timeout.
            // The timeout overload rethrows a SocketException, so for 2019, 2004 and 2007 an
            // unreachable server makes the constructor throw.
            if (SERVERPORT == 2019)
                OpenFileSocket(30000);
            else if (SERVERPORT == 2004)
                OpenFileSocket(30000);
            else if (SERVERPORT == 2007)
                OpenFileSocket(10000);
            else if ((SERVERPORT != 2000) && (SERVERPORT != 1031) && (SERVERPORT != 1028))
                OpenFileSocket();
        }

        /// <summary>
        /// The fields keep their references after closing, so a non-null client does not mean the
        /// connection is still open. Closing the reader also closes the shared network stream.
        /// </summary>
        public void CloseSocket()
        {
            if (streamReader != null)
            {
                streamReader.Close();
            }
            if (streamWriter != null)
            {
                streamWriter.Close();
            }
            if (binaryReader != null)
            {
                binaryReader.Close();
            }
            if (client != null)
            {
                client.Close();
            }
        }

        /// <summary>
        /// An empty or null address falls back to the constructor's address, but the port is always
        /// SERVERPORT. A connection still open is closed first. Every failure is logged and returns
        /// false rather than throwing.
        /// </summary>
        public bool OpenFileSocket(string ipAddress = null)
        {
            if (string.IsNullOrEmpty(ipAddress))
            {
                ipAddress = SERVERIP;
            }

            CloseSocket();
            try
            {
                client = new TcpClient(ipAddress, SERVERPORT);
            }
            catch (ArgumentNullException e)
            {
                CloseSocket();
                Console.WriteLine("ERROR: ArgumentNullException at openFileSocket. " + e);
                return false;
            }
            catch (SocketException e)
            {
                CloseSocket();
                Console.WriteLine("ERROR: SocketException at openFileSocket. " + e);
                return false;
            }
            catch (Exception e)
            {
                CloseSocket();
                Console.WriteLine("ERROR: EXCEPTION at openFileSocket. " + e);
                return false;
            }

            networkStream = client.GetStream();

            // This overload chooses its own timeout, 1000 ms for port 2000 and 5000 ms for others.
            // It replaces any timeout the constructor chose for ports 2019, 2004 or 2007.
            if (SERVERPORT == 2000)
                networkStream.ReadTimeout = 1000;
            else
                networkStream.ReadTimeout = 5000; // default to 5 seconds

            streamWriter = new StreamWriter(networkStream);
            streamReader = new StreamReader(networkStream);

            streamWriter.AutoFlush = true;  // now, sending a string automatically sends a flush command as well.

            return true;
        }

        /// <summary>
        /// Unlike the other overload, this one does not close an existing connection first. A
        /// SocketException reaches the caller after cleanup, while a null address returns false.
        /// </summary>
        public bool OpenFileSocket(int timeout)
        {
            try
            {
                client = new TcpClient(SERVERIP, SERVERPORT);
            }
            catch (ArgumentNullException)
            {
                CloseSocket();
                return false;
            }
            catch (SocketException)
            {
                CloseSocket();
                throw;
            }

            networkStream = client.GetStream();
            networkStream.ReadTimeout = timeout;

            streamWriter = new StreamWriter(networkStream);
            streamReader = new StreamReader(networkStream);

            streamWriter.AutoFlush = true;  // now, sending a string automatically sends a flush command as well.

            return true;
        }

        /// <summary>
        /// Needs an opened socket, because networkStream is null before one is opened. Reopening
        /// the socket sets the timeout again.
        /// </summary>
        public bool setAppReadTimeout(int timeoutMS)
        {
            networkStream.ReadTimeout = timeoutMS;
            return true;
        }

        // GetALNORIOData -  this function does NOT open & close a port.
        public string GetALNORIOData(string Command)
        {
            try
            {
                string serverResponse = null;

                commMut.WaitOne();
                if (client == null)
                {
                    commMut.ReleaseMutex();
                    return null;
                }
                // Only the first reply line is returned. A read that passes ReadTimeout raises
                // IOException, which lands in the catch below and closes the connection.
                streamWriter.WriteLine(Command);
                serverResponse = streamReader.ReadLine();
                commMut.ReleaseMutex();
                return serverResponse;
            }
            catch (IOException)
            {
                // The connection is closed before the mutex is released. A late reply to the
                // failed command cannot then be read as the answer to the next one.
                CloseSocket();
                commMut.ReleaseMutex();
                return null;
            }
            catch (SocketException)
            {
                CloseSocket();
                commMut.ReleaseMutex();
                return null;
            }
            catch (Exception)
            {
                CloseSocket();
                commMut.ReleaseMutex();
                return null;
            }
            
        }

        // SendALNORIOData -  this function does NOT open & close a port.
        public string SendALNORIOData(string Command, bool retvalue)
        {
            commMut.WaitOne();
            try
            {
                if (client == null)
                {
                    commMut.ReleaseMutex();
                    return null;
                }

                streamWriter.WriteLine(Command);

                // With retvalue false nothing is read, so any reply the server sends stays in the
                // stream. The next call that reads will get it.
                string ret = "OK";
                if (retvalue)
                {
                    ret = streamReader.ReadLine();
                }
                commMut.ReleaseMutex();
                return ret;

            }
            catch (Exception)
            {
                CloseSocket();
                commMut.ReleaseMutex();
                return null;
            }
        }

        public string getALNORIODataIPOverride(string Command, string ipAddress)
        {
            (TcpClient, NetworkStream, StreamWriter, StreamReader) held = (null, null, null, null);
            try
            {
                string serverResponse = null;

                commMut.WaitOne();

                // A one-off connection takes the shared connection fields, so the instance's own
                // connection is set aside first. The one-off one is closed and the own one put back
                // before the mutex is released.
                held = (client, networkStream, streamWriter, streamReader);
                (client, networkStream, streamWriter, streamReader) = (null, null, null, null);
                // With the fields nulled, the CloseSocket inside OpenFileSocket has nothing to
                // close, so the held connection stays open. The one-off connection uses SERVERPORT
                // and that overload's timeout.
                if (!OpenFileSocket(ipAddress))
                {
                    (client, networkStream, streamWriter, streamReader) = held;
                    commMut.ReleaseMutex();
                    return null;
                }

                streamWriter.WriteLine(Command);
                serverResponse = streamReader.ReadLine();

                // The fields still point at the one-off connection here, so only that connection
                // is closed.
                CloseSocket();
                (client, networkStream, streamWriter, streamReader) = held;

                commMut.ReleaseMutex();

                return serverResponse;
            }
            catch (IOException)
            {
                CloseSocket();
                (client, networkStream, streamWriter, streamReader) = held;
                commMut.ReleaseMutex();
                return null;
            }
            catch (SocketException)
            {
                CloseSocket();
                (client, networkStream, streamWriter, streamReader) = held;
                commMut.ReleaseMutex();
                return null;
            }
        }

        /// <summary>
        /// Sends one ICMP echo with a 100 ms timeout. Any exception, such as an unresolvable host,
        /// counts as unreachable.
        /// </summary>
        public bool PingIt(string ip)
        {
            Ping pingSender = new Ping();

            try
            {
                PingReply reply = pingSender.Send(ip, 100);
                if (reply.Status != IPStatus.Success)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                pingSender.Dispose();
            }
        }

        public double get1028TableVersion()
        {
            string version = "0";
            try
            {
                OpenFileSocket();
                version = GetALNORIOData("V");
            }
            catch
            {
                return 0;
            }
            CloseSocket();
            return Convert.ToDouble(version, CultureInfo.InvariantCulture.NumberFormat);
        }

        public string get2000OSChannel()
        {
            string channel = "0";
            try
            {
                // As in get1028TableVersion, the connection is reopened and then closed. No live
                // connection remains after this call.
                OpenFileSocket();
                channel = GetALNORIOData("OSChannel");
            }
            catch
            {
                // "0" comes back only when an exception escapes. A failed read returns null from
                // GetALNORIOData, and that null is passed on.
                return channel;
            }
            CloseSocket();
            return channel;
        }

    }
}
