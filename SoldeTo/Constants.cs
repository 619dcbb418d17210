/*
 * Server address, port and receive buffer size used by serverComm.
 */
namespace SoldeTo
{
    static class Constants
    {
        public const int NETPORT = 8050;
        public const string SERVERIP = "appserver.example";
        /// <summary>
        /// Bytes requested per read when receiving a file.
        /// </summary>
        public const int FILECHUNK = 1024000;
    }
}
