/*
 * Carries one booking row back to a caller: booking and row numbers, supplier and article
 * identifiers, a barcode, three quantities, a unit code, free text and three article name
 * variants. Every setter stores its value and raises a change notification named after the
 * property. ReadComplex and WriteComplex stream the fourteen values in declaration order, or in
 * alphabetical order when RecordStrictOrder is false. For each flag, both methods must list the
 * values identically. The activator supplies blank instances for the SDK.
 */
using System;
using System.Reflection;
using RemObjects.SDK;

namespace NorriNia
{
  /// <summary>
  /// Derives directly from ComplexType, so it has no inherited fields to stream. Neither streaming
  /// method calls a base implementation.
  /// </summary>
  [Remotable(ActivatorClass=typeof (TGetBookingRowForResponse_Activator))]
  [Obfuscation(Exclude=true)]
  public class TGetBookingRowForResponse : RemObjects.SDK.Types.ComplexType
  {

    /// <summary>
    /// BookingNo and BookingRowNo are 64-bit and go through ReadInt64 and WriteInt64. Changing
    /// either type means changing the Int64 calls in both branches of both methods.
    /// </summary>
    private long __BookingNo;
    private string __SupplierNo;
    private long __BookingRowNo;
    private string __ArticleNo;
    private string __Barcode;
    private string __SupplierArticleNo;
    /// <summary>
    /// The class stores the three quantities independently. QuantityRemaining is not computed from
    /// QuantityOriginal and QuantityDelivered, so a sender must set each one.
    /// </summary>
    private decimal __QuantityOriginal;
    private decimal __QuantityRemaining;
    private decimal __QuantityDelivered;
    private string __UnitCode;
    private string __Text;
    /// <summary>
    /// ArticleName, ArticleNameX and ArticleShortName are separate strings, and none is filled from
    /// another.
    /// </summary>
    private string __ArticleName;
    private string __ArticleNameX;
    private string __ArticleShortName;

    virtual public long BookingNo
    {
      get
      {
        return this.__BookingNo;
      }
      set
      {
        this.__BookingNo = value;
        // The literal must match the property name, because listeners receive this string as the
        // name of the changed property.
        this.TriggerPropertyChanged("BookingNo");
      }
    }

    [StreamAs(StreamingFormat.WideString)]
    virtual public string SupplierNo
    {
      get
      {
        return this.__SupplierNo;
      }
      set
      {
        this.__SupplierNo = value;
        this.TriggerPropertyChanged("SupplierNo");
      }
    }

    virtual public long BookingRowNo
    {
      get
      {
        return this.__BookingRowNo;
      }
      set
      {
        this.__BookingRowNo = value;
        this.TriggerPropertyChanged("BookingRowNo");
      }
    }

    [StreamAs(StreamingFormat.WideString)]
    virtual public string ArticleNo
    {
      get
      {
        return this.__ArticleNo;
      }
      set
      {
        this.__ArticleNo = value;
        this.TriggerPropertyChanged("ArticleNo");
      }
    }

    [StreamAs(StreamingFormat.WideString)]
    virtual public string Barcode
    {
      get
      {
        return this.__Barcode;
      }
      set
      {
        this.__Barcode = value;
        this.TriggerPropertyChanged("Barcode");
      }
    }

    [StreamAs(StreamingFormat.WideString)]
    virtual public string SupplierArticleNo
    {
      get
      {
        return this.__SupplierArticleNo;
      }
      set
      {
        this.__SupplierArticleNo = value;
        this.TriggerPropertyChanged("SupplierArticleNo");
      }
    }

    /// <summary>
    /// The Decimal streaming attribute matches the ReadDecimal and WriteDecimal calls used for this
    /// property. Keep them in step if the type changes.
    /// </summary>
    [StreamAs(StreamingFormat.Decimal)]
    virtual public decimal QuantityOriginal
    {
      get
      {
        return this.__QuantityOriginal;
      }
      set
      {
        this.__QuantityOriginal = value;
        this.TriggerPropertyChanged("QuantityOriginal");
      }
    }

