// Stand-in for the PrinterCE printing library of Windows Mobile: one printer that prints to files.
// SelectPrinter selects it; the drawing calls are kept in order, one line each (text with its
// position and font, pictures by file name); EndDoc writes the document as a text file into the
// folder "PrinterCE" beside the program (PrinterCE/<date>-<time>-<n>.txt) and starts the next.
// A text line moves TextY down by its font's height (FontSize points at 20 twips each).
// The licence key given to the constructor is not checked or accepted.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace FieldSoftware.PrinterCE_NetCF
{
    public class PrinterCEException : Exception
    {
        public PrinterCEException(string message) : base(message) { }
    }

    public class PrinterCE
    {
        static readonly string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrinterCE");
        static int documents;
        readonly List<string> lines = new List<string>();

        public PrinterCE(string licenseKey) { }

        public double TextY { get; set; }
        public int FontSize { get; set; } = 10;
        public bool FontBold { get; set; }

        /// <summary>Chooses the printer, with or without asking the user: there is one.</summary>
        public void SelectPrinter(bool ask) { }

        public void DrawPicture(string file, double x, double y, double width, double height, bool keepAspect)
        {
            lines.Add(string.Format(CultureInfo.InvariantCulture, "picture {0},{1} {2}x{3}: {4}", x, y, width, height, file));
        }

        /// <summary>Text on the current line, at the left edge.</summary>
        public void DrawText(string text) => DrawText(text, 0, TextY);

        public void DrawText(string text, double x, double y)
        {
            lines.Add(string.Format(CultureInfo.InvariantCulture, "text {0},{1} {2}pt{3}: {4}", x, y, FontSize, FontBold ? " bold" : "", text));
            TextY = y + FontSize * 20;
        }

        public void EndDoc()
        {
            Directory.CreateDirectory(folder);
            File.WriteAllLines(Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + Interlocked.Increment(ref documents) + ".txt"), lines);
            lines.Clear();
            TextY = 0;
        }

        public void ShutDown() { }
    }
}
