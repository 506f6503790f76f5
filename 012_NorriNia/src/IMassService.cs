/*
 * Declares another synchronous RemObjects SDK service contract with its own set of remote calls.
 * Each method sends its arguments and returns the reply in one call. Some methods take an
 * accesskey argument, while others, such as HamtaArtiklar and HamtaKunder, take only a filter
 * string. A few return extra values through out parameters.
 */
using RemObjects.SDK;
using RemObjects.SDK.Types;


namespace NorriNia
{
  /// <summary>
  /// Some method names also appear on ILogistik_SPCS_Server, but getSettings here also takes a
  /// userid, so the two contracts cannot stand in for each other.
  /// </summary>
  public interface IMassService : RemObjects.SDK.IROService
  {
    Binary DownloadBlock(int Blockno);
    string[] getPrinterList();
    TVersionInfo getServerVersion();
    TProperty[] getSettings(string accesskey, string userid);
    TArtikel[] HamtaArtiklar(string filter);
    TBestallning[] HamtaBestallningar(string accesskey, string artnr);
    TInvoice HamtaFakturaInformation(string accesskey, int fakturanr);
    TInkopsPris[] HamtaInpriser(string accesskey, string artnr);
    TSetting HamtaInstallningar(string accesskey);
    TKund[] HamtaKunder(string filter);
    TAdress[] HamtaLeveransAdresser(string accesskey, string kundnr);
    TLevsattet[] HamtaLeveranssatt(string accesskey);
    TOrder HamtaOrder(string accesskey, int ordernr);
    TProjekt HamtaProjekt(string projektnr);
    TProjekt[] HamtaProjektLista(TProjektSelectionMode urval);
    TReferens[] HamtaReferenser(string accesskey, string typ, string kundnr);
    string[] HamtaSokTexter(string accesskey);
    string[] HamtaTexter();
    bool KastaUtAnvandare(string GUID);
    bool KollaLicens(string GUID);
    TOrderinfo[] ListaKlaraOrder(string accesskey);
    TUserData LogIn(string accesskey, string username, string password);
    TPrinterUppg PrinterUppg(string CustomerNumber);
    string SkapaKund(string accesskey, TKund customer);
    int SkapaOffert(TOrderhuvud Huvud, TOrderrad[] Rader, string accesskey);
    int SkapaOrder(TOrderhuvud Orderhuvud, TOrderrad[] Orderrader, string accesskey, int skickaSvarSom, bool levereraOrder, TSignature signature);
    void SkrivUtFoljesedel(string accesskey, long doknr);
    void SkrivUtOrderErk(string accesskey, long doknr);
    TArtikel[] Sokartikel(string sokvarde, TArtikelsokFalt falt, string prislista, string accesskey, out TSearchResult searchresult);
    /// <summary>
    /// The out searchresult sits in the middle of the parameter list, with ignoreFilter and
    /// startFromValue after it. userid is an int here but a string in SokOrder.
    /// </summary>
    TKund[] Sokkund(string sokvarde, TKundsokFalt falt, string accesskey, int userid, out TSearchResult searchresult, bool ignoreFilter, string startFromValue);
    TOrderinfo[] SokOrder(string sokvarde, TOrderSokFalt sokfalt, TOrderSokData sokdata, string accesskey, string userid, out TSearchResult searchresult);
    string TestService(string param1, string param2);
    TKund UppdateraKund(TKund Kunduppg, string accesskey);
    TKund UppdateraKundRatingBC(string kundnr);
    /// <summary>
    /// Returns nothing directly. Both licence and isTemp are out parameters filled when the call
    /// returns.
    /// </summary>
    void UppdateraLicens(bool force, out TLicensUppgifter licence, out bool isTemp);
    TGetPricelistsResponse GetPricelists(TGetPricelistsRequest request);
TGetTimeRegistrationResponse GetCustomerTimeRegistrationData(TGetTimeRegistrationRequest request);
  }
}
