/*
 * Client-side proxy that turns each call on the ILogistik_SPCS_Server interface into a RemObjects
 * SDK request message, then returns values read back from that same message. Every operation
 * follows one fixed sequence. It gets a message from the base proxy and initializes it with the
 * OrderOnlineLibrary library, the active interface name and the operation name. It writes each
 * argument under a named field, finalizes, dispatches over the client channel, reads Result and
 * any out fields, then clears the message. The client channel given to the constructor is used by
 * every call. The void operations skip the read step and only dispatch and clear.
 */
using System;
using RemObjects.SDK;
using System.Xml.Serialization;
using Binary = RemObjects.SDK.Types.Binary;

namespace NorriNia
{
  /// <summary>
  /// Implements ILogistik_SPCS_Server and IROService on top of RemObjects.SDK.Proxy. Every
  /// operation is virtual, so a subclass can replace one call while inheriting the marshalling of
  /// the rest.
  /// </summary>
  public class Logistik_SPCS_Server_Proxy : RemObjects.SDK.Proxy, ILogistik_SPCS_Server, RemObjects.SDK.IROService 
  {
    
    /// <summary>
    /// Builds the proxy from an explicit message and channel. The base stores both, and each
    /// operation below reaches them through __GetMessage and __ClientChannel.
    /// </summary>
    public Logistik_SPCS_Server_Proxy(RemObjects.SDK.IMessage aMessage, RemObjects.SDK.IClientChannel aClientChannel) 
             : base(aMessage, aClientChannel) {}
    
    /// <summary>
    /// Same as the two-argument form, but aOverrideInterfaceName is passed to the base. This lets
    /// __GetActiveInterfaceName, used by every InitializeRequestMessage call below, report that
    /// name instead of the default from __GetInterfaceName.
    /// </summary>
    public Logistik_SPCS_Server_Proxy(RemObjects.SDK.IMessage aMessage, RemObjects.SDK.IClientChannel aClientChannel,
             string aOverrideInterfaceName) : base(aMessage, aClientChannel, aOverrideInterfaceName) {}
    
    /// <summary>
    /// Takes message and channel from an existing IRemoteService instead of two separate objects.
    /// </summary>
    public Logistik_SPCS_Server_Proxy(RemObjects.SDK.IRemoteService aRemoteService) : base(aRemoteService) { }
    
    /// <summary>
    /// Remote-service form that also passes an interface name override to the base, like the
    /// three-argument constructor.
    /// </summary>
    public Logistik_SPCS_Server_Proxy(RemObjects.SDK.IRemoteService aRemoteService, string aOverrideInterfaceName)
             : base(aRemoteService, aOverrideInterfaceName) {}
    
