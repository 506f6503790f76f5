/*
 * Declares client-side contracts for RemObjects SDK services: the synchronous interfaces derive
 * from IROService and the asynchronous ones from IROService_Async. Each asynchronous operation is
 * a pair. BeginX takes the call's inputs plus an AsyncCallback and a user-data object and returns
 * an IAsyncResult. EndX takes that same IAsyncResult and yields the return value and any out
 * parameters. A caller must keep the IAsyncResult from Begin and hand it to the matching End.
 * IOrderOnlineService extends IMassService and its async form extends IMassService_Async, so an
 * order-online client gets the mass-service operations plus document settings and printer lookup.
 */
namespace NorriNia
{
  using System;
  
  using RemObjects.SDK;

  #region  Interfaces

  /// <summary>
  /// Defines the interface IMassService_Async
  /// </summary>
  public interface IMassService_Async : RemObjects.SDK.IROService_Async
  {
    /// <summary>
    /// The block number goes in at Begin, and the block's contents come back only from
    /// EndDownloadBlock as a RemObjects Binary.
    /// </summary>
    IAsyncResult BeginDownloadBlock(int Blockno, AsyncCallback __Callback, object __UserData);
    RemObjects.SDK.Types.Binary EndDownloadBlock(IAsyncResult __AsyncResult);
    IAsyncResult BegingetPrinterList(AsyncCallback __Callback, object __UserData);
    string[] EndgetPrinterList(IAsyncResult __AsyncResult);
    IAsyncResult BegingetServerVersion(AsyncCallback __Callback, object __UserData);
    TVersionInfo EndgetServerVersion(IAsyncResult __AsyncResult);
    /// <summary>
    /// Here userid is a string, while BeginSokkund declares it as int; each call must get the type
    /// its own signature declares.
    /// </summary>
    IAsyncResult BegingetSettings(string accesskey, string userid, AsyncCallback __Callback, object __UserData);
    TProperty[] EndgetSettings(IAsyncResult __AsyncResult);
    IAsyncResult BeginHamtaArtiklar(string filter, AsyncCallback __Callback, object __UserData);
    TArtikel[] EndHamtaArtiklar(IAsyncResult __AsyncResult);
    IAsyncResult BeginHamtaBestallningar(string accesskey, string artnr, AsyncCallback __Callback, object __UserData);
    TBestallning[] EndHamtaBestallningar(IAsyncResult __AsyncResult);
    IAsyncResult BeginHamtaFakturaInformation(string accesskey, int fakturanr, AsyncCallback __Callback, object __UserData);
    TInvoice EndHamtaFakturaInformation(IAsyncResult __AsyncResult);
    IAsyncResult BeginHamtaInpriser(string accesskey, string artnr, AsyncCallback __Callback, object __UserData);
    TInkopsPris[] EndHamtaInpriser(IAsyncResult __AsyncResult);
    IAsyncResult BeginHamtaInstallningar(string accesskey, AsyncCallback __Callback, object __UserData);
    TSetting EndHamtaInstallningar(IAsyncResult __AsyncResult);
    IAsyncResult BeginHamtaKunder(string filter, AsyncCallback __Callback, object __UserData);
    TKund[] EndHamtaKunder(IAsyncResult __AsyncResult);
    IAsyncResult BeginHamtaLeveransAdresser(string accesskey, string kundnr, AsyncCallback __Callback, object __UserData);
    TAdress[] EndHamtaLeveransAdresser(IAsyncResult __AsyncResult);
    IAsyncResult BeginHamtaLeveranssatt(string accesskey, AsyncCallback __Callback, object __UserData);
    TLevsattet[] EndHamtaLeveranssatt(IAsyncResult __AsyncResult);
    IAsyncResult BeginHamtaOrder(string accesskey, int ordernr, AsyncCallback __Callback, object __UserData);
    TOrder EndHamtaOrder(IAsyncResult __AsyncResult);
    IAsyncResult BeginHamtaProjekt(string projektnr, AsyncCallback __Callback, object __UserData);
    TProjekt EndHamtaProjekt(IAsyncResult __AsyncResult);
    IAsyncResult BeginHamtaProjektLista(TProjektSelectionMode urval, AsyncCallback __Callback, object __UserData);
    TProjekt[] EndHamtaProjektLista(IAsyncResult __AsyncResult);
    IAsyncResult BeginHamtaReferenser(string accesskey, string typ, string kundnr, AsyncCallback __Callback, object __UserData);
    TReferens[] EndHamtaReferenser(IAsyncResult __AsyncResult);
    IAsyncResult BeginHamtaSokTexter(string accesskey, AsyncCallback __Callback, object __UserData);
    string[] EndHamtaSokTexter(IAsyncResult __AsyncResult);
    IAsyncResult BeginHamtaTexter(AsyncCallback __Callback, object __UserData);
    string[] EndHamtaTexter(IAsyncResult __AsyncResult);
    IAsyncResult BeginKastaUtAnvandare(string GUID, AsyncCallback __Callback, object __UserData);
    bool EndKastaUtAnvandare(IAsyncResult __AsyncResult);
    IAsyncResult BeginKollaLicens(string GUID, AsyncCallback __Callback, object __UserData);
    bool EndKollaLicens(IAsyncResult __AsyncResult);
    IAsyncResult BeginListaKlaraOrder(string accesskey, AsyncCallback __Callback, object __UserData);
    TOrderinfo[] EndListaKlaraOrder(IAsyncResult __AsyncResult);
    IAsyncResult BeginLogIn(string accesskey, string username, string password, AsyncCallback __Callback, object __UserData);
    TUserData EndLogIn(IAsyncResult __AsyncResult);
    IAsyncResult BeginPrinterUppg(string CustomerNumber, AsyncCallback __Callback, object __UserData);
    TPrinterUppg EndPrinterUppg(IAsyncResult __AsyncResult);
    IAsyncResult BeginSkapaKund(string accesskey, TKund customer, AsyncCallback __Callback, object __UserData);
    string EndSkapaKund(IAsyncResult __AsyncResult);
    IAsyncResult BeginSkapaOffert(TOrderhuvud Huvud, TOrderrad[] Rader, string accesskey, AsyncCallback __Callback, object __UserData);
    int EndSkapaOffert(IAsyncResult __AsyncResult);
    /// <summary>
    /// The head and rows go in as separate arguments, together with accesskey, an int
    /// skickaSvarSom, the levereraOrder flag and a TSignature. The result arrives as an int from
    /// EndSkapaOrder.
    /// </summary>
    IAsyncResult BeginSkapaOrder(TOrderhuvud Orderhuvud, TOrderrad[] Orderrader, string accesskey, int skickaSvarSom, bool levereraOrder, TSignature signature, AsyncCallback __Callback, object __UserData);
    int EndSkapaOrder(IAsyncResult __AsyncResult);
    IAsyncResult BeginSkrivUtFoljesedel(string accesskey, long doknr, AsyncCallback __Callback, object __UserData);
    void EndSkrivUtFoljesedel(IAsyncResult __AsyncResult);
    IAsyncResult BeginSkrivUtOrderErk(string accesskey, long doknr, AsyncCallback __Callback, object __UserData);
    void EndSkrivUtOrderErk(IAsyncResult __AsyncResult);
    IAsyncResult BeginSokartikel(string sokvarde, TArtikelsokFalt falt, string prislista, string accesskey, AsyncCallback __Callback, object __UserData);
    /// <summary>
    /// The search returns two parts: the array is the return value and searchresult is an out
    /// parameter. Only End can fill it, because Begin returns before the reply exists. EndSokkund
    /// and EndSokOrder follow the same shape.
    /// </summary>
    TArtikel[] EndSokartikel(IAsyncResult __AsyncResult, out TSearchResult searchresult);
    IAsyncResult BeginSokkund(string sokvarde, TKundsokFalt falt, string accesskey, int userid, bool ignoreFilter, string startFromValue, AsyncCallback __Callback, object __UserData);
    TKund[] EndSokkund(IAsyncResult __AsyncResult, out TSearchResult searchresult);
    IAsyncResult BeginSokOrder(string sokvarde, TOrderSokFalt sokfalt, TOrderSokData sokdata, string accesskey, string userid, AsyncCallback __Callback, object __UserData);
    TOrderinfo[] EndSokOrder(IAsyncResult __AsyncResult, out TSearchResult searchresult);
    IAsyncResult BeginTestService(string param1, string param2, AsyncCallback __Callback, object __UserData);
    string EndTestService(IAsyncResult __AsyncResult);
    IAsyncResult BeginUppdateraKund(TKund Kunduppg, string accesskey, AsyncCallback __Callback, object __UserData);
    TKund EndUppdateraKund(IAsyncResult __AsyncResult);
    IAsyncResult BeginUppdateraKundRatingBC(string kundnr, AsyncCallback __Callback, object __UserData);
    TKund EndUppdateraKundRatingBC(IAsyncResult __AsyncResult);
    IAsyncResult BeginUppdateraLicens(bool force, AsyncCallback __Callback, object __UserData);
    /// <summary>
    /// This End returns nothing directly. Its results are the licence and isTemp out parameters,
    /// both available only once End is called.
    /// </summary>
    void EndUppdateraLicens(IAsyncResult __AsyncResult, out TLicensUppgifter licence, out bool isTemp);
    IAsyncResult BeginGetPricelists(TGetPricelistsRequest request, AsyncCallback __Callback, object __UserData);
    TGetPricelistsResponse EndGetPricelists(IAsyncResult __AsyncResult);
    IAsyncResult BeginGetCustomerTimeRegistrationData(TGetTimeRegistrationRequest request, AsyncCallback __Callback, object __UserData);
    TGetTimeRegistrationResponse EndGetCustomerTimeRegistrationData(IAsyncResult __AsyncResult);
  }

