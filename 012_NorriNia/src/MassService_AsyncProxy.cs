/*
 * Client-side asynchronous proxy for the remote "MassService" interface. Each remote operation is
 * split into a Begin method and an End method. The Begin method builds a request message, writes
 * the arguments by name and hands the message to the client channel's AsyncDispatch. The End
 * method takes the IAsyncResult that its Begin returned, reads the named outputs from that call's
 * message and clears the message. Nothing is stored between the two calls except what travels
 * inside the IAsyncResult, so the caller must keep that object and pass it to the matching End
 * method.
 */
using System;
using RemObjects.SDK;
using RemObjects.SDK.Types;

namespace NorriNia
{
	/// <summary>
	/// Implements IMassService_Async on top of AsyncProxy and declares no fields of its own. The
	/// message, the client channel and the interface name used by every Begin/End pair are all
	/// reached through members of the base class.
	/// </summary>
	public class MassService_AsyncProxy : AsyncProxy, IMassService_Async
	{
		
		/// <summary>
		/// Passes an explicit message and client channel to the base class. Every Begin method
		/// later builds on __GetMessage and __ClientChannel from that base.
		/// </summary>
		public MassService_AsyncProxy(IMessage aMessage, IClientChannel aClientChannel) : base(aMessage, aClientChannel)
		{
		}
		
		/// <summary>
		/// Same as the constructor above, but also hands an interface name to the base class. The
		/// Begin methods ask the base for the name through __GetActiveInterfaceName rather than
		/// using "MassService" directly.
		/// </summary>
		public MassService_AsyncProxy(IMessage aMessage, IClientChannel aClientChannel, string aOverrideInterfaceName) : base(aMessage, aClientChannel, aOverrideInterfaceName)
		{
		}
		
		/// <summary>
		/// Builds the proxy from an IRemoteService, which the base class takes in place of a
		/// separate message and channel.
		/// </summary>
		public MassService_AsyncProxy(IRemoteService aRemoteService) : base(aRemoteService)
		{
		}
		
		/// <summary>
		/// IRemoteService variant that also passes an interface name to the base class.
		/// </summary>
		public MassService_AsyncProxy(IRemoteService aRemoteService, string aOverrideInterfaceName) : base(aRemoteService, aOverrideInterfaceName)
		{
		}
		
		/// <summary>
		/// Default interface name for this proxy. Requests never use it directly; they go through
		/// __GetActiveInterfaceName in the base class.
		/// </summary>
		protected override string __GetInterfaceName()
		{
			return "MassService";
		}
		
