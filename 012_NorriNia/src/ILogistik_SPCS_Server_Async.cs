/*
 * Declares the asynchronous form of the same service contract, using the .NET Begin/End pattern.
 * Each operation of ILogistik_SPCS_Server becomes a pair. The Begin method takes the original
 * arguments plus an AsyncCallback and a user-data object and returns an IAsyncResult. The End
 * method takes that IAsyncResult and returns the original result type. Out parameters move from
 * the call to the End method, because their values exist only once the reply has arrived, so
 * callers must pass the IAsyncResult from the matching Begin to End to read anything back.
 */
using System;
using RemObjects.SDK;
using RemObjects.SDK.Types;


namespace NorriNia
{
  /// <summary>
  /// Inherits both IROService_Async and IROService, so one implementation is typed as an async
  /// RemObjects service and as a plain one.
  /// </summary>
  public interface ILogistik_SPCS_Server_Async : RemObjects.SDK.IROService_Async, RemObjects.SDK.IROService
  {
    /// <summary>
    /// Service arguments keep the order of the synchronous AterrapporteraOrder, and __Callback and
    /// __UserData are the last two arguments of every Begin method.
    /// </summary>
    System.IAsyncResult BeginAterrapporteraOrder(string accesskey, string Ordernr, TKolli[] kolli, string aprinter, System.DateTime skickas, System.AsyncCallback __Callback, object __UserData);
    /// <summary>
    /// Returns the bool that the synchronous AterrapporteraOrder would have returned, available
    /// only after the reply has arrived.
    /// </summary>
    bool EndAterrapporteraOrder(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BeginAterrapporteraOrderLeverans(int orderno, TLogOrder orderdata, string aPrinter, System.AsyncCallback __Callback, object __UserData);
    bool EndAterrapporteraOrderLeverans(System.IAsyncResult __AsyncResult);
    /// <summary>
    /// Arguments are positional, so swapping two strings here, such as Batchnr and Serienr, still
    /// compiles but sends each value to the other field.
    /// </summary>
    System.IAsyncResult BeginAterrapporteraOrderrad(string accesskey, TAterrapportMode AterrapportMode, string Artnr, double Antal, int Ordernr, int Orderrad, string Batchnr, string Serienr, string Bastfore, System.AsyncCallback __Callback, object __UserData);
    int EndAterrapporteraOrderrad(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BeginAvbrytPlockningOrder(string accesskey, string Ordernr, System.AsyncCallback __Callback, object __UserData);
    bool EndAvbrytPlockningOrder(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BeginGetBookingRowFor(TGetBookingRowForRequest request, System.AsyncCallback __Callback, object __UserData);
    TGetBookingRowForResponse EndGetBookingRowFor(System.IAsyncResult __AsyncResult);
    /// <summary>
    /// Method names keep the casing of the synchronous names, so getBookings becomes
    /// BegingetBookings and EndgetBookings rather than a capitalized form.
    /// </summary>
    System.IAsyncResult BegingetBookings(TGetBookingsRequest request, System.AsyncCallback __Callback, object __UserData);
    TGetBookingsResponse EndgetBookings(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BegingetCountryCodes(string accesskey, System.AsyncCallback __Callback, object __UserData);
    TCountryCode[] EndgetCountryCodes(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BegingetDispatchers(string accesskey, System.AsyncCallback __Callback, object __UserData);
    TDispatcher[] EndgetDispatchers(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BegingetFoljesedelPrintdata(string ordernr, TPrintTemplateParam[] parameterlist, System.AsyncCallback __Callback, object __UserData);
    TPrintTemplate EndgetFoljesedelPrintdata(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BegingetFoljesedelPrintImage(int orderno, string imagetitle, System.AsyncCallback __Callback, object __UserData);
    TPrintTemplateImage EndgetFoljesedelPrintImage(System.IAsyncResult __AsyncResult);
    /// <summary>
    /// Operations without service arguments, such as getGridProperties, take only the callback and
    /// the user data in their Begin method.
    /// </summary>
    System.IAsyncResult BegingetGridProperties(System.AsyncCallback __Callback, object __UserData);
    TGridProperty[] EndgetGridProperties(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BeginGetLicenseFeatures(TGetLicenseFeaturesRequest request, System.AsyncCallback __Callback, object __UserData);
    TGetLicenseFeaturesResponse EndGetLicenseFeatures(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BeginGetOfflineArticles(TGetOffLineArticlesRequest request, System.AsyncCallback __Callback, object __UserData);
    TGetOfflineArticlesResponse EndGetOfflineArticles(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BegingetOrderForDelivery(string accesskey, string ordernr, System.AsyncCallback __Callback, object __UserData);
    TLogOrder EndgetOrderForDelivery(System.IAsyncResult __AsyncResult);
    /// <summary>
    /// Takes no searchresult parameter, because that value only exists once the reply is in and is
    /// returned by EndgetOrdersForDelivery.
    /// </summary>
    System.IAsyncResult BegingetOrdersForDelivery(string accesskey, string searchvalue, TSearchOrderForDelivery searchfield, System.AsyncCallback __Callback, object __UserData);
    /// <summary>
    /// The out parameter follows the IAsyncResult, and the same move applies to getOrdersForPick,
    /// SokArtikel, SokBestallning and SokLeverantor.
    /// </summary>
    TLogOrderinfo[] EndgetOrdersForDelivery(System.IAsyncResult __AsyncResult, out TSearchResult searchresult);
    System.IAsyncResult BegingetOrdersForPick(string accesskey, string searchvalue, TSearchOrderForPick searchfield, System.AsyncCallback __Callback, object __UserData);
    TLogOrderinfo[] EndgetOrdersForPick(System.IAsyncResult __AsyncResult, out TSearchResult searchresult);
    System.IAsyncResult BegingetPackageTypes(string accesskey, System.AsyncCallback __Callback, object __UserData);
    TPackageType[] EndgetPackageTypes(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BegingetPrinterList(System.AsyncCallback __Callback, object __UserData);
    string[] EndgetPrinterList(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BeginGetProfitCentres(TGetProfitCentresRequest request, System.AsyncCallback __Callback, object __UserData);
    TGetProfitCentresReponse EndGetProfitCentres(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BeginGetProjects(TGetProjectsRequest request, System.AsyncCallback __Callback, object __UserData);
    TGetProjectsResponse EndGetProjects(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BegingetServerVersion(System.AsyncCallback __Callback, object __UserData);
    TVersionInfo EndgetServerVersion(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BegingetSettings(string accesskey, System.AsyncCallback __Callback, object __UserData);
    TProperty[] EndgetSettings(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BegingetSupplierReferences(string accesskey, string supplierno, System.AsyncCallback __Callback, object __UserData);
    TReferens[] EndgetSupplierReferences(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BeginGetWaysOfDelivery(TGetWaysOfDeliveryRequest request, System.AsyncCallback __Callback, object __UserData);
    TGetWaysOfDeliveryResponse EndGetWaysOfDelivery(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BegingetWellDefinedSettings(string accesskey, System.AsyncCallback __Callback, object __UserData);
    TServerDefinedSettings EndgetWellDefinedSettings(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BeginHamtaBest(string bestnr, string accesskey, System.AsyncCallback __Callback, object __UserData);
    TBest EndHamtaBest(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BeginHamtaOrder(string Ordernr, string accesskey, System.AsyncCallback __Callback, object __UserData);
    TLogOrder EndHamtaOrder(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BeginInventeraArtikel(string accesskey, string Artnr, double Antal, System.AsyncCallback __Callback, object __UserData);
    bool EndInventeraArtikel(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BeginInventeraArtikelTillDatabas(string accesskey, string Artnr, string Ben, double Antal, string IDnr, System.AsyncCallback __Callback, object __UserData);
    bool EndInventeraArtikelTillDatabas(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BeginLogIn(TROAuth authentication, System.AsyncCallback __Callback, object __UserData);
    bool EndLogIn(System.IAsyncResult __AsyncResult);
    /// <summary>
    /// Has the longest parameter list of the interface: ten service arguments ending in a DateTime,
    /// followed by the callback and the user data.
    /// </summary>
    System.IAsyncResult BeginManuellInleverans(string accesskey, string Artnr, double Antal, string Pris, string Frakt, string Kommentar, string Konto, string Projekt, string Resenhet, System.DateTime Datum, System.AsyncCallback __Callback, object __UserData);
    bool EndManuellInleverans(System.IAsyncResult __AsyncResult);
    /// <summary>
    /// Takes Resenhet before Projekt, while BeginManuellInleverans takes Projekt before Resenhet,
    /// so an argument list cannot be copied from one call to the other in the same order.
    /// </summary>
    System.IAsyncResult BeginManuellUtleverans(string accesskey, string Artnr, double Antal, string Kommentar, string Konto, string Resenhet, string Projekt, System.DateTime Datum, System.AsyncCallback __Callback, object __UserData);
    bool EndManuellUtleverans(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BeginSetOrderDispatcher(string accesskey, string ordernr, string dispatchercode, System.AsyncCallback __Callback, object __UserData);
    /// <summary>
    /// Under the Begin/End pattern the End method is still called for a void operation to complete
    /// it. It simply returns nothing.
    /// </summary>
    void EndSetOrderDispatcher(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BeginSetOrderWayOfDelivery(string accesskey, string orderno, string wayofdelivery, System.AsyncCallback __Callback, object __UserData);
    void EndSetOrderWayOfDelivery(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BeginSkapaBest(string accesskey, TBest bestallning, TCreateBestMode mode, System.AsyncCallback __Callback, object __UserData);
    TCreatedBest[] EndSkapaBest(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BeginSkapaInkommandeFS(string accesskey, TInkommandeFS indata, System.AsyncCallback __Callback, object __UserData);
    int EndSkapaInkommandeFS(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BeginSkrivUtFoljesedel(string accesskey, string ordernr, bool asLeverans, string aprinter, System.AsyncCallback __Callback, object __UserData);
    void EndSkrivUtFoljesedel(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BeginSokArtikel(string Sokvarde, TLogArtikelsokFalt Falt, string Accesskey, System.AsyncCallback __Callback, object __UserData);
    /// <summary>
    /// Names its out parameter metadata rather than searchresult, though the type is the same
    /// TSearchResult.
    /// </summary>
    TLogArtikel[] EndSokArtikel(System.IAsyncResult __AsyncResult, out TSearchResult metadata);
    System.IAsyncResult BeginSokArtikelDatabas(string Sokvarde, TLogArtikelsokFalt Falt, string Accesskey, string LagerID, System.AsyncCallback __Callback, object __UserData);
    /// <summary>
    /// Has no out parameter, matching the synchronous SokArtikelDatabas.
    /// </summary>
    TLogArtikel[] EndSokArtikelDatabas(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BeginSokBestallning(string accesskey, string sokvarde, string sokfalt, System.AsyncCallback __Callback, object __UserData);
    TBest[] EndSokBestallning(System.IAsyncResult __AsyncResult, out TSearchResult searchresult);
    System.IAsyncResult BeginSokLeverantor(string accesskey, string sokvarde, TLevSokFalt sokfalt, System.AsyncCallback __Callback, object __UserData);
    TLeverantor[] EndSokLeverantor(System.IAsyncResult __AsyncResult, out TSearchResult searchresult);
    /// <summary>
    /// Keeps the lowercase store prefix after Begin and passes the signature bitmap as a RemObjects
    /// Binary.
    /// </summary>
    System.IAsyncResult BeginstoreOrderSignature(string orderno, Binary bitmap, System.AsyncCallback __Callback, object __UserData);
    bool EndstoreOrderSignature(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BeginUppdateraLagerplats(TUppdateraLagerplatsRequest request, System.AsyncCallback __Callback, object __UserData);
    TUppdateraLagerplatsResponse EndUppdateraLagerplats(System.IAsyncResult __AsyncResult);
    System.IAsyncResult BeginUppdateraStreckkod(string accesskey, string artnr, string streckkod, string streckkodstyp, System.AsyncCallback __Callback, object __UserData);
    /// <summary>
    /// Like the other void operations, this End method has nothing to return and only completes the
    /// call.
    /// </summary>
    void EndUppdateraStreckkod(System.IAsyncResult __AsyncResult);
  }
}
