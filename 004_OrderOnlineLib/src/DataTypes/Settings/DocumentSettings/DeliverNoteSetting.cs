/*
 * Creates delivery-note document settings with the type's default name and report template path.
 */
using OrderOnlineLib.Helpers;

namespace OrderOnlineLib.DataTypes.Settings.DocumentSettings
{
    /// <summary>
    /// The delivery note settings
    /// </summary>
    public class DeliverNoteSetting : DocumentSetting
    {
        public DeliverNoteSetting() : base(Enums.DocumentType.DeliveryNote)
        {
            // Overwrites the generic profile name that the base constructor set.
            DocumentName = Defs.GetDocumentName(Enums.DocumentType.DeliveryNote);
            ReportTemplate = TemplateFilesHelper.GetPathFor(TemplateFilesHelper.TemplateFiles.DeliveryNote);
        }
    }
}
