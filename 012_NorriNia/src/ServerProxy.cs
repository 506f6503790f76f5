/*
 * Defines the print request, print response and printer-preference message types that RemObjects
 * SDK streams between client and server. Each message type is paired with an activator that the
 * SDK uses to create an empty instance before filling it. Every message type overrides ReadComplex
 * and WriteComplex with two branches chosen by the serializer's RecordStrictOrder flag. The strict
 * branch lets the base class handle inherited fields first and then handles the class's own fields
 * in declaration order; the other branch handles every field, inherited ones included, in name
 * order without calling the base. The order-ack, dispatch-note and picklist requests and responses
 * add no fields, so they share their parents' layout.
 */
namespace NorriNia
{
  using System;
  using System.Reflection;
  using RemObjects.SDK;
  using RemObjects.SDK.Types;

  /// <summary>
  /// Holds the fields shared by the print requests: a document number, print and email switches, a
  /// printer name, mail recipients, and an include mode for the resulting document. The Remotable
  /// attribute names the activator that the SDK uses to build an instance when a stream is read.
  /// </summary>
  [System.Reflection.ObfuscationAttribute(Exclude = true)]
  [Remotable(ActivatorClass = typeof(TGenericPrintRequest_Activator))]
  public class TGenericPrintRequest : TGenericRequest
  {

    #region Slots
    /// <summary>
    /// These backing fields are private and are changed only through the property setters, so every
    /// change raises a property-changed notification, including each assignment made while
    /// ReadComplex deserializes.
    /// </summary>
    private Int32 __DocumentNo;
    private Boolean __PrintDocument;
    private String __PrinterName;
    /// <summary>
    /// This enum-typed field has no typed serializer helper, so it is streamed with the generic
    /// Read and Write calls, which take its type as an argument.
    /// </summary>
    private TIncludeResultInResponseMode __IncludeResultingDocumentIfApplicable;
    private Boolean __SendEmail;
    private String __MailTo;
    private String __Bcc;
    #endregion

    #region Accessor methods
    /// <summary>
    /// The setter makes no comparison with the old value, so assigning the same number again still
    /// calls TriggerPropertyChanged.
    /// </summary>
    public virtual Int32 DocumentNo
    {
      get
      {
        return __DocumentNo;
      }
      set
      {
        __DocumentNo = value;
        TriggerPropertyChanged("DocumentNo");
      }
    }

    public virtual Boolean PrintDocument
    {
      get
      {
        return __PrintDocument;
      }
      set
      {
        __PrintDocument = value;
        TriggerPropertyChanged("PrintDocument");
      }
    }

    [StreamAs(StreamingFormat.AnsiString)]
    public virtual String PrinterName
    {
      get
      {
        return __PrinterName;
      }
      set
      {
        __PrinterName = value;
        TriggerPropertyChanged("PrinterName");
      }
    }

    public virtual TIncludeResultInResponseMode IncludeResultingDocumentIfApplicable
    {
      get
      {
        return __IncludeResultingDocumentIfApplicable;
      }
      set
      {
        __IncludeResultingDocumentIfApplicable = value;
        TriggerPropertyChanged("IncludeResultingDocumentIfApplicable");
      }
    }

    public virtual Boolean SendEmail
    {
      get
      {
        return __SendEmail;
      }
      set
      {
        __SendEmail = value;
        TriggerPropertyChanged("SendEmail");
      }
    }

    [StreamAs(StreamingFormat.AnsiString)]
    public virtual String MailTo
    {
      get
      {
        return __MailTo;
      }
      set
      {
        __MailTo = value;
        TriggerPropertyChanged("MailTo");
      }
    }

    [StreamAs(StreamingFormat.AnsiString)]
    public virtual String Bcc
    {
      get
      {
        return __Bcc;
      }
      set
      {
        __Bcc = value;
        TriggerPropertyChanged("Bcc");
      }
    }

    #endregion

