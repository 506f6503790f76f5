/*
 * Creates pick-list document settings; the base constructor supplies the defaults, the type and a
 * unique id.
 */
using OrderOnlineLib.Helpers;

namespace OrderOnlineLib.DataTypes.Settings.DocumentSettings
{
    public class PicklistSetting : DocumentSetting
    {
        /// <summary>
        /// The pick list settings
        /// </summary>
        public PicklistSetting() : base(Enums.DocumentType.Picklist)
        {
            DocumentName = Defs.GetDocumentName(Enums.DocumentType.Picklist);
            // The path comes from TemplateFilesHelper's pick-list entry.
            ReportTemplate = TemplateFilesHelper.GetPathFor(TemplateFilesHelper.TemplateFiles.Picklist);
        }
    }
}