    [StreamAs(StreamingFormat.Decimal)]
    virtual public decimal QuantityRemaining
    {
      get
      {
        return this.__QuantityRemaining;
      }
      set
      {
        this.__QuantityRemaining = value;
        this.TriggerPropertyChanged("QuantityRemaining");
      }
    }

    [StreamAs(StreamingFormat.Decimal)]
    virtual public decimal QuantityDelivered
    {
      get
      {
        return this.__QuantityDelivered;
      }
      set
      {
        this.__QuantityDelivered = value;
        this.TriggerPropertyChanged("QuantityDelivered");
      }
    }

    [StreamAs(StreamingFormat.WideString)]
    virtual public string UnitCode
    {
      get
      {
        return this.__UnitCode;
      }
      set
      {
        this.__UnitCode = value;
        this.TriggerPropertyChanged("UnitCode");
      }
    }

    [StreamAs(StreamingFormat.WideString)]
    virtual public string Text
    {
      get
      {
        return this.__Text;
      }
      set
      {
        this.__Text = value;
        this.TriggerPropertyChanged("Text");
      }
    }

    [StreamAs(StreamingFormat.WideString)]
    virtual public string ArticleName
    {
      get
      {
        return this.__ArticleName;
      }
      set
      {
        this.__ArticleName = value;
        this.TriggerPropertyChanged("ArticleName");
      }
    }

    [StreamAs(StreamingFormat.WideString)]
    virtual public string ArticleNameX
    {
      get
      {
        return this.__ArticleNameX;
      }
      set
      {
        this.__ArticleNameX = value;
        this.TriggerPropertyChanged("ArticleNameX");
      }
    }

    [StreamAs(StreamingFormat.WideString)]
    virtual public string ArticleShortName
    {
      get
      {
        return this.__ArticleShortName;
      }
      set
      {
        this.__ArticleShortName = value;
        this.TriggerPropertyChanged("ArticleShortName");
      }
    }