    /// <summary>
    /// Each value is assigned through its property setter, so listeners see one change notification
    /// per field as it is read. The field list and order in each branch must equal those of the
    /// matching WriteComplex branch: in a format that reads values by position, one extra or
    /// missing field would shift every value after it onto the wrong property.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer)
    {
      // In strict order, the base class reads its own fields first, and then this class reads its
      // seven fields in the order they are declared.
      if (aSerializer.RecordStrictOrder)
      {
        // This call has to come before the reads below, because WriteComplex also writes the base
        // fields ahead of this class's fields.
        base.ReadComplex(aSerializer);
        DocumentNo = aSerializer.ReadInt32("DocumentNo");
        PrintDocument = aSerializer.ReadBoolean("PrintDocument");
        PrinterName = aSerializer.ReadWideString("PrinterName");
        // The serializer returns an object here, and the cast turns it back into the enum. The
        // type argument tells the serializer how to decode the value.
        IncludeResultingDocumentIfApplicable = ((TIncludeResultInResponseMode)(aSerializer.Read("IncludeResultingDocumentIfApplicable", typeof(TIncludeResultInResponseMode), RemObjects.SDK.StreamingFormat.Default)));
        SendEmail = aSerializer.ReadBoolean("SendEmail");
        MailTo = aSerializer.ReadWideString("MailTo");
        Bcc = aSerializer.ReadWideString("Bcc");
      }
      else
      {
        // In name order, all nine fields are read here, including the inherited AccessKey and
        // UserId, and base.ReadComplex is not called. A field added to the base class therefore
        // has to be added to this list and to each subclass's copy of it. The names run
        // alphabetically; for example, PrintDocument comes before PrinterName because D sorts
        // before e.
        AccessKey = aSerializer.ReadWideString("AccessKey");
        Bcc = aSerializer.ReadWideString("Bcc");
        DocumentNo = aSerializer.ReadInt32("DocumentNo");
        IncludeResultingDocumentIfApplicable = ((TIncludeResultInResponseMode)(aSerializer.Read("IncludeResultingDocumentIfApplicable", typeof(TIncludeResultInResponseMode), RemObjects.SDK.StreamingFormat.Default)));
        MailTo = aSerializer.ReadWideString("MailTo");
        PrintDocument = aSerializer.ReadBoolean("PrintDocument");
        PrinterName = aSerializer.ReadWideString("PrinterName");
        SendEmail = aSerializer.ReadBoolean("SendEmail");
        // UserId is read as a 64-bit value, while DocumentNo is read as 32-bit. Each read has to
        // use the same width as the matching write.
        UserId = aSerializer.ReadInt64("UserId");
      }
    }