    /// <summary>
    /// Supplies the default interface name written into each request when no override was given to
    /// the constructor.
    /// </summary>
    protected override string __GetInterfaceName() {
      
      return "Logistik_SPCS_Server";
    }
    
    
    /// <summary>
    /// Sends accesskey, Ordernr, the kolli array, aprinter and skickas, and returns the Boolean the
    /// reply carries as Result. Ordernr travels as a wide string here, whereas
    /// AterrapporteraOrderLeverans sends its order number as an Int32.
    /// </summary>
    public virtual bool AterrapporteraOrder(string accesskey, string Ordernr, TKolli[] kolli, string aprinter, DateTime skickas) {
      // The same message instance carries the request out and the reply back, which is why Result
      // is read from request after Dispatch.
      RemObjects.SDK.IMessage request = __GetMessage();
      // The operation string is what the request names as the remote method, so it must keep its
      // exact spelling even if this C# method is renamed.
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "AterrapporteraOrder");
      request.WriteWideString("accesskey", accesskey);
      request.WriteWideString("Ordernr", Ordernr);
      // Complex values go through the generic Write with their declared type, so the serializer
      // knows to stream a TKolli array rather than a scalar.
      request.Write("kolli", kolli, typeof(TKolli[]), RemObjects.SDK.StreamingFormat.Default);
      request.WriteWideString("aprinter", aprinter);
      // skickas is written with WriteDateTime, the same writer the manual delivery calls use for
      // Datum.
      request.WriteDateTime("skickas", skickas);
      // Ends the write phase. In every method here all argument writes come before this call, and
      // only Dispatch follows it.
      request.FinalizeMessage();
      // Sends the request over the client channel. When this returns, the message holds the reply
      // fields read next; if it throws, the reads and Clear below do not run.
      __ClientChannel.Dispatch(request);
      // Result is the reply field holding the return value; the typed reader matches the bool
      // return declared on this method.
      bool __result = request.ReadBoolean("Result");
      // Empties the message only after the return value has been read into a local, so the value
      // survives the clear.
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Sends an Int32 order number, a TLogOrder structure and a printer name, and returns the
    /// Boolean Result. The printer field is named aPrinter here but aprinter in AterrapporteraOrder
    /// and SkrivUtFoljesedel; each field name is written as shown.
    /// </summary>
    public virtual bool AterrapporteraOrderLeverans(int orderno, TLogOrder orderdata, string aPrinter) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "AterrapporteraOrderLeverans");
      request.WriteInt32("orderno", orderno);
      // The whole TLogOrder structure is streamed in one Write under the field orderdata, with its
      // type given so the serializer can encode its members.
      request.Write("orderdata", orderdata, typeof(TLogOrder), RemObjects.SDK.StreamingFormat.Default);
      request.WriteWideString("aPrinter", aPrinter);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      bool __result = request.ReadBoolean("Result");
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Mixes an enum mode, a double quantity, two Int32 identifiers and several strings, and
    /// returns an Int32 Result rather than a Boolean. Ordernr here is an Int32, unlike the string
    /// Ordernr in AterrapporteraOrder.
    /// </summary>
    public virtual int AterrapporteraOrderrad(string accesskey, TAterrapportMode AterrapportMode, string Artnr, double Antal, int Ordernr, int Orderrad, string Batchnr, string Serienr, string Bastfore) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "AterrapporteraOrderrad");
      request.WriteWideString("accesskey", accesskey);
      // TAterrapportMode is streamed through the generic Write with its type, like the other
      // non-primitive values, rather than with an integer writer.
      request.Write("AterrapportMode", AterrapportMode, typeof(TAterrapportMode), RemObjects.SDK.StreamingFormat.Default);
      request.WriteWideString("Artnr", Artnr);
      // Antal goes out as a double, so a fractional quantity such as 2.5 is sent as 2.5.
      // InventeraArtikel and the manual delivery calls write Antal the same way.
      request.WriteDouble("Antal", Antal);
      request.WriteInt32("Ordernr", Ordernr);
      request.WriteInt32("Orderrad", Orderrad);
      request.WriteWideString("Batchnr", Batchnr);
      request.WriteWideString("Serienr", Serienr);
      request.WriteWideString("Bastfore", Bastfore);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      // The return value is read with ReadInt32, matching the int this method returns, instead of
      // ReadBoolean as in most write-style calls.
      int __result = request.ReadInt32("Result");
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Two strings in, Boolean out: the smallest request shape apart from the parameterless
    /// getters.
    /// </summary>
    public virtual bool AvbrytPlockningOrder(string accesskey, string Ordernr) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "AvbrytPlockningOrder");
      request.WriteWideString("accesskey", accesskey);
      request.WriteWideString("Ordernr", Ordernr);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      bool __result = request.ReadBoolean("Result");
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// The message variable is named localRequest because the parameter already uses the name
    /// request. That parameter is written under the field name request.
    /// </summary>
    public virtual TGetBookingRowForResponse GetBookingRowFor(TGetBookingRowForRequest request) {
      RemObjects.SDK.IMessage localRequest = __GetMessage();
      localRequest.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "GetBookingRowFor");
      localRequest.Write("request", request, typeof(TGetBookingRowForRequest), RemObjects.SDK.StreamingFormat.Default);
      localRequest.FinalizeMessage();
      __ClientChannel.Dispatch(localRequest);
      // Read returns object, so the value read for Result is cast to TGetBookingRowForResponse
      // before the message is cleared.
      TGetBookingRowForResponse __result = ((TGetBookingRowForResponse)(localRequest.Read("Result", typeof(TGetBookingRowForResponse), RemObjects.SDK.StreamingFormat.Default)));
      localRequest.Clear();
      return __result;
    }
    
    /// <summary>
    /// Same request-object and response-object pattern as GetBookingRowFor. The operation string
    /// keeps the lower-case getBookings spelling of this method.
    /// </summary>
    public virtual TGetBookingsResponse getBookings(TGetBookingsRequest request) {
      RemObjects.SDK.IMessage localRequest = __GetMessage();
      localRequest.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "getBookings");
      localRequest.Write("request", request, typeof(TGetBookingsRequest), RemObjects.SDK.StreamingFormat.Default);
      localRequest.FinalizeMessage();
      __ClientChannel.Dispatch(localRequest);
      TGetBookingsResponse __result = ((TGetBookingsResponse)(localRequest.Read("Result", typeof(TGetBookingsResponse), RemObjects.SDK.StreamingFormat.Default)));
      localRequest.Clear();
      return __result;
    }
    
    /// <summary>
    /// Sends only accesskey and reads Result as a TCountryCode array through the generic Read,
    /// which rebuilds the whole array from the reply in one step.
    /// </summary>
    public virtual TCountryCode[] getCountryCodes(string accesskey) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "getCountryCodes");
      request.WriteWideString("accesskey", accesskey);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      TCountryCode[] __result = ((TCountryCode[])(request.Read("Result", typeof(TCountryCode[]), RemObjects.SDK.StreamingFormat.Default)));
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Same shape as getCountryCodes, with the reply read as a TDispatcher array.
    /// </summary>
    public virtual TDispatcher[] getDispatchers(string accesskey) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "getDispatchers");
      request.WriteWideString("accesskey", accesskey);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      TDispatcher[] __result = ((TDispatcher[])(request.Read("Result", typeof(TDispatcher[]), RemObjects.SDK.StreamingFormat.Default)));
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Identifies the order by the string ordernr and sends a TPrintTemplateParam array; the reply
    /// is a single TPrintTemplate.
    /// </summary>
    public virtual TPrintTemplate getFoljesedelPrintdata(string ordernr, TPrintTemplateParam[] parameterlist) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "getFoljesedelPrintdata");
      request.WriteWideString("ordernr", ordernr);
      // The parameter array is streamed as one value under the field parameterlist, with the array
      // type given to the serializer.
      request.Write("parameterlist", parameterlist, typeof(TPrintTemplateParam[]), RemObjects.SDK.StreamingFormat.Default);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      TPrintTemplate __result = ((TPrintTemplate)(request.Read("Result", typeof(TPrintTemplate), RemObjects.SDK.StreamingFormat.Default)));
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Unlike getFoljesedelPrintdata, this call sends orderno as an Int32 along with the string
    /// imagetitle, and reads a TPrintTemplateImage.
    /// </summary>
    public virtual TPrintTemplateImage getFoljesedelPrintImage(int orderno, string imagetitle) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "getFoljesedelPrintImage");
      request.WriteInt32("orderno", orderno);
      request.WriteWideString("imagetitle", imagetitle);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      TPrintTemplateImage __result = ((TPrintTemplateImage)(request.Read("Result", typeof(TPrintTemplateImage), RemObjects.SDK.StreamingFormat.Default)));
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Takes no arguments, so the request holds only the library, interface and operation names set
    /// by InitializeRequestMessage.
    /// </summary>
    public virtual TGridProperty[] getGridProperties() {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "getGridProperties");
      // With nothing to write, finalization follows initialization directly.
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      TGridProperty[] __result = ((TGridProperty[])(request.Read("Result", typeof(TGridProperty[]), RemObjects.SDK.StreamingFormat.Default)));
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Request-object pattern again: one TGetLicenseFeaturesRequest is written under request, and
    /// one TGetLicenseFeaturesResponse is read from Result.
    /// </summary>
    public virtual TGetLicenseFeaturesResponse GetLicenseFeatures(TGetLicenseFeaturesRequest request) {
      RemObjects.SDK.IMessage localRequest = __GetMessage();
      localRequest.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "GetLicenseFeatures");
      localRequest.Write("request", request, typeof(TGetLicenseFeaturesRequest), RemObjects.SDK.StreamingFormat.Default);
      localRequest.FinalizeMessage();
      __ClientChannel.Dispatch(localRequest);
      TGetLicenseFeaturesResponse __result = ((TGetLicenseFeaturesResponse)(localRequest.Read("Result", typeof(TGetLicenseFeaturesResponse), RemObjects.SDK.StreamingFormat.Default)));
      localRequest.Clear();
      return __result;
    }
    
    /// <summary>
    /// The parameter type is TGetOffLineArticlesRequest with a capital L, while the response is
    /// TGetOfflineArticlesResponse; both are used as declared.
    /// </summary>
    public virtual TGetOfflineArticlesResponse GetOfflineArticles(TGetOffLineArticlesRequest request) {
      RemObjects.SDK.IMessage localRequest = __GetMessage();
      localRequest.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "GetOfflineArticles");
      localRequest.Write("request", request, typeof(TGetOffLineArticlesRequest), RemObjects.SDK.StreamingFormat.Default);
      localRequest.FinalizeMessage();
      __ClientChannel.Dispatch(localRequest);
      TGetOfflineArticlesResponse __result = ((TGetOfflineArticlesResponse)(localRequest.Read("Result", typeof(TGetOfflineArticlesResponse), RemObjects.SDK.StreamingFormat.Default)));
      localRequest.Clear();
      return __result;
    }
    
    /// <summary>
    /// Fetches a TLogOrder using accesskey and a string order number. HamtaOrder sends the same two
    /// kinds of value in the reverse order, order number first.
    /// </summary>
    public virtual TLogOrder getOrderForDelivery(string accesskey, string ordernr) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "getOrderForDelivery");
      request.WriteWideString("accesskey", accesskey);
      request.WriteWideString("ordernr", ordernr);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      TLogOrder __result = ((TLogOrder)(request.Read("Result", typeof(TLogOrder), RemObjects.SDK.StreamingFormat.Default)));
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Search with an out parameter: after Dispatch, the reply yields Result, an array of
    /// TLogOrderinfo, plus a second field named searchresult.
    /// </summary>
    public virtual TLogOrderinfo[] getOrdersForDelivery(string accesskey, string searchvalue, TSearchOrderForDelivery searchfield, out TSearchResult searchresult) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "getOrdersForDelivery");
      request.WriteWideString("accesskey", accesskey);
      request.WriteWideString("searchvalue", searchvalue);
      request.Write("searchfield", searchfield, typeof(TSearchOrderForDelivery), RemObjects.SDK.StreamingFormat.Default);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      // Result is read first, then the out value from its own named field in the same reply,
      // before the message is cleared.
      TLogOrderinfo[] __result = ((TLogOrderinfo[])(request.Read("Result", typeof(TLogOrderinfo[]), RemObjects.SDK.StreamingFormat.Default)));
      searchresult = ((TSearchResult)(request.Read("searchresult", typeof(TSearchResult), RemObjects.SDK.StreamingFormat.Default)));
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Same as getOrdersForDelivery except that searchfield is a TSearchOrderForPick and the
    /// operation name differs.
    /// </summary>
    public virtual TLogOrderinfo[] getOrdersForPick(string accesskey, string searchvalue, TSearchOrderForPick searchfield, out TSearchResult searchresult) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "getOrdersForPick");
      request.WriteWideString("accesskey", accesskey);
      request.WriteWideString("searchvalue", searchvalue);
      request.Write("searchfield", searchfield, typeof(TSearchOrderForPick), RemObjects.SDK.StreamingFormat.Default);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      TLogOrderinfo[] __result = ((TLogOrderinfo[])(request.Read("Result", typeof(TLogOrderinfo[]), RemObjects.SDK.StreamingFormat.Default)));
      searchresult = ((TSearchResult)(request.Read("searchresult", typeof(TSearchResult), RemObjects.SDK.StreamingFormat.Default)));
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Sends accesskey alone and reads Result as a TPackageType array.
    /// </summary>
    public virtual TPackageType[] getPackageTypes(string accesskey) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "getPackageTypes");
      request.WriteWideString("accesskey", accesskey);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      TPackageType[] __result = ((TPackageType[])(request.Read("Result", typeof(TPackageType[]), RemObjects.SDK.StreamingFormat.Default)));
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Parameterless call whose only reply field is Result, a string array.
    /// </summary>
    public virtual string[] getPrinterList() {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "getPrinterList");
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      // The only read here that uses StreamingFormat.AnsiString instead of Default, so the strings
      // are decoded as ANSI; this format has to agree with how the reply's strings were written.
      string[] __result = ((string[])(request.Read("Result", typeof(string[]), RemObjects.SDK.StreamingFormat.AnsiString)));
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// The response type is spelled TGetProfitCentresReponse, and the code uses it exactly as
    /// spelled.
    /// </summary>
    public virtual TGetProfitCentresReponse GetProfitCentres(TGetProfitCentresRequest request) {
      RemObjects.SDK.IMessage localRequest = __GetMessage();
      localRequest.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "GetProfitCentres");
      localRequest.Write("request", request, typeof(TGetProfitCentresRequest), RemObjects.SDK.StreamingFormat.Default);
      localRequest.FinalizeMessage();
      __ClientChannel.Dispatch(localRequest);
      TGetProfitCentresReponse __result = ((TGetProfitCentresReponse)(localRequest.Read("Result", typeof(TGetProfitCentresReponse), RemObjects.SDK.StreamingFormat.Default)));
      localRequest.Clear();
      return __result;
    }
    
    /// <summary>
    /// Request-object pattern: one TGetProjectsRequest is written and one TGetProjectsResponse is
    /// read.
    /// </summary>
    public virtual TGetProjectsResponse GetProjects(TGetProjectsRequest request) {
      RemObjects.SDK.IMessage localRequest = __GetMessage();
      localRequest.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "GetProjects");
      localRequest.Write("request", request, typeof(TGetProjectsRequest), RemObjects.SDK.StreamingFormat.Default);
      localRequest.FinalizeMessage();
      __ClientChannel.Dispatch(localRequest);
      TGetProjectsResponse __result = ((TGetProjectsResponse)(localRequest.Read("Result", typeof(TGetProjectsResponse), RemObjects.SDK.StreamingFormat.Default)));
      localRequest.Clear();
      return __result;
    }
    
    /// <summary>
    /// Parameterless call that reads a single TVersionInfo structure from Result.
    /// </summary>
    public virtual TVersionInfo getServerVersion() {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "getServerVersion");
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      TVersionInfo __result = ((TVersionInfo)(request.Read("Result", typeof(TVersionInfo), RemObjects.SDK.StreamingFormat.Default)));
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Sends accesskey and reads Result as a TProperty array.
    /// </summary>
    public virtual TProperty[] getSettings(string accesskey) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "getSettings");
      request.WriteWideString("accesskey", accesskey);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      TProperty[] __result = ((TProperty[])(request.Read("Result", typeof(TProperty[]), RemObjects.SDK.StreamingFormat.Default)));
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Sends accesskey and supplierno, in that order, and reads Result as a TReferens array.
    /// </summary>
    public virtual TReferens[] getSupplierReferences(string accesskey, string supplierno) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "getSupplierReferences");
      request.WriteWideString("accesskey", accesskey);
      request.WriteWideString("supplierno", supplierno);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      TReferens[] __result = ((TReferens[])(request.Read("Result", typeof(TReferens[]), RemObjects.SDK.StreamingFormat.Default)));
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Request-object pattern for GetWaysOfDelivery, with the reply cast to
    /// TGetWaysOfDeliveryResponse.
    /// </summary>
    public virtual TGetWaysOfDeliveryResponse GetWaysOfDelivery(TGetWaysOfDeliveryRequest request) {
      RemObjects.SDK.IMessage localRequest = __GetMessage();
      localRequest.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "GetWaysOfDelivery");
      localRequest.Write("request", request, typeof(TGetWaysOfDeliveryRequest), RemObjects.SDK.StreamingFormat.Default);
      localRequest.FinalizeMessage();
      __ClientChannel.Dispatch(localRequest);
      TGetWaysOfDeliveryResponse __result = ((TGetWaysOfDeliveryResponse)(localRequest.Read("Result", typeof(TGetWaysOfDeliveryResponse), RemObjects.SDK.StreamingFormat.Default)));
      localRequest.Clear();
      return __result;
    }
    
    /// <summary>
    /// Sends accesskey and reads one TServerDefinedSettings structure, rather than the TProperty
    /// array that getSettings returns.
    /// </summary>
    public virtual TServerDefinedSettings getWellDefinedSettings(string accesskey) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "getWellDefinedSettings");
      request.WriteWideString("accesskey", accesskey);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      TServerDefinedSettings __result = ((TServerDefinedSettings)(request.Read("Result", typeof(TServerDefinedSettings), RemObjects.SDK.StreamingFormat.Default)));
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Writes bestnr before accesskey, the reverse of the accesskey-first order most calls here
    /// use. The field order in the message follows the order of the Write calls.
    /// </summary>
    public virtual TBest HamtaBest(string bestnr, string accesskey) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "HamtaBest");
      request.WriteWideString("bestnr", bestnr);
      request.WriteWideString("accesskey", accesskey);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      TBest __result = ((TBest)(request.Read("Result", typeof(TBest), RemObjects.SDK.StreamingFormat.Default)));
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Like HamtaBest, this writes the order number before accesskey and reads a single TLogOrder.
    /// </summary>
    public virtual TLogOrder HamtaOrder(string Ordernr, string accesskey) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "HamtaOrder");
      request.WriteWideString("Ordernr", Ordernr);
      request.WriteWideString("accesskey", accesskey);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      TLogOrder __result = ((TLogOrder)(request.Read("Result", typeof(TLogOrder), RemObjects.SDK.StreamingFormat.Default)));
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Sends an article number and a double quantity and returns the Boolean Result.
    /// </summary>
    public virtual bool InventeraArtikel(string accesskey, string Artnr, double Antal) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "InventeraArtikel");
      request.WriteWideString("accesskey", accesskey);
      request.WriteWideString("Artnr", Artnr);
      request.WriteDouble("Antal", Antal);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      bool __result = request.ReadBoolean("Result");
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Extends the InventeraArtikel request with the strings Ben and IDnr, written in the order
    /// Artnr, Ben, Antal, IDnr.
    /// </summary>
    public virtual bool InventeraArtikelTillDatabas(string accesskey, string Artnr, string Ben, double Antal, string IDnr) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "InventeraArtikelTillDatabas");
      request.WriteWideString("accesskey", accesskey);
      request.WriteWideString("Artnr", Artnr);
      request.WriteWideString("Ben", Ben);
      request.WriteDouble("Antal", Antal);
      request.WriteWideString("IDnr", IDnr);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      bool __result = request.ReadBoolean("Result");
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Sends a single TROAuth structure and returns a Boolean. No accesskey field is written by
    /// this call.
    /// </summary>
    public virtual bool LogIn(TROAuth authentication) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "LogIn");
      request.Write("authentication", authentication, typeof(TROAuth), RemObjects.SDK.StreamingFormat.Default);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      bool __result = request.ReadBoolean("Result");
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Writes ten fields. Pris and Frakt are sent as strings rather than numbers, so the caller's
    /// text reaches the request unchanged.
    /// </summary>
    public virtual bool ManuellInleverans(string accesskey, string Artnr, double Antal, string Pris, string Frakt, string Kommentar, string Konto, string Projekt, string Resenhet, DateTime Datum) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "ManuellInleverans");
      request.WriteWideString("accesskey", accesskey);
      request.WriteWideString("Artnr", Artnr);
      request.WriteDouble("Antal", Antal);
      request.WriteWideString("Pris", Pris);
      request.WriteWideString("Frakt", Frakt);
      request.WriteWideString("Kommentar", Kommentar);
      request.WriteWideString("Konto", Konto);
      request.WriteWideString("Projekt", Projekt);
      request.WriteWideString("Resenhet", Resenhet);
      request.WriteDateTime("Datum", Datum);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      bool __result = request.ReadBoolean("Result");
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Takes the same kinds of fields as ManuellInleverans minus Pris and Frakt. It writes Resenhet
    /// before Projekt, the opposite order from ManuellInleverans.
    /// </summary>
    public virtual bool ManuellUtleverans(string accesskey, string Artnr, double Antal, string Kommentar, string Konto, string Resenhet, string Projekt, DateTime Datum) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "ManuellUtleverans");
      request.WriteWideString("accesskey", accesskey);
      request.WriteWideString("Artnr", Artnr);
      request.WriteDouble("Antal", Antal);
      request.WriteWideString("Kommentar", Kommentar);
      request.WriteWideString("Konto", Konto);
      request.WriteWideString("Resenhet", Resenhet);
      request.WriteWideString("Projekt", Projekt);
      request.WriteDateTime("Datum", Datum);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      bool __result = request.ReadBoolean("Result");
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Void operation: nothing is read after Dispatch, so no status comes back through a return
    /// value.
    /// </summary>
    public virtual void SetOrderDispatcher(string accesskey, string ordernr, string dispatchercode) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "SetOrderDispatcher");
      request.WriteWideString("accesskey", accesskey);
      request.WriteWideString("ordernr", ordernr);
      request.WriteWideString("dispatchercode", dispatchercode);
      request.FinalizeMessage();
      // Clear follows Dispatch directly because there is no Result field to read.
      __ClientChannel.Dispatch(request);
      request.Clear();
    }
    
    /// <summary>
    /// Same void pattern as SetOrderDispatcher. Here the order identifier field is named orderno
    /// rather than ordernr.
    /// </summary>
    public virtual void SetOrderWayOfDelivery(string accesskey, string orderno, string wayofdelivery) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "SetOrderWayOfDelivery");
      request.WriteWideString("accesskey", accesskey);
      request.WriteWideString("orderno", orderno);
      request.WriteWideString("wayofdelivery", wayofdelivery);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      request.Clear();
    }
    
    /// <summary>
    /// Sends a TBest structure and a TCreateBestMode value and reads Result as an array of
    /// TCreatedBest, so the reply can hold more than one entry.
    /// </summary>
    public virtual TCreatedBest[] SkapaBest(string accesskey, TBest bestallning, TCreateBestMode mode) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "SkapaBest");
      request.WriteWideString("accesskey", accesskey);
      request.Write("bestallning", bestallning, typeof(TBest), RemObjects.SDK.StreamingFormat.Default);
      // The mode value is streamed through the generic Write with its type, after the bestallning
      // structure.
      request.Write("mode", mode, typeof(TCreateBestMode), RemObjects.SDK.StreamingFormat.Default);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      TCreatedBest[] __result = ((TCreatedBest[])(request.Read("Result", typeof(TCreatedBest[]), RemObjects.SDK.StreamingFormat.Default)));
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Sends a TInkommandeFS structure and returns the Int32 read from Result.
    /// </summary>
    public virtual int SkapaInkommandeFS(string accesskey, TInkommandeFS indata) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "SkapaInkommandeFS");
      request.WriteWideString("accesskey", accesskey);
      request.Write("indata", indata, typeof(TInkommandeFS), RemObjects.SDK.StreamingFormat.Default);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      int __result = request.ReadInt32("Result");
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Void call that writes asLeverans with WriteBoolean between the order number and the printer
    /// name; nothing is read back.
    /// </summary>
    public virtual void SkrivUtFoljesedel(string accesskey, string ordernr, bool asLeverans, string aprinter) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "SkrivUtFoljesedel");
      request.WriteWideString("accesskey", accesskey);
      request.WriteWideString("ordernr", ordernr);
      request.WriteBoolean("asLeverans", asLeverans);
      request.WriteWideString("aprinter", aprinter);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      request.Clear();
    }
    
    /// <summary>
    /// The out parameter here is named metadata and is read from a reply field of that name, not
    /// searchresult as in the other searches. Accesskey is written third, after the search value
    /// and field.
    /// </summary>
    public virtual TLogArtikel[] SokArtikel(string Sokvarde, TLogArtikelsokFalt Falt, string Accesskey, out TSearchResult metadata) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "SokArtikel");
      request.WriteWideString("Sokvarde", Sokvarde);
      request.Write("Falt", Falt, typeof(TLogArtikelsokFalt), RemObjects.SDK.StreamingFormat.Default);
      request.WriteWideString("Accesskey", Accesskey);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      TLogArtikel[] __result = ((TLogArtikel[])(request.Read("Result", typeof(TLogArtikel[]), RemObjects.SDK.StreamingFormat.Default)));
      // metadata is filled from the reply only after Result has been read, and before Clear
      // empties the message.
      metadata = ((TSearchResult)(request.Read("metadata", typeof(TSearchResult), RemObjects.SDK.StreamingFormat.Default)));
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Variant of SokArtikel with an extra LagerID string written last and no out parameter, so
    /// only Result is read.
    /// </summary>
    public virtual TLogArtikel[] SokArtikelDatabas(string Sokvarde, TLogArtikelsokFalt Falt, string Accesskey, string LagerID) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "SokArtikelDatabas");
      request.WriteWideString("Sokvarde", Sokvarde);
      request.Write("Falt", Falt, typeof(TLogArtikelsokFalt), RemObjects.SDK.StreamingFormat.Default);
      request.WriteWideString("Accesskey", Accesskey);
      request.WriteWideString("LagerID", LagerID);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      TLogArtikel[] __result = ((TLogArtikel[])(request.Read("Result", typeof(TLogArtikel[]), RemObjects.SDK.StreamingFormat.Default)));
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Unlike SokLeverantor and the order searches, sokfalt here is a plain string written with
    /// WriteWideString rather than a typed enum.
    /// </summary>
    public virtual TBest[] SokBestallning(string accesskey, string sokvarde, string sokfalt, out TSearchResult searchresult) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "SokBestallning");
      request.WriteWideString("accesskey", accesskey);
      request.WriteWideString("sokvarde", sokvarde);
      request.WriteWideString("sokfalt", sokfalt);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      TBest[] __result = ((TBest[])(request.Read("Result", typeof(TBest[]), RemObjects.SDK.StreamingFormat.Default)));
      searchresult = ((TSearchResult)(request.Read("searchresult", typeof(TSearchResult), RemObjects.SDK.StreamingFormat.Default)));
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Writes the search field as a TLevSokFalt and reads both a TLeverantor array and the
    /// searchresult field.
    /// </summary>
    public virtual TLeverantor[] SokLeverantor(string accesskey, string sokvarde, TLevSokFalt sokfalt, out TSearchResult searchresult) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "SokLeverantor");
      request.WriteWideString("accesskey", accesskey);
      request.WriteWideString("sokvarde", sokvarde);
      request.Write("sokfalt", sokfalt, typeof(TLevSokFalt), RemObjects.SDK.StreamingFormat.Default);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      TLeverantor[] __result = ((TLeverantor[])(request.Read("Result", typeof(TLeverantor[]), RemObjects.SDK.StreamingFormat.Default)));
      searchresult = ((TSearchResult)(request.Read("searchresult", typeof(TSearchResult), RemObjects.SDK.StreamingFormat.Default)));
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Sends an order number plus a Binary value under the field bitmap, and returns the Boolean
    /// Result.
    /// </summary>
    public virtual bool storeOrderSignature(string orderno, Binary bitmap) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "storeOrderSignature");
      request.WriteWideString("orderno", orderno);
      // Binary goes through the generic Write with typeof(Binary), the same path used for
      // structures and arrays.
      request.Write("bitmap", bitmap, typeof(Binary), RemObjects.SDK.StreamingFormat.Default);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      bool __result = request.ReadBoolean("Result");
      request.Clear();
      return __result;
    }
    
    /// <summary>
    /// Request-object pattern: one TUppdateraLagerplatsRequest is written and one
    /// TUppdateraLagerplatsResponse is read from Result.
    /// </summary>
    public virtual TUppdateraLagerplatsResponse UppdateraLagerplats(TUppdateraLagerplatsRequest request) {
      RemObjects.SDK.IMessage localRequest = __GetMessage();
      localRequest.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "UppdateraLagerplats");
      localRequest.Write("request", request, typeof(TUppdateraLagerplatsRequest), RemObjects.SDK.StreamingFormat.Default);
      localRequest.FinalizeMessage();
      __ClientChannel.Dispatch(localRequest);
      TUppdateraLagerplatsResponse __result = ((TUppdateraLagerplatsResponse)(localRequest.Read("Result", typeof(TUppdateraLagerplatsResponse), RemObjects.SDK.StreamingFormat.Default)));
      localRequest.Clear();
      return __result;
    }
    
    /// <summary>
    /// Void call with four strings written in the order accesskey, artnr, streckkod, streckkodstyp.
    /// </summary>
    public virtual void UppdateraStreckkod(string accesskey, string artnr, string streckkod, string streckkodstyp) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage(((RemObjects.SDK.IChannel)(__ClientChannel)), "OrderOnlineLibrary", __GetActiveInterfaceName(), "UppdateraStreckkod");
      request.WriteWideString("accesskey", accesskey);
      request.WriteWideString("artnr", artnr);
      request.WriteWideString("streckkod", streckkod);
      request.WriteWideString("streckkodstyp", streckkodstyp);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      // As in the other void operations, the message is cleared right after Dispatch with no reply
      // field read.
      request.Clear();
    }
  }
}
