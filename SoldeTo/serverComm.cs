using System;
using System.IO;
using System.Net.Sockets;

// This class handles all the communications between the PRITATRA Client application and
// the PRITATRA Server where the the applications are posted for download.
namespace SoldeTo
    {
    public class serverComm
        {

        private TcpClient client;        
	    private StreamReader strRead;                      
	    private StreamWriter strWrite;
        private Stream str; 
        public string fileName = "";
        public string directory = "";
        public int fileSize;
        public int totalBytesRead;

        public serverComm()
            {
            // Try to connect to the server. Do not attempt any recovery
            // if we can't connect. The network connection and the server
            // must be completely functional.
            try
                {
                client = new TcpClient(Constants.SERVERIP, Constants.NETPORT);
                str = client.GetStream();
                strRead = new StreamReader(str);
                strWrite = new StreamWriter(str);
                strWrite.AutoFlush = true;
                // Applies to the shared stream, so both line reads and file chunk reads fail with
                // an IOException after 10 seconds of silence.
                str.ReadTimeout = 10000;	// 10 seconds
                }
            catch (SocketException)
                {
                throw;
                }
            }

        /// <summary>
        /// Streams and the socket are only closed when the finalizer runs, which is at an
        /// unpredictable time after the last use.
        /// </summary>
        ~serverComm()
            {
	        // Close all files.
	        if (strWrite != null)
		        strWrite.Close();
	        if (strRead != null)
		        strRead.Close();
            if (client != null)
                client.Close();
            }

        // This function starts the connection to the server and sends a hello message to
        // the server. At this point the server determines if the client will be granted
        // access to the application files or will they be denied.
        //
        //		- Return:	int - indicates the initial reponse from the server.
        public int connectToServer()
        {
            sendNetMessage("PRITATRA Client App Connect Request");
            string response = getNetMessage();

            // Replies are compared exactly, case and all. Any other text, including a null from a
            // closed connection, throws or falls through to 2.
            if (response.Equals("Access Granted", StringComparison.Ordinal))                
                return 0;

            if (response.Equals("Server Busy", StringComparison.Ordinal))
                return 1;

            return 2;
        }


        public void createDirectory(string appDirectory)
            {

                // Assumes a four-character extension such as ".zip"; a fileName shorter than four
                // characters throws.
                string folderName = fileName.Remove(fileName.Length-4);

                // Rejects names containing path parts, or folder names made only of dots or
                // spaces, so the new folder stays directly under appDirectory.
                if (Path.GetFileName(fileName) != fileName ||
                    folderName.IndexOfAny(new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar, Path.VolumeSeparatorChar }) >= 0 ||
                    folderName.Trim().Trim('.').Length == 0)
                    throw new IOException("Invalid application file name: " + fileName);

                directory =  appDirectory;

                // appDirectory must already end with a separator, because the folder name is
                // appended directly.
                directory = directory +  folderName + "\\";

                System.IO.Directory.CreateDirectory(directory);

                // Creates or truncates the target file to zero length before any data is written.
                System.IO.File.Create(directory + fileName).Close();

      
            }

        public int receiveFileFromServer(ref System.IO.FileStream output)
            {

            byte[] buffer = new byte[Constants.FILECHUNK];
            int bytesRead = 0;
            
            try
                {
                bytesRead = str.Read(buffer, 0, buffer.Length);
                }
            catch(System.IO.IOException)
                {
                buffer = null;
                return -1;
                }


            // totalBytesRead is never updated here. The caller must add each returned count, or
            // every chunk overwrites the same offset.
            output.Seek(totalBytesRead, System.IO.SeekOrigin.Begin);
            // Write the packet to the local binary file.
            output.Write(buffer, 0, bytesRead);

            buffer = null;

            // Returns 0 when the server closes the stream and -1 on a timeout or read error.
            return bytesRead;
            }


        public void sendNetMessage(string message)
            {
            strWrite.WriteLine(message);
            }


        public string getNetMessage()
            {
            return strRead.ReadLine();
            }

        }
    }
