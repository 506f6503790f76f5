/*
 * Defines the client-side types and proxy for the "OrderOnlineLibrary" RemObjects SDK service.
 * TPrintTemplateImage and TPrintTemplateParam are serializable complex types, and each is paired
 * with an activator that builds an empty instance for the SDK to fill. The server exception
 * classes map remote errors to .NET exceptions, and some of them carry extra WideString fields
 * besides the message. UpdateService_Proxy turns each IUpdateService call into one round trip:
 * build a request message, write the arguments, dispatch it on the client channel, read the named
 * results back from the same message, then clear it. CoUpdateService wraps proxy construction and
 * returns it as the interface.
 */
using System;
using RemObjects.SDK;

namespace Logistik2Client
{
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	[Remotable(ActivatorClass=typeof(TPrintTemplateImage_Activator))]
	public class TPrintTemplateImage : RemObjects.SDK.Types.ComplexType
	{
		#region Private fields 

		/// <summary>
		/// Backing fields start as null or zero until a setter or ReadComplex assigns them.
		/// </summary>
		private String __title = default(String);
		private RemObjects.SDK.Types.Binary __image = default(RemObjects.SDK.Types.Binary);
		private Int32 __height = 0;
		private Int32 __width = 0;

		#endregion 

		#region Public Properties 

		/// <summary>
		/// Title travels as an AnsiString, so ReadComplex and WriteComplex use the Ansi read and
		/// write calls for it, while TPrintTemplateParam uses wide strings.
		/// </summary>
		[StreamAs(StreamingFormat.AnsiString)]
		public virtual String title
		{
			get
			{
				return __title;
			}
			set
			{
				__title = value;
				// The value is stored before the change notification fires, so listeners see the
				// new value. The setter does not compare old and new values, so assigning the same
				// value still notifies.
				TriggerPropertyChanged("title");
			}
		}

		public virtual RemObjects.SDK.Types.Binary image
		{
			get
			{
				return __image;
			}
			set
			{
				__image = value;
				TriggerPropertyChanged("image");
			}
		}

		public virtual Int32 height
		{
			get
			{
				return __height;
			}
			set
			{
				__height = value;
				TriggerPropertyChanged("height");
			}
		}
		
		public virtual Int32 width
		{
			get
			{
				return __width;
			}
			set
			{
				__width = value;
				TriggerPropertyChanged("width");
			}
		}

		#endregion 

		#region Serialization methods 

		/// <summary>
		/// Fills the object from aSerializer in one of two orders, and each order must match the
		/// same branch in WriteComplex. With RecordStrictOrder the fields are read in declaration
		/// order (title, image, height, width). Otherwise they are read in name order (height,
		/// image, title, width). Because the properties are assigned during the read, each field
		/// also raises TriggerPropertyChanged.
		/// </summary>
		public override void ReadComplex(Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				
				this.title      = aSerializer.ReadAnsiString("title");
				// Binary has no dedicated reader here, so the generic Read is given the target
				// type and the Default format, and its object result is cast back.
				this.image      = (RemObjects.SDK.Types.Binary)aSerializer.Read("image", typeof(RemObjects.SDK.Types.Binary), StreamingFormat.Default);
				this.height     = aSerializer.ReadInt32("height");
				this.width      = aSerializer.ReadInt32("width");
				return;
			}
			
			// Non-strict order is alphabetical by field name. Reordering these lines without doing
			// the same in WriteComplex would put values into the wrong fields.
			this.height     = aSerializer.ReadInt32("height");
			this.image      = (RemObjects.SDK.Types.Binary)aSerializer.Read("image", typeof(RemObjects.SDK.Types.Binary), StreamingFormat.Default);
			this.title      = aSerializer.ReadAnsiString("title");
			this.width      = aSerializer.ReadInt32("width");
		}
		
		/// <summary>
		/// Mirrors ReadComplex exactly: strict order writes title, image, height, width, and
		/// non-strict order writes height, image, title, width.
		/// </summary>
		public override void WriteComplex(Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				
				aSerializer.WriteAnsiString("title", this.title);
				aSerializer.Write("image", this.image, typeof(RemObjects.SDK.Types.Binary), StreamingFormat.Default);
				aSerializer.WriteInt32("height", this.height);
				aSerializer.WriteInt32("width", this.width);
				return;
			}
			
