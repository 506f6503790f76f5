/*
 * Pairs one update description with a list, empty at first, of the files downloaded for it.
 */
using System.Collections.Generic;

namespace NorriNia.Models
{
    public class UpdateModel
    {
        TUpdateInformation updateinfo;
        List<string> filesdownloaded;
        public UpdateModel(TUpdateInformation update)
        {
            updateinfo = update;
            filesdownloaded = new List<string>();
        }

        public TUpdateInformation UpdateInfo
        {
            get { return updateinfo; }
        }

        /// <summary>
        /// Returns the stored list itself, so callers add downloaded files to it directly.
        /// </summary>
        public List<string> Files
        {
            get { return filesdownloaded; }
        }
    }
}
