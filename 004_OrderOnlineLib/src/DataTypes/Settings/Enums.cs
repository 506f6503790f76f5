/*
 * Lists the document kinds used by the document settings, each tagged with a Description attribute
 * that holds a display label.
 */
using System.ComponentModel;

namespace OrderOnlineLib.DataTypes.Settings
{
    public class Enums
    {
        public enum DocumentType
        {
            [Description("Följsedel")]
            DeliveryNote,
            [Description("Orderbekräftelse")]
            OrderAck,
            [Description("Faktura")]
            Invoice,
            [Description("Plocklista")]
            Picklist,
            /// <summary>
            /// NA and Default have no case in DocumentSetting.GetNameForDocument, so it shows their
            /// enum names instead.
            /// </summary>
            [Description("N/A")]
            NA,
            [Description("Leveransbesked")]
            DeliveryClaim,
            [Description("Default")]
            Default
        }
    }
}
