/*
 * Client-side asynchronous proxy for the remote Logistik_SPCS_Server interface, built on the
 * RemObjects SDK AsyncProxy base. Each remote operation is split into a Begin method and an End
 * method. The Begin method fills a request message and hands it to the client channel without
 * waiting: it takes the message from the base, initializes it with the library name
 * "OrderOnlineLibrary", the active interface name and the operation name, writes each argument
 * under its own name, finalizes it and dispatches it. The End method casts the IAsyncResult to
 * IClientAsyncResult, reads "Result" and any out values from the message carried there, and then
 * clears it. The class keeps no state of its own beyond what the base holds. Each End call must
 * receive the IAsyncResult returned by its own Begin call.
 */
using System;
using RemObjects.SDK;
using RemObjects.SDK.IO;
using RemObjects.SDK.Server;
using RemObjects.SDK.Types;


namespace NorriNia
{
  /// <summary>
  /// The class adds no fields; every call works through the message and client channel supplied by
  /// AsyncProxy. All operation methods are virtual, so a subclass can replace how a single call is
  /// marshalled without touching the others.
  /// </summary>
  public class Logistik_SPCS_Server_AsyncProxy : AsyncProxy, ILogistik_SPCS_Server_Async
  {
    /// <summary>
    /// Takes an explicit message and client channel and passes both to the base. The Begin methods
    /// later reach them as __GetMessage() and __ClientChannel.
    /// </summary>
    public Logistik_SPCS_Server_AsyncProxy(IMessage aMessage, IClientChannel aClientChannel) : base(aMessage, aClientChannel)
    { 
    }

    /// <summary>
    /// Same as the two-argument form, but also passes an interface name to the base. The request
    /// methods take their interface name from __GetActiveInterfaceName(), not from
    /// __GetInterfaceName() directly.
    /// </summary>
    public Logistik_SPCS_Server_AsyncProxy(IMessage aMessage, IClientChannel aClientChannel, string aOverrideInterfaceName) : base(aMessage, aClientChannel, aOverrideInterfaceName)
    { 
    }

    /// <summary>
    /// Lets the base take its message and channel setup from an IRemoteService instead of receiving
    /// them separately.
    /// </summary>
    public Logistik_SPCS_Server_AsyncProxy(IRemoteService aRemoteService) : base(aRemoteService)
    { 
    }

    /// <summary>
    /// IRemoteService form that also passes an interface name to the base.
    /// </summary>
    public Logistik_SPCS_Server_AsyncProxy(IRemoteService aRemoteService, string aOverrideInterfaceName) : base(aRemoteService, aOverrideInterfaceName)
    { 
    }

    /// <summary>
    /// Interface name this proxy reports to the base. None of the request methods below call it;
    /// they all call __GetActiveInterfaceName() when initializing a message.
    /// </summary>
    protected override String __GetInterfaceName()
    {
      return "Logistik_SPCS_Server";
    }

    /// <summary>
    /// Sends five arguments. Ordernr goes out as a string here, while the Orderrad call sends order
    /// numbers as Int32. kolli is streamed as a TKolli array through the generic Write, and skickas
    /// is written with WriteDateTime. Returns at once; pass the result to EndAterrapporteraOrder.
    /// </summary>
    public virtual System.IAsyncResult BeginAterrapporteraOrder(String accesskey, String Ordernr, TKolli[] kolli, String aprinter, DateTime skickas, System.AsyncCallback __Callback, object __UserData)
    {
      // The same message object carries this request and later the reply that the End method reads
      // through IClientAsyncResult.Message.
      IMessage __Message = __GetMessage();
      // Channel, library name, interface name and operation name identify the call. Every Begin
      // method here uses the same library string and the same interface source, so the
      // operation-name string is the only part that differs between calls.
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "AterrapporteraOrder");
      // Each argument is written under an explicit field name. These names, their order and their
      // write method make up the request, so renaming, reordering or switching between
      // WriteWideString and Write changes what is sent.
      __Message.WriteWideString("accesskey", accesskey);
      __Message.WriteWideString("Ordernr", Ordernr);
      // Arrays and structured types go through the generic Write, which takes the declared Type
      // and a StreamingFormat. Here typeof(TKolli[]) matches the parameter type.
      __Message.Write("kolli", kolli, typeof(TKolli[]), StreamingFormat.Default);
      __Message.WriteWideString("aprinter", aprinter);
      __Message.WriteDateTime("skickas", skickas);

