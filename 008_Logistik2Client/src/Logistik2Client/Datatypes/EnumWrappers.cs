using System.ComponentModel;

namespace Logistik2Client.Datatypes.EnumWrappers
{
    /// <summary>
    /// Search fields for orders to pick, with display texts for the search combo. Same values as
    /// TSearchOrderForPick.
    /// </summary>
    public enum TSearchOrderForPick_Wrapper
    {
        [Description("Alla")]
        all = TSearchOrderForPick.All,
        [Description("Speditör")]
        dispatcher = TSearchOrderForPick.Dispatcher,
        [Description("Ordernr")]
        orderno = TSearchOrderForPick.Orderno,
        [Description("Kundnr")]
        customerno = TSearchOrderForPick.CustomerNo,
        [Description("Kundnamn")]
        customername = TSearchOrderForPick.CustomerName,
        [Description("Del av ordernr")]
        ordernopartial = TSearchOrderForPick.OrderNoPartial
    }

    /// <summary>
    /// Article search fields with display texts. Same values as TLogArtikelsokFalt.
    /// </summary>
    public enum TArtikelsokFalt_Wrapper
    {
        [Description("Artnr (del av)")]
        artnr_fuzzy = TLogArtikelsokFalt.artnr_fuzzy,
        [Description("Benämning")]
        ben = TLogArtikelsokFalt.ben,
        [Description("Streckkod")]
        streckkod = TLogArtikelsokFalt.streckkod,
        [Description("Artnr")]
        artnr_exakt = TLogArtikelsokFalt.artnr_exakt,
        [Description("Artnr (Visma)")]
        artnr_visma = TLogArtikelsokFalt.artnr_visma,
        [Description("Streckkod (Visma)")]
        streckkod_visma = TLogArtikelsokFalt.streckkod_visma
    }

    /// <summary>
    /// Supplier search fields with display texts. Same values as TLevSokFalt.
    /// </summary>
    public enum TLevSokFalt_Wrapper
    {
        [Description("Levnr")]
        levnr = TLevSokFalt.levnr,
        [Description("Levnamn")]
        levnamn = TLevSokFalt.levnamn
    }
}
