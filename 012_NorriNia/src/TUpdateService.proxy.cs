/*
 * Defines the data types and server exceptions that travel over a RemObjects SDK channel for the
 * UpdateService interface, plus the client proxy that calls it. The two ComplexType classes keep
 * their values in private fields behind properties whose setters raise change notifications. Each
 * of them reads and writes itself field by field through a Serializer, and an activator class lets
 * the SDK build an empty instance before filling it. The exception classes add optional string
 * values, streamed as wide strings, to the base server message. UpdateService_Proxy turns each
 * interface method into one message: initialize it, write the arguments, finalize, dispatch on the
 * client channel, read the results from the same message, then clear it; CoUpdateService only
 * wraps two of its constructors.
 */
using System;
using System.Reflection;

namespace NorriNia {
  #region Structs, Records, and Exceptions

  /// <summary>
  /// Holds a title, binary image data and two integer dimensions, each stored in a field and
  /// exposed through a virtual property whose setter notifies listeners by property name.
  /// </summary>
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TPrintTemplateImage_Activator))]
  public class TPrintTemplateImage : RemObjects.SDK.Types.ComplexType {
    #region subtypes
    #endregion
    
    #region fields
    /// <summary>
    /// ReadComplex assigns these values through the properties rather than the fields, so
    /// deserializing also raises one change notification for each of the four values.
    /// </summary>
    private string __title;
    private RemObjects.SDK.Types.Binary __image;
    private int __height;
    private int __width;
    #endregion

    #region properties
    /// <summary>
    /// The title is streamed as an ANSI string, matching the ReadAnsiString and WriteAnsiString
    /// calls below; changing the format on one side only would break the wire layout.
    /// </summary>
    [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.AnsiString)]
    public virtual string title {
       get { 
        return __title; 
      }
      set {
        this.__title = value;
        // The string passed here must match the property name exactly, because it is what change
        // listeners receive.
        base.TriggerPropertyChanged("title");
      }
    }
    
    public virtual RemObjects.SDK.Types.Binary image {
       get { 
        return __image; 
      }
      set {
        this.__image = value;
        base.TriggerPropertyChanged("image");
      }
    }
    
    public virtual int height {
       get { 
        return __height; 
      }
      set {
        this.__height = value;
        base.TriggerPropertyChanged("height");
      }
    }
    
    public virtual int width {
       get { 
        return __width; 
      }
      set {
        this.__width = value;
        base.TriggerPropertyChanged("width");
      }
    }
    #endregion
    
    #region Serialization
    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer) {
      // With strict order, fields are read in declared order: title, image, height, width. Each
      // branch's read order must equal the write order in WriteComplex under the same setting, or
      // values land in the wrong fields.
      if (aSerializer.RecordStrictOrder) {
        title = aSerializer.ReadAnsiString("title");
        image =(RemObjects.SDK.Types.Binary)aSerializer.Read("image", typeof(RemObjects.SDK.Types.Binary), RemObjects.SDK.StreamingFormat.Default);
        height = aSerializer.ReadInt32("height");
        width = aSerializer.ReadInt32("width");
      } else {
        // Without strict order, fields come in alphabetical order of their names: height, image,
        // title, width.
        height = aSerializer.ReadInt32("height");
        image =(RemObjects.SDK.Types.Binary)aSerializer.Read("image", typeof(RemObjects.SDK.Types.Binary), RemObjects.SDK.StreamingFormat.Default);
        title = aSerializer.ReadAnsiString("title");
        width = aSerializer.ReadInt32("width");
      }
    }
    
    /// <summary>
    /// Mirrors ReadComplex step for step; both branches emit the same four values, and only their
    /// order depends on RecordStrictOrder.
    /// </summary>
    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        aSerializer.WriteAnsiString("title", title);
        aSerializer.Write("image", image, typeof(RemObjects.SDK.Types.Binary), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.WriteInt32("height", height);
        aSerializer.WriteInt32("width", width);
      } else {
        aSerializer.WriteInt32("height", height);
        aSerializer.Write("image", image, typeof(RemObjects.SDK.Types.Binary), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.WriteAnsiString("title", title);
        aSerializer.WriteInt32("width", width);
      }
    }
    #endregion
  }        

  /// <summary>
  /// Factory named by the ActivatorClass setting on TPrintTemplateImage; it hands the SDK a blank
  /// instance, which ReadComplex then fills.
  /// </summary>
  [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
  [RemObjects.SDK.ActivatorAttribute]
  public class TPrintTemplateImage_Activator : RemObjects.SDK.TypeActivator {
    public override Object CreateInstance() {
      return new TPrintTemplateImage();
    }
  }

  
  
  

  
  /// <summary>
  /// Key and value strings, both streamed as wide strings, following the same property-change and
  /// serialization pattern as TPrintTemplateImage.
  /// </summary>
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TPrintTemplateParam_Activator))]
  public class TPrintTemplateParam : RemObjects.SDK.Types.ComplexType {
    #region subtypes
    #endregion
    
    #region fields
    private string __key;
    private string __value;
    #endregion

    #region properties
    [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
    public virtual string key {
       get { 
        return __key; 
      }
      set {
        this.__key = value;
        base.TriggerPropertyChanged("key");
      }
    }
    
    [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
    public virtual string value {
       get { 
        return __value; 
      }
      set {
        this.__value = value;
        base.TriggerPropertyChanged("value");
      }
    }
    #endregion
    
    #region Serialization
    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer) {
      // Declared order and alphabetical order are both key then value, so the two branches read
      // the same sequence; adding a field would give each branch its own order again.
      if (aSerializer.RecordStrictOrder) {
        key = aSerializer.ReadWideString("key");
        value = aSerializer.ReadWideString("value");
      } else {
        key = aSerializer.ReadWideString("key");
        value = aSerializer.ReadWideString("value");
      }
    }
    
    /// <summary>
    /// Writes key then value in both modes, matching the read order in ReadComplex.
    /// </summary>
    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        aSerializer.WriteWideString("key", key);
        aSerializer.WriteWideString("value", value);
      } else {
        aSerializer.WriteWideString("key", key);
        aSerializer.WriteWideString("value", value);
      }
    }
    #endregion
  }        

  /// <summary>
  /// Returns an empty TPrintTemplateParam for the SDK to fill during deserialization.
  /// </summary>
  [RemObjects.SDK.ActivatorAttribute]
  [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
  public class TPrintTemplateParam_Activator : RemObjects.SDK.TypeActivator {
    public override Object CreateInstance() {
      return new TPrintTemplateParam();
    }
  }

  
  
  

  
  /// <summary>
  /// Server exception that carries one extra wide string, ErrorMessage, alongside the base message.
  /// </summary>
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  [RemObjects.SDK.RemotableAttribute()]
  public class TWideStringException : RemObjects.SDK.Types.ServerException {
    #region subtypes
    #endregion
    
    #region fields
    private string __ErrorMessage;
    #endregion

    public TWideStringException(string Message) : base(Message) {
    }
    
    
    
    /// <summary>
    /// The FromServer flag is passed to ServerException unchanged; this constructor leaves
    /// ErrorMessage null.
    /// </summary>
    public TWideStringException(string Message, bool FromServer) : base(Message, FromServer) {
    }
    
    
    /// <summary>
    /// Stores the second string through the ErrorMessage property, so it sits in the backing field
    /// next to the base message.
    /// </summary>
    public TWideStringException(string Message, string ErrorMessage) : base(Message) {
      
      this.ErrorMessage = ErrorMessage;
      
    }
    
    /// <summary>
    /// Unlike the ComplexType properties, this setter raises no change notification; it only stores
    /// the value.
    /// </summary>
    [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
    public virtual string ErrorMessage {
       get { 
        return __ErrorMessage; 
      }
      set {
        this.__ErrorMessage = value;
      }
    }

  }        

  
  
  
  /// <summary>
  /// Same shape as TWideStringException: a base message plus a wide-string ErrorMessage that only
  /// the two-string constructor fills.
  /// </summary>
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public class TJobValidationExcepton : RemObjects.SDK.Types.ServerException {
    #region subtypes
    #endregion
    
    #region fields
    private string __ErrorMessage;
    #endregion

    public TJobValidationExcepton(string Message) : base(Message) {
    }
    
    
    
    public TJobValidationExcepton(string Message, bool FromServer) : base(Message, FromServer) {
    }
    
    
    public TJobValidationExcepton(string Message, string ErrorMessage) : base(Message) {
      
      this.ErrorMessage = ErrorMessage;
      
    }
    
    [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
    public virtual string ErrorMessage {
       get { 
        return __ErrorMessage; 
      }
      set {
        this.__ErrorMessage = value;
      }
    }

  }        

  
  
  
  /// <summary>
  /// Has no fields of its own; only the message and the FromServer flag reach ServerException.
  /// </summary>
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public class ECustomerNotFound : RemObjects.SDK.Types.ServerException {
    #region subtypes
    #endregion
    
    #region fields
    #endregion

    public ECustomerNotFound(string Message) : base(Message) {
    }
    
    
    
    public ECustomerNotFound(string Message, bool FromServer) : base(Message, FromServer) {
    }
    
    

  }        

  
  
  
  /// <summary>
  /// Same two-constructor form as ECustomerNotFound, with no extra data.
  /// </summary>
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  [RemObjects.SDK.RemotableAttribute()]
  public class EBusinessCheckNotFound : RemObjects.SDK.Types.ServerException {
    #region subtypes
    #endregion
    
    #region fields
    #endregion

    public EBusinessCheckNotFound(string Message) : base(Message) {
    }
    
    
    
    public EBusinessCheckNotFound(string Message, bool FromServer) : base(Message, FromServer) {
    }
    
    

  }        

  
  
  
  /// <summary>
  /// Carries two wide strings, ordernr and flag, besides the message; both stay null unless the
  /// three-argument constructor is used or the properties are set afterwards.
  /// </summary>
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  [RemObjects.SDK.RemotableAttribute()]
  public class OrderFlagException : RemObjects.SDK.Types.ServerException {
    #region subtypes
    #endregion
    
    #region fields
    private string __ordernr;
    private string __flag;
    #endregion

    public OrderFlagException(string Message) : base(Message) {
    }
    
    
    
    public OrderFlagException(string Message, bool FromServer) : base(Message, FromServer) {
    }
    
    
    public OrderFlagException(string Message, string ordernr, string flag) : base(Message) {
      
      this.ordernr = ordernr;
      this.flag = flag;
      
    }
    
    [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
    public virtual string ordernr {
       get { 
        return __ordernr; 
      }
      set {
        this.__ordernr = value;
      }
    }
    
    [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
    public virtual string flag {
       get { 
        return __flag; 
      }
      set {
        this.__flag = value;
      }
    }

  }        

  
  
  
  /// <summary>
  /// Carries only the base message and the FromServer flag.
  /// </summary>
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  [RemObjects.SDK.RemotableAttribute()]
  public class ELicenseInvalid : RemObjects.SDK.Types.ServerException {
    #region subtypes
    #endregion
    
    #region fields
    #endregion

    public ELicenseInvalid(string Message) : base(Message) {
    }
    
    
    
    public ELicenseInvalid(string Message, bool FromServer) : base(Message, FromServer) {
    }
    
    

  }        

  
  
  
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public class ELicenseCount : RemObjects.SDK.Types.ServerException {
    #region subtypes
    #endregion
    
    #region fields
    #endregion

    public ELicenseCount(string Message) : base(Message) {
    }
    
    
    
    public ELicenseCount(string Message, bool FromServer) : base(Message, FromServer) {
    }
    
    

  }        

  
  
  
  /// <summary>
  /// Same pattern as TWideStringException, except that the extra wide string is named WideMessage.
  /// </summary>
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public class WideStringException : RemObjects.SDK.Types.ServerException {
    #region subtypes
    #endregion
    
    #region fields
    private string __WideMessage;
    #endregion

    public WideStringException(string Message) : base(Message) {
    }
    
    
    
    public WideStringException(string Message, bool FromServer) : base(Message, FromServer) {
    }
    
    
    public WideStringException(string Message, string WideMessage) : base(Message) {
      
      this.WideMessage = WideMessage;
      
    }
    
    [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
    public virtual string WideMessage {
       get { 
        return __WideMessage; 
      }
      set {
        this.__WideMessage = value;
      }
    }

  }        

  
  
  
  /// <summary>
  /// Message-only exception with the usual pair of constructors.
  /// </summary>
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public class DeliveredException : RemObjects.SDK.Types.ServerException {
    #region subtypes
    #endregion
    
    #region fields
    #endregion

    public DeliveredException(string Message) : base(Message) {
    }
    
    
    
    public DeliveredException(string Message, bool FromServer) : base(Message, FromServer) {
    }
    
    

  }        

  
  
  
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  [RemObjects.SDK.RemotableAttribute()]
  public class PrintException : RemObjects.SDK.Types.ServerException {
    #region subtypes
    #endregion
    
    #region fields
    #endregion

    public PrintException(string Message) : base(Message) {
    }
    
    
    
    public PrintException(string Message, bool FromServer) : base(Message, FromServer) {
    }
    
    

  }        

  
  
  
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public class ZeroDeliveryException : RemObjects.SDK.Types.ServerException {
    #region subtypes
    #endregion
    
    #region fields
    #endregion

    public ZeroDeliveryException(string Message) : base(Message) {
    }
    
    
    
    public ZeroDeliveryException(string Message, bool FromServer) : base(Message, FromServer) {
    }
    
    

  }        

  
  
  
  [RemObjects.SDK.RemotableAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public class NewException : RemObjects.SDK.Types.ServerException {
    #region subtypes
    #endregion
    
    #region fields
    #endregion

    public NewException(string Message) : base(Message) {
    }
    
    
    
    public NewException(string Message, bool FromServer) : base(Message, FromServer) {
    }
    
    

  }        

  
  #endregion
  
  /// <summary>
  /// Client-side IUpdateService: each method builds, dispatches and reads one message over the
  /// channel held by the base Proxy.
  /// </summary>
  public class UpdateService_Proxy : RemObjects.SDK.Proxy, IUpdateService {
    //
    // Constructor(s) and Activation
    //
    
    #region Constructors and Activation
    public UpdateService_Proxy(RemObjects.SDK.IMessage aMessage, RemObjects.SDK.IClientChannel aClientChannel) : base(aMessage, aClientChannel) {}
    /// <summary>
    /// The overloads taking aOverrideInterfaceName pass that name to the base class; the calls
    /// below ask __GetActiveInterfaceName for the name to send, rather than using
    /// __GetInterfaceName directly.
    /// </summary>
    public UpdateService_Proxy(RemObjects.SDK.IMessage aMessage, RemObjects.SDK.IClientChannel aClientChannel, string aOverrideInterfaceName) : base(aMessage, aClientChannel, aOverrideInterfaceName) {}
    public UpdateService_Proxy(RemObjects.SDK.IRemoteService aRemoteService) : base(aRemoteService) {}
    public UpdateService_Proxy(RemObjects.SDK.IRemoteService aRemoteService, string aOverrideInterfaceName) : base(aRemoteService, aOverrideInterfaceName) {}
    
    /// <summary>
    /// Fixed interface name reported to the base Proxy.
    /// </summary>
    protected override string __GetInterfaceName() {
      return("UpdateService");
    }
    #endregion

    public virtual TVersion getServiceVersion() {
      // One message object serves as both request and response: after Dispatch, results are read
      // from it, and it is cleared before returning.
      RemObjects.SDK.IMessage request = __GetMessage();
      // The library name, interface name and method name together address the remote call; the
      // method-name string must match the server's method.
      request.InitializeRequestMessage((RemObjects.SDK.IChannel)__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getServiceVersion");
      // No arguments are written, so finalizing follows initialization directly; FinalizeMessage
      // must come after the last write and before Dispatch.
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      RemObjects.SDK.IMessage response = request;
      // The result is looked up by the name "Result" and cast to TVersion.
      TVersion __Result = (TVersion)response.Read("Result", typeof(TVersion), RemObjects.SDK.StreamingFormat.Default);
      // The result is already held in a local, so resetting the message here does not lose the
      // value that is returned.
      request.Clear();
      return __Result;
    }
    
    public virtual TUpdateInformation getUpdateInformation(string application) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage((RemObjects.SDK.IChannel)__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getUpdateInformation");
      // The application name is sent as an ANSI string, as it is in getUpdateFile, while
      // triggerUpdate sends its version as a wide string.
      request.WriteAnsiString("application", application);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      RemObjects.SDK.IMessage response = request;
      TUpdateInformation __Result = (TUpdateInformation)response.Read("Result", typeof(TUpdateInformation), RemObjects.SDK.StreamingFormat.Default);
      request.Clear();
      return __Result;
    }
    
    /// <summary>
    /// Sends three inputs and returns two results through out parameters: filedata as Binary and
    /// filesize as a 64-bit integer.
    /// </summary>
    public virtual void getUpdateFile(string application, string filename, int sequence, out RemObjects.SDK.Types.Binary filedata, out long filesize) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage((RemObjects.SDK.IChannel)__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getUpdateFile");
      request.WriteAnsiString("application", application);
      request.WriteAnsiString("filename", filename);
      // sequence is written as a 32-bit integer after the two strings; the argument order here
      // must match what the server reads.
      request.WriteInt32("sequence", sequence);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      RemObjects.SDK.IMessage response = request;
      // Outputs are read from the response in the order filedata, then filesize.
      filedata = (RemObjects.SDK.Types.Binary)response.Read("filedata", typeof(RemObjects.SDK.Types.Binary), RemObjects.SDK.StreamingFormat.Default);
      filesize = response.ReadInt64("filesize");
      request.Clear();
    }
    
    /// <summary>
    /// Nothing is read back after Dispatch; the method returns once the channel call returns and
    /// the message has been cleared.
    /// </summary>
    public virtual void triggerUpdate(string version) {
      RemObjects.SDK.IMessage request = __GetMessage();
      request.InitializeRequestMessage((RemObjects.SDK.IChannel)__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "triggerUpdate");
      request.WriteWideString("version", version);
      request.FinalizeMessage();
      __ClientChannel.Dispatch(request);
      request.Clear();
    }
  }
  
  /// <summary>
  /// Factory that hides the proxy type behind IUpdateService; its two overloads use the
  /// message-and-channel and remote-service constructors and never pass an override interface name.
  /// </summary>
  public class CoUpdateService {
    public static IUpdateService Create(RemObjects.SDK.IMessage aMessage, RemObjects.SDK.IClientChannel aClientChannel) {
      return (new UpdateService_Proxy(aMessage, aClientChannel));
    }
    
    public static IUpdateService Create(RemObjects.SDK.IRemoteService aRemoteService) {
      return (new UpdateService_Proxy(aRemoteService));
    }
  }
}