    /// <summary>
    /// This mirrors ReadComplex, with the same two branches and the same fields in the same order.
    /// As an example, in strict order a request with DocumentNo 42 and SendEmail true writes the
    /// base fields, then 42, PrintDocument, PrinterName, the include mode, true, MailTo and Bcc.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        // The base fields have to be written first, so that ReadComplex's strict branch, which
        // calls the base before reading its own fields, finds them at the start.
        base.WriteComplex(aSerializer);
        aSerializer.WriteInt32("DocumentNo", DocumentNo);
        aSerializer.WriteBoolean("PrintDocument", PrintDocument);
        aSerializer.WriteWideString("PrinterName", PrinterName);
        aSerializer.Write("IncludeResultingDocumentIfApplicable", IncludeResultingDocumentIfApplicable, typeof(TIncludeResultInResponseMode), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.WriteBoolean("SendEmail", SendEmail);
        aSerializer.WriteWideString("MailTo", MailTo);
        aSerializer.WriteWideString("Bcc", Bcc);
      }
      else
      {
        // The name-order layout starts with the inherited AccessKey and writes the same nine
        // fields that the matching read branch expects.
        aSerializer.WriteWideString("AccessKey", AccessKey);
        aSerializer.WriteWideString("Bcc", Bcc);
        aSerializer.WriteInt32("DocumentNo", DocumentNo);
        aSerializer.Write("IncludeResultingDocumentIfApplicable", IncludeResultingDocumentIfApplicable, typeof(TIncludeResultInResponseMode), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.WriteWideString("MailTo", MailTo);
        aSerializer.WriteBoolean("PrintDocument", PrintDocument);
        aSerializer.WriteWideString("PrinterName", PrinterName);
        aSerializer.WriteBoolean("SendEmail", SendEmail);
        // UserId, an inherited field, comes last because it sorts after SendEmail. This closes the
        // nine-field list.
        aSerializer.WriteInt64("UserId", UserId);
      }
    }

  }
  /// <summary>
  /// The SDK gets to this activator through the Remotable attribute on TGenericPrintRequest. It
  /// calls CreateInstance to get an empty object, and ReadComplex then fills that object.
  /// </summary>
  [ActivatorAttribute]
  [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = false)]
  public class TGenericPrintRequest_Activator : TGenericRequest_Activator
  {
    /// <summary>
    /// The new instance starts with DocumentNo at zero, both flags false, the enum at its zero
    /// value and the three strings null, until ReadComplex or a caller sets them.
    /// </summary>
    public override object CreateInstance()
    {
      return new TGenericPrintRequest();
    }
  }


  /// <summary>
  /// This class declares no fields of its own, so its layout on the wire is exactly that of
  /// TGenericPrintRequest. What it adds is a distinct type with its own activator.
  /// </summary>
  [Remotable(ActivatorClass = typeof(TPrintOrderAckRequest_Activator))]
    [System.Reflection.ObfuscationAttribute(Exclude = true)]
  public class TPrintOrderAckRequest : TGenericPrintRequest
  {

    /// <summary>
    /// The strict branch hands all the work to the parent. The name-order branch does not call the
    /// parent; it repeats the parent's nine-field list instead, so the two copies must change
    /// together.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        base.ReadComplex(aSerializer);
      }
      else
      {
        AccessKey = aSerializer.ReadWideString("AccessKey");
        Bcc = aSerializer.ReadWideString("Bcc");
        DocumentNo = aSerializer.ReadInt32("DocumentNo");
        IncludeResultingDocumentIfApplicable = ((TIncludeResultInResponseMode)(aSerializer.Read("IncludeResultingDocumentIfApplicable", typeof(TIncludeResultInResponseMode), RemObjects.SDK.StreamingFormat.Default)));
        MailTo = aSerializer.ReadWideString("MailTo");
        PrintDocument = aSerializer.ReadBoolean("PrintDocument");
        PrinterName = aSerializer.ReadWideString("PrinterName");
        SendEmail = aSerializer.ReadBoolean("SendEmail");
        UserId = aSerializer.ReadInt64("UserId");
      }
    }

    /// <summary>
    /// This writes the same layout as ReadComplex above: the parent's layout when in strict order,
    /// otherwise the nine fields sorted by name.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        base.WriteComplex(aSerializer);
      }
      else
      {
        aSerializer.WriteWideString("AccessKey", AccessKey);
        aSerializer.WriteWideString("Bcc", Bcc);
        aSerializer.WriteInt32("DocumentNo", DocumentNo);
        aSerializer.Write("IncludeResultingDocumentIfApplicable", IncludeResultingDocumentIfApplicable, typeof(TIncludeResultInResponseMode), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.WriteWideString("MailTo", MailTo);
        aSerializer.WriteBoolean("PrintDocument", PrintDocument);
        aSerializer.WriteWideString("PrinterName", PrinterName);
        aSerializer.WriteBoolean("SendEmail", SendEmail);
        aSerializer.WriteInt64("UserId", UserId);
      }
    }

  }
  /// <summary>
  /// This activator inherits from the parent request's activator but overrides CreateInstance, so
  /// deserializing produces this subclass and not the parent.
  /// </summary>
  [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = false)]
  [ActivatorAttribute]
  public class TPrintOrderAckRequest_Activator : TGenericPrintRequest_Activator
  {
    public override object CreateInstance()
    {
      return new TPrintOrderAckRequest();
    }
  }

  /// <summary>
  /// Reports the result of a print request. It has separate success flags and error texts for
  /// printing and for emailing, plus a binary payload and a ContainsPrintData flag. Nothing in this
  /// class links that flag to whether PrintData is set, so whoever fills the response has to keep
  /// the two consistent.
  /// </summary>
  [Remotable(ActivatorClass = typeof(TGenericPrintResponse_Activator))]
    [System.Reflection.ObfuscationAttribute(Exclude = true)]
  public class TGenericPrintResponse : TGenericResponse
  {

    #region Slots
    private Boolean __ContainsPrintData;
    /// <summary>
    /// PrintData holds the binary payload. It is streamed through the generic Read and Write calls
    /// with typeof(Binary), not through a typed helper.
    /// </summary>
    private Binary __PrintData;
    private Boolean __PrintSuccess;
    private String __PrintError;
    private Boolean __EmailSuccess;
    private String __EmailError;
    #endregion

    #region Accessor methods
    /// <summary>
    /// Like the other setters, this one notifies on every assignment, including each one made while
    /// a response is being read.
    /// </summary>
    public virtual Boolean ContainsPrintData
    {
      get
      {
        return __ContainsPrintData;
      }
      set
      {
        __ContainsPrintData = value;
        TriggerPropertyChanged("ContainsPrintData");
      }
    }

    public virtual Binary PrintData
    {
      get
      {
        return __PrintData;
      }
      set
      {
        __PrintData = value;
        TriggerPropertyChanged("PrintData");
      }
    }

    public virtual Boolean PrintSuccess
    {
      get
      {
        return __PrintSuccess;
      }
      set
      {
        __PrintSuccess = value;
        TriggerPropertyChanged("PrintSuccess");
      }
    }

    [StreamAs(StreamingFormat.AnsiString)]
    public virtual String PrintError
    {
      get
      {
        return __PrintError;
      }
      set
      {
        __PrintError = value;
        TriggerPropertyChanged("PrintError");
      }
    }

    public virtual Boolean EmailSuccess
    {
      get
      {
        return __EmailSuccess;
      }
      set
      {
        __EmailSuccess = value;
        TriggerPropertyChanged("EmailSuccess");
      }
    }

    [StreamAs(StreamingFormat.AnsiString)]
    public virtual String EmailError
    {
      get
      {
        return __EmailError;
      }
      set
      {
        __EmailError = value;
        TriggerPropertyChanged("EmailError");
      }
    }

    #endregion

    /// <summary>
    /// The strict branch reads the inherited fields through the base class, then six fields of its
    /// own. The other branch reads all nine fields directly, so the base class is skipped.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        base.ReadComplex(aSerializer);
        ContainsPrintData = aSerializer.ReadBoolean("ContainsPrintData");
        // The generic Read returns an object that is cast to Binary. If an entry produces null,
        // that null is stored unchanged, because there is no null check here.
        PrintData = ((Binary)(aSerializer.Read("PrintData", typeof(Binary), RemObjects.SDK.StreamingFormat.Default)));
        PrintSuccess = aSerializer.ReadBoolean("PrintSuccess");
        PrintError = aSerializer.ReadWideString("PrintError");
        EmailSuccess = aSerializer.ReadBoolean("EmailSuccess");
        EmailError = aSerializer.ReadWideString("EmailError");
      }
      else
      {
        // In name order, the inherited ErrorCode, Message and Success are mixed in with this
        // class's fields. For example, EmailSuccess comes before ErrorCode because m sorts before
        // r, and Success comes last.
        ContainsPrintData = aSerializer.ReadBoolean("ContainsPrintData");
        EmailError = aSerializer.ReadWideString("EmailError");
        EmailSuccess = aSerializer.ReadBoolean("EmailSuccess");
        // ErrorCode is read as a 64-bit integer, so the matching write in WriteComplex has to use
        // WriteInt64 as well.
        ErrorCode = aSerializer.ReadInt64("ErrorCode");
        Message = aSerializer.ReadWideString("Message");
        PrintData = ((Binary)(aSerializer.Read("PrintData", typeof(Binary), RemObjects.SDK.StreamingFormat.Default)));
        PrintError = aSerializer.ReadWideString("PrintError");
        PrintSuccess = aSerializer.ReadBoolean("PrintSuccess");
        Success = aSerializer.ReadBoolean("Success");
      }
    }

    /// <summary>
    /// This writes the same fields in the same order as each branch of ReadComplex, with each value
    /// taken from its property getter.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        // The base response fields go first in strict order, matching the base call at the start
        // of ReadComplex's strict branch.
        base.WriteComplex(aSerializer);
        aSerializer.WriteBoolean("ContainsPrintData", ContainsPrintData);
        aSerializer.Write("PrintData", PrintData, typeof(Binary), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.WriteBoolean("PrintSuccess", PrintSuccess);
        aSerializer.WriteWideString("PrintError", PrintError);
        aSerializer.WriteBoolean("EmailSuccess", EmailSuccess);
        aSerializer.WriteWideString("EmailError", EmailError);
      }
      else
      {
        // The name-order write covers all nine fields itself, including the three inherited ones,
        // and base.WriteComplex is not called.
        aSerializer.WriteBoolean("ContainsPrintData", ContainsPrintData);
        aSerializer.WriteWideString("EmailError", EmailError);
        aSerializer.WriteBoolean("EmailSuccess", EmailSuccess);
        aSerializer.WriteInt64("ErrorCode", ErrorCode);
        aSerializer.WriteWideString("Message", Message);
        aSerializer.Write("PrintData", PrintData, typeof(Binary), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.WriteWideString("PrintError", PrintError);
        aSerializer.WriteBoolean("PrintSuccess", PrintSuccess);
        aSerializer.WriteBoolean("Success", Success);
      }
    }

  }

  /// <summary>
  /// The SDK reaches this activator through the Remotable attribute on TGenericPrintResponse. It
  /// uses CreateInstance to get an empty response before reading into it.
  /// </summary>
  [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = false)]
  [ActivatorAttribute]
  public class TGenericPrintResponse_Activator : TGenericResponse_Activator
  {
    /// <summary>
    /// A fresh response has both success flags false, ContainsPrintData false, and PrintData and
    /// the error strings null.
    /// </summary>
    public override object CreateInstance()
    {
      return new TGenericPrintResponse();
    }
  }


  /// <summary>
  /// This response adds no fields to TGenericPrintResponse and has the same layout; its own
  /// activator makes deserialization produce this type.
  /// </summary>
  [Remotable(ActivatorClass = typeof(TPrintOrderAckResponse_Activator))]
    [System.Reflection.ObfuscationAttribute(Exclude = true)]
  public class TPrintOrderAckResponse : TGenericPrintResponse
  {

    /// <summary>
    /// Strict order goes through the parent. Name order reads the same nine fields as the parent's
    /// list, so any change to the parent's fields has to be copied here.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        base.ReadComplex(aSerializer);
      }
      else
      {
        ContainsPrintData = aSerializer.ReadBoolean("ContainsPrintData");
        EmailError = aSerializer.ReadWideString("EmailError");
        EmailSuccess = aSerializer.ReadBoolean("EmailSuccess");
        ErrorCode = aSerializer.ReadInt64("ErrorCode");
        Message = aSerializer.ReadWideString("Message");
        PrintData = ((Binary)(aSerializer.Read("PrintData", typeof(Binary), RemObjects.SDK.StreamingFormat.Default)));
        PrintError = aSerializer.ReadWideString("PrintError");
        PrintSuccess = aSerializer.ReadBoolean("PrintSuccess");
        Success = aSerializer.ReadBoolean("Success");
      }
    }

    /// <summary>
    /// The strict branch writes the parent's layout. The name-order branch writes the copied
    /// nine-field list, which has to stay in step with the reads above.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        base.WriteComplex(aSerializer);
      }
      else
      {
        aSerializer.WriteBoolean("ContainsPrintData", ContainsPrintData);
        aSerializer.WriteWideString("EmailError", EmailError);
        aSerializer.WriteBoolean("EmailSuccess", EmailSuccess);
        aSerializer.WriteInt64("ErrorCode", ErrorCode);
        aSerializer.WriteWideString("Message", Message);
        aSerializer.Write("PrintData", PrintData, typeof(Binary), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.WriteWideString("PrintError", PrintError);
        aSerializer.WriteBoolean("PrintSuccess", PrintSuccess);
        aSerializer.WriteBoolean("Success", Success);
      }
    }

  }

  /// <summary>
  /// This activator overrides CreateInstance so that the object created is TPrintOrderAckResponse
  /// and not the parent response type.
  /// </summary>
  [ActivatorAttribute]
  [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = false)]
  public class TPrintOrderAckResponse_Activator : TGenericPrintResponse_Activator
  {
    public override object CreateInstance()
    {
      return new TPrintOrderAckResponse();
    }
  }

  /// <summary>
  /// This is another response with no fields of its own. It is streamed exactly like
  /// TGenericPrintResponse, and its activator is named in the Remotable attribute.
  /// </summary>
  [Remotable(ActivatorClass = typeof(TPrintDispatchNoteResponse_Activator))]
    [System.Reflection.ObfuscationAttribute(Exclude = true)]
  public class TPrintDispatchNoteResponse : TGenericPrintResponse
  {

    /// <summary>
    /// This is the same two-branch read as the parent; only the strict branch calls
    /// base.ReadComplex.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        base.ReadComplex(aSerializer);
      }
      else
      {
        ContainsPrintData = aSerializer.ReadBoolean("ContainsPrintData");
        EmailError = aSerializer.ReadWideString("EmailError");
        EmailSuccess = aSerializer.ReadBoolean("EmailSuccess");
        ErrorCode = aSerializer.ReadInt64("ErrorCode");
        Message = aSerializer.ReadWideString("Message");
        PrintData = ((Binary)(aSerializer.Read("PrintData", typeof(Binary), RemObjects.SDK.StreamingFormat.Default)));
        PrintError = aSerializer.ReadWideString("PrintError");
        PrintSuccess = aSerializer.ReadBoolean("PrintSuccess");
        Success = aSerializer.ReadBoolean("Success");
      }
    }

    /// <summary>
    /// Values are written in the same order as ReadComplex reads them, in both branches.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        base.WriteComplex(aSerializer);
      }
      else
      {
        aSerializer.WriteBoolean("ContainsPrintData", ContainsPrintData);
        aSerializer.WriteWideString("EmailError", EmailError);
        aSerializer.WriteBoolean("EmailSuccess", EmailSuccess);
        aSerializer.WriteInt64("ErrorCode", ErrorCode);
        aSerializer.WriteWideString("Message", Message);
        aSerializer.Write("PrintData", PrintData, typeof(Binary), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.WriteWideString("PrintError", PrintError);
        aSerializer.WriteBoolean("PrintSuccess", PrintSuccess);
        aSerializer.WriteBoolean("Success", Success);
      }
    }

  }

  /// <summary>
  /// This activator creates TPrintDispatchNoteResponse instances for the SDK when a stream is read.
  /// </summary>
  [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = false)]
  [ActivatorAttribute]
  public class TPrintDispatchNoteResponse_Activator : TGenericPrintResponse_Activator
  {
    public override object CreateInstance()
    {
      return new TPrintDispatchNoteResponse();
    }
  }


  /// <summary>
  /// This request adds no fields to TGenericPrintResponse's counterpart TGenericPrintRequest, and
  /// its wire layout is the parent's. It differs from its parent only as a separate type with its
  /// own activator.
  /// </summary>
  [Remotable(ActivatorClass = typeof(TPrintDispatchNoteRequest_Activator))]
    [System.Reflection.ObfuscationAttribute(Exclude = true)]
  public class TPrintDispatchNoteRequest : TGenericPrintRequest
  {

    /// <summary>
    /// The name-order branch repeats the parent request's nine reads, from AccessKey to UserId,
    /// instead of calling the parent.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        base.ReadComplex(aSerializer);
      }
      else
      {
        AccessKey = aSerializer.ReadWideString("AccessKey");
        Bcc = aSerializer.ReadWideString("Bcc");
        DocumentNo = aSerializer.ReadInt32("DocumentNo");
        IncludeResultingDocumentIfApplicable = ((TIncludeResultInResponseMode)(aSerializer.Read("IncludeResultingDocumentIfApplicable", typeof(TIncludeResultInResponseMode), RemObjects.SDK.StreamingFormat.Default)));
        MailTo = aSerializer.ReadWideString("MailTo");
        PrintDocument = aSerializer.ReadBoolean("PrintDocument");
        PrinterName = aSerializer.ReadWideString("PrinterName");
        SendEmail = aSerializer.ReadBoolean("SendEmail");
        UserId = aSerializer.ReadInt64("UserId");
      }
    }

    /// <summary>
    /// As in the parent, the writes in each branch follow the same field order as the matching
    /// ReadComplex branch.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        base.WriteComplex(aSerializer);
      }
      else
      {
        aSerializer.WriteWideString("AccessKey", AccessKey);
        aSerializer.WriteWideString("Bcc", Bcc);
        aSerializer.WriteInt32("DocumentNo", DocumentNo);
        aSerializer.Write("IncludeResultingDocumentIfApplicable", IncludeResultingDocumentIfApplicable, typeof(TIncludeResultInResponseMode), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.WriteWideString("MailTo", MailTo);
        aSerializer.WriteBoolean("PrintDocument", PrintDocument);
        aSerializer.WriteWideString("PrinterName", PrinterName);
        aSerializer.WriteBoolean("SendEmail", SendEmail);
        aSerializer.WriteInt64("UserId", UserId);
      }
    }

  }

  /// <summary>
  /// This activator overrides the parent request activator so that reading builds a
  /// TPrintDispatchNoteRequest.
  /// </summary>
  [ActivatorAttribute]
  [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = false)]
  public class TPrintDispatchNoteRequest_Activator : TGenericPrintRequest_Activator
  {
    public override object CreateInstance()
    {
      return new TPrintDispatchNoteRequest();
    }
  }

