using RemObjects.SDK;

namespace Logistik2Client.Controllers
{
    /// <summary>
    /// Proxies for the OrderOnline services (order online, update) on the same server as the
    /// logistics service.
    /// </summary>
    public static class ServerManager
    {
        private static string serverurl;
        private static IOrderOnlineService orderOnlineServer;

        public static IOrderOnlineService OrderOnlineServer
        {
            get { return orderOnlineServer; }
        }

        public static void CreateOrderOnlineServer(string url)
        {
            serverurl = url;
            orderOnlineServer = CoOrderOnlineService.Create(CreateMessage(), CreateChannel());
        }

        /// <summary>
        /// The update service of the server given to CreateOrderOnlineServer.
        /// </summary>
        public static IUpdateService CreateUpdateService()
        {
            return CoUpdateService.Create(CreateMessage(), CreateChannel());
        }

        private static BinMessage CreateMessage()
        {
            BinMessage message = new BinMessage();
            message.UseCompression = true;
            return message;
        }

        private static WinInetHttpClientChannel CreateChannel()
        {
            WinInetHttpClientChannel channel = new WinInetHttpClientChannel();
            channel.TargetUrl = serverurl;
            return channel;
        }
    }
}
