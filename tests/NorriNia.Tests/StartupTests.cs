using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using NorriNia;
using Xunit;

namespace NorriNia.Tests
{
    public class StartupTests
    {
        const string KeyName = "Software\\DraraLix\\MassClient";

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// First start, empty registry: FrmMain loads, finds no server configured and shows the
        /// not-connected view without a dialog; closing it stores the first-run settings.
        /// </summary>
        [Fact]
        public void StartWithEmptyRegistryShowsNotConnected()
        {
            string store = Path.Combine(Path.GetTempPath(), "norrinia-registry-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", store);
            Registry.LocalMachine.DeleteSubKeyTree(KeyName, false);

            FrmMain main = new FrmMain();
            main.Show();
            Application.DoEvents();

            Assert.Equal("Empty", GlobalSettings.ServerName);
            Assert.Equal("Ej ansluten.", Field<Label>(main, "serverVerLabel").Text);
            Assert.False(Field<Panel>(main, "NyOrderPanel").Visible);
            Assert.True(Field<Panel>(main, "reconnectGroupPanel").Visible);
            Assert.Null(CommonFormStore.SplashForm);

            main.Close();
            Application.DoEvents();
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(KeyName))
            {
                Assert.Equal("Empty", key.GetValue("ServerName"));
            }
            Directory.Delete(store, true);
        }

        [Theory]
        [InlineData("srv", "http://srv:8099/bin")]
        [InlineData("srv:8080", "http://srv:8080/bin")]
        [InlineData("http://srv:8080/bin", "http://srv:8080/bin")]
        [InlineData("https://srv", "https://srv:8099/bin")]
        public void ServerAddressGetsSchemePortAndPath(string configured, string expected)
        {
            GlobalSettings.ServerName = configured;
            Assert.Equal(expected, GlobalSettings.GetServerName());
        }
    }
}
