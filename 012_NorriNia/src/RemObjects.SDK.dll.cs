/*
 * Defines remotable data types for the RemObjects SDK: print and email preferences per document
 * kind, a time-registration request and response, and update information made of a version and a
 * file list. Each ComplexType keeps its values in private fields behind virtual properties, and
 * each setter raises a change notification named after its property. Each type streams itself
 * through ReadComplex and WriteComplex, which branch on the serializer's RecordStrictOrder flag.
 * When the flag is set, fields go in declaration order, and derived types first call the base.
 * Otherwise all fields, inherited ones included, go sorted by name. Paired activators return a new
 * instance for the serializer to fill.
 */
using System;
using System.Reflection;
using RemObjects.SDK;
using RemObjects.SDK.Types;
using RemObjects.SDK.Client;
using RemObjects.SDK.Server;

namespace NorriNia
{
	/// <summary>
	/// Activator for TDispatchNotePrintPrefs; it holds no state and only overrides CreateInstance.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude=true,ApplyToMembers=false)]
	[RemObjects.SDK.ActivatorAttribute()]
	public class TDispatchNotePrintPrefs_Activator: RemObjects.SDK.TypeActivator
	{
		public TDispatchNotePrintPrefs_Activator() : base()
		{
		}
		
		/// <summary>
		/// Returns a new object on every call, so two deserialized values never share an instance.
		/// </summary>
		public override global::System.Object CreateInstance()
		{
			return new NorriNia.TDispatchNotePrintPrefs();
		}
	}

