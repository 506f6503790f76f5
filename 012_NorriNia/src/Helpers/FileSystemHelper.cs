/*
 * Makes sure the "templates" and "order" subfolders exist beside the assembly's first module,
 * creating each one only when it is missing, so later code can write into them.
 */
using System.IO;
using System.Reflection;

namespace NorriNia.Helpers
{
    public static class FileSystemHelper
    {
        /// <summary>
        /// Creates all needed folders for companydevice
        /// </summary>
        public static void CreateApplicationFolders()
        {
            // Subfolder names are joined to this directory with a backslash separator, as Windows
            // paths expect.
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            if (!Directory.Exists(path + "\\templates"))
            {
                Directory.CreateDirectory(path + "\\templates");
            }
            if (!Directory.Exists(path + "\\order"))
            {
                Directory.CreateDirectory(path + "\\order");
            }
        }
    }
}
