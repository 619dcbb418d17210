using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Collections;

namespace SmartConsole
{
    /// <summary>
    /// Listens on TCP port 1040 for one client at a time. Each non-empty line it reads is a file
    /// name, which it raises through FileNameReceived and queues. It listens again after the link
    /// ends, until Alive is false.
    /// </summary>
    public class ConsoleClient
    {
        private TcpListener ConsoleListener;
        private Socket socket;
        private NetworkStream networkStream;
        private StreamWriter streamWriter;
        private StreamReader streamReader;
        public Thread Receive;
        public bool Alive = true;
        private FileInfo SFD;
        private string FileF = "Hi";    // Anything but null
        /// <summary>
        /// Synchronized because the receive thread enqueues and GetFileField dequeues from another
        /// thread.
        /// </summary>
        private Queue fileq = Queue.Synchronized(new Queue());
        public static bool RemoteConsoleConnectionOK = false;
        public string FileName;

        public delegate void FileNameEventHandler(object sender, EventArgs e, String Status);
        public event FileNameEventHandler FileNameReceived;

        /// <summary>
        /// The old log is deleted so each run starts a fresh file.
        /// </summary>
        public ConsoleClient()
        {
            if(File.Exists("ConsoleClient.txt"))
            {
                File.Delete("ConsoleClient.txt");
            }
            SFD = new FileInfo("ConsoleClient.txt");
            Receive = new Thread(RunConsoleClient);
            Receive.Priority = ThreadPriority.Lowest;
            Receive.Start();
        }

        public void DebugWrite(String message)
        {
            // The UI thread and the receive thread both log; one at a time opens the file.
            lock (SFD)
            {
                StreamWriter W = SFD.AppendText();
                W.WriteLine(message);
                W.Close();
            }
        }

        public void Start()
        {
            try
            {
                // Start listener for incoming connection requests
                ConsoleListener = new TcpListener(1040);
                ConsoleListener.Start();
                // Accept incoming Socket request
                socket = ConsoleListener.AcceptSocket();
                DebugWrite("socket has been accepted");
                // Stopping after one accept means a second client is refused until this connection
                // ends.
                ConsoleListener.Stop();

                // Create network stream that allows send and receive Socket communication
                networkStream = new NetworkStream(socket);
                // Create file writer and file reader objects to handle easy read and write
                streamWriter = new StreamWriter(networkStream);
                streamReader = new StreamReader(networkStream);
                streamWriter.AutoFlush = true;
            }
            catch
            {
                MessageBox.Show("could not start listener 1040");
                // Without a listener there is no connection to wait for: the receive thread ends.
                Alive = false;
            }
        }

        /// <summary>
        /// Drains the queue and returns the newest name. With nothing queued, it returns the
        /// previous value.
        /// </summary>
        public string GetFileField()
        {
            while (fileq.Count > 0)
            {
                FileF = ((string)fileq.Dequeue());
            }
            DebugWrite("dequeue " + FileF);
            return FileF;
        }

        public void RunConsoleClient()
        {
            while (Alive)
            {
                RemoteConsoleConnectionOK = false;
                Start();
                if (!Alive)
                    break;
                try
                {
                    RemoteConsoleConnectionOK = true;
                    DebugWrite("Remote Console has been OKed");

                    while (Alive)
                    {
                        String S;
                        do
                        {
                            // At end of stream ReadLine returns null and S.Length throws, which
                            // ends this connection through the catch below.
                            S = streamReader.ReadLine();   // S is the file name
                        } while (S.Length == 0);
                        // A handler must be attached before a name arrives; otherwise this call
                        // throws and the connection is dropped.
                        FileNameReceived(this, EventArgs.Empty, S);
                        FileName = S;
                        fileq.Enqueue(S);
                        DebugWrite("File Field = " + FileName);
                        Thread.Sleep(10);
                    }
                }
                catch { }
                // The connection has ended: release it before listening again.
                streamWriter.Close();
                streamReader.Close();
                socket.Close();
            }
        }
    }
}
