/*
 * Checks for and creates .lnk shortcut files in the Start Menu Programs or Settings folder, each
 * pointing at the running assembly. Every public method appends the title plus ".lnk" to a fixed
 * folder path, and creation writes the text body built from the executing assembly's module path.
 */
using System.IO;
using System.Reflection;

namespace Se.BELNOLIO.Utils
{
    public static class WMShortCutFactory
    {
        private const string ProgramsFolder = @"\Windows\Start Menu\Programs\";
        private const string SettingsFolder = @"\Windows\Start Menu\Settings\";        

        public static bool ProgramShortCutExists(string shortcutTitle)
        {
            var systemShortCutPath = ProgramsFolder + shortcutTitle + ".lnk";

            // Only the file's presence is tested, not what it points to.
            return File.Exists(systemShortCutPath);
        }

        public static bool SettingsShortCutExists(string shortcutTitle)
        {
            var systemShortCutPath = SettingsFolder + shortcutTitle + ".lnk";

            return File.Exists(systemShortCutPath);
        }

        public static void CreateProgramsShortcut(string shortcutTitle)
        {
            var systemShortCutPath = ProgramsFolder + shortcutTitle + ".lnk";

            CreateShortcut(systemShortCutPath);
        }

        public static void CreateSettingsShortCut(string shortcutTitle)
        {
            var systemShortCutPath = SettingsFolder + shortcutTitle + ".lnk";

            CreateShortcut(systemShortCutPath);
        }

        private static void CreateShortcut(string systemShortCutPath)
        {
            // This StreamWriter constructor creates the file or overwrites an existing one at the
            // same path.
            using (TextWriter textWriter = new StreamWriter(systemShortCutPath))
            {
                textWriter.Write(GetShortcutContent());

                textWriter.Close();
            }
        }

        private static string GetShortcutContent()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();

            // The body is the path's character count, '#', then the quoted path; "\Program
            // Files\App\App.exe" gives 26#"\Program Files\App\App.exe", since the quotes are not
            // counted.
            var shortcutContent = string.Format("{0:d}#\"{1:s}\"", 
                assembly.ManifestModule.FullyQualifiedName.Length, 
                assembly.ManifestModule.FullyQualifiedName);

            return shortcutContent;
        }
    }
}
