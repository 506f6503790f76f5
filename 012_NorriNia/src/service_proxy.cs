/*
 * Synchronous client proxy for a remote print service, plus a small factory for it. Each proxy
 * method builds a request naming "OrderOnlineLibrary", the active interface name and the
 * operation. It writes any argument, finalizes the message and calls the channel's Dispatch. It
 * then reads "Result" from the same message object and clears it. The request and the reply travel
 * through that one message. CoOOPrintService creates the proxy and returns it typed as
 * IOOPrintService.
 */
using System;
using RemObjects.SDK;
using RemObjects.SDK.Types;
namespace NorriNia {
  public class OOPrintService_Proxy : RemObjects.SDK.Proxy, IOOPrintService, RemObjects.SDK.IROService {
    public OOPrintService_Proxy(RemObjects.SDK.IMessage aMessage, RemObjects.SDK.IClientChannel aClientChannel) : base(aMessage, aClientChannel) {
    }
    /// <summary>
    /// The override name is passed to the base class, and the requests below get their interface
    /// name from __GetActiveInterfaceName.
    /// </summary>
    public OOPrintService_Proxy(RemObjects.SDK.IMessage aMessage, RemObjects.SDK.IClientChannel aClientChannel, System.String aOverrideInterfaceName) : base(aMessage, aClientChannel, aOverrideInterfaceName) {
    }
    public OOPrintService_Proxy(RemObjects.SDK.IRemoteService aRemoteService) : base(aRemoteService) {
    }
    public OOPrintService_Proxy(RemObjects.SDK.IRemoteService aRemoteService, System.String aOverrideInterfaceName) : base(aRemoteService, aOverrideInterfaceName) {
    } 
    /// <summary>
    /// Fixed interface name used by the base class when no override name was supplied.
    /// </summary>
    protected override System.String __GetInterfaceName() {
      return ("OOPrintService");
    }
    #region IOOPrintService Members
    public virtual NorriNia.TPrintPicklistResponse PrintPicklist(NorriNia.TPrintPicklistRequest request) {
      RemObjects.SDK.IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "PrintPicklist");
      // The whole request object is serialized under the name "request", with its declared type
      // and the default streaming format.
      __Message.Write("request", request, typeof(NorriNia.TPrintPicklistRequest), RemObjects.SDK.StreamingFormat.Default);
      __Message.FinalizeMessage();
      // Dispatch is synchronous, and the reply is then read back from the same message that
      // carried the request.
      __ClientChannel.Dispatch(__Message);
      NorriNia.TPrintPicklistResponse __ReturnValue = ((NorriNia.TPrintPicklistResponse)(__Message.Read("Result", typeof(NorriNia.TPrintPicklistResponse), RemObjects.SDK.StreamingFormat.Default)));
      __Message.Clear();
      return __ReturnValue;
    }
    public virtual NorriNia.TPrintDispatchNoteResponse PrintDispatchNote(NorriNia.TPrintDispatchNoteRequest request) {
      RemObjects.SDK.IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "PrintDispatchNote");
      // Same pattern as PrintPicklist, with the dispatch-note request and response types.
      __Message.Write("request", request, typeof(NorriNia.TPrintDispatchNoteRequest), RemObjects.SDK.StreamingFormat.Default);
      __Message.FinalizeMessage();
      __ClientChannel.Dispatch(__Message);
      NorriNia.TPrintDispatchNoteResponse __ReturnValue = ((NorriNia.TPrintDispatchNoteResponse)(__Message.Read("Result", typeof(NorriNia.TPrintDispatchNoteResponse), RemObjects.SDK.StreamingFormat.Default)));
      __Message.Clear();
      return __ReturnValue;
    }
    public virtual NorriNia.TPrintOrderAckResponse PrintOrderAck(NorriNia.TPrintOrderAckRequest request) {
      RemObjects.SDK.IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "PrintOrderAck");
      // Same pattern again, for order acknowledgements.
      __Message.Write("request", request, typeof(NorriNia.TPrintOrderAckRequest), RemObjects.SDK.StreamingFormat.Default);
      __Message.FinalizeMessage();
      __ClientChannel.Dispatch(__Message);
      NorriNia.TPrintOrderAckResponse __ReturnValue = ((NorriNia.TPrintOrderAckResponse)(__Message.Read("Result", typeof(NorriNia.TPrintOrderAckResponse), RemObjects.SDK.StreamingFormat.Default)));
      __Message.Clear();
      return __ReturnValue;
    }
    public virtual System.String[] GetPrinters() {
      RemObjects.SDK.IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "GetPrinters");
      __Message.FinalizeMessage();
      __ClientChannel.Dispatch(__Message);
      // The printer list is read as a string array with the AnsiString streaming format, unlike
      // the object results above, which use the default format.
      System.String[] __ReturnValue = ((System.String[])(__Message.Read("Result", typeof(System.String[]), RemObjects.SDK.StreamingFormat.AnsiString)));
      __Message.Clear();
      return __ReturnValue;
    }
    public virtual System.Boolean TestService() {
      RemObjects.SDK.IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "TestService");
      __Message.FinalizeMessage();
      __ClientChannel.Dispatch(__Message);
      // A plain Boolean result is read directly with ReadBoolean, so it needs no type argument or
      // cast from object.
      System.Boolean __ReturnValue = ((System.Boolean)(__Message.ReadBoolean("Result")));
      __Message.Clear();
      return __ReturnValue;
    }
    #endregion
  }
  /// <summary>
  /// Factory that returns the proxy typed as IOOPrintService, so callers only depend on the
  /// interface.
  /// </summary>
  public class CoOOPrintService {
    public static IOOPrintService Create(RemObjects.SDK.IMessage aMessage, RemObjects.SDK.IClientChannel aClientChannel) {
      return new NorriNia.OOPrintService_Proxy(aMessage, aClientChannel);
    }
    /// <summary>
    /// Overload that builds the proxy from a remote service rather than from a message and a
    /// channel.
    /// </summary>
    public static IOOPrintService Create(RemObjects.SDK.IRemoteService aRemoteService) {
      return new NorriNia.OOPrintService_Proxy(aRemoteService);
    }
  } 
}
