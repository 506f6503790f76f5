using System.ComponentModel;

namespace OO4Service
{
    /// <summary>
    /// The descriptions are user-facing labels. Mix1 carries the same label as Telephone, so the
    /// two cannot be told apart by label alone.
    /// </summary>
    public enum SearchCustomerField
    {
        [Description("Kundnr, exakt.")]
        NrExact,
        [Description("Kundnr, startar med.")]
        NrStartsWith,
        [Description("Namn börjar med")]
        NameStartsWith,
        [Description("Address innehåller med")]
        Address,
        [Description("Kortnamn innehåller")]
        ShortName,
        [Description("Leveransadress")]
        DeliveryAddress,
        [Description("Leveransnamn")]
        DeliveryName,
        [Description("Försäljare")]
        Salesman,
        [Description("Sortbegr.")]
        SortOrder,
        [Description("Telefon.")]
        Telephone,
        /// <summary>
        /// Shares its description with Telephone; any code that maps labels back to fields must not
        /// assume labels are unique.
        /// </summary>
        [Description("Telefon.")]
        Mix1,
        /// <summary>
        /// OrgNo and OrgNoExact differ only in matching, so keep both when adding match rules.
        /// </summary>
        [Description("Organisationsnr.")]
        OrgNo,
        [Description("Organisationsnr (Exakt).")]
        OrgNoExact
    }
}
