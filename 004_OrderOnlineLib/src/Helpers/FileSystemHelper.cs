/*
 * Builds paths for the application's folders and files under Defs.BaseFolder and wraps two file
 * operations. GetApplicationFile and GetDefaultTemplateFilename both resolve a folder through
 * GetApplicationFolder and then append a name taken from Defs or TemplateFilesHelper. MoveToFolder
 * and CreateFolderIfNotExists both log failures through LogLog, but only MoveToFolder rethrows
 * them.
 */
using System;

using System.Reflection;
using System.IO;

using Settings = OrderOnlineLib.Settings;
using Defs = OrderOnlineLib.Defs;
using OrderOnlineLib.Controllers;

namespace OrderOnlineLib.Helpers
{
    class FileSystemHelper
    {
        private const int SIGNATURE_FOLDER_DIVISOR = 100;

        public static string GetDefaultTemplateFilename(TemplateFilesHelper.TemplateFiles template)
        {
            string folder = GetApplicationFolder(Defs.ApplicationFolders.Templates);

            string name = TemplateFilesHelper.GetFileName(template);

            string path = Path.Combine(folder, name);

            // A path starting with "file:\" loses those six characters, so
            // "file:\C:\T\OrderAck.frx" becomes "C:\T\OrderAck.frx". Any other path is returned as
            // combined.
            if (path.StartsWith("file:\\"))
            {
                return path.Substring(6);
            }
            else
            {
                return path;
            }
        }

        internal static string GetApplicationFolder(Defs.ApplicationFolders folder)
        {
            string returnValue = String.Empty;

            string specificFolder = string.Empty;
            string location = string.Empty;

            specificFolder = Defs.GetFolderName(folder);
            location = Defs.BaseFolder;
            
            // Every listed folder is built the same way, as the base folder plus the name from
            // Defs.GetFolderName. A value not listed reaches the default throw.
            switch (folder)
            {
                case Defs.ApplicationFolders.Templates:
                
                    return Path.Combine(location, specificFolder);

                case Defs.ApplicationFolders.Logs:
                    
                    return Path.Combine(location, specificFolder);

                case Defs.ApplicationFolders.Pdf:

                    return Path.Combine(location, specificFolder);

                case Defs.ApplicationFolders.Assembly:

                    return Path.Combine(location, specificFolder);

                default: 

                    throw new NotImplementedException("GetApplicationFolder is not implemented for " + folder.ToString());
            }
        }

        public static string GetApplicationFile(Defs.ApplicationFiles file)
        {
            string file_name = Defs.GetFileName(file);

            // Assembly and Log files sit inside their own subfolders, while MailBody and Settings
            // sit directly in the base folder.
            switch (file)
            {
                case Defs.ApplicationFiles.Assembly:
                    return Path.Combine(FileSystemHelper.GetApplicationFolder(Defs.ApplicationFolders.Assembly), file_name);

                case Defs.ApplicationFiles.Log:
                    return Path.Combine(FileSystemHelper.GetApplicationFolder(Defs.ApplicationFolders.Logs), file_name);

                case Defs.ApplicationFiles.MailBody:
                    return Path.Combine(Defs.BaseFolder, file_name);

                case Defs.ApplicationFiles.Settings:
                    return Path.Combine(Defs.BaseFolder, file_name);

                default:
                    throw new NotImplementedException("GetApplicationFile is not implemented for " + file.ToString());
            }
        }

        public static string GetExecutingFolder()
        {
            // CodeBase is a URI, so it goes through Uri.LocalPath to get a file system path before
            // the file name is dropped.
            Uri codeBase = new Uri(Assembly.GetExecutingAssembly().CodeBase);

            return Path.GetDirectoryName(codeBase.LocalPath);            
        }

        public static void MoveToFolder(string srcPath, string dstPath)
        {
            try
            {
                // File.Move throws when the target exists, so an existing destination is deleted
                // first and the move then replaces it. If the move fails after that, the old
                // destination is already gone.
                if (File.Exists(dstPath))
                {
                    File.Delete(dstPath);
                }
                File.Move(srcPath, dstPath);
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("MoveToFolder", ex);
                // The error is logged here and rethrown unchanged, so callers still see the
                // failure.
                throw;
            }            
        }

        public static void CreateFolderIfNotExists(string path)
        {
            // Only access and IO errors are caught, and they are logged without a rethrow. A
            // caller may therefore carry on with a folder that does not exist, while any other
            // exception still propagates.
            if (!Directory.Exists(path))
            {
                try
                {
                    Directory.CreateDirectory(path);
                }
                catch (UnauthorizedAccessException e)
                {
                    LogLog.Instance.ItemError(String.Format("Inte rättigheter till att skapa mappen {0}", path), e);
                }
                catch (IOException e)
                {
                    LogLog.Instance.ItemError(String.Format("Problem vid skapande av mapp, IOException"), e);
                }
                
            }
        }
    }
}