			aSerializer.WriteInt32("height", this.height);
			aSerializer.Write("image", this.image, typeof(RemObjects.SDK.Types.Binary), StreamingFormat.Default);
			aSerializer.WriteAnsiString("title", this.title);
			aSerializer.WriteInt32("width", this.width);
		}

		#endregion 

	}
	
	/// <summary>
	/// Named by the Remotable attribute on TPrintTemplateImage. CreateInstance returns a new object
	/// with a null title and image and both sizes zero, ready for ReadComplex to fill.
	/// </summary>
	[RemObjects.SDK.Activator]
	[System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TPrintTemplateImage_Activator : RemObjects.SDK.TypeActivator
	{
		public override Object CreateInstance()
		{
			return new Logistik2Client.TPrintTemplateImage();
		}
	}
	
	/// <summary>
	/// A key/value pair in which both strings are streamed as wide strings.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	[Remotable(ActivatorClass=typeof(TPrintTemplateParam_Activator))]
	public class TPrintTemplateParam : RemObjects.SDK.Types.ComplexType
	{
		#region Private fields 

		private String __key = default(String);
		private String __value = default(String);

		#endregion 

		#region Public Properties 

		[StreamAs(StreamingFormat.WideString)]
		public virtual String key
		{
			get
			{
				return __key;
			}
			set
			{
				__key = value;
				TriggerPropertyChanged("key");
			}
		}

		[StreamAs(StreamingFormat.WideString)]
		public virtual String value
		{
			get
			{
				return __value;
			}
			set
			{
				__value = value;
				TriggerPropertyChanged("value");
			}
		}

		#endregion 

		#region Serialization methods 

		/// <summary>
		/// Both branches read key before value, because declaration order and alphabetical order
		/// are the same for these two fields. Adding a field would make the branches differ.
		/// </summary>
		public override void ReadComplex(Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				
				this.key        = aSerializer.ReadWideString("key");
				this.value      = aSerializer.ReadWideString("value");
				return;
			}
			
			this.key        = aSerializer.ReadWideString("key");
			this.value      = aSerializer.ReadWideString("value");
		}
		
		/// <summary>
		/// Writes key then value in both modes, matching ReadComplex.
		/// </summary>
		public override void WriteComplex(Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				
				aSerializer.WriteWideString("key", this.key);
				aSerializer.WriteWideString("value", this.value);
				return;
			}
			
			aSerializer.WriteWideString("key", this.key);
			aSerializer.WriteWideString("value", this.value);
		}

		#endregion 

	}
	
	/// <summary>
	/// Supplies empty TPrintTemplateParam instances, with null key and value, for deserialization.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	[RemObjects.SDK.Activator]
	public class TPrintTemplateParam_Activator : RemObjects.SDK.TypeActivator
	{
		public override Object CreateInstance()
		{
			return new Logistik2Client.TPrintTemplateParam();
		}
	}
	
	/// <summary>
	/// Server exception that carries an ErrorMessage string alongside the base Message. Unlike the
	/// complex types, its setter raises no change notification.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	[Remotable]
	public class TWideStringException : RemObjects.SDK.Types.ServerException
	{
		#region Private fields 

		private String __ErrorMessage = default(String);

		#endregion 

		#region Constructors 

		/// <summary>
		/// The FromServer overload forwards the flag to the base class. Only the two-string
		/// overload sets ErrorMessage; the others leave it null.
		/// </summary>
		public TWideStringException(string Message) : base(Message)  { } 
		public TWideStringException(string Message, bool FromServer) : base(Message, FromServer) { }
		public TWideStringException(String Message, String ErrorMessage) : base(Message)
		{
			this.ErrorMessage = ErrorMessage;
		}

		#endregion 

		#region Public Properties 

		[StreamAs(StreamingFormat.WideString)]
		public virtual String ErrorMessage
		{
			get
			{
				return __ErrorMessage;
			}
			set
			{
				__ErrorMessage = value;
			}
		}

		#endregion 

	}
	
	/// <summary>
	/// Same shape as TWideStringException: a base Message plus an ErrorMessage string that only the
	/// two-string constructor sets.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	[Remotable]
	public class TJobValidationExcepton : RemObjects.SDK.Types.ServerException
	{
		#region Private fields 

		private String __ErrorMessage = default(String);

		#endregion 

		#region Constructors 

		public TJobValidationExcepton(string Message) : base(Message)  { } 
		public TJobValidationExcepton(string Message, bool FromServer) : base(Message, FromServer) { }
		public TJobValidationExcepton(String Message, String ErrorMessage) : base(Message)
		{
			this.ErrorMessage = ErrorMessage;
		}

		#endregion 

		#region Public Properties 

		[StreamAs(StreamingFormat.WideString)]
		public virtual String ErrorMessage
		{
			get
			{
				return __ErrorMessage;
			}
			set
			{
				__ErrorMessage = value;
			}
		}

		#endregion 

	}
	
	/// <summary>
	/// Carries only the base message and has no extra fields.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	[Remotable]
	public class ECustomerNotFound : RemObjects.SDK.Types.ServerException
	{
		public ECustomerNotFound(string Message) : base(Message)  { } 
		public ECustomerNotFound(string Message, bool FromServer) : base(Message, FromServer) { }
	}
	
	/// <summary>
	/// Message-only server exception.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	[Remotable]
	public class EBusinessCheckNotFound : RemObjects.SDK.Types.ServerException
	{
		public EBusinessCheckNotFound(string Message) : base(Message)  { } 
		public EBusinessCheckNotFound(string Message, bool FromServer) : base(Message, FromServer) { }
	}
	
	/// <summary>
	/// Carries the order number and flag as two wide-string fields, and only the three-argument
	/// constructor sets them.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	[Remotable]
	public class OrderFlagException : RemObjects.SDK.Types.ServerException
	{
		#region Private fields 

		private String __ordernr = default(String);
		private String __flag = default(String);

		#endregion 

		#region Constructors 

		public OrderFlagException(string Message) : base(Message)  { } 
		public OrderFlagException(string Message, bool FromServer) : base(Message, FromServer) { }
		public OrderFlagException(String Message, String ordernr, String flag) : base(Message)
		{
			this.ordernr = ordernr;
			this.flag = flag;
		}

		#endregion 

		#region Public Properties 

		[StreamAs(StreamingFormat.WideString)]
		public virtual String ordernr
		{
			get
			{
				return __ordernr;
			}
			set
			{
				__ordernr = value;
			}
		}

		[StreamAs(StreamingFormat.WideString)]
		public virtual String flag
		{
			get
			{
				return __flag;
			}
			set
			{
				__flag = value;
			}
		}

		#endregion 

	}
	
	/// <summary>
	/// Message-only server exception.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	[Remotable]
	public class ELicenseInvalid : RemObjects.SDK.Types.ServerException
	{
		public ELicenseInvalid(string Message) : base(Message)  { } 
		public ELicenseInvalid(string Message, bool FromServer) : base(Message, FromServer) { }
	}
	
	/// <summary>
	/// Message-only server exception.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	[Remotable]
	public class ELicenseCount : RemObjects.SDK.Types.ServerException
	{
		public ELicenseCount(string Message) : base(Message)  { } 
		public ELicenseCount(string Message, bool FromServer) : base(Message, FromServer) { }
	}

	/// <summary>
	/// Has the same layout as TWideStringException; the only difference is that its extra field is
	/// named WideMessage.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	[Remotable]
	public class WideStringException : RemObjects.SDK.Types.ServerException
	{
		#region Private fields 

		private String __WideMessage = default(String);

		#endregion 

		#region Constructors 

		public WideStringException(string Message) : base(Message)  { } 
		public WideStringException(string Message, bool FromServer) : base(Message, FromServer) { }
		public WideStringException(String Message, String WideMessage) : base(Message)
		{
			this.WideMessage = WideMessage;
		}

		#endregion 

		#region Public Properties 

		[StreamAs(StreamingFormat.WideString)]
		public virtual String WideMessage
		{
			get
			{
				return __WideMessage;
			}
			set
			{
				__WideMessage = value;
			}
		}

		#endregion 

	}
	
	/// <summary>
	/// The message-only exceptions that follow declare nothing beyond the two base constructors.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	[Remotable]
	public class DeliveredException : RemObjects.SDK.Types.ServerException
	{
		public DeliveredException(string Message) : base(Message)  { } 
		public DeliveredException(string Message, bool FromServer) : base(Message, FromServer) { }
	}
	
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	[Remotable]
	public class PrintException : RemObjects.SDK.Types.ServerException
	{
		public PrintException(string Message) : base(Message)  { } 
		public PrintException(string Message, bool FromServer) : base(Message, FromServer) { }
	}
	
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	[Remotable]
	public class ZeroDeliveryException : RemObjects.SDK.Types.ServerException
	{
		public ZeroDeliveryException(string Message) : base(Message)  { } 
		public ZeroDeliveryException(string Message, bool FromServer) : base(Message, FromServer) { }
	}
	
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	[Remotable]
	public class NewException : RemObjects.SDK.Types.ServerException
	{
		public NewException(string Message) : base(Message)  { } 
		public NewException(string Message, bool FromServer) : base(Message, FromServer) { }
	}

	#region UpdateService

	/// <summary>
	/// Each method follows the same order: get a message, initialize it with the channel, the
	/// library name, the active interface name and the method name, then write the arguments. Next
	/// it finalizes, dispatches, reads the results and clears. Arguments written after
	/// FinalizeMessage would not be part of the sent request.
	/// </summary>
	public class UpdateService_Proxy : RemObjects.SDK.Proxy, Logistik2Client.IUpdateService
	{
		#region Constructors 

	    public UpdateService_Proxy(RemObjects.SDK.IMessage aMessage, RemObjects.SDK.IClientChannel aClientChannel) : base(aMessage, aClientChannel)
	    {}

	    public UpdateService_Proxy(RemObjects.SDK.IMessage aMessage, RemObjects.SDK.IClientChannel aClientChannel, String aOverrideInterfaceName) : base(aMessage, aClientChannel, aOverrideInterfaceName)
	    {}

		public UpdateService_Proxy(RemObjects.SDK.IRemoteService aRemoteService) : base(aRemoteService)
		{}

		public UpdateService_Proxy(RemObjects.SDK.IRemoteService aRemoteService, String aOverrideInterfaceName) : base(aRemoteService, aOverrideInterfaceName)
		{}

		#endregion 

		#region RemObjects-generated code 

		#region Helper methods 

		/// <summary>
		/// Default interface name. The constructors that take aOverrideInterfaceName pass it to the
		/// base, and the methods ask __GetActiveInterfaceName rather than this value.
		/// </summary>
		protected override String __GetInterfaceName()
		{
			return "UpdateService";
		}

		#endregion 

		public virtual Logistik2Client.TVersion getServiceVersion()
		{
			RemObjects.SDK.IMessage __request = __GetMessage(); 
			__request.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getServiceVersion");
			__request.FinalizeMessage();
			// Dispatch sends the request and the response is then read from the same message
			// object, so the Read calls must come after it.
			__ClientChannel.Dispatch(__request);
			// The result is read under the name "Result" and cast to TVersion.
			Logistik2Client.TVersion __result = (Logistik2Client.TVersion)__request.Read("Result", typeof(Logistik2Client.TVersion), StreamingFormat.Default);
			// Clearing after the result is read leaves the message empty for its next use. If
			// Dispatch or Read throws, this line is not reached.
			__request.Clear();
			return __result;
		}

		public virtual Logistik2Client.TUpdateInformation getUpdateInformation(String application)
		{
			RemObjects.SDK.IMessage __request = __GetMessage(); 
			__request.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getUpdateInformation");
			// The application name is sent as an AnsiString.
			__request.WriteAnsiString("application", application);
			__request.FinalizeMessage();
			__ClientChannel.Dispatch(__request);
			Logistik2Client.TUpdateInformation __result = (Logistik2Client.TUpdateInformation)__request.Read("Result", typeof(Logistik2Client.TUpdateInformation), StreamingFormat.Default);
			__request.Clear();
			return __result;
		}

		/// <summary>
		/// Sends three arguments and receives two out values, read from the response in the order
		/// filedata then filesize. If the call throws, the method exits by exception and neither
		/// out value is returned.
		/// </summary>
		public virtual void getUpdateFile(String application, String filename, Int32 sequence, out RemObjects.SDK.Types.Binary filedata, out Int64 filesize)
		{
			RemObjects.SDK.IMessage __request = __GetMessage(); 
			__request.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "getUpdateFile");
			__request.WriteAnsiString("application", application);
			__request.WriteAnsiString("filename", filename);
			__request.WriteInt32("sequence", sequence);
			__request.FinalizeMessage();
			__ClientChannel.Dispatch(__request);
			filedata = (RemObjects.SDK.Types.Binary)__request.Read("filedata", typeof(RemObjects.SDK.Types.Binary), StreamingFormat.Default);
			// The file size comes back as a 64-bit value, while the sequence argument is only
			// 32-bit.
			filesize = __request.ReadInt64("filesize");
			__request.Clear();
		}

		/// <summary>
		/// A fire-and-forget style call: nothing is read back after Dispatch. Unlike the Ansi
		/// arguments in the other methods, version is sent as a wide string.
		/// </summary>
		public virtual void triggerUpdate(String version)
		{
			RemObjects.SDK.IMessage __request = __GetMessage(); 
			__request.InitializeRequestMessage(__ClientChannel, "OrderOnlineLibrary", __GetActiveInterfaceName(), "triggerUpdate");
			__request.WriteWideString("version", version);
			__request.FinalizeMessage();
			__ClientChannel.Dispatch(__request);
			__request.Clear();
		}

		#endregion 

	}
	
	/// <summary>
	/// Factory that hides the proxy class and returns only IUpdateService.
	/// </summary>
	public class CoUpdateService
	{
		/// <summary>
		/// Builds the proxy from an explicit message and client channel.
		/// </summary>
		public static Logistik2Client.IUpdateService Create(RemObjects.SDK.IMessage aMessage, RemObjects.SDK.IClientChannel aClientChannel) 
		{
			return (Logistik2Client.IUpdateService)(new UpdateService_Proxy(aMessage, aClientChannel));
		}

		/// <summary>
		/// Builds the proxy from an IRemoteService, which the base Proxy constructor receives.
		/// </summary>
		public static Logistik2Client.IUpdateService Create(RemObjects.SDK.IRemoteService aRemoteService) 
		{
			return (Logistik2Client.IUpdateService)(new UpdateService_Proxy(aRemoteService));
		}
	}
	#endregion

}