      // FinalizeMessage comes after the last argument write and before dispatch. Any field added
      // later would have to be written above this call.
      __Message.FinalizeMessage();
      // AsyncDispatch returns an IAsyncResult without waiting for the reply. __Callback and
      // __UserData are passed straight to the channel; the proxy does nothing with them itself.
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Expects the IAsyncResult returned by BeginAterrapporteraOrder. The cast to
    /// IClientAsyncResult throws InvalidCastException for any IAsyncResult that does not implement
    /// that interface.
    /// </summary>
    public virtual bool EndAterrapporteraOrder(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      // The reply value is stored under the field name "Result" and read as a boolean.
      bool __result = __Message.ReadBoolean("Result");
      // Clear runs only after the value has been copied into __result, so nothing is read from the
      // message once it has been cleared.
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// The order number goes out as Int32 under "orderno", and the whole order as a TLogOrder
    /// through the generic Write. No accesskey field is written for this operation, unlike
    /// AterrapporteraOrder.
    /// </summary>
    public virtual System.IAsyncResult BeginAterrapporteraOrderLeverans(Int32 orderno, TLogOrder orderdata, String aPrinter, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "AterrapporteraOrderLeverans");
      __Message.WriteInt32("orderno", orderno);
      __Message.Write("orderdata", orderdata, typeof(TLogOrder), StreamingFormat.Default);
      __Message.WriteWideString("aPrinter", aPrinter);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads a boolean "Result", the same reply shape as EndAterrapporteraOrder.
    /// </summary>
    public virtual bool EndAterrapporteraOrderLeverans(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      bool __result = __Message.ReadBoolean("Result");
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Nine arguments. AterrapportMode is streamed as TAterrapportMode through the generic Write.
    /// Antal is written as a double, so a value such as 2.5 goes out as 2.5 and is not rounded.
    /// Ordernr and Orderrad go out as Int32, and the last three strings through WriteWideString.
    /// </summary>
    public virtual System.IAsyncResult BeginAterrapporteraOrderrad(String accesskey, TAterrapportMode AterrapportMode, String Artnr, Double Antal, Int32 Ordernr, Int32 Orderrad, String Batchnr, String Serienr, String Bastfore, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "AterrapporteraOrderrad");
      __Message.WriteWideString("accesskey", accesskey);
      __Message.Write("AterrapportMode", AterrapportMode, typeof(TAterrapportMode), StreamingFormat.Default);
      __Message.WriteWideString("Artnr", Artnr);
      __Message.WriteDouble("Antal", Antal);
      __Message.WriteInt32("Ordernr", Ordernr);
      __Message.WriteInt32("Orderrad", Orderrad);
      __Message.WriteWideString("Batchnr", Batchnr);
      __Message.WriteWideString("Serienr", Serienr);
      __Message.WriteWideString("Bastfore", Bastfore);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Unlike the other reporting calls, this reply's "Result" is read as Int32, not as a boolean.
    /// </summary>
    public virtual Int32 EndAterrapporteraOrderrad(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      Int32 __result = __Message.ReadInt32("Result");
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Two string fields only, accesskey first and then Ordernr, written in the same order as in
    /// AterrapporteraOrder.
    /// </summary>
    public virtual System.IAsyncResult BeginAvbrytPlockningOrder(String accesskey, String Ordernr, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "AvbrytPlockningOrder");
      __Message.WriteWideString("accesskey", accesskey);
      __Message.WriteWideString("Ordernr", Ordernr);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads a boolean "Result" and then clears the message.
    /// </summary>
    public virtual bool EndAvbrytPlockningOrder(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      bool __result = __Message.ReadBoolean("Result");
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// The whole input travels as one TGetBookingRowForRequest under the field name "request". No
    /// separate accesskey field is written.
    /// </summary>
    public virtual System.IAsyncResult BeginGetBookingRowFor(TGetBookingRowForRequest request, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "GetBookingRowFor");
      __Message.Write("request", request, typeof(TGetBookingRowForRequest), StreamingFormat.Default);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Read returns an object, which is cast to TGetBookingRowForResponse. A reply holding any
    /// other type there would throw InvalidCastException at this cast.
    /// </summary>
    public virtual TGetBookingRowForResponse EndGetBookingRowFor(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TGetBookingRowForResponse __result = (TGetBookingRowForResponse)__Message.Read("Result", typeof(TGetBookingRowForResponse), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// The operation name is sent with a lowercase first letter, exactly as in the string, and the
    /// Begin and End method names carry the same casing.
    /// </summary>
    public virtual System.IAsyncResult BegingetBookings(TGetBookingsRequest request, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getBookings");
      __Message.Write("request", request, typeof(TGetBookingsRequest), StreamingFormat.Default);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads the TGetBookingsResponse under "Result"; the request and response types form a pair,
    /// as with the other request-object calls.
    /// </summary>
    public virtual TGetBookingsResponse EndgetBookings(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TGetBookingsResponse __result = (TGetBookingsResponse)__Message.Read("Result", typeof(TGetBookingsResponse), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Sends accesskey as its only field.
    /// </summary>
    public virtual System.IAsyncResult BegingetCountryCodes(String accesskey, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getCountryCodes");
      __Message.WriteWideString("accesskey", accesskey);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// The reply is read as a TCountryCode array with StreamingFormat.Default.
    /// </summary>
    public virtual TCountryCode[] EndgetCountryCodes(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TCountryCode[] __result = (TCountryCode[])__Message.Read("Result", typeof(TCountryCode[]), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Same one-field request as getCountryCodes, with a different operation name.
    /// </summary>
    public virtual System.IAsyncResult BegingetDispatchers(String accesskey, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getDispatchers");
      __Message.WriteWideString("accesskey", accesskey);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads a TDispatcher array from "Result".
    /// </summary>
    public virtual TDispatcher[] EndgetDispatchers(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TDispatcher[] __result = (TDispatcher[])__Message.Read("Result", typeof(TDispatcher[]), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Sends ordernr as a string and a TPrintTemplateParam array under "parameterlist". No
    /// accesskey is written.
    /// </summary>
    public virtual System.IAsyncResult BegingetFoljesedelPrintdata(String ordernr, TPrintTemplateParam[] parameterlist, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getFoljesedelPrintdata");
      __Message.WriteWideString("ordernr", ordernr);
      __Message.Write("parameterlist", parameterlist, typeof(TPrintTemplateParam[]), StreamingFormat.Default);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// A single TPrintTemplate object comes back, not an array.
    /// </summary>
    public virtual TPrintTemplate EndgetFoljesedelPrintdata(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TPrintTemplate __result = (TPrintTemplate)__Message.Read("Result", typeof(TPrintTemplate), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Here the order number is Int32 "orderno", paired with a string imagetitle. The related
    /// getFoljesedelPrintdata sends the order number as a string.
    /// </summary>
    public virtual System.IAsyncResult BegingetFoljesedelPrintImage(Int32 orderno, String imagetitle, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getFoljesedelPrintImage");
      __Message.WriteInt32("orderno", orderno);
      __Message.WriteWideString("imagetitle", imagetitle);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads a TPrintTemplateImage from "Result".
    /// </summary>
    public virtual TPrintTemplateImage EndgetFoljesedelPrintImage(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TPrintTemplateImage __result = (TPrintTemplateImage)__Message.Read("Result", typeof(TPrintTemplateImage), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// No arguments besides callback and user data. The message goes straight from
    /// InitializeRequestMessage to FinalizeMessage with no fields in between.
    /// </summary>
    public virtual System.IAsyncResult BegingetGridProperties(System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getGridProperties");

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads a TGridProperty array from "Result".
    /// </summary>
    public virtual TGridProperty[] EndgetGridProperties(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TGridProperty[] __result = (TGridProperty[])__Message.Read("Result", typeof(TGridProperty[]), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Request-object call: one TGetLicenseFeaturesRequest written under "request".
    /// </summary>
    public virtual System.IAsyncResult BeginGetLicenseFeatures(TGetLicenseFeaturesRequest request, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "GetLicenseFeatures");
      __Message.Write("request", request, typeof(TGetLicenseFeaturesRequest), StreamingFormat.Default);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads a TGetLicenseFeaturesResponse from "Result".
    /// </summary>
    public virtual TGetLicenseFeaturesResponse EndGetLicenseFeatures(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TGetLicenseFeaturesResponse __result = (TGetLicenseFeaturesResponse)__Message.Read("Result", typeof(TGetLicenseFeaturesResponse), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// The parameter type is spelled TGetOffLineArticlesRequest with a capital L, while the
    /// response type is TGetOfflineArticlesResponse. The Type given to Write is the parameter's
    /// declared type.
    /// </summary>
    public virtual System.IAsyncResult BeginGetOfflineArticles(TGetOffLineArticlesRequest request, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "GetOfflineArticles");
      __Message.Write("request", request, typeof(TGetOffLineArticlesRequest), StreamingFormat.Default);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads a TGetOfflineArticlesResponse from "Result".
    /// </summary>
    public virtual TGetOfflineArticlesResponse EndGetOfflineArticles(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TGetOfflineArticlesResponse __result = (TGetOfflineArticlesResponse)__Message.Read("Result", typeof(TGetOfflineArticlesResponse), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Sends accesskey and then ordernr, both as strings.
    /// </summary>
    public virtual System.IAsyncResult BegingetOrderForDelivery(String accesskey, String ordernr, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getOrderForDelivery");
      __Message.WriteWideString("accesskey", accesskey);
      __Message.WriteWideString("ordernr", ordernr);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// The reply is a TLogOrder, the same type that EndHamtaOrder returns.
    /// </summary>
    public virtual TLogOrder EndgetOrderForDelivery(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TLogOrder __result = (TLogOrder)__Message.Read("Result", typeof(TLogOrder), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// searchvalue goes out as a string, and searchfield is streamed as TSearchOrderForDelivery
    /// through the generic Write.
    /// </summary>
    public virtual System.IAsyncResult BegingetOrdersForDelivery(String accesskey, String searchvalue, TSearchOrderForDelivery searchfield, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getOrdersForDelivery");
      __Message.WriteWideString("accesskey", accesskey);
      __Message.WriteWideString("searchvalue", searchvalue);
      __Message.Write("searchfield", searchfield, typeof(TSearchOrderForDelivery), StreamingFormat.Default);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Two reply fields are read in turn: the TLogOrderinfo array under "Result" and the
    /// TSearchResult under "searchresult", which is assigned to the out parameter. Both reads
    /// happen before Clear.
    /// </summary>
    public virtual TLogOrderinfo[] EndgetOrdersForDelivery(System.IAsyncResult __AsyncResult, out TSearchResult searchresult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TLogOrderinfo[] __result = (TLogOrderinfo[])__Message.Read("Result", typeof(TLogOrderinfo[]), StreamingFormat.Default);
      searchresult = (TSearchResult)__Message.Read("searchresult", typeof(TSearchResult), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Same layout as getOrdersForDelivery, except that searchfield has the type
    /// TSearchOrderForPick.
    /// </summary>
    public virtual System.IAsyncResult BegingetOrdersForPick(String accesskey, String searchvalue, TSearchOrderForPick searchfield, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getOrdersForPick");
      __Message.WriteWideString("accesskey", accesskey);
      __Message.WriteWideString("searchvalue", searchvalue);
      __Message.Write("searchfield", searchfield, typeof(TSearchOrderForPick), StreamingFormat.Default);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads the same two reply fields as EndgetOrdersForDelivery: the TLogOrderinfo array, then
    /// "searchresult" into the out parameter.
    /// </summary>
    public virtual TLogOrderinfo[] EndgetOrdersForPick(System.IAsyncResult __AsyncResult, out TSearchResult searchresult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TLogOrderinfo[] __result = (TLogOrderinfo[])__Message.Read("Result", typeof(TLogOrderinfo[]), StreamingFormat.Default);
      searchresult = (TSearchResult)__Message.Read("searchresult", typeof(TSearchResult), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Sends accesskey as its only field.
    /// </summary>
    public virtual System.IAsyncResult BegingetPackageTypes(String accesskey, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getPackageTypes");
      __Message.WriteWideString("accesskey", accesskey);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads a TPackageType array from "Result".
    /// </summary>
    public virtual TPackageType[] EndgetPackageTypes(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TPackageType[] __result = (TPackageType[])__Message.Read("Result", typeof(TPackageType[]), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// No arguments; the request holds only the operation header.
    /// </summary>
    public virtual System.IAsyncResult BegingetPrinterList(System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getPrinterList");

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    public virtual string[] EndgetPrinterList(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      // This is the one read in this proxy that uses StreamingFormat.AnsiString instead of
      // Default. The printer-name array is read in that format, so changing it changes how the
      // strings are read from the reply.
      string[] __result = (string[])__Message.Read("Result", typeof(string[]), StreamingFormat.AnsiString);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Request-object call: one TGetProfitCentresRequest written under "request".
    /// </summary>
    public virtual System.IAsyncResult BeginGetProfitCentres(TGetProfitCentresRequest request, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "GetProfitCentres");
      __Message.Write("request", request, typeof(TGetProfitCentresRequest), StreamingFormat.Default);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// The response type is spelled TGetProfitCentresReponse, and both the typeof and the cast use
    /// that exact spelling.
    /// </summary>
    public virtual TGetProfitCentresReponse EndGetProfitCentres(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TGetProfitCentresReponse __result = (TGetProfitCentresReponse)__Message.Read("Result", typeof(TGetProfitCentresReponse), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Request-object call: one TGetProjectsRequest written under "request".
    /// </summary>
    public virtual System.IAsyncResult BeginGetProjects(TGetProjectsRequest request, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "GetProjects");
      __Message.Write("request", request, typeof(TGetProjectsRequest), StreamingFormat.Default);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads a TGetProjectsResponse from "Result".
    /// </summary>
    public virtual TGetProjectsResponse EndGetProjects(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TGetProjectsResponse __result = (TGetProjectsResponse)__Message.Read("Result", typeof(TGetProjectsResponse), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// No arguments and no accesskey, so the request carries no caller data at all.
    /// </summary>
    public virtual System.IAsyncResult BegingetServerVersion(System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getServerVersion");

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads a TVersionInfo from "Result".
    /// </summary>
    public virtual TVersionInfo EndgetServerVersion(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TVersionInfo __result = (TVersionInfo)__Message.Read("Result", typeof(TVersionInfo), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Sends accesskey as its only field.
    /// </summary>
    public virtual System.IAsyncResult BegingetSettings(String accesskey, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getSettings");
      __Message.WriteWideString("accesskey", accesskey);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads a TProperty array from "Result".
    /// </summary>
    public virtual TProperty[] EndgetSettings(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TProperty[] __result = (TProperty[])__Message.Read("Result", typeof(TProperty[]), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Sends accesskey, then supplierno as a string.
    /// </summary>
    public virtual System.IAsyncResult BegingetSupplierReferences(String accesskey, String supplierno, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getSupplierReferences");
      __Message.WriteWideString("accesskey", accesskey);
      __Message.WriteWideString("supplierno", supplierno);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads a TReferens array from "Result".
    /// </summary>
    public virtual TReferens[] EndgetSupplierReferences(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TReferens[] __result = (TReferens[])__Message.Read("Result", typeof(TReferens[]), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Request-object call: one TGetWaysOfDeliveryRequest written under "request".
    /// </summary>
    public virtual System.IAsyncResult BeginGetWaysOfDelivery(TGetWaysOfDeliveryRequest request, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "GetWaysOfDelivery");
      __Message.Write("request", request, typeof(TGetWaysOfDeliveryRequest), StreamingFormat.Default);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads a TGetWaysOfDeliveryResponse from "Result".
    /// </summary>
    public virtual TGetWaysOfDeliveryResponse EndGetWaysOfDelivery(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TGetWaysOfDeliveryResponse __result = (TGetWaysOfDeliveryResponse)__Message.Read("Result", typeof(TGetWaysOfDeliveryResponse), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Sends accesskey as its only field.
    /// </summary>
    public virtual System.IAsyncResult BegingetWellDefinedSettings(String accesskey, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getWellDefinedSettings");
      __Message.WriteWideString("accesskey", accesskey);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// The result type, TServerDefinedSettings, does not share the operation's name, and Read uses
    /// that type.
    /// </summary>
    public virtual TServerDefinedSettings EndgetWellDefinedSettings(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TServerDefinedSettings __result = (TServerDefinedSettings)__Message.Read("Result", typeof(TServerDefinedSettings), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// bestnr is written before accesskey, the reverse of most calls here. The field order stays as
    /// written.
    /// </summary>
    public virtual System.IAsyncResult BeginHamtaBest(String bestnr, String accesskey, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "HamtaBest");
      __Message.WriteWideString("bestnr", bestnr);
      __Message.WriteWideString("accesskey", accesskey);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads a single TBest from "Result".
    /// </summary>
    public virtual TBest EndHamtaBest(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TBest __result = (TBest)__Message.Read("Result", typeof(TBest), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Like HamtaBest, the order number comes first and accesskey second.
    /// </summary>
    public virtual System.IAsyncResult BeginHamtaOrder(String Ordernr, String accesskey, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "HamtaOrder");
      __Message.WriteWideString("Ordernr", Ordernr);
      __Message.WriteWideString("accesskey", accesskey);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads a TLogOrder from "Result".
    /// </summary>
    public virtual TLogOrder EndHamtaOrder(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TLogOrder __result = (TLogOrder)__Message.Read("Result", typeof(TLogOrder), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Three fields: accesskey, Artnr and Antal. Antal is a double written with WriteDouble.
    /// </summary>
    public virtual System.IAsyncResult BeginInventeraArtikel(String accesskey, String Artnr, Double Antal, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "InventeraArtikel");
      __Message.WriteWideString("accesskey", accesskey);
      __Message.WriteWideString("Artnr", Artnr);
      __Message.WriteDouble("Antal", Antal);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads a boolean "Result".
    /// </summary>
    public virtual bool EndInventeraArtikel(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      bool __result = __Message.ReadBoolean("Result");
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Five fields. Ben and IDnr are strings placed around Antal, which is written as a double in
    /// the fourth position.
    /// </summary>
    public virtual System.IAsyncResult BeginInventeraArtikelTillDatabas(String accesskey, String Artnr, String Ben, Double Antal, String IDnr, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "InventeraArtikelTillDatabas");
      __Message.WriteWideString("accesskey", accesskey);
      __Message.WriteWideString("Artnr", Artnr);
      __Message.WriteWideString("Ben", Ben);
      __Message.WriteDouble("Antal", Antal);
      __Message.WriteWideString("IDnr", IDnr);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads a boolean "Result".
    /// </summary>
    public virtual bool EndInventeraArtikelTillDatabas(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      bool __result = __Message.ReadBoolean("Result");
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Sends a single TROAuth object under "authentication" through the generic Write. No accesskey
    /// field is written.
    /// </summary>
    public virtual System.IAsyncResult BeginLogIn(TROAuth authentication, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "LogIn");
      __Message.Write("authentication", authentication, typeof(TROAuth), StreamingFormat.Default);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// The reply is a boolean "Result"; the proxy does not check it.
    /// </summary>
    public virtual bool EndLogIn(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      bool __result = __Message.ReadBoolean("Result");
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Ten fields. Pris and Frakt are strings, not numbers, so the caller decides their text form.
    /// Antal is a double, and Datum is written with WriteDateTime as the last field.
    /// </summary>
    public virtual System.IAsyncResult BeginManuellInleverans(String accesskey, String Artnr, Double Antal, String Pris, String Frakt, String Kommentar, String Konto, String Projekt, String Resenhet, DateTime Datum, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "ManuellInleverans");
      __Message.WriteWideString("accesskey", accesskey);
      __Message.WriteWideString("Artnr", Artnr);
      __Message.WriteDouble("Antal", Antal);
      __Message.WriteWideString("Pris", Pris);
      __Message.WriteWideString("Frakt", Frakt);
      __Message.WriteWideString("Kommentar", Kommentar);
      __Message.WriteWideString("Konto", Konto);
      __Message.WriteWideString("Projekt", Projekt);
      __Message.WriteWideString("Resenhet", Resenhet);
      __Message.WriteDateTime("Datum", Datum);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads a boolean "Result".
    /// </summary>
    public virtual bool EndManuellInleverans(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      bool __result = __Message.ReadBoolean("Result");
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Eight fields. Resenhet is written before Projekt here, while ManuellInleverans writes
    /// Projekt before Resenhet. Datum is again the last field.
    /// </summary>
    public virtual System.IAsyncResult BeginManuellUtleverans(String accesskey, String Artnr, Double Antal, String Kommentar, String Konto, String Resenhet, String Projekt, DateTime Datum, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "ManuellUtleverans");
      __Message.WriteWideString("accesskey", accesskey);
      __Message.WriteWideString("Artnr", Artnr);
      __Message.WriteDouble("Antal", Antal);
      __Message.WriteWideString("Kommentar", Kommentar);
      __Message.WriteWideString("Konto", Konto);
      __Message.WriteWideString("Resenhet", Resenhet);
      __Message.WriteWideString("Projekt", Projekt);
      __Message.WriteDateTime("Datum", Datum);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads a boolean "Result".
    /// </summary>
    public virtual bool EndManuellUtleverans(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      bool __result = __Message.ReadBoolean("Result");
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Three string fields: accesskey, ordernr and dispatchercode.
    /// </summary>
    public virtual System.IAsyncResult BeginSetOrderDispatcher(String accesskey, String ordernr, String dispatchercode, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "SetOrderDispatcher");
      __Message.WriteWideString("accesskey", accesskey);
      __Message.WriteWideString("ordernr", ordernr);
      __Message.WriteWideString("dispatchercode", dispatchercode);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads nothing from the reply. It still casts the async result, which throws for an
    /// IAsyncResult that does not implement IClientAsyncResult, and clears the message.
    /// </summary>
    public virtual void EndSetOrderDispatcher(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      __Message.Clear();
    }

    /// <summary>
    /// orderno is a string in this call. The field is named "orderno", not "ordernr" as in
    /// SetOrderDispatcher.
    /// </summary>
    public virtual System.IAsyncResult BeginSetOrderWayOfDelivery(String accesskey, String orderno, String wayofdelivery, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "SetOrderWayOfDelivery");
      __Message.WriteWideString("accesskey", accesskey);
      __Message.WriteWideString("orderno", orderno);
      __Message.WriteWideString("wayofdelivery", wayofdelivery);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// No return value; the method only takes the message from the async result and clears it.
    /// </summary>
    public virtual void EndSetOrderWayOfDelivery(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      __Message.Clear();
    }

    /// <summary>
    /// Sends accesskey, the order as a TBest under "bestallning", and a TCreateBestMode under
    /// "mode".
    /// </summary>
    public virtual System.IAsyncResult BeginSkapaBest(String accesskey, TBest bestallning, TCreateBestMode mode, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "SkapaBest");
      __Message.WriteWideString("accesskey", accesskey);
      __Message.Write("bestallning", bestallning, typeof(TBest), StreamingFormat.Default);
      __Message.Write("mode", mode, typeof(TCreateBestMode), StreamingFormat.Default);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Returns a TCreatedBest array instead of a single object or a boolean.
    /// </summary>
    public virtual TCreatedBest[] EndSkapaBest(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TCreatedBest[] __result = (TCreatedBest[])__Message.Read("Result", typeof(TCreatedBest[]), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Sends accesskey and one TInkommandeFS under "indata".
    /// </summary>
    public virtual System.IAsyncResult BeginSkapaInkommandeFS(String accesskey, TInkommandeFS indata, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "SkapaInkommandeFS");
      __Message.WriteWideString("accesskey", accesskey);
      __Message.Write("indata", indata, typeof(TInkommandeFS), StreamingFormat.Default);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads an Int32 "Result".
    /// </summary>
    public virtual Int32 EndSkapaInkommandeFS(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      Int32 __result = __Message.ReadInt32("Result");
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// asLeverans is the only field in this proxy written with WriteBoolean. aprinter follows it as
    /// a string.
    /// </summary>
    public virtual System.IAsyncResult BeginSkrivUtFoljesedel(String accesskey, String ordernr, bool asLeverans, String aprinter, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "SkrivUtFoljesedel");
      __Message.WriteWideString("accesskey", accesskey);
      __Message.WriteWideString("ordernr", ordernr);
      __Message.WriteBoolean("asLeverans", asLeverans);
      __Message.WriteWideString("aprinter", aprinter);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// No reply value is read; the method only clears the message.
    /// </summary>
    public virtual void EndSkrivUtFoljesedel(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      __Message.Clear();
    }

    /// <summary>
    /// Sokvarde is written first, Falt as TLogArtikelsokFalt, and the access key last, under the
    /// capitalized field name "Accesskey".
    /// </summary>
    public virtual System.IAsyncResult BeginSokArtikel(String Sokvarde, TLogArtikelsokFalt Falt, String Accesskey, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "SokArtikel");
      __Message.WriteWideString("Sokvarde", Sokvarde);
      __Message.Write("Falt", Falt, typeof(TLogArtikelsokFalt), StreamingFormat.Default);
      __Message.WriteWideString("Accesskey", Accesskey);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// The second reply value is read from the field "metadata", not "searchresult" as in the other
    /// search calls, and is assigned to the out parameter before Clear.
    /// </summary>
    public virtual TLogArtikel[] EndSokArtikel(System.IAsyncResult __AsyncResult, out TSearchResult metadata)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TLogArtikel[] __result = (TLogArtikel[])__Message.Read("Result", typeof(TLogArtikel[]), StreamingFormat.Default);
      metadata = (TSearchResult)__Message.Read("metadata", typeof(TSearchResult), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Same three fields as SokArtikel, plus LagerID as a fourth string.
    /// </summary>
    public virtual System.IAsyncResult BeginSokArtikelDatabas(String Sokvarde, TLogArtikelsokFalt Falt, String Accesskey, String LagerID, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "SokArtikelDatabas");
      __Message.WriteWideString("Sokvarde", Sokvarde);
      __Message.Write("Falt", Falt, typeof(TLogArtikelsokFalt), StreamingFormat.Default);
      __Message.WriteWideString("Accesskey", Accesskey);
      __Message.WriteWideString("LagerID", LagerID);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Unlike EndSokArtikel, no TSearchResult is read here; only the TLogArtikel array under
    /// "Result".
    /// </summary>
    public virtual TLogArtikel[] EndSokArtikelDatabas(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TLogArtikel[] __result = (TLogArtikel[])__Message.Read("Result", typeof(TLogArtikel[]), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// sokfalt is a plain string here, whereas SokLeverantor sends it as TLevSokFalt.
    /// </summary>
    public virtual System.IAsyncResult BeginSokBestallning(String accesskey, String sokvarde, String sokfalt, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "SokBestallning");
      __Message.WriteWideString("accesskey", accesskey);
      __Message.WriteWideString("sokvarde", sokvarde);
      __Message.WriteWideString("sokfalt", sokfalt);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads the TBest array under "Result", then "searchresult" into the out parameter, before
    /// clearing.
    /// </summary>
    public virtual TBest[] EndSokBestallning(System.IAsyncResult __AsyncResult, out TSearchResult searchresult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TBest[] __result = (TBest[])__Message.Read("Result", typeof(TBest[]), StreamingFormat.Default);
      searchresult = (TSearchResult)__Message.Read("searchresult", typeof(TSearchResult), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// sokfalt is streamed as TLevSokFalt through the generic Write, after accesskey and sokvarde.
    /// </summary>
    public virtual System.IAsyncResult BeginSokLeverantor(String accesskey, String sokvarde, TLevSokFalt sokfalt, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "SokLeverantor");
      __Message.WriteWideString("accesskey", accesskey);
      __Message.WriteWideString("sokvarde", sokvarde);
      __Message.Write("sokfalt", sokfalt, typeof(TLevSokFalt), StreamingFormat.Default);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads the TLeverantor array, then "searchresult" into the out parameter.
    /// </summary>
    public virtual TLeverantor[] EndSokLeverantor(System.IAsyncResult __AsyncResult, out TSearchResult searchresult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TLeverantor[] __result = (TLeverantor[])__Message.Read("Result", typeof(TLeverantor[]), StreamingFormat.Default);
      searchresult = (TSearchResult)__Message.Read("searchresult", typeof(TSearchResult), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// The bitmap goes out as a RemObjects Binary through the generic Write, after the string
    /// orderno. No accesskey field is written.
    /// </summary>
    public virtual System.IAsyncResult BeginstoreOrderSignature(String orderno, Binary bitmap, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "storeOrderSignature");
      __Message.WriteWideString("orderno", orderno);
      __Message.Write("bitmap", bitmap, typeof(Binary), StreamingFormat.Default);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads a boolean "Result".
    /// </summary>
    public virtual bool EndstoreOrderSignature(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      bool __result = __Message.ReadBoolean("Result");
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Request-object call: one TUppdateraLagerplatsRequest written under "request".
    /// </summary>
    public virtual System.IAsyncResult BeginUppdateraLagerplats(TUppdateraLagerplatsRequest request, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "UppdateraLagerplats");
      __Message.Write("request", request, typeof(TUppdateraLagerplatsRequest), StreamingFormat.Default);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// Reads a TUppdateraLagerplatsResponse from "Result".
    /// </summary>
    public virtual TUppdateraLagerplatsResponse EndUppdateraLagerplats(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      TUppdateraLagerplatsResponse __result = (TUppdateraLagerplatsResponse)__Message.Read("Result", typeof(TUppdateraLagerplatsResponse), StreamingFormat.Default);
      __Message.Clear();
      return __result; 
    }

    /// <summary>
    /// Four string fields: accesskey, artnr, streckkod and streckkodstyp, in that order.
    /// </summary>
    public virtual System.IAsyncResult BeginUppdateraStreckkod(String accesskey, String artnr, String streckkod, String streckkodstyp, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "UppdateraStreckkod");
      __Message.WriteWideString("accesskey", accesskey);
      __Message.WriteWideString("artnr", artnr);
      __Message.WriteWideString("streckkod", streckkod);
      __Message.WriteWideString("streckkodstyp", streckkodstyp);

      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData); 
    }

    /// <summary>
    /// No reply value is read; the method only casts the async result and clears its message.
    /// </summary>
    public virtual void EndUppdateraStreckkod(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)__AsyncResult).Message;
      __Message.Clear();
    }
  }
}
