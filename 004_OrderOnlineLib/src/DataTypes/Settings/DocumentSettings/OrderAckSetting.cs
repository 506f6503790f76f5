/*
 * Creates order-acknowledgement document settings, filling in the type's default name and template
 * once the base constructor has run.
 */
using OrderOnlineLib.Helpers;

namespace OrderOnlineLib.DataTypes.Settings.DocumentSettings
{
    /// <summary>
    /// The Ordre Acknowledgment Settings
    /// </summary>
    public class OrderAckSetting : DocumentSetting
    {
        public OrderAckSetting() : base(Enums.DocumentType.OrderAck)
        {
            // Replaces the generic profile name from the base constructor.
            DocumentName = Defs.GetDocumentName(Enums.DocumentType.OrderAck);
            ReportTemplate = TemplateFilesHelper.GetPathFor(TemplateFilesHelper.TemplateFiles.OrderAck);
        }
    }
}
