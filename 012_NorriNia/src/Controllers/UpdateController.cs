using System;
using System.IO;
using System.Reflection;
using NorriNia.Helpers;
using NorriNia.Models;
using RemObjects.SDK.Types;

namespace NorriNia.Controllers
{
    /// <summary>
    /// Looks for a newer version of this program ("wmoo") at the server's UpdateService, loads
    /// its files into the "tmpupdate" folder beside the program and starts the first of them.
    /// </summary>
    public class UpdateController
    {
        private static IUpdateService service;

        public UpdateController()
        {
            service = ServerManager.CreateUpdateService();
        }

        /// <summary>
        /// The update to install, or null when the server has no newer version.
        /// </summary>
        public static UpdateModel CheckForUpdate()
        {
            TUpdateInformation info = service.getUpdateInformation(Defs.UpdateSoftwareName);
            if (info == null || info.version == null || info.files == null || info.files.Length == 0)
                return null;

            Version current = Assembly.GetExecutingAssembly().GetName().Version;
            Version offered = new Version(info.version.major, info.version.minor, info.version.build, info.version.revision);
            return offered > current ? new UpdateModel(info) : null;
        }

        /// <summary>
        /// Downloads every file of the update block by block and starts the first one (the
        /// installer). True when the installer was started.
        /// </summary>
        public static bool Update(UpdateModel update)
        {
            string folder = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName), Defs.FolderUpdate);
            Directory.CreateDirectory(folder);

            foreach (TFile file in update.UpdateInfo.files)
            {
                string target = Path.Combine(folder, Path.GetFileName(file.filename));
                using (FileStream fs = new FileStream(target, FileMode.Create, FileAccess.Write))
                {
                    long received = 0;
                    long filesize = 0;
                    int sequence = 0;
                    do
                    {
                        Binary block;
                        service.getUpdateFile(update.UpdateInfo.application, file.filename, sequence++, out block, out filesize);
                        if (block == null || block.Length == 0)
                            break;
                        block.WriteTo(fs);
                        received += block.Length;
                        LogController.Instance.NewMessage(string.Format("Hämtar {0} ({1}/{2})", file.filename, received, filesize));
                    }
                    while (received < filesize);
                }
                update.Files.Add(target);
            }

            if (update.Files.Count == 0)
                return false;
            ShellHelper.ExecuteDownloadedFile(update.Files[0]);
            return true;
        }
    }
}