  /// <summary>
  /// Defines the interface IOOPrintService
  /// </summary>
  public interface IOOPrintService : RemObjects.SDK.IROService
  {
    /// <summary>
    /// Each print call takes one request object and returns one response object directly, blocking
    /// until the reply arrives.
    /// </summary>
    TPrintPicklistResponse PrintPicklist(TPrintPicklistRequest request);
    TPrintDispatchNoteResponse PrintDispatchNote(TPrintDispatchNoteRequest request);
    TPrintOrderAckResponse PrintOrderAck(TPrintOrderAckRequest request);
    /// <summary>
    /// This GetPrinters takes no argument and returns names as strings.
    /// IOrderOnlineService.GetPrinters instead takes a TPrinterRequest and returns a
    /// TPrinterResponse; they are separate operations on different services.
    /// </summary>
    string[] GetPrinters();
    bool TestService();
  }

  /// <summary>
  /// Defines the interface IOOPrintService_Async
  /// </summary>
  public interface IOOPrintService_Async : RemObjects.SDK.IROService_Async
  {
    /// <summary>
    /// Mirrors IOOPrintService: each of its five operations becomes a Begin/End pair with the same
    /// inputs and the same result type.
    /// </summary>
    IAsyncResult BeginPrintPicklist(TPrintPicklistRequest request, AsyncCallback __Callback, object __UserData);
    TPrintPicklistResponse EndPrintPicklist(IAsyncResult __AsyncResult);
    IAsyncResult BeginPrintDispatchNote(TPrintDispatchNoteRequest request, AsyncCallback __Callback, object __UserData);
    TPrintDispatchNoteResponse EndPrintDispatchNote(IAsyncResult __AsyncResult);
    IAsyncResult BeginPrintOrderAck(TPrintOrderAckRequest request, AsyncCallback __Callback, object __UserData);
    TPrintOrderAckResponse EndPrintOrderAck(IAsyncResult __AsyncResult);
    IAsyncResult BeginGetPrinters(AsyncCallback __Callback, object __UserData);
    string[] EndGetPrinters(IAsyncResult __AsyncResult);
    IAsyncResult BeginTestService(AsyncCallback __Callback, object __UserData);
    bool EndTestService(IAsyncResult __AsyncResult);
  }

