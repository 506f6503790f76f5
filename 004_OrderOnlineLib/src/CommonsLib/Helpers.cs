using System;
using System.Globalization;
using System.IO;

namespace CommonsLib.Helpers
{
    public static class StringTruncateHelper
    {
        /// <summary>
        /// Cuts value to at most maxLength characters; null stays null.
        /// </summary>
        public static string Truncate(string value, int maxLength)
        {
            if (value == null || value.Length <= maxLength)
                return value;

            return value.Substring(0, maxLength);
        }
    }

    /// <summary>
    /// Spreads document files over sub folders of 100 numbers each, so no folder grows too large.
    /// </summary>
    public static class SegmentHelper
    {
        private const long SEGMENT_SIZE = 100;

        public static string GetFolderNameFor(double docNr)
        {
            return ((long)docNr / SEGMENT_SIZE).ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Signatures are stored as images, one per document number, as &lt;folder&gt;\&lt;segment&gt;\&lt;nr&gt;.bmp.
    /// The folder is Settings.DefaultExportSettings.SignaturePath, or Defs.BaseFolder\Signatures
    /// when that is not set.
    /// </summary>
    public static class SignatureHelper
    {
        private const string EXTENSION = ".bmp";

        public static string GetPath(double docNr)
        {
            return GetFilename(((long)docNr).ToString(CultureInfo.InvariantCulture));
        }

        public static string GetFilename(string docNr)
        {
            double nr;
            double.TryParse(docNr, NumberStyles.Any, CultureInfo.InvariantCulture, out nr);

            string folder = global::OrderOnlineLib.Settings.DefaultExportSettings?.SignaturePath;
            if (String.IsNullOrEmpty(folder))
                folder = Path.Combine(global::OrderOnlineLib.Defs.BaseFolder ?? String.Empty, global::OrderOnlineLib.Defs.SignatureFolder);

            return Path.Combine(folder, SegmentHelper.GetFolderNameFor(nr), docNr + EXTENSION);
        }

        /// <summary>
        /// Writes the stream to path, creating the folder; an existing file is replaced.
        /// </summary>
        public static void StoreSignature(string path, Stream data)
        {
            if (data == null)
                return;

            Directory.CreateDirectory(Path.GetDirectoryName(path));

            using (FileStream fs = File.Create(path))
            {
                data.CopyTo(fs);
            }
        }
    }
}
