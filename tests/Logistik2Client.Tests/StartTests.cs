using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using NorriNia;
using OrderOnlineLibrary.Tests;
using Xunit;

// FrmMain and the client's settings are static state of one process: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Logistik2Client.Tests
{
    /// <summary>
    /// The clients' server for these tests; made after the registry folder is set, since the
    /// server's start reads the registry too.
    /// </summary>
    public sealed class ClientServer : IDisposable
    {
        public Server Server { get; }

        public ClientServer()
        {
            StartTests.SetRegistry();
            Server = new Server();
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    [CollectionDefinition("ClientServer")]
    public class ClientServerCollection : ICollectionFixture<ClientServer> { }

    public class StartTests
    {
        static StartTests()
        {
            // Mono keeps the registry in files, read from this folder from the first use on.
            string registry = Path.Combine(Path.GetTempPath(), "l2c-registry-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(registry);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
        }

        /// <summary>
        /// The client's registry key with only the given values (name, value, ...).
        /// </summary>
        internal static void SetRegistry(params string[] values)
        {
            Registry.LocalMachine.DeleteSubKeyTree(Settings.BaseRegistryKey, false);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Settings.BaseRegistryKey))
            {
                for (int i = 0; i + 1 < values.Length; i += 2)
                    key.SetValue(values[i], values[i + 1]);
            }
        }

        internal static Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// A device with no stored server (empty registry key): the main form loads, offers no
        /// function and shows the reconnect panel.
        /// </summary>
        [Fact]
        public void StartWithEmptyRegistryShowsReconnectPanel()
        {
            SetRegistry();
            using (FrmMain main = new FrmMain())
            {
                main.Show();
                System.Windows.Forms.Application.DoEvents();

                Assert.Equal("Empty", Logistik2ClientI.setting.ServerName);
                Assert.True(Find(main, "frontReconnectPanel").Visible);
                Assert.True(Find(main, "reconnectBtn").Visible);
                Assert.False(Find(main, "frontOrderPanel").Visible);
                Assert.False(Find(main, "frontArtInfoPanel").Visible);
                Assert.Equal("Server: N/A", Find(main, "serverVersionLabel").Text);
            }
        }
    }

    [Collection("ClientServer")]
    public class ConnectedTests
    {
        readonly Server server;

        public ConnectedTests(ClientServer fixture)
        {
            server = fixture.Server;
        }

        /// <summary>
        /// Connect to the stored server (host:port, as the settings store it): the server's
        /// version shows, article information is offered, and the licensed functions stay off
        /// since the licence server refuses.
        /// </summary>
        [Fact]
        public void StartConnectsAndOffersOnlyUnlicensedFunctions()
        {
            Uri url = new Uri(server.Url);
            StartTests.SetRegistry("ServerName", url.Host + ":" + url.Port, "AccessKey", "", "Username", "");
            using (FrmMain main = new FrmMain())
            {
                main.Show();
                System.Windows.Forms.Application.DoEvents();

                Assert.Equal("http://" + url.Host + ":" + url.Port + "/bin", Logistik2ClientI.setting.NiceServerName);
                Assert.NotEqual("Server: N/A", StartTests.Find(main, "serverVersionLabel").Text);
                Assert.False(StartTests.Find(main, "frontReconnectPanel").Visible);
                Assert.True(StartTests.Find(main, "frontArtInfoPanel").Visible);
                Assert.False(StartTests.Find(main, "frontOrderPanel").Visible);
                Assert.False(StartTests.Find(main, "frontInleveransPanel").Visible);
            }
        }

        /// <summary>
        /// Settings and server list: on a device with no server, the server is added in the
        /// server list and chosen in the settings; OK stores it and the main form connects to it.
        /// </summary>
        [Fact]
        public void SettingsAddTheServerAndConnectToIt()
        {
            Uri url = new Uri(server.Url);
            string host = url.Host + ":" + url.Port;
            using (FrmMain main = Device.Start(server, "ServerName", ""))
            {
                Assert.True(StartTests.Find(main, "frontReconnectPanel").Visible);
                Device.Messages.Clear();
                Device.Answer<SettingsFrm>(f =>
                {
                    Device.Answer<ServerListFrm>(l =>
                    {
                        Device.Type(l, "serverTB", host);
                        Device.Click(l, "button1_Click");
                        Device.Click(l, "Confirm_Click");
                    });
                    Device.Click(f, "EditServerButton_Click");
                    Assert.Equal(host, StartTests.Find(f, "serverListCombo").Text);
                    Device.Click(f, "OKBtn_Click");
                });
                Device.Click(main, "ButtonShowSettings_Click");

                Assert.Empty(Device.Messages);
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Settings.BaseRegistryKey))
                {
                    Assert.Equal(host, key.GetValue("ServerName"));
                    Assert.Equal(host, key.GetValue("Servers"));
                }
                Assert.False(StartTests.Find(main, "frontReconnectPanel").Visible);
                Assert.NotEqual("Server: N/A", StartTests.Find(main, "serverVersionLabel").Text);
            }
        }

        /// <summary>
        /// Article information: a search by article number shows the article (a stock article,
        /// as the sample settings search stock articles only).
        /// </summary>
        [Fact]
        public void ArticleInformationShowsTheArticleFound()
        {
            server.Adk(() =>
            {
                using (var a = new BELNOLIO.Adk.Models.Article())
                {
                    a.Number = "L-1"; a.Name = "Lagervara L-1"; a.Unit_code = "st"; a.Stock_goods = true; a.Place_in_stock = "H1";
                    a.AddRecord();
                }
            });
            Uri url = new Uri(server.Url);
            StartTests.SetRegistry("ServerName", url.Host + ":" + url.Port);
            using (FrmMain main = new FrmMain())
            {
                main.Show();
                System.Windows.Forms.Application.DoEvents();

                Dialogs.FormGenericArtikelInformation info = Logistik2ClientI.FormGenericArtInfo;
                info.SearchArticle("L-1", TLogArtikelsokFalt.artnr_exakt);

                string shown = StartTests.Find(info, "infoTB").Text;
                Assert.Contains("Artnr: L-1", shown);
                Assert.Contains("Benämning: Lagervara L-1", shown);
                Assert.Contains("Lagerplats: H1", shown);
            }
        }
    }
}
