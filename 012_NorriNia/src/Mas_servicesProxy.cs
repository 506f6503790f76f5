/*
 * Defines the data types a RemObjects SDK service exchanges about document jobs: a job with nested
 * print, mail and export settings, a request wrapping a job, and a response reporting printed,
 * mailed, exported and archived outcomes. Each data type derives, directly or through TJob, from
 * ComplexType, raises a change notification from every property setter, and streams itself through
 * paired ReadComplex and WriteComplex overrides. Both overrides pick a field order from the
 * serializer's RecordStrictOrder flag, and reading must consume fields in the order writing
 * produced them. The Remotable attribute on each data type names an activator whose CreateInstance
 * supplies the empty instance to be filled.
 */
using System.Reflection; using RemObjects.SDK; using RemObjects.SDK.Types; using RemObjects.SDK.Server; using System;

namespace NorriNia
{
	/// <summary>
	/// Carries a ReportTemplatePath, a DocNr, nested mail, print and export settings, a
	/// DocumentSettingsName and a ForceUseOfCopyEmail flag. TJobOrderAck, TJobInvoice, TJobPickList
	/// and TJobDeliveryNote derive from it without adding fields, so its field list and both stream
	/// orders are shared by all four.
	/// </summary>
	[RemObjects.SDK.Remotable(ActivatorClass = typeof(TJob_Activator))]
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	public class TJob : RemObjects.SDK.Types.ComplexType
	{
		/// <summary>
		/// Every property here follows one pattern: a private backing field, and a setter that
		/// stores the value and then calls TriggerPropertyChanged with the property's name. The
		/// setter does not compare old and new values, so assigning the same value again still
		/// raises the notification, and the name string must be kept equal to the property name
		/// when renaming.
		/// </summary>
		private string __ReportTemplatePath;
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.AnsiString)]
		public virtual string ReportTemplatePath 
		{
			get { return this.__ReportTemplatePath; }
			set
			{
				this.__ReportTemplatePath = value;
				this.TriggerPropertyChanged("ReportTemplatePath");
			}
		}
		
		/// <summary>
		/// Streamed with ReadDouble and WriteDouble, so changing this field's type changes the
		/// stream layout and must be done on the writing and the reading side together.
		/// </summary>
		private double __DocNr;
		public virtual double DocNr 
		{
			get { return this.__DocNr; }
			set
			{
				this.__DocNr = value;
				this.TriggerPropertyChanged("DocNr");
			}
		}
		
		/// <summary>
		/// Nested complex value, streamed through the generic Write and Read calls with
		/// TJobMailProperties passed as the type to use.
		/// </summary>
		private TJobMailProperties __MailProperties;
		public virtual TJobMailProperties MailProperties 
		{
			get { return this.__MailProperties; }
			set
			{
				this.__MailProperties = value;
				this.TriggerPropertyChanged("MailProperties");
			}
		}
		
		private TJobPrintProperties __PrintProperties;
		public virtual TJobPrintProperties PrintProperties 
		{
			get { return this.__PrintProperties; }
			set
			{
				this.__PrintProperties = value;
				this.TriggerPropertyChanged("PrintProperties");
			}
		}
		
		private TJobExportProperties __ExportProperties;
		public virtual TJobExportProperties ExportProperties 
		{
			get { return this.__ExportProperties; }
			set
			{
				this.__ExportProperties = value;
				this.TriggerPropertyChanged("ExportProperties");
			}
		}
		
		private string __DocumentSettingsName;
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.AnsiString)]
		public virtual string DocumentSettingsName 
		{
			get { return this.__DocumentSettingsName; }
			set
			{
				this.__DocumentSettingsName = value;
				this.TriggerPropertyChanged("DocumentSettingsName");
			}
		}
		
		private bool __ForceUseOfCopyEmail;
		public virtual bool ForceUseOfCopyEmail 
		{
			get { return this.__ForceUseOfCopyEmail; }
			set
			{
				this.__ForceUseOfCopyEmail = value;
				this.TriggerPropertyChanged("ForceUseOfCopyEmail");
			}
		}
		
		
		#region Write and Read Methods

		/// <summary>
		/// Reads fields back in one of two fixed orders that mirror WriteComplex. With
		/// RecordStrictOrder the order is the declaration order; otherwise the fields are sorted by
		/// name with uppercase before lowercase, which puts DocNr before DocumentSettingsName
		/// because 'N' sorts before 'u'. Each value goes through its property setter, so reading
		/// raises seven change notifications. Adding a field means inserting it at the matching
		/// position in both branches here, in WriteComplex, and in the four subclass overrides that
		/// repeat the name-ordered list.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				this.ReportTemplatePath = aSerializer.ReadWideString("ReportTemplatePath");
				this.DocNr = aSerializer.ReadDouble("DocNr");
				// A null result passes the cast and leaves MailProperties null; a value of another
				// type would throw InvalidCastException here.
				this.MailProperties = (NorriNia.TJobMailProperties)aSerializer.Read("MailProperties", typeof(NorriNia.TJobMailProperties), StreamingFormat.Default);
				this.PrintProperties = (NorriNia.TJobPrintProperties)aSerializer.Read("PrintProperties", typeof(NorriNia.TJobPrintProperties), StreamingFormat.Default);
				this.ExportProperties = (NorriNia.TJobExportProperties)aSerializer.Read("ExportProperties", typeof(NorriNia.TJobExportProperties), StreamingFormat.Default);
				this.DocumentSettingsName = aSerializer.ReadWideString("DocumentSettingsName");
				this.ForceUseOfCopyEmail = aSerializer.ReadBoolean("ForceUseOfCopyEmail");
			}
			else
			{
				// Name order: DocNr leads and ReportTemplatePath, starting with 'R', comes last.
				this.DocNr = aSerializer.ReadDouble("DocNr");
				this.DocumentSettingsName = aSerializer.ReadWideString("DocumentSettingsName");
				this.ExportProperties = (NorriNia.TJobExportProperties)aSerializer.Read("ExportProperties", typeof(NorriNia.TJobExportProperties), StreamingFormat.Default);
				this.ForceUseOfCopyEmail = aSerializer.ReadBoolean("ForceUseOfCopyEmail");
				this.MailProperties = (NorriNia.TJobMailProperties)aSerializer.Read("MailProperties", typeof(NorriNia.TJobMailProperties), StreamingFormat.Default);
				this.PrintProperties = (NorriNia.TJobPrintProperties)aSerializer.Read("PrintProperties", typeof(NorriNia.TJobPrintProperties), StreamingFormat.Default);
				this.ReportTemplatePath = aSerializer.ReadWideString("ReportTemplatePath");
			}
		}
		
		/// <summary>
		/// Each branch writes the same seven fields in the exact sequence the matching ReadComplex
		/// branch reads them, so a line moved in one method must be moved in the other.
		/// </summary>
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				aSerializer.WriteWideString("ReportTemplatePath", this.ReportTemplatePath);
				aSerializer.WriteDouble("DocNr", this.DocNr);
				aSerializer.Write("MailProperties", this.MailProperties, typeof(NorriNia.TJobMailProperties), StreamingFormat.Default);
				aSerializer.Write("PrintProperties", this.PrintProperties, typeof(NorriNia.TJobPrintProperties), StreamingFormat.Default);
				aSerializer.Write("ExportProperties", this.ExportProperties, typeof(NorriNia.TJobExportProperties), StreamingFormat.Default);
				aSerializer.WriteWideString("DocumentSettingsName", this.DocumentSettingsName);
				aSerializer.WriteBoolean("ForceUseOfCopyEmail", this.ForceUseOfCopyEmail);
			}
			else
			{
				aSerializer.WriteDouble("DocNr", this.DocNr);
				aSerializer.WriteWideString("DocumentSettingsName", this.DocumentSettingsName);
				aSerializer.Write("ExportProperties", this.ExportProperties, typeof(NorriNia.TJobExportProperties), StreamingFormat.Default);
				aSerializer.WriteBoolean("ForceUseOfCopyEmail", this.ForceUseOfCopyEmail);
				aSerializer.Write("MailProperties", this.MailProperties, typeof(NorriNia.TJobMailProperties), StreamingFormat.Default);
				aSerializer.Write("PrintProperties", this.PrintProperties, typeof(NorriNia.TJobPrintProperties), StreamingFormat.Default);
				aSerializer.WriteWideString("ReportTemplatePath", this.ReportTemplatePath);
			}
		}

		#endregion
	}

	/// <summary>
	/// Activator named by TJob's Remotable attribute; CreateInstance returns a fresh TJob with
	/// every field at its default (null references, DocNr zero, flag false) for ReadComplex to
	/// populate. The four subclass activators derive from this one and override only
	/// CreateInstance.
	/// </summary>
	[RemObjects.SDK.ActivatorAttribute()]
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TJob_Activator : TypeActivator
	{
		public override object CreateInstance()
		{
			return new TJob();
		}
	}

	/// <summary>
	/// Wraps one TJob with a RequestPDF flag. Job and RequestPDF already sort by name in
	/// declaration order, so both branches of ReadComplex and WriteComplex are identical; a new
	/// field must still be placed in each branch at its own position.
	/// </summary>
	[RemObjects.SDK.Remotable(ActivatorClass = typeof(TJobRequest_Activator))]
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	public class TJobRequest : RemObjects.SDK.Types.ComplexType
	{
		private NorriNia.TJob __Job;
		public virtual NorriNia.TJob Job 
		{
			get { return this.__Job; }
			set
			{
				this.__Job = value;
				this.TriggerPropertyChanged("Job");
			}
		}
		
		private bool __RequestPDF;
		public virtual bool RequestPDF 
		{
			get { return this.__RequestPDF; }
			set
			{
				this.__RequestPDF = value;
				this.TriggerPropertyChanged("RequestPDF");
			}
		}
		
		
		#region Write and Read Methods

		/// <summary>
		/// Reads the nested Job first, then the flag, in both branches, matching WriteComplex.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				this.Job = (NorriNia.TJob)aSerializer.Read("Job", typeof(NorriNia.TJob), StreamingFormat.Default);
				this.RequestPDF = aSerializer.ReadBoolean("RequestPDF");
			}
			else
			{
				this.Job = (NorriNia.TJob)aSerializer.Read("Job", typeof(NorriNia.TJob), StreamingFormat.Default);
				this.RequestPDF = aSerializer.ReadBoolean("RequestPDF");
			}
		}
		
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				aSerializer.Write("Job", this.Job, typeof(NorriNia.TJob), StreamingFormat.Default);
				aSerializer.WriteBoolean("RequestPDF", this.RequestPDF);
			}
			else
			{
				aSerializer.Write("Job", this.Job, typeof(NorriNia.TJob), StreamingFormat.Default);
				aSerializer.WriteBoolean("RequestPDF", this.RequestPDF);
			}
		}

		#endregion
	}

	/// <summary>
	/// Supplies an empty TJobRequest, Job null and RequestPDF false, for reading.
	/// </summary>
	[RemObjects.SDK.ActivatorAttribute()]
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TJobRequest_Activator : TypeActivator
	{
		public override object CreateInstance()
		{
			return new TJobRequest();
		}
	}

	/// <summary>
	/// Reports outcome flags for Printed, MailSent, Exported and PDFArchived, and can carry the PDF
	/// bytes as a Binary. Its two stream orders differ: declaration order is Printed, MailSent,
	/// Exported, PDF, PDFArchived, while name order is Exported, MailSent, PDF, PDFArchived,
	/// Printed, because PDF is a prefix of PDFArchived and 'D' sorts before 'r'.
	/// </summary>
	[RemObjects.SDK.Remotable(ActivatorClass = typeof(TJobResponse_Activator))]
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	public class TJobResponse : RemObjects.SDK.Types.ComplexType
	{
		private bool __Printed;
		public virtual bool Printed 
		{
			get { return this.__Printed; }
			set
			{
				this.__Printed = value;
				this.TriggerPropertyChanged("Printed");
			}
		}
		
		private bool __MailSent;
		public virtual bool MailSent 
		{
			get { return this.__MailSent; }
			set
			{
				this.__MailSent = value;
				this.TriggerPropertyChanged("MailSent");
			}
		}
		
		private bool __Exported;
		public virtual bool Exported 
		{
			get { return this.__Exported; }
			set
			{
				this.__Exported = value;
				this.TriggerPropertyChanged("Exported");
			}
		}
		
		/// <summary>
		/// Defaults to null on a fresh instance, since there is no initializer.
		/// </summary>
		private RemObjects.SDK.Types.Binary __PDF;
		public virtual RemObjects.SDK.Types.Binary PDF 
		{
			get { return this.__PDF; }
			set
			{
				this.__PDF = value;
				this.TriggerPropertyChanged("PDF");
			}
		}
		
		private bool __PDFArchived;
		public virtual bool PDFArchived 
		{
			get { return this.__PDFArchived; }
			set
			{
				this.__PDFArchived = value;
				this.TriggerPropertyChanged("PDFArchived");
			}
		}
		
		
		#region Write and Read Methods

		/// <summary>
		/// Mirrors WriteComplex branch for branch; each of the five assignments raises its
		/// notification as it happens, so listeners can observe a partly filled response before the
		/// last field is read.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				this.Printed = aSerializer.ReadBoolean("Printed");
				this.MailSent = aSerializer.ReadBoolean("MailSent");
				this.Exported = aSerializer.ReadBoolean("Exported");
				this.PDF = (RemObjects.SDK.Types.Binary)aSerializer.Read("PDF", typeof(RemObjects.SDK.Types.Binary), StreamingFormat.Default);
				this.PDFArchived = aSerializer.ReadBoolean("PDFArchived");
			}
			else
			{
				// Name order: Printed moves from first in strict order to last here.
				this.Exported = aSerializer.ReadBoolean("Exported");
				this.MailSent = aSerializer.ReadBoolean("MailSent");
				this.PDF = (RemObjects.SDK.Types.Binary)aSerializer.Read("PDF", typeof(RemObjects.SDK.Types.Binary), StreamingFormat.Default);
				this.PDFArchived = aSerializer.ReadBoolean("PDFArchived");
				this.Printed = aSerializer.ReadBoolean("Printed");
			}
		}
		
		/// <summary>
		/// Writes the flags and the PDF in the order RecordStrictOrder selects, matching the
		/// ReadComplex branches field for field.
		/// </summary>
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				aSerializer.WriteBoolean("Printed", this.Printed);
				aSerializer.WriteBoolean("MailSent", this.MailSent);
				aSerializer.WriteBoolean("Exported", this.Exported);
				aSerializer.Write("PDF", this.PDF, typeof(RemObjects.SDK.Types.Binary), RemObjects.SDK.StreamingFormat.Default);
				aSerializer.WriteBoolean("PDFArchived", this.PDFArchived);
			}
			else
			{
				aSerializer.WriteBoolean("Exported", this.Exported);
				aSerializer.WriteBoolean("MailSent", this.MailSent);
				aSerializer.Write("PDF", this.PDF, typeof(RemObjects.SDK.Types.Binary), RemObjects.SDK.StreamingFormat.Default);
				aSerializer.WriteBoolean("PDFArchived", this.PDFArchived);
				aSerializer.WriteBoolean("Printed", this.Printed);
			}
		}

		#endregion
	}

	/// <summary>
	/// Supplies an empty TJobResponse with every flag false and PDF null.
	/// </summary>
	[RemObjects.SDK.ActivatorAttribute()]
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TJobResponse_Activator : TypeActivator
	{
		public override object CreateInstance()
		{
			return new TJobResponse();
		}
	}

	/// <summary>
	/// Holds NumCopies and PrinterName. The setter has no range check, so zero or negative copy
	/// counts are stored and streamed unchanged. Declaration order and name order coincide here, so
	/// both branches handle NumCopies, then PrinterName.
	/// </summary>
	[RemObjects.SDK.Remotable(ActivatorClass = typeof(TJobPrintProperties_Activator))]
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	public class TJobPrintProperties : RemObjects.SDK.Types.ComplexType
	{
		private int __NumCopies;
		public virtual int NumCopies 
		{
			get { return this.__NumCopies; }
			set
			{
				this.__NumCopies = value;
				this.TriggerPropertyChanged("NumCopies");
			}
		}
		
		private string __PrinterName;
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.AnsiString)]
		public virtual string PrinterName 
		{
			get { return this.__PrinterName; }
			set
			{
				this.__PrinterName = value;
				this.TriggerPropertyChanged("PrinterName");
			}
		}
		
		
		#region Write and Read Methods

		/// <summary>
		/// Both branches read NumCopies as a 32-bit integer, then PrinterName, the same sequence
		/// WriteComplex uses.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				this.NumCopies = aSerializer.ReadInt32("NumCopies");
				this.PrinterName = aSerializer.ReadWideString("PrinterName");
			}
			else
			{
				this.NumCopies = aSerializer.ReadInt32("NumCopies");
				this.PrinterName = aSerializer.ReadWideString("PrinterName");
			}
		}
		
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				aSerializer.WriteInt32("NumCopies", this.NumCopies);
				aSerializer.WriteWideString("PrinterName", this.PrinterName);
			}
			else
			{
				aSerializer.WriteInt32("NumCopies", this.NumCopies);
				aSerializer.WriteWideString("PrinterName", this.PrinterName);
			}
		}

		#endregion
	}

	/// <summary>
	/// Supplies empty print settings: zero copies and a null printer name.
	/// </summary>
	[RemObjects.SDK.ActivatorAttribute()]
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TJobPrintProperties_Activator : TypeActivator
	{
		public override object CreateInstance()
		{
			return new TJobPrintProperties();
		}
	}

	/// <summary>
	/// Holds FromEmail and FromName, the ToEmails and ToHiddenCopyEmails arrays, Subject,
	/// BodyFilePath and nested SMTPProperties. The name order used without RecordStrictOrder is
	/// BodyFilePath, FromEmail, FromName, SMTPProperties, Subject, ToEmails, ToHiddenCopyEmails;
	/// SMTPProperties precedes Subject because uppercase 'M' sorts before lowercase 'u'.
	/// </summary>
	[RemObjects.SDK.Remotable(ActivatorClass = typeof(TJobMailProperties_Activator))]
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	public class TJobMailProperties : RemObjects.SDK.Types.ComplexType
	{
		private string __FromEmail;
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.AnsiString)]
		public virtual string FromEmail 
		{
			get { return this.__FromEmail; }
			set
			{
				this.__FromEmail = value;
				this.TriggerPropertyChanged("FromEmail");
			}
		}
		
		/// <summary>
		/// String arrays go through the generic Write and Read calls with typeof(string[]) and the
		/// AnsiString format; reading casts the result back to string[], and a null array stays
		/// null through that cast.
		/// </summary>
		private string[] __ToEmails;
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.AnsiString)]
		public virtual string[] ToEmails 
		{
			get { return this.__ToEmails; }
			set
			{
				this.__ToEmails = value;
				this.TriggerPropertyChanged("ToEmails");
			}
		}
		
		private string[] __ToHiddenCopyEmails;
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.AnsiString)]
		public virtual string[] ToHiddenCopyEmails 
		{
			get { return this.__ToHiddenCopyEmails; }
			set
			{
				this.__ToHiddenCopyEmails = value;
				this.TriggerPropertyChanged("ToHiddenCopyEmails");
			}
		}
		
		private string __FromName;
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.AnsiString)]
		public virtual string FromName 
		{
			get { return this.__FromName; }
			set
			{
				this.__FromName = value;
				this.TriggerPropertyChanged("FromName");
			}
		}
		
		private string __Subject;
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.AnsiString)]
		public virtual string Subject 
		{
			get { return this.__Subject; }
			set
			{
				this.__Subject = value;
				this.TriggerPropertyChanged("Subject");
			}
		}
		
		private string __BodyFilePath;
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.AnsiString)]
		public virtual string BodyFilePath 
		{
			get { return this.__BodyFilePath; }
			set
			{
				this.__BodyFilePath = value;
				this.TriggerPropertyChanged("BodyFilePath");
			}
		}
		
		private NorriNia.TJobSMTPProperties __SMTPProperties;
		public virtual NorriNia.TJobSMTPProperties SMTPProperties 
		{
			get { return this.__SMTPProperties; }
			set
			{
				this.__SMTPProperties = value;
				this.TriggerPropertyChanged("SMTPProperties");
			}
		}
		
		
		#region Write and Read Methods

		/// <summary>
		/// Reads seven fields in either order, each assignment raising a change notification; the
		/// array reads pass the same AnsiString format as the matching writes, and the two must
		/// stay equal for the pairing to hold.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				this.FromEmail = aSerializer.ReadWideString("FromEmail");
				this.ToEmails = (string[])aSerializer.Read("ToEmails", typeof(string[]), StreamingFormat.AnsiString);
				this.ToHiddenCopyEmails = (string[])aSerializer.Read("ToHiddenCopyEmails", typeof(string[]), StreamingFormat.AnsiString);
				this.FromName = aSerializer.ReadWideString("FromName");
				this.Subject = aSerializer.ReadWideString("Subject");
				this.BodyFilePath = aSerializer.ReadWideString("BodyFilePath");
				this.SMTPProperties = (NorriNia.TJobSMTPProperties)aSerializer.Read("SMTPProperties", typeof(NorriNia.TJobSMTPProperties), StreamingFormat.Default);
			}
			else
			{
				// Name order: BodyFilePath leads, and the two arrays come last.
				this.BodyFilePath = aSerializer.ReadWideString("BodyFilePath");
				this.FromEmail = aSerializer.ReadWideString("FromEmail");
				this.FromName = aSerializer.ReadWideString("FromName");
				this.SMTPProperties = (NorriNia.TJobSMTPProperties)aSerializer.Read("SMTPProperties", typeof(NorriNia.TJobSMTPProperties), StreamingFormat.Default);
				this.Subject = aSerializer.ReadWideString("Subject");
				this.ToEmails = (string[])aSerializer.Read("ToEmails", typeof(string[]), StreamingFormat.AnsiString);
				this.ToHiddenCopyEmails = (string[])aSerializer.Read("ToHiddenCopyEmails", typeof(string[]), StreamingFormat.AnsiString);
			}
		}
		
		/// <summary>
		/// Writes in the sequence ReadComplex reads; in the name-ordered branch BodyFilePath leads
		/// and the two arrays close the record.
		/// </summary>
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				aSerializer.WriteWideString("FromEmail", this.FromEmail);
				aSerializer.Write("ToEmails", this.ToEmails, typeof(string[]), StreamingFormat.AnsiString);
				aSerializer.Write("ToHiddenCopyEmails", this.ToHiddenCopyEmails, typeof(string[]), StreamingFormat.AnsiString);
				aSerializer.WriteWideString("FromName", this.FromName);
				aSerializer.WriteWideString("Subject", this.Subject);
				aSerializer.WriteWideString("BodyFilePath", this.BodyFilePath);
				aSerializer.Write("SMTPProperties", this.SMTPProperties, typeof(NorriNia.TJobSMTPProperties), StreamingFormat.Default);
			}
			else
			{
				aSerializer.WriteWideString("BodyFilePath", this.BodyFilePath);
				aSerializer.WriteWideString("FromEmail", this.FromEmail);
				aSerializer.WriteWideString("FromName", this.FromName);
				aSerializer.Write("SMTPProperties", this.SMTPProperties, typeof(NorriNia.TJobSMTPProperties), StreamingFormat.Default);
				aSerializer.WriteWideString("Subject", this.Subject);
				aSerializer.Write("ToEmails", this.ToEmails, typeof(string[]), StreamingFormat.AnsiString);
				aSerializer.Write("ToHiddenCopyEmails", this.ToHiddenCopyEmails, typeof(string[]), StreamingFormat.AnsiString);
			}
		}

		#endregion
	}

	/// <summary>
	/// Supplies empty mail settings: null strings, null arrays and null SMTPProperties.
	/// </summary>
	[RemObjects.SDK.ActivatorAttribute()]
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TJobMailProperties_Activator : TypeActivator
	{
		public override object CreateInstance()
		{
			return new TJobMailProperties();
		}
	}

	/// <summary>
	/// A TJob subtype that adds no fields; its own Remotable attribute and activator let it be
	/// created and streamed as a type distinct from TJob.
	/// </summary>
	[RemObjects.SDK.Remotable(ActivatorClass = typeof(TJobOrderAck_Activator))]
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	public class TJobOrderAck : TJob
	{
		#region Write and Read Methods

		/// <summary>
		/// With RecordStrictOrder it delegates to TJob.ReadComplex; otherwise it repeats TJob's
		/// name-ordered reads line for line instead of calling base, so a field added to TJob must
		/// also be added to this branch, or this type stops reading it in name order while TJob
		/// reads it.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				base.ReadComplex(aSerializer);
			}
			else
			{
				this.DocNr = aSerializer.ReadDouble("DocNr");
				this.DocumentSettingsName = aSerializer.ReadWideString("DocumentSettingsName");
				this.ExportProperties = (NorriNia.TJobExportProperties)aSerializer.Read("ExportProperties", typeof(NorriNia.TJobExportProperties), StreamingFormat.Default);
				this.ForceUseOfCopyEmail = aSerializer.ReadBoolean("ForceUseOfCopyEmail");
				this.MailProperties = (NorriNia.TJobMailProperties)aSerializer.Read("MailProperties", typeof(NorriNia.TJobMailProperties), StreamingFormat.Default);
				this.PrintProperties = (NorriNia.TJobPrintProperties)aSerializer.Read("PrintProperties", typeof(NorriNia.TJobPrintProperties), StreamingFormat.Default);
				this.ReportTemplatePath = aSerializer.ReadWideString("ReportTemplatePath");
			}
		}
		
		/// <summary>
		/// Mirrors ReadComplex: base writing in strict order, its own copy of TJob's name-ordered
		/// writes otherwise; the copy must list the same fields in the same order as TJob's.
		/// </summary>
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				base.WriteComplex(aSerializer);
			}
			else
			{
				aSerializer.WriteDouble("DocNr", this.DocNr);
				aSerializer.WriteWideString("DocumentSettingsName", this.DocumentSettingsName);
				aSerializer.Write("ExportProperties", this.ExportProperties, typeof(NorriNia.TJobExportProperties), StreamingFormat.Default);
				aSerializer.WriteBoolean("ForceUseOfCopyEmail", this.ForceUseOfCopyEmail);
				aSerializer.Write("MailProperties", this.MailProperties, typeof(NorriNia.TJobMailProperties), StreamingFormat.Default);
				aSerializer.Write("PrintProperties", this.PrintProperties, typeof(NorriNia.TJobPrintProperties), StreamingFormat.Default);
				aSerializer.WriteWideString("ReportTemplatePath", this.ReportTemplatePath);
			}
		}

		#endregion
	}

	/// <summary>
	/// Derives from TJob_Activator and overrides only CreateInstance, so reading yields a
	/// TJobOrderAck rather than a plain TJob.
	/// </summary>
	[RemObjects.SDK.ActivatorAttribute()]
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TJobOrderAck_Activator : TJob_Activator
	{
		public override object CreateInstance()
		{
			return new TJobOrderAck();
		}
	}

	/// <summary>
	/// Another field-less TJob subtype with TJob's stream layout; only its declared type and
	/// activator set it apart.
	/// </summary>
	[RemObjects.SDK.Remotable(ActivatorClass = typeof(TJobInvoice_Activator))]
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	public class TJobInvoice : TJob
	{
		#region Write and Read Methods

		/// <summary>
		/// Same split as the other subtypes: base call in strict order, a duplicated name-ordered
		/// read list otherwise, DocNr first and ReportTemplatePath last.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				base.ReadComplex(aSerializer);
			}
			else
			{
				this.DocNr = aSerializer.ReadDouble("DocNr");
				this.DocumentSettingsName = aSerializer.ReadWideString("DocumentSettingsName");
				this.ExportProperties = (NorriNia.TJobExportProperties)aSerializer.Read("ExportProperties", typeof(NorriNia.TJobExportProperties), StreamingFormat.Default);
				this.ForceUseOfCopyEmail = aSerializer.ReadBoolean("ForceUseOfCopyEmail");
				this.MailProperties = (NorriNia.TJobMailProperties)aSerializer.Read("MailProperties", typeof(NorriNia.TJobMailProperties), StreamingFormat.Default);
				this.PrintProperties = (NorriNia.TJobPrintProperties)aSerializer.Read("PrintProperties", typeof(NorriNia.TJobPrintProperties), StreamingFormat.Default);
				this.ReportTemplatePath = aSerializer.ReadWideString("ReportTemplatePath");
			}
		}
		
		/// <summary>
		/// Strict order reuses TJob.WriteComplex; the name-ordered copy below must track TJob's own
		/// name-ordered branch.
		/// </summary>
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				base.WriteComplex(aSerializer);
			}
			else
			{
				aSerializer.WriteDouble("DocNr", this.DocNr);
				aSerializer.WriteWideString("DocumentSettingsName", this.DocumentSettingsName);
				aSerializer.Write("ExportProperties", this.ExportProperties, typeof(NorriNia.TJobExportProperties), StreamingFormat.Default);
				aSerializer.WriteBoolean("ForceUseOfCopyEmail", this.ForceUseOfCopyEmail);
				aSerializer.Write("MailProperties", this.MailProperties, typeof(NorriNia.TJobMailProperties), StreamingFormat.Default);
				aSerializer.Write("PrintProperties", this.PrintProperties, typeof(NorriNia.TJobPrintProperties), StreamingFormat.Default);
				aSerializer.WriteWideString("ReportTemplatePath", this.ReportTemplatePath);
			}
		}

		#endregion
	}

	/// <summary>
	/// Returns a TJobInvoice with default fields for ReadComplex to fill.
	/// </summary>
	[RemObjects.SDK.ActivatorAttribute()]
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TJobInvoice_Activator : TJob_Activator
	{
		public override object CreateInstance()
		{
			return new TJobInvoice();
		}
	}

	/// <summary>
	/// Field-less TJob subtype streamed exactly as TJob, distinguished only by its declared type
	/// and activator.
	/// </summary>
	[RemObjects.SDK.Remotable(ActivatorClass = typeof(TJobPickList_Activator))]
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	public class TJobPickList : TJob
	{
		#region Write and Read Methods

		/// <summary>
		/// Without RecordStrictOrder this reads its own copy of TJob's seven name-ordered fields
		/// rather than calling base; it must be kept in step with TJob.ReadComplex.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				base.ReadComplex(aSerializer);
			}
			else
			{
				this.DocNr = aSerializer.ReadDouble("DocNr");
				this.DocumentSettingsName = aSerializer.ReadWideString("DocumentSettingsName");
				this.ExportProperties = (NorriNia.TJobExportProperties)aSerializer.Read("ExportProperties", typeof(NorriNia.TJobExportProperties), StreamingFormat.Default);
				this.ForceUseOfCopyEmail = aSerializer.ReadBoolean("ForceUseOfCopyEmail");
				this.MailProperties = (NorriNia.TJobMailProperties)aSerializer.Read("MailProperties", typeof(NorriNia.TJobMailProperties), StreamingFormat.Default);
				this.PrintProperties = (NorriNia.TJobPrintProperties)aSerializer.Read("PrintProperties", typeof(NorriNia.TJobPrintProperties), StreamingFormat.Default);
				this.ReportTemplatePath = aSerializer.ReadWideString("ReportTemplatePath");
			}
		}
		
		/// <summary>
		/// Writes through the base in strict order and through a duplicated name-ordered list
		/// otherwise, matching the ReadComplex above.
		/// </summary>
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				base.WriteComplex(aSerializer);
			}
			else
			{
				aSerializer.WriteDouble("DocNr", this.DocNr);
				aSerializer.WriteWideString("DocumentSettingsName", this.DocumentSettingsName);
				aSerializer.Write("ExportProperties", this.ExportProperties, typeof(NorriNia.TJobExportProperties), StreamingFormat.Default);
				aSerializer.WriteBoolean("ForceUseOfCopyEmail", this.ForceUseOfCopyEmail);
				aSerializer.Write("MailProperties", this.MailProperties, typeof(NorriNia.TJobMailProperties), StreamingFormat.Default);
				aSerializer.Write("PrintProperties", this.PrintProperties, typeof(NorriNia.TJobPrintProperties), StreamingFormat.Default);
				aSerializer.WriteWideString("ReportTemplatePath", this.ReportTemplatePath);
			}
		}

		#endregion
	}

	/// <summary>
	/// Returns a TJobPickList with default fields for ReadComplex to fill.
	/// </summary>
	[RemObjects.SDK.ActivatorAttribute()]
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TJobPickList_Activator : TJob_Activator
	{
		public override object CreateInstance()
		{
			return new TJobPickList();
		}
	}

	/// <summary>
	/// Last field-less TJob subtype, with TJob's stream layout and its own activator.
	/// </summary>
	[RemObjects.SDK.Remotable(ActivatorClass = typeof(TJobDeliveryNote_Activator))]
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	public class TJobDeliveryNote : TJob
	{
		#region Write and Read Methods

		/// <summary>
		/// Delegates to TJob in strict order; otherwise reads the duplicated name-ordered list,
		/// which must change whenever TJob's fields change.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				base.ReadComplex(aSerializer);
			}
			else
			{
				this.DocNr = aSerializer.ReadDouble("DocNr");
				this.DocumentSettingsName = aSerializer.ReadWideString("DocumentSettingsName");
				this.ExportProperties = (NorriNia.TJobExportProperties)aSerializer.Read("ExportProperties", typeof(NorriNia.TJobExportProperties), StreamingFormat.Default);
				this.ForceUseOfCopyEmail = aSerializer.ReadBoolean("ForceUseOfCopyEmail");
				this.MailProperties = (NorriNia.TJobMailProperties)aSerializer.Read("MailProperties", typeof(NorriNia.TJobMailProperties), StreamingFormat.Default);
				this.PrintProperties = (NorriNia.TJobPrintProperties)aSerializer.Read("PrintProperties", typeof(NorriNia.TJobPrintProperties), StreamingFormat.Default);
				this.ReportTemplatePath = aSerializer.ReadWideString("ReportTemplatePath");
			}
		}
		
		/// <summary>
		/// Base writing in strict order, a duplicated name-ordered list otherwise, matching the
		/// ReadComplex above field for field.
		/// </summary>
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				base.WriteComplex(aSerializer);
			}
			else
			{
				aSerializer.WriteDouble("DocNr", this.DocNr);
				aSerializer.WriteWideString("DocumentSettingsName", this.DocumentSettingsName);
				aSerializer.Write("ExportProperties", this.ExportProperties, typeof(NorriNia.TJobExportProperties), StreamingFormat.Default);
				aSerializer.WriteBoolean("ForceUseOfCopyEmail", this.ForceUseOfCopyEmail);
				aSerializer.Write("MailProperties", this.MailProperties, typeof(NorriNia.TJobMailProperties), StreamingFormat.Default);
				aSerializer.Write("PrintProperties", this.PrintProperties, typeof(NorriNia.TJobPrintProperties), StreamingFormat.Default);
				aSerializer.WriteWideString("ReportTemplatePath", this.ReportTemplatePath);
			}
		}

		#endregion
	}

	/// <summary>
	/// Returns a TJobDeliveryNote with default fields for ReadComplex to fill.
	/// </summary>
	[RemObjects.SDK.ActivatorAttribute()]
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TJobDeliveryNote_Activator : TJob_Activator
	{
		public override object CreateInstance()
		{
			return new TJobDeliveryNote();
		}
	}
}
