// Stand-in replacement for the RemObjects server "OrderOnlineLibrary" that 008_Logistik2Client and
// 012_NorriNia speak to (not in the tree). Start: the services host's setup from its config, then
// the four RemObjects services over HTTP on the clients' ports.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Threading;
using RemObjects.SDK.Server;

namespace OrderOnlineLibrary
{
    public class Program
    {
        /// <summary>
        /// OrderOnlineLibrary.exe [config [address ...]]: config is the services host's config (sample/ServicesHost.config),
        /// without one the exe's own config; without addresses the config's OrderOnlineLibraryAddress is used, else the clients' default ports
        /// (008: 9201, 012: 8099) on 127.0.0.1.
        /// </summary>
        public static void Main(string[] args)
        {
            string config = Path.GetFullPath(args.Length > 0 ? args[0] : AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            var hosts = ServicesHost.Program.Start(config);
            var addresses = new List<string>();
            for (int i = 1; i < args.Length; i++)
                addresses.Add(args[i]);
            if (addresses.Count == 0)
            {
                var setting = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = config },
                    ConfigurationUserLevel.None).AppSettings.Settings["OrderOnlineLibraryAddress"];
                if (setting != null) addresses.Add(setting.Value);
                else addresses.AddRange(new[] { "http://127.0.0.1:9201/", "http://127.0.0.1:8099/" });
            }

            Invoker invoker = CreateInvoker();
            var servers = new List<HttpServer>();
            foreach (string address in addresses)
            {
                var server = new HttpServer(invoker, address);
                server.Start();
                servers.Add(server);
                Console.WriteLine("OrderOnlineLibrary on " + address);
            }
            Console.WriteLine("Press Enter to stop.");
            if (Console.ReadLine() == null)
                Thread.Sleep(Timeout.Infinite);
            foreach (var server in servers)
                server.Dispose();
            ServicesHost.Program.Stop(hosts);
        }

        /// <summary>
        /// The library's services by the names the clients' proxies ask for. MassService and
        /// OrderOnlineService are one service (IOrderOnlineService extends IMassService).
        /// </summary>
        public static Invoker CreateInvoker()
        {
            var wireTypes = typeof(NorriNia.TProperty).Assembly;
            if (!RemObjects.SDK.TypeManager.TypeAssemblies.Contains(wireTypes))
                RemObjects.SDK.TypeManager.TypeAssemblies.Add(wireTypes);
            var invoker = new Invoker { LibraryName = "OrderOnlineLibrary" };
            var mass = new MassService();
            invoker.RegisterService("Logistik_SPCS_Server", new Logistik_SPCS_Server());
            invoker.RegisterService("MassService", mass);
            invoker.RegisterService("OrderOnlineService", mass);
            invoker.RegisterService("OOPrintService", new OOPrintService());
            invoker.RegisterService("UpdateService", new UpdateService());
            return invoker;
        }
    }
}
