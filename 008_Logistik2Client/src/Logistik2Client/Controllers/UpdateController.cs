using System;
using System.IO;
using System.Reflection;

namespace Logistik2Client.Controllers
{
    /// <summary>
    /// Program updates from the server's UpdateService: an update is there when the server has
    /// a newer version of this application; updating downloads its files into the program
    /// folder.
    /// </summary>
    public class UpdateController
    {
        public const string ApplicationName = "Logistik2Client";

        /// <summary>
        /// The update information when the server's version is newer than this program's, else
        /// null.
        /// </summary>
        public static TUpdateInformation CheckForUpdate()
        {
            TUpdateInformation info = ServerManager.CreateUpdateService().getUpdateInformation(ApplicationName);
            if (info == null || info.version == null || info.files == null || info.files.Length == 0)
            {
                return null;
            }
            Version server = new Version(info.version.major, info.version.minor, info.version.build, info.version.revision);
            if (server <= Assembly.GetExecutingAssembly().GetName().Version)
            {
                return null;
            }
            return info;
        }

        /// <summary>
        /// Downloads every file of the update, part by part, and replaces the program's copy.
        /// True when all files were written; the program then has to be restarted.
        /// </summary>
        public static bool Update(TUpdateInformation info)
        {
            IUpdateService service = ServerManager.CreateUpdateService();
            string folder = Logistik2ClientI.setting.GetAbsolutePath();
            foreach (TFile file in info.files)
            {
                string target = Path.Combine(folder, file.filename);
                string download = target + ".download";
                using (FileStream output = File.Create(download))
                {
                    long filesize = file.size;
                    for (int sequence = 0; output.Length < filesize; sequence++)
                    {
                        RemObjects.SDK.Types.Binary part;
                        service.getUpdateFile(ApplicationName, file.filename, sequence, out part, out filesize);
                        if (part == null || part.Length == 0)
                        {
                            break;
                        }
                        part.WriteTo(output);
                    }
                    if (output.Length != filesize)
                    {
                        return false;
                    }
                }
                if (File.Exists(target))
                {
                    File.Delete(target);
                }
                File.Move(download, target);
            }
            return true;
        }
    }
}