/// <summary>
/// This picklist request has no fields of its own and uses TGenericPrintRequest's layout in both
/// orderings.
/// </summary>
[Remotable(ActivatorClass = typeof(TPrintPicklistRequest_Activator))]
    [System.Reflection.ObfuscationAttribute(Exclude = true)]
  public class TPrintPicklistRequest : TGenericPrintRequest
  {

    /// <summary>
    /// Strict order defers to the parent. Name order reads the nine shared request fields directly,
    /// including the inherited AccessKey and UserId.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        base.ReadComplex(aSerializer);
      }
      else
      {
        AccessKey = aSerializer.ReadWideString("AccessKey");
        Bcc = aSerializer.ReadWideString("Bcc");
        DocumentNo = aSerializer.ReadInt32("DocumentNo");
        IncludeResultingDocumentIfApplicable = ((TIncludeResultInResponseMode)(aSerializer.Read("IncludeResultingDocumentIfApplicable", typeof(TIncludeResultInResponseMode), RemObjects.SDK.StreamingFormat.Default)));
        MailTo = aSerializer.ReadWideString("MailTo");
        PrintDocument = aSerializer.ReadBoolean("PrintDocument");
        PrinterName = aSerializer.ReadWideString("PrinterName");
        SendEmail = aSerializer.ReadBoolean("SendEmail");
        UserId = aSerializer.ReadInt64("UserId");
      }
    }

    /// <summary>
    /// This writes exactly the list that ReadComplex reads, so both methods have to be edited
    /// together whenever a request field changes.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        base.WriteComplex(aSerializer);
      }
      else
      {
        aSerializer.WriteWideString("AccessKey", AccessKey);
        aSerializer.WriteWideString("Bcc", Bcc);
        aSerializer.WriteInt32("DocumentNo", DocumentNo);
        aSerializer.Write("IncludeResultingDocumentIfApplicable", IncludeResultingDocumentIfApplicable, typeof(TIncludeResultInResponseMode), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.WriteWideString("MailTo", MailTo);
        aSerializer.WriteBoolean("PrintDocument", PrintDocument);
        aSerializer.WriteWideString("PrinterName", PrinterName);
        aSerializer.WriteBoolean("SendEmail", SendEmail);
        aSerializer.WriteInt64("UserId", UserId);
      }
    }

  }
  /// <summary>
  /// This activator makes the SDK construct TPrintPicklistRequest instead of the parent request
  /// when reading.
  /// </summary>
  [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = false)]
  [ActivatorAttribute]
  public class TPrintPicklistRequest_Activator : TGenericPrintRequest_Activator
  {
    public override object CreateInstance()
    {
      return new TPrintPicklistRequest();
    }
  }

  /// <summary>
  /// This picklist response adds no fields and streams like TGenericPrintResponse.
  /// </summary>
  [Remotable(ActivatorClass = typeof(TPrintPicklistResponse_Activator))]
    [System.Reflection.ObfuscationAttribute(Exclude = true)]
  public class TPrintPicklistResponse : TGenericPrintResponse
  {

    /// <summary>
    /// Strict order reads through the parent. Name order reads the nine response fields, three of
    /// them inherited, without calling the parent.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        base.ReadComplex(aSerializer);
      }
      else
      {
        ContainsPrintData = aSerializer.ReadBoolean("ContainsPrintData");
        EmailError = aSerializer.ReadWideString("EmailError");
        EmailSuccess = aSerializer.ReadBoolean("EmailSuccess");
        ErrorCode = aSerializer.ReadInt64("ErrorCode");
        Message = aSerializer.ReadWideString("Message");
        PrintData = ((Binary)(aSerializer.Read("PrintData", typeof(Binary), RemObjects.SDK.StreamingFormat.Default)));
        PrintError = aSerializer.ReadWideString("PrintError");
        PrintSuccess = aSerializer.ReadBoolean("PrintSuccess");
        Success = aSerializer.ReadBoolean("Success");
      }
    }

    /// <summary>
    /// The write order matches the read order above in each branch; ErrorCode and Success keep
    /// their 64-bit and boolean writers.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        base.WriteComplex(aSerializer);
      }
      else
      {
        aSerializer.WriteBoolean("ContainsPrintData", ContainsPrintData);
        aSerializer.WriteWideString("EmailError", EmailError);
        aSerializer.WriteBoolean("EmailSuccess", EmailSuccess);
        aSerializer.WriteInt64("ErrorCode", ErrorCode);
        aSerializer.WriteWideString("Message", Message);
        aSerializer.Write("PrintData", PrintData, typeof(Binary), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.WriteWideString("PrintError", PrintError);
        aSerializer.WriteBoolean("PrintSuccess", PrintSuccess);
        aSerializer.WriteBoolean("Success", Success);
      }
    }

  }

  /// <summary>
  /// This activator creates empty TPrintPicklistResponse objects for the SDK to fill.
  /// </summary>
  [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = false)]
  [ActivatorAttribute]
  public class TPrintPicklistResponse_Activator : TGenericPrintResponse_Activator
  {
    public override object CreateInstance()
    {
      return new TPrintPicklistResponse();
    }
  }
  /// <summary>
  /// Holds two sets of printer preferences, OnNewDocument and OnExistingDocument. It derives
  /// straight from ComplexType and has no base fields, so both branches of its streaming code
  /// handle only these two values.
  /// </summary>
  [Remotable(ActivatorClass = typeof(TOrderAckPrintPrefs_Activator))]
    [System.Reflection.ObfuscationAttribute(Exclude = true)]
  public class TOrderAckPrintPrefs : ComplexType
  {

    #region Slots
    /// <summary>
    /// Each field holds a nested TPrinterPreferences object. Either one may be null if it was never
    /// assigned.
    /// </summary>
    private TPrinterPreferences __OnNewDocument;
    private TPrinterPreferences __OnExistingDocument;
    #endregion

    #region Accessor methods
    public virtual TPrinterPreferences OnNewDocument
    {
      get
      {
        return __OnNewDocument;
      }
      set
      {
        __OnNewDocument = value;
        TriggerPropertyChanged("OnNewDocument");
      }
    }

    public virtual TPrinterPreferences OnExistingDocument
    {
      get
      {
        return __OnExistingDocument;
      }
      set
      {
        __OnExistingDocument = value;
        TriggerPropertyChanged("OnExistingDocument");
      }
    }

    #endregion

    /// <summary>
    /// Strict order reads the fields in declaration order: OnNewDocument, then OnExistingDocument.
    /// Name order reverses them, because OnExistingDocument sorts first (E before N). Neither
    /// branch calls the base, so the serializer must use the same RecordStrictOrder value when
    /// writing and when reading.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        // A nested complex value is read with the generic Read and cast back to
        // TPrinterPreferences.
        OnNewDocument = ((TPrinterPreferences)(aSerializer.Read("OnNewDocument", typeof(TPrinterPreferences), RemObjects.SDK.StreamingFormat.Default)));
        OnExistingDocument = ((TPrinterPreferences)(aSerializer.Read("OnExistingDocument", typeof(TPrinterPreferences), RemObjects.SDK.StreamingFormat.Default)));
      }
      else
      {
        OnExistingDocument = ((TPrinterPreferences)(aSerializer.Read("OnExistingDocument", typeof(TPrinterPreferences), RemObjects.SDK.StreamingFormat.Default)));
        OnNewDocument = ((TPrinterPreferences)(aSerializer.Read("OnNewDocument", typeof(TPrinterPreferences), RemObjects.SDK.StreamingFormat.Default)));
      }
    }

    /// <summary>
    /// This writes both nested preference objects in the same order as the matching ReadComplex
    /// branch.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        aSerializer.Write("OnNewDocument", OnNewDocument, typeof(TPrinterPreferences), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.Write("OnExistingDocument", OnExistingDocument, typeof(TPrinterPreferences), RemObjects.SDK.StreamingFormat.Default);
      }
      else
      {
        // In name order, OnExistingDocument goes first, matching the name-order read.
        aSerializer.Write("OnExistingDocument", OnExistingDocument, typeof(TPrinterPreferences), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.Write("OnNewDocument", OnNewDocument, typeof(TPrinterPreferences), RemObjects.SDK.StreamingFormat.Default);
      }
    }

  }
  /// <summary>
  /// This activator derives straight from TypeActivator, because TOrderAckPrintPrefs has no base
  /// message type.
  /// </summary>
  [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = false)]
  [ActivatorAttribute]
  public class TOrderAckPrintPrefs_Activator : TypeActivator
  {
    /// <summary>
    /// The new object has both preference fields null until ReadComplex or a caller sets them.
    /// </summary>
    public override object CreateInstance()
    {
      return new TOrderAckPrintPrefs();
    }
  }

  /// <summary>
  /// Has the same two fields and the same streaming order as TOrderAckPrintPrefs. Because it is a
  /// separate type with its own activator, it can be changed without affecting that type's layout.
  /// </summary>
  [Remotable(ActivatorClass = typeof(TDispatchNotePrintPrefs_Activator))]
    [System.Reflection.ObfuscationAttribute(Exclude = true)]
  public class TDispatchNotePrintPrefs : ComplexType
  {
    #region Slots
    private TPrinterPreferences __OnNewDocument;
    private TPrinterPreferences __OnExistingDocument;
    #endregion

    #region Accessor methods
    public virtual TPrinterPreferences OnNewDocument
    {
      get
      {
        return __OnNewDocument;
      }
      set
      {
        __OnNewDocument = value;
        TriggerPropertyChanged("OnNewDocument");
      }
    }

    public virtual TPrinterPreferences OnExistingDocument
    {
      get
      {
        return __OnExistingDocument;
      }
      set
      {
        __OnExistingDocument = value;
        TriggerPropertyChanged("OnExistingDocument");
      }
    }
    #endregion

    /// <summary>
    /// Strict order reads OnNewDocument first. Name order reads OnExistingDocument first, because E
    /// sorts before N.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        OnNewDocument = ((TPrinterPreferences)(aSerializer.Read("OnNewDocument", typeof(TPrinterPreferences), RemObjects.SDK.StreamingFormat.Default)));
        OnExistingDocument = ((TPrinterPreferences)(aSerializer.Read("OnExistingDocument", typeof(TPrinterPreferences), RemObjects.SDK.StreamingFormat.Default)));
      }
      else
      {
        OnExistingDocument = ((TPrinterPreferences)(aSerializer.Read("OnExistingDocument", typeof(TPrinterPreferences), RemObjects.SDK.StreamingFormat.Default)));
        OnNewDocument = ((TPrinterPreferences)(aSerializer.Read("OnNewDocument", typeof(TPrinterPreferences), RemObjects.SDK.StreamingFormat.Default)));
      }
    }

    /// <summary>
    /// Each branch writes in the order the matching ReadComplex branch reads, so a stream
    /// round-trips only when the same RecordStrictOrder setting is used for both writing and
    /// reading.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        aSerializer.Write("OnNewDocument", OnNewDocument, typeof(TPrinterPreferences), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.Write("OnExistingDocument", OnExistingDocument, typeof(TPrinterPreferences), RemObjects.SDK.StreamingFormat.Default);
      }
      else
      {
        // In name order, OnExistingDocument is written first, mirroring the name-order read.
        aSerializer.Write("OnExistingDocument", OnExistingDocument, typeof(TPrinterPreferences), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.Write("OnNewDocument", OnNewDocument, typeof(TPrinterPreferences), RemObjects.SDK.StreamingFormat.Default);
      }
    }

  }
}
