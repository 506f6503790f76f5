using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace ServicesHost.Tests
{
    /// <summary>The CUPS PDF printer "PDF" that .ci/run adds; its PDFs land in ~/PDF.</summary>
    public static class PdfPrinter
    {
        /// <summary>
        /// The text (pdftotext, which CUPS brings) of the PDFs printed since the given time, read
        /// again for up to a minute until it holds the expected text: the printer writes its file a
        /// moment after the job.
        /// </summary>
        public static string PrintedSince(DateTime start, string expected)
        {
            string pdfs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF"), printed = "";
            for (int i = 0; i < 120 && !printed.Contains(expected); i++, Thread.Sleep(500))
                printed = string.Join("\n", (Directory.Exists(pdfs) ? Directory.GetFiles(pdfs, "*.pdf") : new string[0])
                    .Where(f => File.GetLastWriteTime(f) >= start).Select(f =>
                    {
                        using (var p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + f + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }))
                            return p.StandardOutput.ReadToEnd();
                    }));
            return printed;
        }
    }
}
