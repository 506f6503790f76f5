/*
 * Implements the asynchronous client proxy for the OrderOnlineService interface by extending
 * MassService_AsyncProxy. The IMassService_Async operations come from that base class, and this
 * class adds GetDocumentSettings and a GetPrinters that takes a TPrinterRequest. Both added pairs
 * follow the same steps: Begin builds and dispatches a request message, and End reads Result from
 * the message held by the IAsyncResult and then clears it.
 */
using System;
using RemObjects.SDK;
using RemObjects.SDK.Types;


namespace NorriNia
{
  /// <summary>
  /// Inherits from MassService_AsyncProxy rather than from AsyncProxy directly, and lists both
  /// IOrderOnlineService_Async and IMassService_Async, so one instance can be used through either
  /// interface.
  /// </summary>
  public class OrderOnlineService_AsyncProxy 
        :  MassService_AsyncProxy, IOrderOnlineService_Async, IMassService_Async, RemObjects.SDK.IROService_Async, RemObjects.SDK.IROService
  
  {
    public OrderOnlineService_AsyncProxy(IMessage aMessage, IClientChannel aClientChannel) : base(aMessage, aClientChannel)
    {
    }
    
    public OrderOnlineService_AsyncProxy(IMessage aMessage, IClientChannel aClientChannel, string aOverrideInterfaceName) : base(aMessage, aClientChannel, aOverrideInterfaceName)
    {
    }
    
    public OrderOnlineService_AsyncProxy(IRemoteService aRemoteService) : base(aRemoteService)
    {
    }
    
    public OrderOnlineService_AsyncProxy(IRemoteService aRemoteService, string aOverrideInterfaceName) : base(aRemoteService, aOverrideInterfaceName)
    {
    }
    
    /// <summary>
    /// Overrides the base class's interface name, so requests from this proxy are addressed to
    /// OrderOnlineService by default.
    /// </summary>
    protected override string __GetInterfaceName()
    {
      return "OrderOnlineService";
    }
    
    public virtual System.IAsyncResult BeginGetDocumentSettings(TDocumentSettingsRequest Request, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = this.__GetMessage();
      __Message.InitializeRequestMessage(this.__ClientChannel, "OrderOnlineLibrary", this.__GetActiveInterfaceName(), "GetDocumentSettings");
      // The field is written as Request with a capital R, while GetPrinters below writes request.
      // Each name is sent exactly as written.
      __Message.Write("Request", Request, typeof(TDocumentSettingsRequest), StreamingFormat.Default);
      __Message.FinalizeMessage();
      return this.__ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }
    
    public virtual TDocumentSettingsResponse EndGetDocumentSettings(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)(__AsyncResult)).Message;
      TDocumentSettingsResponse __Result = ((TDocumentSettingsResponse)(__Message.Read("Result", typeof(TDocumentSettingsResponse), StreamingFormat.Default)));
      __Message.Clear();
      return __Result;
    }
    
    /// <summary>
    /// This GetPrinters takes a TPrinterRequest and returns a TPrinterResponse, unlike the
    /// argument-free GetPrinters of OOPrintService, which returns a string array.
    /// </summary>
    public virtual System.IAsyncResult BeginGetPrinters(TPrinterRequest request, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = this.__GetMessage();
      __Message.InitializeRequestMessage(this.__ClientChannel, "OrderOnlineLibrary", this.__GetActiveInterfaceName(), "GetPrinters");
      __Message.Write("request", request, typeof(TPrinterRequest), StreamingFormat.Default);
      __Message.FinalizeMessage();
      return this.__ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }
    
    public virtual TPrinterResponse EndGetPrinters(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)(__AsyncResult)).Message;
      TPrinterResponse __Result = ((TPrinterResponse)(__Message.Read("Result", typeof(TPrinterResponse), StreamingFormat.Default)));
      __Message.Clear();
      return __Result;
    }
  }
}