	/// <summary>
	/// Holds two printer preference sets, one for new documents and one for existing ones. The
	/// RemotableAttribute names TPicklistPrintPrefs_Activator as the class that supplies instances
	/// of this type.
	/// </summary>
	[RemObjects.SDK.RemotableAttribute(ActivatorClass = typeof(TPicklistPrintPrefs_Activator))]
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	public class TPicklistPrintPrefs: RemObjects.SDK.Types.ComplexType
	{
		/// <summary>
		/// Both fields stay null until assigned or filled by ReadComplex.
		/// </summary>
		private TPrinterPreferences __OnNewDocument;
		private TPrinterPreferences __OnExistingDocument;
		
		public virtual TPrinterPreferences OnNewDocument
		{
			get
			{
				return this.__OnNewDocument;
			}
			// Fires the change notification on every assignment, even when the value is unchanged.
			// The string passed must match the property name, so renaming the property means
			// renaming it here as well.
			set
			{
				this.__OnNewDocument = value;
				this.TriggerPropertyChanged("OnNewDocument");
			}
		}
		
		public virtual TPrinterPreferences OnExistingDocument
		{
			get
			{
				return this.__OnExistingDocument;
			}
			set
			{
				this.__OnExistingDocument = value;
				this.TriggerPropertyChanged("OnExistingDocument");
			}
		}
		
		/// <summary>
		/// The reader must take fields in exactly the order the writer put them. Under strict order
		/// that is declaration order, OnNewDocument then OnExistingDocument. Otherwise names are
		/// sorted, and "OnExistingDocument" sorts before "OnNewDocument". Each value is read as a
		/// nested TPrinterPreferences and assigned through its setter, so every read also fires a
		/// change notification.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				this.OnNewDocument = ((NorriNia.TPrinterPreferences)(aSerializer.Read("OnNewDocument", typeof(NorriNia.TPrinterPreferences), RemObjects.SDK.StreamingFormat.Default)));
				this.OnExistingDocument = ((NorriNia.TPrinterPreferences)(aSerializer.Read("OnExistingDocument", typeof(NorriNia.TPrinterPreferences), RemObjects.SDK.StreamingFormat.Default)));
				return;
			}
			// Sorted order: "E" in OnExistingDocument comes before "N" in OnNewDocument.
			this.OnExistingDocument = ((NorriNia.TPrinterPreferences)(aSerializer.Read("OnExistingDocument", typeof(NorriNia.TPrinterPreferences), RemObjects.SDK.StreamingFormat.Default)));
			this.OnNewDocument = ((NorriNia.TPrinterPreferences)(aSerializer.Read("OnNewDocument", typeof(NorriNia.TPrinterPreferences), RemObjects.SDK.StreamingFormat.Default)));
		}
		
		/// <summary>
		/// Mirrors ReadComplex field for field. A new property has to be added to both branches of
		/// both methods, at its declaration position in the strict branch and at its sorted
		/// position in the other.
		/// </summary>
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				aSerializer.Write("OnNewDocument", this.OnNewDocument, typeof(NorriNia.TPrinterPreferences), RemObjects.SDK.StreamingFormat.Default);
				aSerializer.Write("OnExistingDocument", this.OnExistingDocument, typeof(NorriNia.TPrinterPreferences), RemObjects.SDK.StreamingFormat.Default);
				return;
			}
			aSerializer.Write("OnExistingDocument", this.OnExistingDocument, typeof(NorriNia.TPrinterPreferences), RemObjects.SDK.StreamingFormat.Default);
			aSerializer.Write("OnNewDocument", this.OnNewDocument, typeof(NorriNia.TPrinterPreferences), RemObjects.SDK.StreamingFormat.Default);
		}
	}
	
	/// <summary>
	/// Activator that lets the serializer create TPicklistPrintPrefs instances.
	/// </summary>
	[RemObjects.SDK.ActivatorAttribute()]
	[System.Reflection.ObfuscationAttribute(Exclude=true,ApplyToMembers=false)]
	public class TPicklistPrintPrefs_Activator: RemObjects.SDK.TypeActivator
	{
		public TPicklistPrintPrefs_Activator() : base()
		{
		}
		
		public override global::System.Object CreateInstance()
		{
			return new NorriNia.TPicklistPrintPrefs();
		}
	}

	/// <summary>
	/// Declares no fields of its own beyond TEmailDocumentPrefs. It still has its own activator and
	/// its own read and write overrides. It streams the two preference properties as
	/// TEmailPreferences.
	/// </summary>
	[RemObjects.SDK.RemotableAttribute(ActivatorClass = typeof(TEmailDispatchNoteSettings_Activator))]
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	public class TEmailDispatchNoteSettings: NorriNia.TEmailDocumentPrefs
	{
		/// <summary>
		/// Under strict order the base layout is used as is, by delegating to the base. Otherwise
		/// this override streams the two inherited properties itself, in sorted order,
		/// OnExistingDocument before OnNewDocument, and never calls the base.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				base.ReadComplex(aSerializer);
				return;
			}
			this.OnExistingDocument = ((NorriNia.TEmailPreferences)(aSerializer.Read("OnExistingDocument", typeof(NorriNia.TEmailPreferences), RemObjects.SDK.StreamingFormat.Default)));
			this.OnNewDocument = ((NorriNia.TEmailPreferences)(aSerializer.Read("OnNewDocument", typeof(NorriNia.TEmailPreferences), RemObjects.SDK.StreamingFormat.Default)));
		}
		
		/// <summary>
		/// Must stay in step with ReadComplex above. Only the strict branch goes through the base,
		/// so a property added to TEmailDocumentPrefs has to be listed by hand in the sorted branch
		/// here.
		/// </summary>
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				base.WriteComplex(aSerializer);
				return;
			}
			aSerializer.Write("OnExistingDocument", this.OnExistingDocument, typeof(NorriNia.TEmailPreferences), RemObjects.SDK.StreamingFormat.Default);
			aSerializer.Write("OnNewDocument", this.OnNewDocument, typeof(NorriNia.TEmailPreferences), RemObjects.SDK.StreamingFormat.Default);
		}
	}
	
	/// <summary>
	/// Derives from the base type's activator but overrides CreateInstance, so the serializer
	/// builds TEmailDispatchNoteSettings rather than the base type.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude=true,ApplyToMembers=false)]
	[RemObjects.SDK.ActivatorAttribute()]
	public class TEmailDispatchNoteSettings_Activator: NorriNia.TEmailDocumentPrefs_Activator
	{
		public TEmailDispatchNoteSettings_Activator() : base()
		{
		}
		
		public override global::System.Object CreateInstance()
		{
			return new NorriNia.TEmailDispatchNoteSettings();
		}
	}

	/// <summary>
	/// Same shape as TEmailDispatchNoteSettings: no own fields, with the two inherited email
	/// preference properties streamed under this type's own activator.
	/// </summary>
	[RemObjects.SDK.RemotableAttribute(ActivatorClass = typeof(TEmailInvoiceSettings_Activator))]
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	public class TEmailInvoiceSettings: NorriNia.TEmailDocumentPrefs
	{
		/// <summary>
		/// Delegates to the base under strict order; otherwise it reads OnExistingDocument then
		/// OnNewDocument itself, in sorted name order.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				base.ReadComplex(aSerializer);
				return;
			}
			this.OnExistingDocument = ((NorriNia.TEmailPreferences)(aSerializer.Read("OnExistingDocument", typeof(NorriNia.TEmailPreferences), RemObjects.SDK.StreamingFormat.Default)));
			this.OnNewDocument = ((NorriNia.TEmailPreferences)(aSerializer.Read("OnNewDocument", typeof(NorriNia.TEmailPreferences), RemObjects.SDK.StreamingFormat.Default)));
		}
		
		/// <summary>
		/// Writes in the same sequence ReadComplex reads, in both branches.
		/// </summary>
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				base.WriteComplex(aSerializer);
				return;
			}
			aSerializer.Write("OnExistingDocument", this.OnExistingDocument, typeof(NorriNia.TEmailPreferences), RemObjects.SDK.StreamingFormat.Default);
			aSerializer.Write("OnNewDocument", this.OnNewDocument, typeof(NorriNia.TEmailPreferences), RemObjects.SDK.StreamingFormat.Default);
		}
	}
	
	/// <summary>
	/// Overrides CreateInstance so that deserialization yields TEmailInvoiceSettings, not the base
	/// type.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude=true,ApplyToMembers=false)]
	[RemObjects.SDK.ActivatorAttribute()]
	public class TEmailInvoiceSettings_Activator: NorriNia.TEmailDocumentPrefs_Activator
	{
		public TEmailInvoiceSettings_Activator() : base()
		{
		}
		
		public override global::System.Object CreateInstance()
		{
			return new NorriNia.TEmailInvoiceSettings();
		}
	}

	/// <summary>
	/// Third email settings type with the same layout: it adds nothing to TEmailDocumentPrefs
	/// except its own activator and streaming overrides.
	/// </summary>
	[RemObjects.SDK.RemotableAttribute(ActivatorClass = typeof(TEmailPicklistSettings_Activator))]
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	public class TEmailPicklistSettings: NorriNia.TEmailDocumentPrefs
	{
		/// <summary>
		/// Strict order reuses the base layout; sorted order streams OnExistingDocument first, then
		/// OnNewDocument.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				base.ReadComplex(aSerializer);
				return;
			}
			this.OnExistingDocument = ((NorriNia.TEmailPreferences)(aSerializer.Read("OnExistingDocument", typeof(NorriNia.TEmailPreferences), RemObjects.SDK.StreamingFormat.Default)));
			this.OnNewDocument = ((NorriNia.TEmailPreferences)(aSerializer.Read("OnNewDocument", typeof(NorriNia.TEmailPreferences), RemObjects.SDK.StreamingFormat.Default)));
		}
		
		/// <summary>
		/// Must list the same properties in the same order as ReadComplex above.
		/// </summary>
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				base.WriteComplex(aSerializer);
				return;
			}
			aSerializer.Write("OnExistingDocument", this.OnExistingDocument, typeof(NorriNia.TEmailPreferences), RemObjects.SDK.StreamingFormat.Default);
			aSerializer.Write("OnNewDocument", this.OnNewDocument, typeof(NorriNia.TEmailPreferences), RemObjects.SDK.StreamingFormat.Default);
		}
	}
	
	/// <summary>
	/// Activator returning a new TEmailPicklistSettings for the serializer to fill.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude=true,ApplyToMembers=false)]
	[RemObjects.SDK.ActivatorAttribute()]
	public class TEmailPicklistSettings_Activator: NorriNia.TEmailDocumentPrefs_Activator
	{
		public TEmailPicklistSettings_Activator() : base()
		{
		}
		
		public override global::System.Object CreateInstance()
		{
			return new NorriNia.TEmailPicklistSettings();
		}
	}

	/// <summary>
	/// Request carrying a customer number and two article numbers. It adds these to AccessKey and
	/// UserId, which it sets but does not declare, so they come from TGenericRequest.
	/// </summary>
	[RemObjects.SDK.RemotableAttribute(ActivatorClass = typeof(TGetTimeRegistrationRequest_Activator))]
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	public class TGetTimeRegistrationRequest: NorriNia.TGenericRequest
	{
		/// <summary>
		/// All three strings are null until assigned or read.
		/// </summary>
		private string __CustomerNo;
		private string __DistanceArticleNo;
		private string __TravelTimeArticleNo;
		
		/// <summary>
		/// The WideString format declared here matches the explicit ReadWideString and
		/// WriteWideString calls used for this property below.
		/// </summary>
		[RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string CustomerNo
		{
			get
			{
				return this.__CustomerNo;
			}
			set
			{
				this.__CustomerNo = value;
				this.TriggerPropertyChanged("CustomerNo");
			}
		}
		
		[RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string DistanceArticleNo
		{
			get
			{
				return this.__DistanceArticleNo;
			}
			set
			{
				this.__DistanceArticleNo = value;
				this.TriggerPropertyChanged("DistanceArticleNo");
			}
		}
		
		[RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string TravelTimeArticleNo
		{
			get
			{
				return this.__TravelTimeArticleNo;
			}
			set
			{
				this.__TravelTimeArticleNo = value;
				this.TriggerPropertyChanged("TravelTimeArticleNo");
			}
		}
		
		/// <summary>
		/// Strict order reads the base fields first through base.ReadComplex, then the three
		/// declared here in declaration order. Sorted order reads all five fields by name:
		/// AccessKey, CustomerNo, DistanceArticleNo, TravelTimeArticleNo, UserId. UserId, the only
		/// Int64, therefore comes last, after the strings.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				base.ReadComplex(aSerializer);
				this.CustomerNo = aSerializer.ReadWideString("CustomerNo");
				this.DistanceArticleNo = aSerializer.ReadWideString("DistanceArticleNo");
				this.TravelTimeArticleNo = aSerializer.ReadWideString("TravelTimeArticleNo");
				return;
			}
			// The inherited AccessKey and UserId are read directly, not through the base, because
			// sorting puts AccessKey first and UserId last, around this type's own fields.
			this.AccessKey = aSerializer.ReadWideString("AccessKey");
			this.CustomerNo = aSerializer.ReadWideString("CustomerNo");
			this.DistanceArticleNo = aSerializer.ReadWideString("DistanceArticleNo");
			this.TravelTimeArticleNo = aSerializer.ReadWideString("TravelTimeArticleNo");
			this.UserId = aSerializer.ReadInt64("UserId");
		}
		
		/// <summary>
		/// Mirrors ReadComplex. The sorted sequence must list inherited and own fields in the same
		/// interleaved order the reader expects.
		/// </summary>
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				base.WriteComplex(aSerializer);
				aSerializer.WriteWideString("CustomerNo", this.CustomerNo);
				aSerializer.WriteWideString("DistanceArticleNo", this.DistanceArticleNo);
				aSerializer.WriteWideString("TravelTimeArticleNo", this.TravelTimeArticleNo);
				return;
			}
			aSerializer.WriteWideString("AccessKey", this.AccessKey);
			aSerializer.WriteWideString("CustomerNo", this.CustomerNo);
			aSerializer.WriteWideString("DistanceArticleNo", this.DistanceArticleNo);
			aSerializer.WriteWideString("TravelTimeArticleNo", this.TravelTimeArticleNo);
			aSerializer.WriteInt64("UserId", this.UserId);
		}
	}

	/// <summary>
	/// Overrides the TGenericRequest activator so that a TGetTimeRegistrationRequest is created
	/// instead.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude=true,ApplyToMembers=false)]
	[RemObjects.SDK.ActivatorAttribute()]
	public class TGetTimeRegistrationRequest_Activator: NorriNia.TGenericRequest_Activator
	{
		public TGetTimeRegistrationRequest_Activator() : base()
		{
		}
		
		public override global::System.Object CreateInstance()
		{
			return new NorriNia.TGetTimeRegistrationRequest();
		}
	}

	/// <summary>
	/// Response carrying a distance and a travel time to the customer, each a decimal paired with a
	/// unit string. It also sets ErrorCode, Message and Success, which come from TGenericResponse.
	/// </summary>
	[RemObjects.SDK.RemotableAttribute(ActivatorClass = typeof(TGetTimeRegistrationResponse_Activator))]
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	public class TGetTimeRegistrationResponse: NorriNia.TGenericResponse
	{
		/// <summary>
		/// Decimals start at 0 and unit strings at null until assigned or read.
		/// </summary>
		private decimal __DistanceToCustomer;
		private string __DistanceToCustomerUnit;
		private decimal __TravelTimeToCustomer;
		private string __TravelTimeToCustomerUnit;
		
		/// <summary>
		/// The Decimal format declared here matches the ReadDecimal and WriteDecimal calls used for
		/// this value.
		/// </summary>
		[RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.Decimal)]
		public virtual decimal DistanceToCustomer
		{
			get
			{
				return this.__DistanceToCustomer;
			}
			set
			{
				this.__DistanceToCustomer = value;
				this.TriggerPropertyChanged("DistanceToCustomer");
			}
		}
		
		[RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string DistanceToCustomerUnit
		{
			get
			{
				return this.__DistanceToCustomerUnit;
			}
			set
			{
				this.__DistanceToCustomerUnit = value;
				this.TriggerPropertyChanged("DistanceToCustomerUnit");
			}
		}
		
		[RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.Decimal)]
		public virtual decimal TravelTimeToCustomer
		{
			get
			{
				return this.__TravelTimeToCustomer;
			}
			set
			{
				this.__TravelTimeToCustomer = value;
				this.TriggerPropertyChanged("TravelTimeToCustomer");
			}
		}
		
		[RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string TravelTimeToCustomerUnit
		{
			get
			{
				return this.__TravelTimeToCustomerUnit;
			}
			set
			{
				this.__TravelTimeToCustomerUnit = value;
				this.TriggerPropertyChanged("TravelTimeToCustomerUnit");
			}
		}
		
		/// <summary>
		/// Sorted order merges the inherited fields by name: DistanceToCustomer,
		/// DistanceToCustomerUnit, ErrorCode, Message, Success, TravelTimeToCustomer,
		/// TravelTimeToCustomerUnit. The three inherited fields fall between the distance pair and
		/// the travel-time pair, which is why this branch reads them itself rather than calling the
		/// base.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				base.ReadComplex(aSerializer);
				this.DistanceToCustomer = aSerializer.ReadDecimal("DistanceToCustomer");
				this.DistanceToCustomerUnit = aSerializer.ReadWideString("DistanceToCustomerUnit");
				this.TravelTimeToCustomer = aSerializer.ReadDecimal("TravelTimeToCustomer");
				this.TravelTimeToCustomerUnit = aSerializer.ReadWideString("TravelTimeToCustomerUnit");
				return;
			}
			this.DistanceToCustomer = aSerializer.ReadDecimal("DistanceToCustomer");
			this.DistanceToCustomerUnit = aSerializer.ReadWideString("DistanceToCustomerUnit");
			// Inherited fields are read here at their sorted positions.
			this.ErrorCode = aSerializer.ReadInt64("ErrorCode");
			this.Message = aSerializer.ReadWideString("Message");
			this.Success = aSerializer.ReadBoolean("Success");
			this.TravelTimeToCustomer = aSerializer.ReadDecimal("TravelTimeToCustomer");
			this.TravelTimeToCustomerUnit = aSerializer.ReadWideString("TravelTimeToCustomerUnit");
		}
		
		/// <summary>
		/// Writes exactly the sequence ReadComplex expects in each mode. Strict order puts the base
		/// fields first, then the four declared here.
		/// </summary>
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				base.WriteComplex(aSerializer);
				aSerializer.WriteDecimal("DistanceToCustomer", this.DistanceToCustomer);
				aSerializer.WriteWideString("DistanceToCustomerUnit", this.DistanceToCustomerUnit);
				aSerializer.WriteDecimal("TravelTimeToCustomer", this.TravelTimeToCustomer);
				aSerializer.WriteWideString("TravelTimeToCustomerUnit", this.TravelTimeToCustomerUnit);
				return;
			}
			aSerializer.WriteDecimal("DistanceToCustomer", this.DistanceToCustomer);
			aSerializer.WriteWideString("DistanceToCustomerUnit", this.DistanceToCustomerUnit);
			aSerializer.WriteInt64("ErrorCode", this.ErrorCode);
			aSerializer.WriteWideString("Message", this.Message);
			aSerializer.WriteBoolean("Success", this.Success);
			aSerializer.WriteDecimal("TravelTimeToCustomer", this.TravelTimeToCustomer);
			aSerializer.WriteWideString("TravelTimeToCustomerUnit", this.TravelTimeToCustomerUnit);
		}
	}
	
	/// <summary>
	/// Activator that makes deserialization produce TGetTimeRegistrationResponse instead of the
	/// generic response type.
	/// </summary>
	[RemObjects.SDK.ActivatorAttribute()]
	[System.Reflection.ObfuscationAttribute(Exclude=true,ApplyToMembers=false)]
	public class TGetTimeRegistrationResponse_Activator: NorriNia.TGenericResponse_Activator
	{
		public TGetTimeRegistrationResponse_Activator() : base()
		{
		}
		
		public override global::System.Object CreateInstance()
		{
			return new NorriNia.TGetTimeRegistrationResponse();
		}
	}

	/// <summary>
	/// Four-part version number, streamed as four Int32 values with no range checks, so negative
	/// parts pass through unchanged.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	[RemObjects.SDK.RemotableAttribute(ActivatorClass = typeof(TVersion_Activator))]
	public class TVersion: RemObjects.SDK.Types.ComplexType
	{
		/// <summary>
		/// All four parts start at 0.
		/// </summary>
		private int __major;
		private int __minor;
		private int __build;
		private int __revision;
		
		public virtual int major
		{
			get
			{
				return this.__major;
			}
			set
			{
				this.__major = value;
				this.TriggerPropertyChanged("major");
			}
		}
		
		public virtual int minor
		{
			get
			{
				return this.__minor;
			}
			set
			{
				this.__minor = value;
				this.TriggerPropertyChanged("minor");
			}
		}
		
		public virtual int build
		{
			get
			{
				return this.__build;
			}
			set
			{
				this.__build = value;
				this.TriggerPropertyChanged("build");
			}
		}
		
		public virtual int revision
		{
			get
			{
				return this.__revision;
			}
			set
			{
				this.__revision = value;
				this.TriggerPropertyChanged("revision");
			}
		}
		
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				this.major = aSerializer.ReadInt32("major");
				this.minor = aSerializer.ReadInt32("minor");
				this.build = aSerializer.ReadInt32("build");
				this.revision = aSerializer.ReadInt32("revision");
				return;
			}
			this.build = aSerializer.ReadInt32("build");
			this.major = aSerializer.ReadInt32("major");
			this.minor = aSerializer.ReadInt32("minor");
			this.revision = aSerializer.ReadInt32("revision");
		}
		
		/// <summary>
		/// Writes in the same two orders ReadComplex reads. Changing one method without the other
		/// would misplace the parts.
		/// </summary>
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				aSerializer.WriteInt32("major", this.major);
				aSerializer.WriteInt32("minor", this.minor);
				aSerializer.WriteInt32("build", this.build);
				aSerializer.WriteInt32("revision", this.revision);
				return;
			}
			aSerializer.WriteInt32("build", this.build);
			aSerializer.WriteInt32("major", this.major);
			aSerializer.WriteInt32("minor", this.minor);
			aSerializer.WriteInt32("revision", this.revision);
		}
	}
	
	/// <summary>
	/// Activator returning a new TVersion for the serializer to fill.
	/// </summary>
	[RemObjects.SDK.ActivatorAttribute()]
	[System.Reflection.ObfuscationAttribute(Exclude=true,ApplyToMembers=false)]
	public class TVersion_Activator: RemObjects.SDK.TypeActivator
	{
		public TVersion_Activator() : base()
		{
		}
		
		public override global::System.Object CreateInstance()
		{
			return new NorriNia.TVersion();
		}
	}

	/// <summary>
	/// Groups an application name, an array of TFile entries and a nested TVersion into one
	/// remotable value.
	/// </summary>
	[RemObjects.SDK.RemotableAttribute(ActivatorClass = typeof(TUpdateInformation_Activator))]
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	public class TUpdateInformation: RemObjects.SDK.Types.ComplexType
	{
		/// <summary>
		/// The array and the version are references and remain null until assigned or read.
		/// </summary>
		private string __application;
		private NorriNia.TFile[] __files;
		private NorriNia.TVersion __version;
		
		/// <summary>
		/// AnsiString here matches the ReadAnsiString and WriteAnsiString calls below, unlike the
		/// WideString fields of the request and response types.
		/// </summary>
		[RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.AnsiString)]
		public virtual string application
		{
			get
			{
				return this.__application;
			}
			set
			{
				this.__application = value;
				this.TriggerPropertyChanged("application");
			}
		}
		
		public virtual NorriNia.TFile[] files
		{
			get
			{
				return this.__files;
			}
			set
			{
				this.__files = value;
				this.TriggerPropertyChanged("files");
			}
		}
		
		public virtual NorriNia.TVersion version
		{
			get
			{
				return this.__version;
			}
			set
			{
				this.__version = value;
				this.TriggerPropertyChanged("version");
			}
		}
		
		/// <summary>
		/// Both branches read in the same order, because the declared order application, files,
		/// version is already alphabetical. A new field may sort differently from where it is
		/// declared and would then need a different place in each branch.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				this.application = aSerializer.ReadAnsiString("application");
				// The whole array is read as one value typed TFile[]. Its elements are TFile
				// complex types, so their layout follows TFile's own streaming methods.
				this.files = ((NorriNia.TFile[])(aSerializer.Read("files", typeof(NorriNia.TFile[]), RemObjects.SDK.StreamingFormat.Default)));
				this.version = ((NorriNia.TVersion)(aSerializer.Read("version", typeof(NorriNia.TVersion), RemObjects.SDK.StreamingFormat.Default)));
				return;
			}
			this.application = aSerializer.ReadAnsiString("application");
			this.files = ((NorriNia.TFile[])(aSerializer.Read("files", typeof(NorriNia.TFile[]), RemObjects.SDK.StreamingFormat.Default)));
			this.version = ((NorriNia.TVersion)(aSerializer.Read("version", typeof(NorriNia.TVersion), RemObjects.SDK.StreamingFormat.Default)));
		}
		
		/// <summary>
		/// Mirrors ReadComplex, with the same order in both branches for the reason given there.
		/// </summary>
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				aSerializer.WriteAnsiString("application", this.application);
				aSerializer.Write("files", this.files, typeof(NorriNia.TFile[]), RemObjects.SDK.StreamingFormat.Default);
				aSerializer.Write("version", this.version, typeof(NorriNia.TVersion), RemObjects.SDK.StreamingFormat.Default);
				return;
			}
			aSerializer.WriteAnsiString("application", this.application);
			aSerializer.Write("files", this.files, typeof(NorriNia.TFile[]), RemObjects.SDK.StreamingFormat.Default);
			aSerializer.Write("version", this.version, typeof(NorriNia.TVersion), RemObjects.SDK.StreamingFormat.Default);
		}
	}
	
	/// <summary>
	/// Activator that creates TUpdateInformation instances during deserialization.
	/// </summary>
	[RemObjects.SDK.ActivatorAttribute()]
	[System.Reflection.ObfuscationAttribute(Exclude=true,ApplyToMembers=false)]
	public class TUpdateInformation_Activator: RemObjects.SDK.TypeActivator
	{
		public TUpdateInformation_Activator() : base()
		{
		}
		
		public override global::System.Object CreateInstance()
		{
			return new NorriNia.TUpdateInformation();
		}
	}

	/// <summary>
	/// File entry: a name and a description, both streamed as AnsiString, and a 64-bit size.
	/// </summary>
	[RemObjects.SDK.RemotableAttribute(ActivatorClass = typeof(TFile_Activator))]
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	public class TFile: RemObjects.SDK.Types.ComplexType
	{
		private string __filename;
		/// <summary>
		/// Size is an Int64, so values beyond the Int32 range stream unchanged. It starts at 0.
		/// </summary>
		private long __size;
		private string __description;
		
		[RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.AnsiString)]
		public virtual string filename
		{
			get
			{
				return this.__filename;
			}
			set
			{
				this.__filename = value;
				this.TriggerPropertyChanged("filename");
			}
		}
		
		public virtual long size
		{
			get
			{
				return this.__size;
			}
			set
			{
				this.__size = value;
				this.TriggerPropertyChanged("size");
			}
		}
		
		[RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.AnsiString)]
		public virtual string description
		{
			get
			{
				return this.__description;
			}
			set
			{
				this.__description = value;
				this.TriggerPropertyChanged("description");
			}
		}
		
		/// <summary>
		/// Strict order is filename, size, description. Sorted order is description, filename,
		/// size. So the Int64 size comes second in one mode and last in the other, and the two
		/// string reads change places around it.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				this.filename = aSerializer.ReadAnsiString("filename");
				this.size = aSerializer.ReadInt64("size");
				this.description = aSerializer.ReadAnsiString("description");
				return;
			}
			this.description = aSerializer.ReadAnsiString("description");
			this.filename = aSerializer.ReadAnsiString("filename");
			this.size = aSerializer.ReadInt64("size");
		}
		
		/// <summary>
		/// Writes in the same sequence ReadComplex reads for each mode.
		/// </summary>
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				aSerializer.WriteAnsiString("filename", this.filename);
				aSerializer.WriteInt64("size", this.size);
				aSerializer.WriteAnsiString("description", this.description);
				return;
			}
			aSerializer.WriteAnsiString("description", this.description);
			aSerializer.WriteAnsiString("filename", this.filename);
			aSerializer.WriteInt64("size", this.size);
		}
	}
	
	/// <summary>
	/// Activator returning a new TFile. Array elements of type TFile, as in
	/// TUpdateInformation.files, are created through it.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude=true,ApplyToMembers=false)]
	[RemObjects.SDK.ActivatorAttribute()]
	public class TFile_Activator: RemObjects.SDK.TypeActivator
	{
		public TFile_Activator() : base()
		{
		}
		
		public override global::System.Object CreateInstance()
		{
			return new NorriNia.TFile();
		}
	}
}
