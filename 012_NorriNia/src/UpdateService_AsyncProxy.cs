/*
 * Client-side asynchronous proxy for a remote interface that reports a service version, gives
 * update information, serves update files and triggers an update. Each remote operation is split
 * into a Begin method and an End method. The Begin method builds a request naming the library
 * "OrderOnlineLibrary", the active interface name and the operation, writes the arguments,
 * finalizes the message and passes it to the client channel's AsyncDispatch. The End method casts
 * the IAsyncResult to IClientAsyncResult, takes the message from it, reads the results and clears
 * the message. Begin and End share nothing but that message, so End must get the IAsyncResult this
 * proxy's channel returned.
 */
using System;
using RemObjects.SDK;
using RemObjects.SDK.Types;
namespace NorriNia {
  public class UpdateService_AsyncProxy : RemObjects.SDK.AsyncProxy, IUpdateService_Async, RemObjects.SDK.IROService_Async, RemObjects.SDK.IROService {
    public UpdateService_AsyncProxy(RemObjects.SDK.IMessage aMessage, RemObjects.SDK.IClientChannel aClientChannel) : base(aMessage, aClientChannel) {
    }
    /// <summary>
    /// The override name goes to the base class, and every request below asks the base for the
    /// interface name through __GetActiveInterfaceName rather than using __GetInterfaceName
    /// directly.
    /// </summary>
    public UpdateService_AsyncProxy(RemObjects.SDK.IMessage aMessage, RemObjects.SDK.IClientChannel aClientChannel, System.String aOverrideInterfaceName) : base(aMessage, aClientChannel, aOverrideInterfaceName) {
    }
    public UpdateService_AsyncProxy(RemObjects.SDK.IRemoteService aRemoteService) : base(aRemoteService) {
    }
    public UpdateService_AsyncProxy(RemObjects.SDK.IRemoteService aRemoteService, System.String aOverrideInterfaceName) : base(aRemoteService, aOverrideInterfaceName) {
    }
    /// <summary>
    /// Fixed interface name handed to the base class, which uses it when no override name was
    /// given.
    /// </summary>
    protected override System.String __GetInterfaceName() {
      return ("UpdateService");
    }
    #region IUpdateService_Async Members
    public virtual IAsyncResult BegingetServiceVersion(AsyncCallback __Callback, Object __UserData) {
      RemObjects.SDK.IMessage __Message = __GetMessage();
      // The operation takes no arguments, so the request carries only the library, interface and
      // operation names before it is finalized.
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getServiceVersion");
      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }
    public virtual NorriNia.TVersion EndgetServiceVersion(IAsyncResult __AsyncResult) {
      RemObjects.SDK.IMessage __Message = ((RemObjects.SDK.IClientAsyncResult)(__AsyncResult)).Message;
      // The reply value is stored under the name "Result" and is deserialized with the default
      // streaming format, then cast to TVersion.
      NorriNia.TVersion __ReturnValue = ((NorriNia.TVersion)(__Message.Read("Result", typeof(NorriNia.TVersion), RemObjects.SDK.StreamingFormat.Default)));
      // The value has already been read, so clearing the message does not affect what is returned.
      __Message.Clear();
      return __ReturnValue;
    }
    public virtual IAsyncResult BegingetUpdateInformation(System.String application, AsyncCallback __Callback, Object __UserData) {
      RemObjects.SDK.IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getUpdateInformation");
      // The application name is written with ANSI encoding, while triggerUpdate writes its version
      // argument as a wide string, so the encoding differs per operation.
      __Message.WriteAnsiString("application", application);
      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }
    public virtual NorriNia.TUpdateInformation EndgetUpdateInformation(IAsyncResult __AsyncResult) {
      RemObjects.SDK.IMessage __Message = ((RemObjects.SDK.IClientAsyncResult)(__AsyncResult)).Message;
      NorriNia.TUpdateInformation __ReturnValue = ((NorriNia.TUpdateInformation)(__Message.Read("Result", typeof(NorriNia.TUpdateInformation), RemObjects.SDK.StreamingFormat.Default)));
      __Message.Clear();
      return __ReturnValue;
    }
    public virtual IAsyncResult BegingetUpdateFile(System.String application, System.String filename, System.Int32 sequence, AsyncCallback __Callback, Object __UserData) {
      RemObjects.SDK.IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getUpdateFile");
      __Message.WriteAnsiString("application", application);
      __Message.WriteAnsiString("filename", filename);
      // The three arguments are written in order: application, filename, then sequence as a 32-bit
      // integer.
      __Message.WriteInt32("sequence", sequence);
      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }
    /// <summary>
    /// Results come back through out parameters: filedata is deserialized as Binary and filesize is
    /// read as a 64-bit integer, and both are read before the message is cleared.
    /// </summary>
    public virtual void EndgetUpdateFile(IAsyncResult __AsyncResult, out RemObjects.SDK.Types.Binary filedata, out System.Int64 filesize) {
      RemObjects.SDK.IMessage __Message = ((RemObjects.SDK.IClientAsyncResult)(__AsyncResult)).Message;
      filedata = ((RemObjects.SDK.Types.Binary)(__Message.Read("filedata", typeof(RemObjects.SDK.Types.Binary), RemObjects.SDK.StreamingFormat.Default)));
      filesize = ((System.Int64)(__Message.ReadInt64("filesize")));
      __Message.Clear();
    }
    public virtual IAsyncResult BegintriggerUpdate(System.String version, AsyncCallback __Callback, Object __UserData) {
      RemObjects.SDK.IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "triggerUpdate");
      __Message.WriteWideString("version", version);
      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }
    /// <summary>
    /// The operation returns nothing, so End only retrieves the message and clears it.
    /// </summary>
    public virtual void EndtriggerUpdate(IAsyncResult __AsyncResult) {
      RemObjects.SDK.IMessage __Message = ((RemObjects.SDK.IClientAsyncResult)(__AsyncResult)).Message;
      __Message.Clear();
    }
    #endregion
  }
}
