/*
 * Drives the client's main form and its settings form against the registry, and checks that what
 * is written on close or on save is what a later load reads back. The tests share static state.
 * GlobalSettings keeps the loaded values in static members, and FrmMain.settings is a static
 * instance that each test replaces. The registry key is cleared or seeded at the start of a test
 * and never restored, so each test relies only on what it writes itself. Private controls and
 * handlers are reached through reflection, which ties the tests to those names.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using NorriNia;
using NorriNia.Helpers;
using Xunit;

namespace NorriNia.Tests
{
    /// <summary>
    /// FrmMain's start and the device settings, both on a registry of their own (Mono keeps
    /// HKLM under MONO_REGISTRY_PATH).
    /// </summary>
    public class StartupTests
    {
        /// <summary>
        /// Subkey under HKEY_LOCAL_MACHINE that the tests clear, seed and read back; the assertions
        /// only hold if the settings code uses this same key.
        /// </summary>
        const string KeyName = "Software\\DraraLix\\MassClient";

        /// <summary>
        /// Runs once, before the first test of the class, so Device.Registry has been called before
        /// any test touches Registry.LocalMachine.
        /// </summary>
        static StartupTests()
        {
            Device.Registry();
        }

        /// <summary>
        /// Reads a private instance field of the object's runtime type by name. A misspelt name
        /// makes GetField return null and the call throw NullReferenceException, and a field of
        /// another type fails the cast.
        /// </summary>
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
            // Passing false makes a missing key no error, so the test starts from an empty key
            // whether or not an earlier test wrote one.
            Registry.LocalMachine.DeleteSubKeyTree(KeyName, false);

            FrmMain main = new FrmMain();
            main.Show();
            // DoEvents runs the window messages queued while showing, so the form's start-up work
            // is done before the asserts.
            System.Windows.Forms.Application.DoEvents();

            Assert.Equal("Empty", GlobalSettings.ServerName);
            Assert.Equal("Ej ansluten.", Field<Label>(main, "serverVerLabel").Text);
            Assert.False(Field<Panel>(main, "NyOrderPanel").Visible);
            Assert.True(Field<Panel>(main, "reconnectGroupPanel").Visible);
            Assert.Null(CommonFormStore.SplashForm);

            // If closing stores nothing, OpenSubKey below returns null and the test ends in a
            // NullReferenceException rather than an assertion message.
            main.Close();
            System.Windows.Forms.Application.DoEvents();
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(KeyName))
            {
                Assert.Equal("Empty", key.GetValue("ServerName"));
            }
        }

        /// <summary>
        /// Inställningar: what is saved in the settings form is what the next load reads.
        /// </summary>
        [Fact]
        public void SettingsSavedInTheFormAreLoadedAgain()
        {
            Registry.LocalMachine.DeleteSubKeyTree(KeyName, false);
            // FrmMain.settings is static, so the test replaces it and loads from the just emptied
            // key before the form opens.
            FrmMain.settings = new GlobalSettings();
            FrmMain.settings.LoadSettingsFromRegistry();

            using (SettingsForm form = new SettingsForm())
            {
                form.Show();
                System.Windows.Forms.Application.DoEvents();
                Field<ComboBox>(form, "serverCB").Text = "srv:8099";
                Field<TextBox>(form, "accessKeyTB").Text = "KEY1";
                Field<TextBox>(form, "autoKundnrTB").Text = "1001";
                // SelectedValue is given the enum member's name, so the combo boxes must hold
                // those names as their values.
                Field<ComboBox>(form, "autoCreateCB").SelectedValue = AutoCreateOrderHelper.AutoOrderValues.Always.ToString();
                Field<ComboBox>(form, "autoSearchCB").SelectedValue = AutoSearchOrderHelper.NavValues.Never.ToString();
                // Calls the private save handler directly with a null sender, as a click would;
                // the handler must leave DialogResult at OK.
                form.GetType().GetMethod("miSpara_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            // Clearing the statics, and setting AutoCreateNewOrder to Server rather than Always,
            // makes the asserts below pass only if the reload really reads the saved values.
            GlobalSettings.ServerName = GlobalSettings.AccessKey = GlobalSettings.AutoKundnr = null;
            GlobalSettings.AutoCreateNewOrder = AutoCreateOrderHelper.AutoOrderValues.Server;
            FrmMain.settings.LoadSettingsFromRegistry();

            Assert.Equal("srv:8099", GlobalSettings.ServerName);
            Assert.Equal("srv:8099", GlobalSettings.ServerNames);
            Assert.Equal("KEY1", GlobalSettings.AccessKey);
            Assert.Equal("1001", GlobalSettings.AutoKundnr);
            Assert.Equal(AutoCreateOrderHelper.AutoOrderValues.Always, AutoCreateOrderHelper.GetSelectedValue());
            Assert.Equal(AutoSearchOrderHelper.NavValues.Never, AutoSearchOrderHelper.GetSelectedValue());
        }

        /// <summary>
        /// A registry that holds the server but no remembered login: the settings are saved again
        /// with empty values where the load found none.
        /// </summary>
        [Fact]
        public void SettingsAreSavedWhenTheRegistryLacksAValue()
        {
            Device.Registry("ServerName", "srv:8099");
            FrmMain.settings = new GlobalSettings();
            FrmMain.settings.LoadSettingsFromRegistry();
            // Saving right after the load writes back what was read, with empty strings for the
            // two values the seeded key lacks.
            FrmMain.settings.SaveSettingsToRegistry();

            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(KeyName))
            {
                Assert.Equal(new object[] { "srv:8099", "", "" }, new[] { key.GetValue("ServerName"), key.GetValue("RememberUser"), key.GetValue("RememberPasswd") });
            }
        }

        /// <summary>
        /// The cases trace the rules. A bare host gets http, port 8099 and /bin, and a given port
        /// is kept. A full address is left as it is, and https is kept but still gets the port and
        /// path.
        /// </summary>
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