    /// <summary>
    /// Declaration order applies when RecordStrictOrder is set, and alphabetical order otherwise.
    /// Each branch must match the corresponding branch of WriteComplex name for name and position
    /// for position. Assigning through the setters fires fourteen change notifications per call.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        this.BookingNo = aSerializer.ReadInt64("BookingNo");
        this.SupplierNo = aSerializer.ReadWideString("SupplierNo");
        this.BookingRowNo = aSerializer.ReadInt64("BookingRowNo");
        this.ArticleNo = aSerializer.ReadWideString("ArticleNo");
        this.Barcode = aSerializer.ReadWideString("Barcode");
        this.SupplierArticleNo = aSerializer.ReadWideString("SupplierArticleNo");
        this.QuantityOriginal = aSerializer.ReadDecimal("QuantityOriginal");
        this.QuantityRemaining = aSerializer.ReadDecimal("QuantityRemaining");
        this.QuantityDelivered = aSerializer.ReadDecimal("QuantityDelivered");
        this.UnitCode = aSerializer.ReadWideString("UnitCode");
        this.Text = aSerializer.ReadWideString("Text");
        this.ArticleName = aSerializer.ReadWideString("ArticleName");
        this.ArticleNameX = aSerializer.ReadWideString("ArticleNameX");
        this.ArticleShortName = aSerializer.ReadWideString("ArticleShortName");
      }
      else
      {
        // The order here is alphabetical. ArticleName precedes ArticleNameX because a prefix sorts
        // first, and ArticleNameX precedes ArticleNo because 'a' sorts before 'o'.
        // QuantityDelivered comes before QuantityOriginal and QuantityRemaining by the same rule.
        this.ArticleName = aSerializer.ReadWideString("ArticleName");
        this.ArticleNameX = aSerializer.ReadWideString("ArticleNameX");
        this.ArticleNo = aSerializer.ReadWideString("ArticleNo");
        this.ArticleShortName = aSerializer.ReadWideString("ArticleShortName");
        this.Barcode = aSerializer.ReadWideString("Barcode");
        this.BookingNo = aSerializer.ReadInt64("BookingNo");
        this.BookingRowNo = aSerializer.ReadInt64("BookingRowNo");
        this.QuantityDelivered = aSerializer.ReadDecimal("QuantityDelivered");
        this.QuantityOriginal = aSerializer.ReadDecimal("QuantityOriginal");
        this.QuantityRemaining = aSerializer.ReadDecimal("QuantityRemaining");
        this.SupplierArticleNo = aSerializer.ReadWideString("SupplierArticleNo");
        this.SupplierNo = aSerializer.ReadWideString("SupplierNo");
        this.Text = aSerializer.ReadWideString("Text");
        this.UnitCode = aSerializer.ReadWideString("UnitCode");
      }
    }

    /// <summary>
    /// The strict branch lists the fields explicitly. Reordering the field or property declarations
    /// does not change the stream, but editing this list does, and ReadComplex must then be edited
    /// to match.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        aSerializer.WriteInt64("BookingNo", this.BookingNo);
        aSerializer.WriteWideString("SupplierNo", this.SupplierNo);
        aSerializer.WriteInt64("BookingRowNo", this.BookingRowNo);
        aSerializer.WriteWideString("ArticleNo", this.ArticleNo);
        aSerializer.WriteWideString("Barcode", this.Barcode);
        aSerializer.WriteWideString("SupplierArticleNo", this.SupplierArticleNo);
        aSerializer.WriteDecimal("QuantityOriginal", this.QuantityOriginal);
        aSerializer.WriteDecimal("QuantityRemaining", this.QuantityRemaining);
        aSerializer.WriteDecimal("QuantityDelivered", this.QuantityDelivered);
        aSerializer.WriteWideString("UnitCode", this.UnitCode);
        aSerializer.WriteWideString("Text", this.Text);
        aSerializer.WriteWideString("ArticleName", this.ArticleName);
        aSerializer.WriteWideString("ArticleNameX", this.ArticleNameX);
        aSerializer.WriteWideString("ArticleShortName", this.ArticleShortName);
      }
      else
      {
        // Mirrors the alphabetical read branch. Any insertion or removal must be made in both
        // places at the same position.
        aSerializer.WriteWideString("ArticleName", this.ArticleName);
        aSerializer.WriteWideString("ArticleNameX", this.ArticleNameX);
        aSerializer.WriteWideString("ArticleNo", this.ArticleNo);
        aSerializer.WriteWideString("ArticleShortName", this.ArticleShortName);
        aSerializer.WriteWideString("Barcode", this.Barcode);
        aSerializer.WriteInt64("BookingNo", this.BookingNo);
        aSerializer.WriteInt64("BookingRowNo", this.BookingRowNo);
        aSerializer.WriteDecimal("QuantityDelivered", this.QuantityDelivered);
        aSerializer.WriteDecimal("QuantityOriginal", this.QuantityOriginal);
        aSerializer.WriteDecimal("QuantityRemaining", this.QuantityRemaining);
        aSerializer.WriteWideString("SupplierArticleNo", this.SupplierArticleNo);
        aSerializer.WriteWideString("SupplierNo", this.SupplierNo);
        aSerializer.WriteWideString("Text", this.Text);
        aSerializer.WriteWideString("UnitCode", this.UnitCode);
      }
    }
  }

  /// <summary>
  /// Factory named by the Remotable attribute, used to create TGetBookingRowForResponse instances.
  /// </summary>
  [ActivatorAttribute()]
  [Obfuscation(Exclude=true, ApplyToMembers=false)]
  public class TGetBookingRowForResponse_Activator: TypeActivator
  {
    /// <summary>
    /// Activator used to create instances of the class TGetBookingRowForResponse.
    /// </summary>
    public TGetBookingRowForResponse_Activator () {}

    /// <summary>
    /// Called when a new instance is needed.
    /// </summary>
    public override object CreateInstance() { return new TGetBookingRowForResponse(); }
  }
}
