// Stand-in replacement for the RemObjects server "OrderOnlineLibrary", service UpdateService
// (008, 012): offers the program files put in <BaseFolder>\update\<application>\ as an update,
// versioned by the first .exe among them, and hands them out block by block.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using NorriNia;
using RemObjects.SDK.Types;

namespace OrderOnlineLibrary
{
    public class UpdateService
    {
        const int BlockSize = 65536;

        static string Folder(string application)
        {
            return Path.Combine(OrderOnlineLib.Defs.BaseFolder ?? string.Empty, "update", Path.GetFileName(application ?? string.Empty));
        }

        /// <summary>No files (no update) when the folder is missing or holds no program.</summary>
        public TUpdateInformation getUpdateInformation(string application)
        {
            var info = new TUpdateInformation { application = application, files = new TFile[0], version = new TVersion() };
            string folder = Folder(application);
            if (!Directory.Exists(folder)) return info;
            var files = Directory.GetFiles(folder).OrderBy(f => Path.GetExtension(f).ToLowerInvariant() == ".exe" ? 0 : 1).ThenBy(f => f).ToArray();
            if (files.Length == 0 || Path.GetExtension(files[0]).ToLowerInvariant() != ".exe") return info;
            Version v = AssemblyName.GetAssemblyName(files[0]).Version;
            info.version = new TVersion { major = v.Major, minor = v.Minor, build = v.Build, revision = v.Revision };
            info.files = files.Select(f => new TFile { filename = Path.GetFileName(f), size = new FileInfo(f).Length, description = string.Empty }).ToArray();
            return info;
        }

        public void getUpdateFile(string application, string filename, int sequence, out Binary filedata, out long filesize)
        {
            string path = Path.Combine(Folder(application), Path.GetFileName(filename));
            using (var file = File.OpenRead(path))
            {
                filesize = file.Length;
                var block = new byte[Math.Max(0, Math.Min(BlockSize, file.Length - (long)sequence * BlockSize))];
                file.Position = Math.Min(file.Length, (long)sequence * BlockSize);
                int read = 0;
                while (read < block.Length)
                    read += file.Read(block, read, block.Length - read);
                filedata = new Binary(block);
            }
        }
    }
}
