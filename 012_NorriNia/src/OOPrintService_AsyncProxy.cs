/*
 * Implements the asynchronous client proxy for the remote OOPrintService interface on top of the
 * RemObjects SDK. Each Begin method takes a message from the base proxy and initializes it with
 * the library name, the active interface name and the operation name. It then writes any request
 * object, finalizes the message and hands it to the client channel, which returns the
 * IAsyncResult. The matching End method takes the message back out of that result, reads the field
 * named Result, clears the message and returns the value, so every call needs Begin first and then
 * End with the same IAsyncResult.
 */
using System;
using RemObjects.SDK;
using RemObjects.SDK.Types;


namespace NorriNia
{
  /// <summary>
  /// Derives from the SDK's AsyncProxy, which supplies the __GetMessage, __ClientChannel and
  /// __GetActiveInterfaceName members used by every method below.
  /// </summary>
  public class OOPrintService_AsyncProxy : AsyncProxy, IOOPrintService_Async, IROService_Async, IROService
  {
    /// <summary>
    /// The four constructors only pass their arguments on to AsyncProxy. They take either a message
    /// plus a client channel, or an IRemoteService, each with an optional override interface name.
    /// </summary>
    public OOPrintService_AsyncProxy(IMessage aMessage, IClientChannel aClientChannel) : base(aMessage, aClientChannel)
    {
    }
    
    public OOPrintService_AsyncProxy(IMessage aMessage, IClientChannel aClientChannel, string aOverrideInterfaceName) : base(aMessage, aClientChannel, aOverrideInterfaceName)
    {
    }
    
    public OOPrintService_AsyncProxy(IRemoteService aRemoteService) : base(aRemoteService)
    {
    }
    
    public OOPrintService_AsyncProxy(IRemoteService aRemoteService, string aOverrideInterfaceName) : base(aRemoteService, aOverrideInterfaceName)
    {
    }
    
    protected override string __GetInterfaceName()
    {
      return "OOPrintService";
    }
    
    public virtual System.IAsyncResult BeginPrintPicklist(TPrintPicklistRequest request, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = this.__GetMessage();
      // Asks the base for the active interface name rather than using the constant directly.
      __Message.InitializeRequestMessage(this.__ClientChannel, "OrderOnlineLibrary", this.__GetActiveInterfaceName(), "PrintPicklist");
      // The field name request and the type TPrintPicklistRequest set how the argument is
      // serialized, so they have to match what the server expects for PrintPicklist.
      __Message.Write("request", request, typeof(TPrintPicklistRequest), StreamingFormat.Default);
      // Finalizing comes after all writes and before AsyncDispatch, because the message handed to
      // the channel must already be a complete request.
      __Message.FinalizeMessage();
      return this.__ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }
    
    public virtual TPrintPicklistResponse EndPrintPicklist(System.IAsyncResult __AsyncResult)
    {
      // The cast assumes the IAsyncResult came from this proxy's AsyncDispatch. Any other
      // IAsyncResult throws an InvalidCastException here.
      IMessage __Message = ((IClientAsyncResult)(__AsyncResult)).Message;
      TPrintPicklistResponse __Result = ((TPrintPicklistResponse)(__Message.Read("Result", typeof(TPrintPicklistResponse), StreamingFormat.Default)));
      // Clear runs only after the value has been copied into __Result, so emptying the message
      // does not lose the reply.
      __Message.Clear();
      return __Result;
    }
    
    public virtual System.IAsyncResult BeginPrintDispatchNote(TPrintDispatchNoteRequest request, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = this.__GetMessage();
      __Message.InitializeRequestMessage(this.__ClientChannel, "OrderOnlineLibrary", this.__GetActiveInterfaceName(), "PrintDispatchNote");
      __Message.Write("request", request, typeof(TPrintDispatchNoteRequest), StreamingFormat.Default);
      __Message.FinalizeMessage();
      return this.__ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }
    
    public virtual TPrintDispatchNoteResponse EndPrintDispatchNote(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)(__AsyncResult)).Message;
      TPrintDispatchNoteResponse __Result = ((TPrintDispatchNoteResponse)(__Message.Read("Result", typeof(TPrintDispatchNoteResponse), StreamingFormat.Default)));
      __Message.Clear();
      return __Result;
    }
    
    public virtual System.IAsyncResult BeginPrintOrderAck(TPrintOrderAckRequest request, System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = this.__GetMessage();
      __Message.InitializeRequestMessage(this.__ClientChannel, "OrderOnlineLibrary", this.__GetActiveInterfaceName(), "PrintOrderAck");
      __Message.Write("request", request, typeof(TPrintOrderAckRequest), StreamingFormat.Default);
      __Message.FinalizeMessage();
      return this.__ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }
    
    public virtual TPrintOrderAckResponse EndPrintOrderAck(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)(__AsyncResult)).Message;
      TPrintOrderAckResponse __Result = ((TPrintOrderAckResponse)(__Message.Read("Result", typeof(TPrintOrderAckResponse), StreamingFormat.Default)));
      __Message.Clear();
      return __Result;
    }
    
    public virtual System.IAsyncResult BeginGetPrinters(System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = this.__GetMessage();
      // Nothing is written between initializing and finalizing, because GetPrinters takes no
      // arguments.
      __Message.InitializeRequestMessage(this.__ClientChannel, "OrderOnlineLibrary", this.__GetActiveInterfaceName(), "GetPrinters");
      __Message.FinalizeMessage();
      return this.__ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }
    
    public virtual string[] EndGetPrinters(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)(__AsyncResult)).Message;
      // Reads the array with StreamingFormat.AnsiString rather than Default, so the printer names
      // are decoded as ANSI strings.
      string[] __Result = ((string[])(__Message.Read("Result", typeof(string[]), StreamingFormat.AnsiString)));
      __Message.Clear();
      return __Result;
    }
    
    public virtual System.IAsyncResult BeginTestService(System.AsyncCallback __Callback, object __UserData)
    {
      IMessage __Message = this.__GetMessage();
      __Message.InitializeRequestMessage(this.__ClientChannel, "OrderOnlineLibrary", this.__GetActiveInterfaceName(), "TestService");
      __Message.FinalizeMessage();
      return this.__ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }
    
    public virtual bool EndTestService(System.IAsyncResult __AsyncResult)
    {
      IMessage __Message = ((IClientAsyncResult)(__AsyncResult)).Message;
      // The bool result is read with ReadBoolean instead of the generic Read and cast used by the
      // other End methods.
      bool __Result = __Message.ReadBoolean("Result");
      __Message.Clear();
      return __Result;
    }
  }
}
