/*
 * Lists the printers installed on the local machine and the name of the default printer.
 * GetLocalPrinters(WCFPrinterRequest) does the work and logs any failure before rethrowing it. The
 * parameterless overload and GetDefaultPrinter each call it and return one field of its response.
 */
using OO4Service;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace OrderOnlineLib.Controllers
{
    public class PrinterController
    {
        public WCFPrinterResponse GetLocalPrinters(WCFPrinterRequest request)
        {
            LogLog.Instance.CategoryOpen("Hämtar lokala skrivare");
            try
            {
                PrinterSettings.StringCollection col = PrinterSettings.InstalledPrinters;
                var arr = new string[col.Count];
                // Indexed: Mono's StringCollection has no CopyTo.
                for (int i = 0; i < col.Count; i++) arr[i] = col[i];

                // A new PrinterSettings starts out on the system default printer, so its
                // PrinterName is the default printer's name.
                var defaultPrinter = new PrinterSettings();

                return new WCFPrinterResponse() { Printers = arr, DefaultPrinter = defaultPrinter.PrinterName };
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte hämta ut skrivare", ex);
                throw;
            }
            finally
            {
                // Pairs with the CategoryOpen above and runs whether or not the lookup failed.
                LogLog.Instance.CategoryClose("");
            }
        }
        public String[] GetLocalPrinters()
        {
            try
            {
                // The lookup reads nothing from the request, so an empty one is enough.
                var filter = new WCFPrinterRequest();
                return GetLocalPrinters(filter).Printers;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte hämta ut lokala skrivare");
                throw ex;
            }
        }

        public String GetDefaultPrinter()
        {
            try
            {
                var filter = new WCFPrinterRequest();
                return GetLocalPrinters(filter).DefaultPrinter;
            }
            catch (Exception ex)
            {
                LogLog.Instance.ItemError("Kunde inte hämta ut lokala skrivare");
                throw ex;
            }
        }
    }
}
