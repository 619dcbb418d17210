namespace SoldeTo
{
    static class Constants
    {
        /// <summary>
        /// The connection code repeats these values as literals rather than reading them from here.
        /// </summary>
        public const int NETPORT = 8050;
        public const string SERVERIP = "appserver.example";
        public const int FILECHUNK = 1024000;
    }
}
