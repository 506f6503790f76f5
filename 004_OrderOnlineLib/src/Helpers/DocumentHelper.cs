/*
 * Maps a document type to its fixed document id and looks up the matching entry in
 * Settings.DocumentSettings. GetDefaultSettings calls GetDefaultIdFor first. A type with no
 * mapping throws NotImplementedException before any lookup is made, and a mapped id with no
 * matching setting throws a plain Exception.
 */
using System;
using System.Linq;


using Settings = OrderOnlineLib.Settings;

using DocumentSetting = OrderOnlineLib.DataTypes.Settings.DocumentSettings.DocumentSetting;

namespace OrderOnlineLib.Helpers
{
    public class DocumentHelper
    {
        public const string OrderAckId = "OrderErkannande";
        public const string InvoiceId = "Faktura";
        public const string PickListId = "Plocklista";
        public const string DeliveryNoteId = "Foljesedel";
        public const string DeliveryClaimId = "Leveransbesked";

        public static DocumentSetting GetDefaultSettings(DataTypes.Settings.Enums.DocumentType type, bool pda = false)
        {
            string typeStr = GetDefaultIdFor(type, pda);

            // Both ids go through ToUpper, so the match ignores case. DocumentType.Invoice gives
            // "Faktura", which also finds a setting stored as "FAKTURA". When several settings
            // match, the first in settings order wins.
            DocumentSetting returnValue = Settings.DocumentSettings.Where(x => x.DocumentId.ToUpper().Equals(typeStr.ToUpper())).FirstOrDefault();

            // A missing setting is treated as an error rather than returned, so callers never get
            // null back.
            if (returnValue == null)
            {
                throw new Exception(String.Format("Kunde inte hitta dokumentinställning med namn {0}", typeStr));
            }

            return returnValue;
        }

        

        public static string GetDefaultIdFor(DataTypes.Settings.Enums.DocumentType type, bool pda = false)
        {
            string returnValue = String.Empty;            

            switch (type)
            {
                case DataTypes.Settings.Enums.DocumentType.DeliveryNote:
                    returnValue = OrderOnlineLib.Helpers.DocumentHelper.DeliveryNoteId; 
                    break;
                case DataTypes.Settings.Enums.DocumentType.Invoice: 
                    returnValue = OrderOnlineLib.Helpers.DocumentHelper.InvoiceId;
                    break;                
                case DataTypes.Settings.Enums.DocumentType.OrderAck:
                    returnValue = OrderOnlineLib.Helpers.DocumentHelper.OrderAckId;
                    break;
                case DataTypes.Settings.Enums.DocumentType.Picklist:
                    returnValue = OrderOnlineLib.Helpers.DocumentHelper.PickListId; 
                    break;
                case DataTypes.Settings.Enums.DocumentType.DeliveryClaim:
                    returnValue = OrderOnlineLib.Helpers.DocumentHelper.DeliveryClaimId;
                    break;
                // Any enum value not listed above ends up in this throw.
                default: throw new NotImplementedException(String.Format("ingen std dokumentid för {0}, pda", type.ToString()));
            }

            return returnValue;
        }
    }
}
