using System;
using System.IO;
using System.Windows.Forms;
using Logistik2Client;
using Xunit;

namespace Logistik2Client.Tests
{
    public class StartTests
    {
        static Control Find(Form form, string name)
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
            string registry = Path.Combine(Path.GetTempPath(), "l2c-registry-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(registry);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);

            using (FrmMain main = new FrmMain())
            {
                main.Show();
                Application.DoEvents();

                Assert.Equal("Empty", Logistik2ClientI.setting.ServerName);
                Assert.True(Find(main, "frontReconnectPanel").Visible);
                Assert.True(Find(main, "reconnectBtn").Visible);
                Assert.False(Find(main, "frontOrderPanel").Visible);
                Assert.False(Find(main, "frontArtInfoPanel").Visible);
                Assert.Equal("Server: N/A", Find(main, "serverVersionLabel").Text);
            }
        }
    }
}
