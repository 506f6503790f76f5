/*
 * Creates and checks Windows Mobile start-menu shortcuts that point at the running assembly. Each
 * public method builds a .lnk path in the Programs or Settings folder from the given title, and
 * creation writes the text from GetShortcutContent to that path.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.IO;


namespace Se.BELNOLIO.Utils
{
    public static class WMShortCutFactory
    {
        private const string ProgramsFolder = @"\Windows\Start Menu\Programs\";
        private const string SettingsFolder = @"\Windows\Start Menu\Settings\";

        public static bool ProgramShortCutExists(string shortcutTitle)
        {
            string systemShortCutPath = ProgramsFolder + shortcutTitle + ".lnk";
            return File.Exists(systemShortCutPath);
        }

        public static bool SettingsShortCutExists(string shortcutTitle)
        {
            string systemShortCutPath = SettingsFolder + shortcutTitle + ".lnk";
            return File.Exists(systemShortCutPath);
        }

        public static void CreateProgramsShortcut(string shortcutTitle)
        {
            string systemShortCutPath = ProgramsFolder + shortcutTitle + ".lnk";
            CreateShortcut(systemShortCutPath);
        }

        public static void CreateSettingsShortCut(string shortcutTitle)
        {
            string systemShortCutPath = SettingsFolder + shortcutTitle + ".lnk";
            CreateShortcut(systemShortCutPath);
        }

        private static void CreateShortcut(string systemShortCutPath)
        {
            // StreamWriter overwrites an existing file of the same name, so creating a shortcut
            // again replaces it.
            using (TextWriter shortcutWriter = new StreamWriter(systemShortCutPath))
            {
                shortcutWriter.Write(GetShortcutContent());
                shortcutWriter.Close();
            }
        }

        private static string GetShortcutContent()
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            // The shortcut text is the path length, '#', then the quoted path; a 20-character path
            // gives "20#" followed by that path in double quotes.
            string shortcutRecord = String.Format("{0:d}#\"{1:s}\"", asm.ManifestModule.FullyQualifiedName.Length, asm.ManifestModule.FullyQualifiedName);
            return shortcutRecord;
        }
    }
}