		public virtual IAsyncResult BeginDownloadBlock(System.Int32 Blockno, AsyncCallback __Callback, object __UserData)
		{
			// Every Begin method follows the same order: get a message, initialize it, write the
			// arguments, finalize, then dispatch. Arguments have to be written between
			// InitializeRequestMessage and FinalizeMessage.
			IMessage __Msg = __GetMessage();
			// The request carries the library name "OrderOnlineLibrary", the active interface name
			// and the operation name. The operation string is the only link to the server-side
			// method, so it must match that name exactly.
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "DownloadBlock");
			// Blockno goes out as a 32-bit integer under the name "Blockno". Changing the name or
			// the writer changes what the server receives.
			__Msg.WriteInt32("Blockno", Blockno);
			__Msg.FinalizeMessage();
			// Returns at once with the pending call's IAsyncResult. __Callback and __UserData are
			// handed to the channel with it, and this same object must later be passed to
			// EndDownloadBlock.
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual RemObjects.SDK.Types.Binary EndDownloadBlock(IAsyncResult __AsyncResult)
		{
			// Any IAsyncResult that does not implement IClientAsyncResult makes this cast throw
			// InvalidCastException, so pass the object that BeginDownloadBlock returned.
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// The reply value is looked up by the name "Result" and cast to Binary. Every End
			// method with a return value reads it under that same name.
			RemObjects.SDK.Types.Binary __Result = (RemObjects.SDK.Types.Binary)__Msg.Read("Result", typeof(RemObjects.SDK.Types.Binary), StreamingFormat.Default);
			// Clear runs only after all outputs are read, because it empties the message those
			// values came from.
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// Takes no arguments, so the request holds only the library, interface and operation
		/// names.
		/// </summary>
		public virtual IAsyncResult BegingetPrinterList(AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getPrinterList");
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual string[] EndgetPrinterList(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// String-array replies are read with StreamingFormat.AnsiString. Single strings
			// elsewhere use the wide-string reader and writer, so the format chosen here has to
			// match how the reply encodes the array.
			string[] __Result = (string[])__Msg.Read("Result", typeof(string[]), StreamingFormat.AnsiString);
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// Another argument-free request; only the operation name differs from BegingetPrinterList.
		/// </summary>
		public virtual IAsyncResult BegingetServerVersion(AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getServerVersion");
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual TVersionInfo EndgetServerVersion(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// The structured TVersionInfo reply is read through the generic Read with
			// StreamingFormat.Default rather than a typed reader.
			TVersionInfo __Result = (TVersionInfo)__Msg.Read("Result", typeof(TVersionInfo), StreamingFormat.Default);
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// Writes two wide strings, accesskey then userid. Here userid is a string, while
		/// BeginSokkund sends a parameter of the same name as a 32-bit integer.
		/// </summary>
		public virtual IAsyncResult BegingetSettings(System.String accesskey, System.String userid, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getSettings");
			__Msg.WriteWideString("accesskey", accesskey);
			__Msg.WriteWideString("userid", userid);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual TProperty[] EndgetSettings(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// The array of TProperty records is read as a single "Result" value.
			TProperty[] __Result = (TProperty[])__Msg.Read("Result", typeof(TProperty[]), StreamingFormat.Default);
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// The single filter string is the whole request body.
		/// </summary>
		public virtual IAsyncResult BeginHamtaArtiklar(System.String filter, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "HamtaArtiklar");
			__Msg.WriteWideString("filter", filter);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual TArtikel[] EndHamtaArtiklar(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// Returns the TArtikel array from the reply. EndSokartikel reads the same array type
			// and also an extra search result.
			TArtikel[] __Result = (TArtikel[])__Msg.Read("Result", typeof(TArtikel[]), StreamingFormat.Default);
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// Writes the access key first and then the article number, both as wide strings.
		/// </summary>
		public virtual IAsyncResult BeginHamtaBestallningar(System.String accesskey, System.String artnr, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "HamtaBestallningar");
			__Msg.WriteWideString("accesskey", accesskey);
			__Msg.WriteWideString("artnr", artnr);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual TBestallning[] EndHamtaBestallningar(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// Reads an array of TBestallning from "Result".
			TBestallning[] __Result = (TBestallning[])__Msg.Read("Result", typeof(TBestallning[]), StreamingFormat.Default);
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// Mixes a wide-string access key with a 32-bit invoice number, each written with the
		/// writer matching its C# type.
		/// </summary>
		public virtual IAsyncResult BeginHamtaFakturaInformation(System.String accesskey, System.Int32 fakturanr, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "HamtaFakturaInformation");
			__Msg.WriteWideString("accesskey", accesskey);
			__Msg.WriteInt32("fakturanr", fakturanr);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual TInvoice EndHamtaFakturaInformation(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// A single TInvoice record rather than an array is expected back.
			TInvoice __Result = (TInvoice)__Msg.Read("Result", typeof(TInvoice), StreamingFormat.Default);
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// Same argument layout as BeginHamtaBestallningar (accesskey, artnr); only the operation
		/// name and the reply type differ.
		/// </summary>
		public virtual IAsyncResult BeginHamtaInpriser(System.String accesskey, System.String artnr, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "HamtaInpriser");
			__Msg.WriteWideString("accesskey", accesskey);
			__Msg.WriteWideString("artnr", artnr);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual TInkopsPris[] EndHamtaInpriser(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// Reads an array of TInkopsPris from "Result".
			TInkopsPris[] __Result = (TInkopsPris[])__Msg.Read("Result", typeof(TInkopsPris[]), StreamingFormat.Default);
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// Only the access key is sent.
		/// </summary>
		public virtual IAsyncResult BeginHamtaInstallningar(System.String accesskey, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "HamtaInstallningar");
			__Msg.WriteWideString("accesskey", accesskey);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual TSetting EndHamtaInstallningar(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// Returns one TSetting record read with the default format.
			TSetting __Result = (TSetting)__Msg.Read("Result", typeof(TSetting), StreamingFormat.Default);
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// The filter string is the only argument; no access key is sent for this operation.
		/// </summary>
		public virtual IAsyncResult BeginHamtaKunder(System.String filter, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "HamtaKunder");
			__Msg.WriteWideString("filter", filter);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual TKund[] EndHamtaKunder(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// Reads an array of TKund.
			TKund[] __Result = (TKund[])__Msg.Read("Result", typeof(TKund[]), StreamingFormat.Default);
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// The access key and the customer number are both written as wide strings.
		/// </summary>
		public virtual IAsyncResult BeginHamtaLeveransAdresser(System.String accesskey, System.String kundnr, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "HamtaLeveransAdresser");
			__Msg.WriteWideString("accesskey", accesskey);
			__Msg.WriteWideString("kundnr", kundnr);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual TAdress[] EndHamtaLeveransAdresser(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// Reads an array of TAdress from "Result".
			TAdress[] __Result = (TAdress[])__Msg.Read("Result", typeof(TAdress[]), StreamingFormat.Default);
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// Sends only the access key.
		/// </summary>
		public virtual IAsyncResult BeginHamtaLeveranssatt(System.String accesskey, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "HamtaLeveranssatt");
			__Msg.WriteWideString("accesskey", accesskey);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual TLevsattet[] EndHamtaLeveranssatt(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// Reads an array of TLevsattet.
			TLevsattet[] __Result = (TLevsattet[])__Msg.Read("Result", typeof(TLevsattet[]), StreamingFormat.Default);
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// Writes the order number as a 32-bit integer after the access key.
		/// </summary>
		public virtual IAsyncResult BeginHamtaOrder(System.String accesskey, System.Int32 ordernr, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "HamtaOrder");
			__Msg.WriteWideString("accesskey", accesskey);
			__Msg.WriteInt32("ordernr", ordernr);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual TOrder EndHamtaOrder(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// Returns a single TOrder record.
			TOrder __Result = (TOrder)__Msg.Read("Result", typeof(TOrder), StreamingFormat.Default);
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// The project number is sent as a string, not an integer, and no access key goes with it.
		/// </summary>
		public virtual IAsyncResult BeginHamtaProjekt(System.String projektnr, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "HamtaProjekt");
			__Msg.WriteWideString("projektnr", projektnr);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual TProjekt EndHamtaProjekt(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			TProjekt __Result = (TProjekt)__Msg.Read("Result", typeof(TProjekt), StreamingFormat.Default);
			__Msg.Clear();
			return __Result;
		}
		
		public virtual IAsyncResult BeginHamtaProjektLista(TProjektSelectionMode urval, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "HamtaProjektLista");
			// Enum and structured arguments go through the generic Write with their type and
			// StreamingFormat.Default instead of a typed writer such as WriteInt32.
			__Msg.Write("urval", urval, typeof(TProjektSelectionMode), StreamingFormat.Default);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual TProjekt[] EndHamtaProjektLista(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// Reads an array of TProjekt, the array form of EndHamtaProjekt's single record.
			TProjekt[] __Result = (TProjekt[])__Msg.Read("Result", typeof(TProjekt[]), StreamingFormat.Default);
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// Three wide strings are written in the order accesskey, typ, kundnr.
		/// </summary>
		public virtual IAsyncResult BeginHamtaReferenser(System.String accesskey, System.String typ, System.String kundnr, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "HamtaReferenser");
			__Msg.WriteWideString("accesskey", accesskey);
			__Msg.WriteWideString("typ", typ);
			__Msg.WriteWideString("kundnr", kundnr);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual TReferens[] EndHamtaReferenser(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// Reads an array of TReferens.
			TReferens[] __Result = (TReferens[])__Msg.Read("Result", typeof(TReferens[]), StreamingFormat.Default);
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// Sends only the access key.
		/// </summary>
		public virtual IAsyncResult BeginHamtaSokTexter(System.String accesskey, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "HamtaSokTexter");
			__Msg.WriteWideString("accesskey", accesskey);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual string[] EndHamtaSokTexter(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// Like EndgetPrinterList, this string array is read with the AnsiString format.
			string[] __Result = (string[])__Msg.Read("Result", typeof(string[]), StreamingFormat.AnsiString);
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// Argument-free request.
		/// </summary>
		public virtual IAsyncResult BeginHamtaTexter(AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "HamtaTexter");
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual string[] EndHamtaTexter(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// Also read with the AnsiString format.
			string[] __Result = (string[])__Msg.Read("Result", typeof(string[]), StreamingFormat.AnsiString);
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// The GUID travels as a wide string, not as a System.Guid.
		/// </summary>
		public virtual IAsyncResult BeginKastaUtAnvandare(System.String GUID, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "KastaUtAnvandare");
			__Msg.WriteWideString("GUID", GUID);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual System.Boolean EndKastaUtAnvandare(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// Boolean replies use ReadBoolean, so no cast is needed.
			System.Boolean __Result = __Msg.ReadBoolean("Result");
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// Same request layout as BeginKastaUtAnvandare; only the operation name differs.
		/// </summary>
		public virtual IAsyncResult BeginKollaLicens(System.String GUID, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "KollaLicens");
			__Msg.WriteWideString("GUID", GUID);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual System.Boolean EndKollaLicens(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// Returns the Boolean read from "Result".
			System.Boolean __Result = __Msg.ReadBoolean("Result");
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// Sends only the access key.
		/// </summary>
		public virtual IAsyncResult BeginListaKlaraOrder(System.String accesskey, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "ListaKlaraOrder");
			__Msg.WriteWideString("accesskey", accesskey);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual TOrderinfo[] EndListaKlaraOrder(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// Reads an array of TOrderinfo, the same reply type that EndSokOrder returns.
			TOrderinfo[] __Result = (TOrderinfo[])__Msg.Read("Result", typeof(TOrderinfo[]), StreamingFormat.Default);
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// The access key, user name and password are written as three wide-string arguments in
		/// that order.
		/// </summary>
		public virtual IAsyncResult BeginLogIn(System.String accesskey, System.String username, System.String password, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "LogIn");
			__Msg.WriteWideString("accesskey", accesskey);
			__Msg.WriteWideString("username", username);
			__Msg.WriteWideString("password", password);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual TUserData EndLogIn(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// The login reply arrives as one TUserData record.
			TUserData __Result = (TUserData)__Msg.Read("Result", typeof(TUserData), StreamingFormat.Default);
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// The customer number is the only argument.
		/// </summary>
		public virtual IAsyncResult BeginPrinterUppg(System.String CustomerNumber, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "PrinterUppg");
			__Msg.WriteWideString("CustomerNumber", CustomerNumber);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual TPrinterUppg EndPrinterUppg(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// Returns a single TPrinterUppg record.
			TPrinterUppg __Result = (TPrinterUppg)__Msg.Read("Result", typeof(TPrinterUppg), StreamingFormat.Default);
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// The TKund record goes through the generic Write after the access key string.
		/// </summary>
		public virtual IAsyncResult BeginSkapaKund(System.String accesskey, TKund customer, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "SkapaKund");
			__Msg.WriteWideString("accesskey", accesskey);
			__Msg.Write("customer", customer, typeof(TKund), StreamingFormat.Default);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual string EndSkapaKund(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// A string reply is read with ReadWideString rather than the generic Read.
			string __Result = __Msg.ReadWideString("Result");
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// Unlike most methods here, the access key comes last, after the header record and the row
		/// array.
		/// </summary>
		public virtual IAsyncResult BeginSkapaOffert(TOrderhuvud Huvud, TOrderrad[] Rader, System.String accesskey, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "SkapaOffert");
			__Msg.Write("Huvud", Huvud, typeof(TOrderhuvud), StreamingFormat.Default);
			// The whole TOrderrad array is written as one named value, "Rader".
			__Msg.Write("Rader", Rader, typeof(TOrderrad[]), StreamingFormat.Default);
			__Msg.WriteWideString("accesskey", accesskey);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual System.Int32 EndSkapaOffert(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// The 32-bit integer reply is read with ReadInt32.
			System.Int32 __Result = __Msg.ReadInt32("Result");
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// Sends six arguments of mixed kinds: two structured values, a string, an integer, a
		/// Boolean and a TSignature record.
		/// </summary>
		public virtual IAsyncResult BeginSkapaOrder(TOrderhuvud Orderhuvud, TOrderrad[] Orderrader, System.String accesskey, System.Int32 skickaSvarSom, System.Boolean levereraOrder, TSignature signature, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "SkapaOrder");
			__Msg.Write("Orderhuvud", Orderhuvud, typeof(TOrderhuvud), StreamingFormat.Default);
			__Msg.Write("Orderrader", Orderrader, typeof(TOrderrad[]), StreamingFormat.Default);
			__Msg.WriteWideString("accesskey", accesskey);
			// skickaSvarSom is sent as a plain 32-bit integer.
			__Msg.WriteInt32("skickaSvarSom", skickaSvarSom);
			__Msg.WriteBoolean("levereraOrder", levereraOrder);
			__Msg.Write("signature", signature, typeof(TSignature), StreamingFormat.Default);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual System.Int32 EndSkapaOrder(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// Returns the 32-bit integer from "Result".
			System.Int32 __Result = __Msg.ReadInt32("Result");
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// The document number is a 64-bit integer here, while order and invoice numbers elsewhere
		/// are 32-bit.
		/// </summary>
		public virtual IAsyncResult BeginSkrivUtFoljesedel(System.String accesskey, System.Int64 doknr, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "SkrivUtFoljesedel");
			__Msg.WriteWideString("accesskey", accesskey);
			__Msg.WriteInt64("doknr", doknr);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual void EndSkrivUtFoljesedel(IAsyncResult __AsyncResult)
		{
			// No reply value is read; this method only clears the message, and it still requires
			// an IAsyncResult that casts to IClientAsyncResult.
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
		    __Msg.Clear();
		}
		
		/// <summary>
		/// Same argument layout as BeginSkrivUtFoljesedel (accesskey, 64-bit doknr).
		/// </summary>
		public virtual IAsyncResult BeginSkrivUtOrderErk(System.String accesskey, System.Int64 doknr, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "SkrivUtOrderErk");
			__Msg.WriteWideString("accesskey", accesskey);
			__Msg.WriteInt64("doknr", doknr);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual void EndSkrivUtOrderErk(IAsyncResult __AsyncResult)
		{
			// Like EndSkrivUtFoljesedel, this only clears the message and returns nothing.
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
		    __Msg.Clear();
		}
		
		/// <summary>
		/// Sends the search value, the field enum, the price list and the access key, in that
		/// order.
		/// </summary>
		public virtual IAsyncResult BeginSokartikel(System.String sokvarde, TArtikelsokFalt falt, System.String prislista, System.String accesskey, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "Sokartikel");
			__Msg.WriteWideString("sokvarde", sokvarde);
			__Msg.Write("falt", falt, typeof(TArtikelsokFalt), StreamingFormat.Default);
			__Msg.WriteWideString("prislista", prislista);
			__Msg.WriteWideString("accesskey", accesskey);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual TArtikel[] EndSokartikel(IAsyncResult __AsyncResult, out TSearchResult searchresult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			TArtikel[] __Result = (TArtikel[])__Msg.Read("Result", typeof(TArtikel[]), StreamingFormat.Default);
			// Reads a second output named "searchresult" into the out parameter. Both reads happen
			// before Clear, so both values come from the same reply.
			searchresult = (TSearchResult)__Msg.Read("searchresult", typeof(TSearchResult), StreamingFormat.Default);
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// Six arguments. userid is a 32-bit integer here, and startFromValue is sent as a wide
		/// string after the ignoreFilter Boolean.
		/// </summary>
		public virtual IAsyncResult BeginSokkund(System.String sokvarde, TKundsokFalt falt, System.String accesskey, System.Int32 userid, System.Boolean ignoreFilter, System.String startFromValue, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "Sokkund");
			__Msg.WriteWideString("sokvarde", sokvarde);
			__Msg.Write("falt", falt, typeof(TKundsokFalt), StreamingFormat.Default);
			__Msg.WriteWideString("accesskey", accesskey);
			__Msg.WriteInt32("userid", userid);
			__Msg.WriteBoolean("ignoreFilter", ignoreFilter);
			__Msg.WriteWideString("startFromValue", startFromValue);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual TKund[] EndSokkund(IAsyncResult __AsyncResult, out TSearchResult searchresult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// Reads "Result" first and then "searchresult", following the same pattern as
			// EndSokartikel.
			TKund[] __Result = (TKund[])__Msg.Read("Result", typeof(TKund[]), StreamingFormat.Default);
			searchresult = (TSearchResult)__Msg.Read("searchresult", typeof(TSearchResult), StreamingFormat.Default);
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// Both the search field and the search data are structured values written with the generic
		/// Write.
		/// </summary>
		public virtual IAsyncResult BeginSokOrder(System.String sokvarde, TOrderSokFalt sokfalt, TOrderSokData sokdata, System.String accesskey, System.String userid, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "SokOrder");
			__Msg.WriteWideString("sokvarde", sokvarde);
			__Msg.Write("sokfalt", sokfalt, typeof(TOrderSokFalt), StreamingFormat.Default);
			__Msg.Write("sokdata", sokdata, typeof(TOrderSokData), StreamingFormat.Default);
			__Msg.WriteWideString("accesskey", accesskey);
			__Msg.WriteWideString("userid", userid);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual TOrderinfo[] EndSokOrder(IAsyncResult __AsyncResult, out TSearchResult searchresult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			TOrderinfo[] __Result = (TOrderinfo[])__Msg.Read("Result", typeof(TOrderinfo[]), StreamingFormat.Default);
			// The TSearchResult out value is filled from the same reply before the message is
			// cleared.
			searchresult = (TSearchResult)__Msg.Read("searchresult", typeof(TSearchResult), StreamingFormat.Default);
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// Sends two wide strings, param1 and param2.
		/// </summary>
		public virtual IAsyncResult BeginTestService(System.String param1, System.String param2, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "TestService");
			__Msg.WriteWideString("param1", param1);
			__Msg.WriteWideString("param2", param2);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual string EndTestService(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// Returns the wide string from "Result".
			string __Result = __Msg.ReadWideString("Result");
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// Puts the customer record first and the access key second.
		/// </summary>
		public virtual IAsyncResult BeginUppdateraKund(TKund Kunduppg, System.String accesskey, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "UppdateraKund");
			__Msg.Write("Kunduppg", Kunduppg, typeof(TKund), StreamingFormat.Default);
			__Msg.WriteWideString("accesskey", accesskey);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual TKund EndUppdateraKund(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			// The reply is a TKund record.
			TKund __Result = (TKund)__Msg.Read("Result", typeof(TKund), StreamingFormat.Default);
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// Only the customer number is sent.
		/// </summary>
		public virtual IAsyncResult BeginUppdateraKundRatingBC(System.String kundnr, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "UppdateraKundRatingBC");
			__Msg.WriteWideString("kundnr", kundnr);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		public virtual TKund EndUppdateraKundRatingBC(IAsyncResult __AsyncResult)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			TKund __Result = (TKund)__Msg.Read("Result", typeof(TKund), StreamingFormat.Default);
			__Msg.Clear();
			return __Result;
		}
		
		/// <summary>
		/// Sends only the force flag as a Boolean.
		/// </summary>
		public virtual IAsyncResult BeginUppdateraLicens(System.Boolean force, AsyncCallback __Callback, object __UserData)
		{
			IMessage __Msg = __GetMessage();
			__Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "UppdateraLicens");
			__Msg.WriteBoolean("force", force);
			__Msg.FinalizeMessage();
			return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
		}
		
		/// <summary>
		/// There is no "Result" value. The method reads two named outputs, "licence" and "isTemp",
		/// into out parameters and then clears the message.
		/// </summary>
		public virtual void EndUppdateraLicens(IAsyncResult __AsyncResult, out TLicensUppgifter licence, out System.Boolean isTemp)
		{
			IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
			licence = (TLicensUppgifter)__Msg.Read("licence", typeof(TLicensUppgifter), StreamingFormat.Default);
			isTemp = __Msg.ReadBoolean("isTemp");
		    __Msg.Clear();
		}
        /// <summary>
        /// All inputs travel inside one TGetPricelistsRequest value named "request".
        /// </summary>
        public virtual IAsyncResult BeginGetPricelists(TGetPricelistsRequest request, AsyncCallback __Callback, object __UserData)
        {
            IMessage __Msg = __GetMessage();
            __Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "GetPricelists");
            __Msg.Write("request", request, typeof(TGetPricelistsRequest), StreamingFormat.Default);
            __Msg.FinalizeMessage();
            return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
        }

        public virtual TGetPricelistsResponse EndGetPricelists(IAsyncResult __AsyncResult)
        {
            IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
            // The reply is one TGetPricelistsResponse record read from "Result".
            TGetPricelistsResponse __Result = (TGetPricelistsResponse)__Msg.Read("Result", typeof(TGetPricelistsResponse), StreamingFormat.Default);
            __Msg.Clear();
            return __Result;
        }
        /// <summary>
        /// Like BeginGetPricelists, it sends a single request record named "request".
        /// </summary>
        public virtual IAsyncResult BeginGetCustomerTimeRegistrationData(TGetTimeRegistrationRequest request, AsyncCallback __Callback, object __UserData)
        {
            IMessage __Msg = __GetMessage();
            __Msg.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "GetCustomerTimeRegistrationData");
            __Msg.Write("request", request, typeof(TGetTimeRegistrationRequest), StreamingFormat.Default);
            __Msg.FinalizeMessage();
            return __ClientChannel.AsyncDispatch(__Msg, __Callback, __UserData);
        }

        public virtual TGetTimeRegistrationResponse EndGetCustomerTimeRegistrationData(IAsyncResult __AsyncResult)
        {
            IMessage __Msg = ((IClientAsyncResult)__AsyncResult).Message;
            // Returns the TGetTimeRegistrationResponse read from "Result".
            TGetTimeRegistrationResponse __Result = (TGetTimeRegistrationResponse)__Msg.Read("Result", typeof(TGetTimeRegistrationResponse), StreamingFormat.Default);
            __Msg.Clear();
            return __Result;
        }
	}
}
