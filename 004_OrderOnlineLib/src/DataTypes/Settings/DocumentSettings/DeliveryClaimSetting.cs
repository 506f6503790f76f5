/*
 * Creates delivery-claim document settings; the base constructor fixes the type and a unique id
 * before the name and template are set.
 */
using OrderOnlineLib.Helpers;

namespace OrderOnlineLib.DataTypes.Settings.DocumentSettings
{
    /// <summary>
    /// The delivery claim settings
    /// </summary>
    public class DeliveryClaimSetting : DocumentSetting
    {
        /// <summary>
        /// The base constructor picks an id that existing delivery-claim settings do not already
        /// use.
        /// </summary>
        public DeliveryClaimSetting() : base(Enums.DocumentType.DeliveryClaim)
        {
            DocumentName = Defs.GetDocumentName(Enums.DocumentType.DeliveryClaim);
            ReportTemplate = TemplateFilesHelper.GetPathFor(TemplateFilesHelper.TemplateFiles.DeliveryClaim);
        }
    }
}
