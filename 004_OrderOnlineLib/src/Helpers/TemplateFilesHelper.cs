/*
 * Maps template enum values to fixed .frx file names and joins each name with the Templates folder
 * from FileSystemHelper.
 */
using System;
using System.ComponentModel;



using Settings = OrderOnlineLib.Settings;
using LogLog = OrderOnlineLib.Controllers.LogLog;
using Defs = OrderOnlineLib.Defs;

namespace OrderOnlineLib.Helpers
{
    public static class TemplateFilesHelper
    {
        public static string BaseFolder
        {
            get;
            set;
        }

        /// <summary>
        /// NA has no case in GetFileName, so that method throws NotImplementedException for it.
        /// </summary>
        public enum TemplateFiles
        {
            OrderAck,
            Invoice, 
            DeliveryNote,
            Picklist,
            NA,
            [Description("Leveransbesked")] 
            DeliveryClaim
        }

        public const string OrderAckFileName = "OrderAck.frx";
        public const string InvoiceFilename = "Invoice.frx";
        public const string DeliveryNoteFilename = "DeliveryNote.frx";
        public const string PickListFilename = "PickList.frx";             
        public const string DeliveryClaimFilename = "DeliveryClaim.frx";

        /// <summary>
        /// Each listed value returns its constant, so TemplateFiles.Invoice gives "Invoice.frx".
        /// The result is a bare file name, not a path.
        /// </summary>
        public static string GetFileName(TemplateFiles item)
        {
            switch (item)
            {
                case TemplateFiles.OrderAck:
                    return OrderAckFileName;
                case TemplateFiles.Invoice:
                    return InvoiceFilename;
                case TemplateFiles.DeliveryNote:
                    return DeliveryNoteFilename;
                case TemplateFiles.Picklist:
                    return PickListFilename;
                case TemplateFiles.DeliveryClaim:
                    return DeliveryClaimFilename;
                default:
                    throw new NotImplementedException("Not implemented for item: " + item.ToString());
            }
        }

        /// <summary>
        /// Unlike FileSystemHelper.GetDefaultTemplateFilename, this neither strips a "file:\"
        /// prefix nor throws. Any failure, such as passing NA, is logged and an empty string is
        /// returned, so callers must check for it.
        /// </summary>
        internal static string GetPathFor(TemplateFiles templateFiles)
        {
            string returnValue = String.Empty;

            try
            {
                string templateFolder = FileSystemHelper.GetApplicationFolder(Defs.ApplicationFolders.Templates);

                string templateFileName = TemplateFilesHelper.GetFileName(templateFiles);

                returnValue = System.IO.Path.Combine(templateFolder, templateFileName);
            }
            catch (Exception e)
            {
                LogLog.Instance.ItemError("Kunde inte hämta ut standard template namn", e);
            }

            return returnValue;
        }
    }
}
