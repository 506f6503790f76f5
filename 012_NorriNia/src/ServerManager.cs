using RemObjects.SDK;

namespace NorriNia
{
    /// <summary>
    /// Holds the one connection to the OrderOnline server: an HTTP channel and a binary message.
    /// The proxies are made at start; the address is set later, once the settings are read, and
    /// every proxy made here goes through the same channel.
    /// </summary>
    public static class ServerManager
    {
        private static WinInetHttpClientChannel channel;
        private static BinMessage message;
        private static IOrderOnlineService theServer;

        public static IOrderOnlineService TheServer
        {
            get { return theServer; }
        }

        /// <summary>
        /// The server URL the channel posts to, as built by GlobalSettings.GetServerName.
        /// </summary>
        public static string ServerName
        {
            get { return channel.TargetUrl; }
            set { channel.TargetUrl = value; }
        }

        public static void CreateOrderOnlineServer()
        {
            channel = new WinInetHttpClientChannel();
            message = new BinMessage();
            message.UseCompression = true;
            theServer = CoOrderOnlineService.Create(message, channel);
        }

        public static IOOPrintService CreatePrintService()
        {
            return CoOOPrintService.Create(message, channel);
        }

        public static IUpdateService CreateUpdateService()
        {
            return CoUpdateService.Create(message, channel);
        }
    }
}
