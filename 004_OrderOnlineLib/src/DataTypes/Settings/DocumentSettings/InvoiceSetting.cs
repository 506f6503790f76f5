/*
 * Creates invoice document settings with the invoice's default name and template path.
 */
using OrderOnlineLib.Helpers;

namespace OrderOnlineLib.DataTypes.Settings.DocumentSettings
{
    /// <summary>
    /// The Invoice document settings
    /// </summary>
    public class InvoiceSetting : DocumentSetting
    {
        /// <summary>
        /// The base constructor picks a free id: with the default id D and D_0 already taken by
        /// invoice settings, it assigns D_1.
        /// </summary>
        public InvoiceSetting() : base(Enums.DocumentType.Invoice)
        {
            DocumentName = Defs.GetDocumentName(Enums.DocumentType.Invoice);
            ReportTemplate = TemplateFilesHelper.GetPathFor(TemplateFilesHelper.TemplateFiles.Invoice);
        }
    }
}