  /// <summary>
  /// Defines the interface IOrderOnlineService which extends IMassService
  /// </summary>
  public interface IOrderOnlineService : IMassService, RemObjects.SDK.IROService
  {
    TDocumentSettingsResponse GetDocumentSettings(TDocumentSettingsRequest Request);
    TPrinterResponse GetPrinters(TPrinterRequest request);
  }

  /// <summary>
  /// Defines the interface IOrderOnlineService_Async which extends IMassService_Async
  /// </summary>
  public interface IOrderOnlineService_Async : IMassService_Async
  {
    /// <summary>
    /// These two pairs are the only additions to IMassService_Async; every other async operation of
    /// this service is inherited from it.
    /// </summary>
    IAsyncResult BeginGetDocumentSettings(TDocumentSettingsRequest Request, AsyncCallback __Callback, object __UserData);
    TDocumentSettingsResponse EndGetDocumentSettings(IAsyncResult __AsyncResult);
    IAsyncResult BeginGetPrinters(TPrinterRequest request, AsyncCallback __Callback, object __UserData);
    TPrinterResponse EndGetPrinters(IAsyncResult __AsyncResult);
  }

  /// <summary>
  /// Defines the interface IUpdateService
  /// </summary>
  public interface IUpdateService : RemObjects.SDK.IROService
  {
    TVersion getServiceVersion();
    TUpdateInformation getUpdateInformation(string application);
    /// <summary>
    /// filedata and filesize are out parameters, so one call returns both the bytes and a size for
    /// the given application, filename and sequence.
    /// </summary>
    void getUpdateFile(string application, string filename, int sequence, out RemObjects.SDK.Types.Binary filedata, out long filesize);
    void triggerUpdate(string version);
  }

  /// <summary>
  /// Defines the interface IUpdateService_Async
  /// </summary>
  public interface IUpdateService_Async : RemObjects.SDK.IROService_Async
  {
    IAsyncResult BegingetServiceVersion(AsyncCallback __Callback, object __UserData);
    TVersion EndgetServiceVersion(IAsyncResult __AsyncResult);
    IAsyncResult BegingetUpdateInformation(string application, AsyncCallback __Callback, object __UserData);
    TUpdateInformation EndgetUpdateInformation(IAsyncResult __AsyncResult);
    /// <summary>
    /// Only the inputs (application, filename, sequence) go into BegingetUpdateFile. The two
    /// outputs move to EndgetUpdateFile.
    /// </summary>
    IAsyncResult BegingetUpdateFile(string application, string filename, int sequence, AsyncCallback __Callback, object __UserData);
    void EndgetUpdateFile(IAsyncResult __AsyncResult, out RemObjects.SDK.Types.Binary filedata, out long filesize);
    /// <summary>
    /// triggerUpdate returns nothing, so EndtriggerUpdate is void, yet it still has to be called
    /// with the IAsyncResult to complete the pair.
    /// </summary>
    IAsyncResult BegintriggerUpdate(string version, AsyncCallback __Callback, object __UserData);
    void EndtriggerUpdate(IAsyncResult __AsyncResult);
  }
  #endregion Interfaces
}
