/*
 * Order search fields as a plain enum; Ordernr is zero, so an unset value means Ordernr.
 */
using System.Xml.Serialization;

namespace OO4Service
{
    public enum SearchOrderFields
    {
        Ordernr,
        Kundnr,
        Kundnamn,
        Orgnr,
        Orderdat,
        Levdat,
        Fakturanr,
        Smart,
        Varreferens,
        Levadress,
        Somfakturadatum
    }
}
