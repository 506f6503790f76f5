/*
 * Builds the archive path for a document PDF and creates each folder level along the way: the
 * root, then dName, then the segment folder from SegmentHelper, and finally the file
 * "<docNr>.pdf".
 */
using System;


using Settings = OrderOnlineLib.Settings;
using Defs = OrderOnlineLib.Defs;

using CommonsLib.Helpers;
using System.IO;

namespace OrderOnlineLib.Helpers
{
    public class PdfHelper
    {
        private const string PATTERN = "{0}.pdf";

        public static string GetPath(string dName, double docNr)
        {
            string path = string.Empty;

            path = OrderOnlineLib.Settings.DefaultExportSettings.PdfPath;

            // An empty PdfPath in the export settings falls back to the application's Pdf folder.
            // The second check throws only if that fallback is empty too.
            if (String.IsNullOrEmpty(path))
            {
                path = FileSystemHelper.GetApplicationFolder(Defs.ApplicationFolders.Pdf);

                Controllers.LogLog.Instance.NewMessage("Sätter PDF till std sökväg");
            }

            if (String.IsNullOrEmpty(path))
            {
                Controllers.LogLog.Instance.ItemError("Ingen sökväg satt för PDF, kan inte arkivera. Sätt den under inställningar. Avbryter");

                throw new Exception("Ingen sökväg satt för PDF, kan inte arkivera. Sätt den under inställningar. Avbryter");
            }
            
            // A failure to create a folder is only logged, so a missing folder shows up later,
            // when the file is written.
            FileSystemHelper.CreateFolderIfNotExists(path);

            path = Path.Combine(path, dName);

            FileSystemHelper.CreateFolderIfNotExists(path);

            string folderName = SegmentHelper.GetFolderNameFor(docNr);

            path = Path.Combine(path, folderName);

            FileSystemHelper.CreateFolderIfNotExists(path);

            string fileName = String.Format(PATTERN, docNr);

            path = Path.Combine(path, fileName);

            return path;
        }
    }
}
