/*
 * Customer search fields, each tagged with display text through DescriptionAttribute, which is
 * read via reflection. CustomerExactNr is member zero and the default.
 */
using System.ComponentModel;

namespace OO4Service
{
    public enum SearchCustomerField
    {
        [Description("Kundnr, exakt.")]
        CustomerExactNr,
        [Description("Kundnr, startar med.")]
        CustomerNr,
        [Description("Namn börjar med")]
        Name,
        [Description("Address innehåller med")]
        Address,
        [Description("Kortnamn innehåller")]
        ShortName,
        [Description("Leveransadress")]
        ShippingAddress,
        [Description("Leveransnamn")]
        ShippingName,
        [Description("Försäljare")]
        SalesPerson,
        [Description("Sortbegr.")]
        SortingField,
        [Description("Telefon.")]
        Telephone,
        /// <summary>
        /// Carries the same Description text as Telephone, so a lookup from description back to
        /// member cannot tell the two apart.
        /// </summary>
        [Description("Telefon.")]
        Mix1,
        /// <summary>
        /// OrgNr and OrgNrExact differ only in matching, so keep both when adding match rules.
        /// </summary>
        [Description("Organisationsnr.")]
        OrgNr,
        [Description("Organisationsnr (Exakt).")]
        OrgNrExact
    }
}
