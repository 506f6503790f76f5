// Stand-in for the PrinterCE printing library of Windows Mobile. This machine has no such
// printer: SelectPrinter fails with PrinterCEException, and so does any drawing without a
// selected printer. The licence key given to the constructor is not checked or accepted.
using System;

namespace FieldSoftware.PrinterCE_NetCF
{
    public class PrinterCEException : Exception
    {
        public PrinterCEException(string message) : base(message) { }
    }

    public class PrinterCE
    {
        public PrinterCE(string licenseKey) { }

        public double TextY { get; set; }
        public int FontSize { get; set; }
        public bool FontBold { get; set; }

        /// <summary>Chooses the printer, with or without asking the user.</summary>
        public void SelectPrinter(bool ask) => throw new PrinterCEException("No printer is installed.");

        static void Require() => throw new PrinterCEException("No printer selected.");

        public void DrawPicture(string file, double x, double y, double width, double height, bool keepAspect) => Require();
        public void DrawText(string text) => Require();
        public void DrawText(string text, double x, double y) => Require();
        public void EndDoc() => Require();
        public void ShutDown() { }
    }
}
