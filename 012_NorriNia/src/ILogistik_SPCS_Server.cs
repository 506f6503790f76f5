/*
 * Declares the synchronous RemObjects SDK service contract for this server. Each method is one
 * remote call: the arguments go out, and the return value and any out parameter come back when the
 * call returns. Most methods pass an accesskey string as a plain argument. Several others, such as
 * GetBookingRowFor, GetProjects and GetWaysOfDelivery, wrap their input in one request object and
 * return one response object.
 */
using System;
using RemObjects.SDK;
using RemObjects.SDK.Types;


namespace NorriNia
{

	/// <summary>
	/// Extends IROService, so implementations act as RemObjects service proxies.
	/// ILogistik_SPCS_Server_Async repeats each of these 44 methods as a Begin/End pair.
	/// </summary>
	public interface ILogistik_SPCS_Server : RemObjects.SDK.IROService
	{
		/// <summary>
		/// The bool result is the only reply the server gives here, so the caller learns success or
		/// failure and nothing more.
		/// </summary>
		bool AterrapporteraOrder(string accesskey, string Ordernr, TKolli[] kolli, string aprinter, System.DateTime skickas);
		bool AterrapporteraOrderLeverans(int orderno, TLogOrder orderdata, string aPrinter);
		int AterrapporteraOrderrad(string accesskey, TAterrapportMode AterrapportMode, string Artnr, double Antal, int Ordernr, int Orderrad, string Batchnr, string Serienr, string Bastfore);
		bool AvbrytPlockningOrder(string accesskey, string Ordernr);
		TGetBookingRowForResponse GetBookingRowFor(TGetBookingRowForRequest request);
		TGetBookingsResponse getBookings(TGetBookingsRequest request);
		TCountryCode[] getCountryCodes(string accesskey);
		TDispatcher[] getDispatchers(string accesskey);
		TPrintTemplate getFoljesedelPrintdata(string ordernr, TPrintTemplateParam[] parameterlist);
		TPrintTemplateImage getFoljesedelPrintImage(int orderno, string imagetitle);
		TGridProperty[] getGridProperties();
		TGetLicenseFeaturesResponse GetLicenseFeatures(TGetLicenseFeaturesRequest request);
		TGetOfflineArticlesResponse GetOfflineArticles(TGetOffLineArticlesRequest request);
		TLogOrder getOrderForDelivery(string accesskey, string ordernr);
		/// <summary>
		/// The matches come back as the returned array, and the same call also fills searchresult,
		/// an out parameter carrying data about the search itself.
		/// </summary>
		TLogOrderinfo[] getOrdersForDelivery(string accesskey, string searchvalue, TSearchOrderForDelivery searchfield, out TSearchResult searchresult);
		TLogOrderinfo[] getOrdersForPick(string accesskey, string searchvalue, TSearchOrderForPick searchfield, out TSearchResult searchresult);
		TPackageType[] getPackageTypes(string accesskey);
		string[] getPrinterList();
		TGetProfitCentresReponse GetProfitCentres(TGetProfitCentresRequest request);
		TGetProjectsResponse GetProjects(TGetProjectsRequest request);
		TVersionInfo getServerVersion();
		TProperty[] getSettings(string accesskey);
		TReferens[] getSupplierReferences(string accesskey, string supplierno);
		TGetWaysOfDeliveryResponse GetWaysOfDelivery(TGetWaysOfDeliveryRequest request);
		TServerDefinedSettings getWellDefinedSettings(string accesskey);
		TBest HamtaBest(string bestnr, string accesskey);
		TLogOrder HamtaOrder(string Ordernr, string accesskey);
		bool InventeraArtikel(string accesskey, string Artnr, double Antal);
		bool InventeraArtikelTillDatabas(string accesskey, string Artnr, string Ben, double Antal, string IDnr);
		/// <summary>
		/// LogIn takes a TROAuth object instead of an accesskey and reports only success as a bool.
		/// </summary>
		bool LogIn(TROAuth authentication);
		bool ManuellInleverans(string accesskey, string Artnr, double Antal, string Pris, string Frakt, string Kommentar, string Konto, string Projekt, string Resenhet, System.DateTime Datum);
		bool ManuellUtleverans(string accesskey, string Artnr, double Antal, string Kommentar, string Konto, string Resenhet, string Projekt, System.DateTime Datum);
		/// <summary>
		/// SetOrderDispatcher and SetOrderWayOfDelivery return void, so the caller gets no status
		/// value back.
		/// </summary>
		void SetOrderDispatcher(string accesskey, string ordernr, string dispatchercode);
		void SetOrderWayOfDelivery(string accesskey, string orderno, string wayofdelivery);
		TCreatedBest[] SkapaBest(string accesskey, TBest bestallning, TCreateBestMode mode);
		int SkapaInkommandeFS(string accesskey, TInkommandeFS indata);
		void SkrivUtFoljesedel(string accesskey, string ordernr, bool asLeverans, string aprinter);
		/// <summary>
		/// SokArtikel returns metadata through an out parameter. SokArtikelDatabas on the next line
		/// takes a LagerID instead and has no out parameter.
		/// </summary>
		TLogArtikel[] SokArtikel(string Sokvarde, TLogArtikelsokFalt Falt, string Accesskey, out TSearchResult metadata);
		TLogArtikel[] SokArtikelDatabas(string Sokvarde, TLogArtikelsokFalt Falt, string Accesskey, string LagerID);
		TBest[] SokBestallning(string accesskey, string sokvarde, string sokfalt, out TSearchResult searchresult);
		TLeverantor[] SokLeverantor(string accesskey, string sokvarde, TLevSokFalt sokfalt, out TSearchResult searchresult);
		/// <summary>
		/// Sends the bitmap as a RemObjects Binary and identifies the order by a string orderno,
		/// unlike getFoljesedelPrintImage, which takes an int orderno.
		/// </summary>
		bool storeOrderSignature(string orderno, Binary bitmap);
		TUppdateraLagerplatsResponse UppdateraLagerplats(TUppdateraLagerplatsRequest request);
		void UppdateraStreckkod(string accesskey, string artnr, string streckkod, string streckkodstyp);
	}
}
