/*
 * Defines the data shapes for an invoice import: an invoice made of a head and an array of rows,
 * and a tax-reduction container holding an array of reduction items. Each type derives from the
 * RemObjects SDK ComplexType. Each keeps its values in private fields behind virtual properties
 * whose setters raise a change notification. Each streams itself through ReadComplex and
 * WriteComplex, and the serializer's RecordStrictOrder flag picks which field sequence is used.
 * Each type has an activator whose CreateInstance returns a new empty object, and the Remotable
 * attribute on the type names that activator for the SDK.
 */
using System;
using RemObjects.SDK;
using System.Reflection;

namespace NorriNia
{
  /// <summary>
  /// Invoice Row
  /// </summary>
  [Remotable(ActivatorClass = typeof(TInvoiceRow_Activator))]
  [System.Reflection.Obfuscation(Exclude = true)]
  public class TInvoiceRow : RemObjects.SDK.Types.ComplexType
  {
    #region Constructor
    /// <summary>
    /// Leaves every field at its default: zero numbers, null strings, the default DateTime and a
    /// zero DiscountType. ReadComplex or the caller fills them in afterwards.
    /// </summary>
    public TInvoiceRow()
    {
    }
    #endregion
    #region Properties
    private int __Account;
    /// <summary>
    /// Account
    /// </summary>
    virtual public int Account
    {
      get
      {
        return __Account;
      }
      set
      {
        // The field is assigned before the notification, so a handler that reads Account sees the
        // new value. There is no equality check, so the notification fires even when the same
        // value is set again.
        __Account = value;
        TriggerPropertyChanged("Account");
      }
    }
    /// <summary>
    /// Marked to stream as wide text, which matches the ReadWideString and WriteWideString calls
    /// below. The setter stores null or empty strings without any check.
    /// </summary>
    private String __ArticleNo;
    /// <summary>
    /// ArticleNo
    /// </summary>
    [StreamAs(StreamingFormat.WideString)]
    virtual public String ArticleNo
    {
      get
      {
        return __ArticleNo;
      }
      set
      {
        __ArticleNo = value;
        TriggerPropertyChanged("ArticleNo");
      }
    }
    private DateTime __DeliveryDate;
    /// <summary>
    /// DeliveryDate
    /// </summary>
    virtual public DateTime DeliveryDate
    {
      get
      {
        return __DeliveryDate;
      }
      set
      {
        __DeliveryDate = value;
        TriggerPropertyChanged("DeliveryDate");
      }
    }
    /// <summary>
    /// Decimal in memory but marked to stream as Double, while ReadComplex and WriteComplex use
    /// ReadDecimal and WriteDecimal. No range is enforced here, so negative values are kept as
    /// given.
    /// </summary>
    private Decimal __Discount;
    /// <summary>
    /// Discount
    /// </summary>
    [StreamAs(StreamingFormat.Double)]
    virtual public Decimal Discount
    {
      get
      {
        return __Discount;
      }
      set
      {
        __Discount = value;
        TriggerPropertyChanged("Discount");
      }
    }
    /// <summary>
    /// Enum of type TRabattTyp. It is not read with a typed method but with the generic Read and
    /// Write in Native format, and the result is cast back.
    /// </summary>
    private TRabattTyp __DiscountType;
    /// <summary>
    /// DiscountType
    /// </summary>
    virtual public TRabattTyp DiscountType
    {
      get
      {
        return __DiscountType;
      }
      set
      {
        __DiscountType = value;
        TriggerPropertyChanged("DiscountType");
      }
    }
    private Decimal __Price;
    /// <summary>
    /// Price
    /// </summary>
    [StreamAs(StreamingFormat.Double)]
    virtual public Decimal Price
    {
      get
      {
        return __Price;
      }
      set
      {
        __Price = value;
        TriggerPropertyChanged("Price");
      }
    }
    private String __ProfitCentre;
    /// <summary>
    /// ProfitCentre
    /// </summary>
    [StreamAs(StreamingFormat.WideString)]
    virtual public String ProfitCentre
    {
      get
      {
        return __ProfitCentre;
      }
      set
      {
        __ProfitCentre = value;
        TriggerPropertyChanged("ProfitCentre");
      }
    }
    private String __Project;
    /// <summary>
    /// Project
    /// </summary>
    [StreamAs(StreamingFormat.WideString)]
    virtual public String Project
    {
      get
      {
        return __Project;
      }
      set
      {
        __Project = value;
        TriggerPropertyChanged("Project");
      }
    }
    /// <summary>
    /// The three quantity fields are independent. Nothing here keeps QtyOrdered equal to
    /// QtyInvoiced plus QtyBackOrder, so callers must set each one explicitly.
    /// </summary>
    private Decimal __QtyBackOrder;
    /// <summary>
    /// QtyBackOrder
    /// </summary>
    [StreamAs(StreamingFormat.Double)]
    virtual public Decimal QtyBackOrder
    {
      get
      {
        return __QtyBackOrder;
      }
      set
      {
        __QtyBackOrder = value;
        TriggerPropertyChanged("QtyBackOrder");
      }
    }
    private Decimal __QtyInvoiced;
    /// <summary>
    /// QtyInvoiced
    /// </summary>
    [StreamAs(StreamingFormat.Double)]
    virtual public Decimal QtyInvoiced
    {
      get
      {
        return __QtyInvoiced;
      }
      set
      {
        __QtyInvoiced = value;
        TriggerPropertyChanged("QtyInvoiced");
      }
    }
    private Decimal __QtyOrdered;
    /// <summary>
    /// QtyOrdered
    /// </summary>
    [StreamAs(StreamingFormat.Double)]
    virtual public Decimal QtyOrdered
    {
      get
      {
        return __QtyOrdered;
      }
      set
      {
        __QtyOrdered = value;
        TriggerPropertyChanged("QtyOrdered");
      }
    }
    private int __RowNo;
    /// <summary>
    /// RowNo
    /// </summary>
    virtual public int RowNo
    {
      get
      {
        return __RowNo;
      }
      set
      {
        __RowNo = value;
        TriggerPropertyChanged("RowNo");
      }
    }
    /// <summary>
    /// Stored as given and never computed from Price, the quantities or Discount. Changing Price
    /// therefore leaves RowTotal at its old value until it is set too.
    /// </summary>
    private Decimal __RowTotal;
    /// <summary>
    /// RowTotal
    /// </summary>
    [StreamAs(StreamingFormat.Double)]
    virtual public Decimal RowTotal
    {
      get
      {
        return __RowTotal;
      }
      set
      {
        __RowTotal = value;
        TriggerPropertyChanged("RowTotal");
      }
    }
    /// <summary>
    /// Plain integer. The class does not interpret its values or restrict its range.
    /// </summary>
    private int __RowType;
    /// <summary>
    /// RowType
    /// </summary>
    virtual public int RowType
    {
      get
      {
        return __RowType;
      }
      set
      {
        __RowType = value;
        TriggerPropertyChanged("RowType");
      }
    }
    private String __Text;
    /// <summary>
    /// Text
    /// </summary>
    [StreamAs(StreamingFormat.WideString)]
    virtual public String Text
    {
      get
      {
        return __Text;
      }
      set
      {
        __Text = value;
        TriggerPropertyChanged("Text");
      }
    }
    private String __UnitCode;
    /// <summary>
    /// UnitCode
    /// </summary>
    [StreamAs(StreamingFormat.WideString)]
    virtual public String UnitCode
    {
      get
      {
        return __UnitCode;
      }
      set
      {
        __UnitCode = value;
        TriggerPropertyChanged("UnitCode");
      }
    }

    #endregion
    #region Serialization
    /// <summary>
    /// Both branches read the same sixteen fields in the same alphabetical order, from Account to
    /// UnitCode, so the result does not depend on RecordStrictOrder. Each value goes through its
    /// property setter, so one row read raises sixteen change notifications. A new field must go at
    /// the same position in both branches here and in WriteComplex, so that reader and writer keep
    /// the same sequence.
    /// </summary>
    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        this.Account = aSerializer.ReadInt32("Account");
        this.ArticleNo = aSerializer.ReadWideString("ArticleNo");
        this.DeliveryDate = aSerializer.ReadDateTime("DeliveryDate");
        this.Discount = aSerializer.ReadDecimal("Discount");
        // The generic Read returns an object, which is cast to TRabattTyp. The stream must hold a
        // value the SDK can produce as that enum type, or the cast fails.
        this.DiscountType = (TRabattTyp)aSerializer.Read("DiscountType", typeof(TRabattTyp), StreamingFormat.Native);
        this.Price = aSerializer.ReadDecimal("Price");
        this.ProfitCentre = aSerializer.ReadWideString("ProfitCentre");
        this.Project = aSerializer.ReadWideString("Project");
        this.QtyBackOrder = aSerializer.ReadDecimal("QtyBackOrder");
        this.QtyInvoiced = aSerializer.ReadDecimal("QtyInvoiced");
        this.QtyOrdered = aSerializer.ReadDecimal("QtyOrdered");
        this.RowNo = aSerializer.ReadInt32("RowNo");
        this.RowTotal = aSerializer.ReadDecimal("RowTotal");
        this.RowType = aSerializer.ReadInt32("RowType");
        this.Text = aSerializer.ReadWideString("Text");
        this.UnitCode = aSerializer.ReadWideString("UnitCode");
      }
      else
      {
        this.Account = aSerializer.ReadInt32("Account");
        this.ArticleNo = aSerializer.ReadWideString("ArticleNo");
        this.DeliveryDate = aSerializer.ReadDateTime("DeliveryDate");
        this.Discount = aSerializer.ReadDecimal("Discount");
        this.DiscountType = (TRabattTyp)aSerializer.Read("DiscountType", typeof(TRabattTyp), StreamingFormat.Native);
        this.Price = aSerializer.ReadDecimal("Price");
        this.ProfitCentre = aSerializer.ReadWideString("ProfitCentre");
        this.Project = aSerializer.ReadWideString("Project");
        this.QtyBackOrder = aSerializer.ReadDecimal("QtyBackOrder");
        this.QtyInvoiced = aSerializer.ReadDecimal("QtyInvoiced");
        this.QtyOrdered = aSerializer.ReadDecimal("QtyOrdered");
        this.RowNo = aSerializer.ReadInt32("RowNo");
        this.RowTotal = aSerializer.ReadDecimal("RowTotal");
        this.RowType = aSerializer.ReadInt32("RowType");
        this.Text = aSerializer.ReadWideString("Text");
        this.UnitCode = aSerializer.ReadWideString("UnitCode");
      }
    }

    /// <summary>
    /// Writes the sixteen fields in exactly the sequence ReadComplex reads them, in both branches.
    /// Reordering a line here without the matching line there would shift every later field.
    /// </summary>
    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        aSerializer.WriteInt32("Account", this.Account);
        aSerializer.WriteWideString("ArticleNo", this.ArticleNo);
        aSerializer.WriteDateTime("DeliveryDate", this.DeliveryDate);
        aSerializer.WriteDecimal("Discount", this.Discount);
        aSerializer.Write("DiscountType", this.DiscountType, typeof(TRabattTyp), StreamingFormat.Native);
        aSerializer.WriteDecimal("Price", this.Price);
        aSerializer.WriteWideString("ProfitCentre", this.ProfitCentre);
        aSerializer.WriteWideString("Project", this.Project);
        aSerializer.WriteDecimal("QtyBackOrder", this.QtyBackOrder);
        aSerializer.WriteDecimal("QtyInvoiced", this.QtyInvoiced);
        aSerializer.WriteDecimal("QtyOrdered", this.QtyOrdered);
        aSerializer.WriteInt32("RowNo", this.RowNo);
        aSerializer.WriteDecimal("RowTotal", this.RowTotal);
        aSerializer.WriteInt32("RowType", this.RowType);
        aSerializer.WriteWideString("Text", this.Text);
        aSerializer.WriteWideString("UnitCode", this.UnitCode);
      }
      else
      {
        aSerializer.WriteInt32("Account", this.Account);
        aSerializer.WriteWideString("ArticleNo", this.ArticleNo);
        aSerializer.WriteDateTime("DeliveryDate", this.DeliveryDate);
        aSerializer.WriteDecimal("Discount", this.Discount);
        aSerializer.Write("DiscountType", this.DiscountType, typeof(TRabattTyp), StreamingFormat.Native);
        aSerializer.WriteDecimal("Price", this.Price);
        aSerializer.WriteWideString("ProfitCentre", this.ProfitCentre);
        aSerializer.WriteWideString("Project", this.Project);
        aSerializer.WriteDecimal("QtyBackOrder", this.QtyBackOrder);
        aSerializer.WriteDecimal("QtyInvoiced", this.QtyInvoiced);
        aSerializer.WriteDecimal("QtyOrdered", this.QtyOrdered);
        aSerializer.WriteInt32("RowNo", this.RowNo);
        aSerializer.WriteDecimal("RowTotal", this.RowTotal);
        aSerializer.WriteInt32("RowType", this.RowType);
        aSerializer.WriteWideString("Text", this.Text);
        aSerializer.WriteWideString("UnitCode", this.UnitCode);
      }
    }
    #endregion
  }
  #region TInvoiceRow_Activator
  /// <summary>
  /// Activator for TInvoiceRow. It has no state of its own.
  /// </summary>
  [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false), Activator]
  public class TInvoiceRow_Activator : RemObjects.SDK.TypeActivator
  {
    #region Constructor
    public TInvoiceRow_Activator()
    {
    }
    #endregion
    #region CreateInstance
    /// <summary>
    /// Returns a new, empty row whose fields are all at their defaults. The caller, such as the SDK
    /// before ReadComplex, must fill them.
    /// </summary>
    public override object CreateInstance()
    {
      return new TInvoiceRow();
    }
    #endregion
  }
  #endregion
  /// <summary>
  /// Invoice object.
  /// </summary>
  [Remotable(ActivatorClass = typeof(TInvoice_Activator))]
  [System.Reflection.Obfuscation(Exclude = true)]
  public class TInvoice : RemObjects.SDK.Types.ComplexType
  {
    #region Constructor
    /// <summary>
    /// Head and Rows both start null, so code that reads a new invoice before deserialization must
    /// handle missing values.
    /// </summary>
    public TInvoice()
    {
    }
    #endregion
    #region Properties
    /// <summary>
    /// Assigning a new head raises a notification. Changes made to the head's own properties do not
    /// raise one on the invoice.
    /// </summary>
    private TInvoiceHead __Head;
    /// <summary>
    /// Invoice head
    /// </summary>
    virtual public TInvoiceHead Head
    {
      get
      {
        return __Head;
      }
      set
      {
        __Head = value;
        TriggerPropertyChanged("Head");
      }
    }
    /// <summary>
    /// The setter stores the array reference itself. Replacing an element in the caller's array
    /// therefore changes this invoice's rows without any notification; only assigning a whole new
    /// array raises one.
    /// </summary>
    private TInvoiceRow[] __Rows;
    /// <summary>
    /// Invoice rows
    /// </summary>
    virtual public TInvoiceRow[] Rows
    {
      get
      {
        return __Rows;
      }
      set
      {
        __Rows = value;
        TriggerPropertyChanged("Rows");
      }
    }

    #endregion
    #region Serialization
    /// <summary>
    /// Head is read before Rows in both branches. The same order holds in WriteComplex, so the
    /// stream layout is always head first, then the row array.
    /// </summary>
    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        // The generic Read is given the declared type, and its result is cast back. The stream
        // must therefore hold a TInvoiceHead at this point, and an array of TInvoiceRow next.
        this.Head = (TInvoiceHead)aSerializer.Read("Head", typeof(TInvoiceHead), StreamingFormat.Native);
        this.Rows = (TInvoiceRow[])aSerializer.Read("Rows", typeof(TInvoiceRow[]), StreamingFormat.Native);
      }
      else
      {
        this.Head = (TInvoiceHead)aSerializer.Read("Head", typeof(TInvoiceHead), StreamingFormat.Native);
        this.Rows = (TInvoiceRow[])aSerializer.Read("Rows", typeof(TInvoiceRow[]), StreamingFormat.Native);
      }
    }

    /// <summary>
    /// Writes Head then Rows. This mirrors ReadComplex, and the two must change together.
    /// </summary>
    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        aSerializer.Write("Head", this.Head, typeof(TInvoiceHead), StreamingFormat.Native);
        aSerializer.Write("Rows", this.Rows, typeof(TInvoiceRow[]), StreamingFormat.Native);
      }
      else
      {
        aSerializer.Write("Head", this.Head, typeof(TInvoiceHead), StreamingFormat.Native);
        aSerializer.Write("Rows", this.Rows, typeof(TInvoiceRow[]), StreamingFormat.Native);
      }
    }
    #endregion
  }
  #region TInvoice_Activator
  [RemObjects.SDK.Activator]
  [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]
  public class TInvoice_Activator : RemObjects.SDK.TypeActivator
  {
    #region Constructor
    public TInvoice_Activator()
    {
    }
    #endregion
    #region CreateInstance
    /// <summary>
    /// Returns an invoice with null Head and Rows.
    /// </summary>
    public override object CreateInstance()
    {
      return new TInvoice();
    }
    #endregion
  }
  #endregion
  /// <summary>
  /// Container class for ROT/RUT reduction data
  /// </summary>
  [Remotable(ActivatorClass = typeof(TTaxReduction_Activator))]
  [System.Reflection.Obfuscation(Exclude = true)]
  public class TTaxReduction : RemObjects.SDK.Types.ComplexType
  {
    #region Constructor
    /// <summary>
    /// Items starts null and both flags start false. An unfilled reduction therefore has Ignore
    /// false.
    /// </summary>
    public TTaxReduction()
    {
    }
    #endregion
    #region Properties
    /// <summary>
    /// Array of reduction items. As with the invoice rows, the reference is stored without copying,
    /// and only assigning a whole new array raises a notification.
    /// </summary>
    private TTaxReductionItem[] __Items;
    virtual public TTaxReductionItem[] Items
    {
      get
      {
        return __Items;
      }
      set
      {
        __Items = value;
        TriggerPropertyChanged("Items");
      }
    }
    /// <summary>
    /// A single flag. Nothing in this class ties it to the contents of Items or to the property
    /// fields below.
    /// </summary>
    private bool __IsROT;
    virtual public bool IsROT
    {
      get
      {
        return __IsROT;
      }
      set
      {
        __IsROT = value;
        TriggerPropertyChanged("IsROT");
      }
    }
    private String __FastighetsBeteckning;
    [StreamAs(StreamingFormat.WideString)]
    virtual public String FastighetsBeteckning
    {
      get
      {
        return __FastighetsBeteckning;
      }
      set
      {
        __FastighetsBeteckning = value;
        TriggerPropertyChanged("FastighetsBeteckning");
      }
    }
    /// <summary>
    /// Streamed as AnsiString, unlike every other string in these types. The attribute,
    /// ReadAnsiString and WriteAnsiString must all change together to stay consistent.
    /// </summary>
    private String __BostadsrattsOrgNo;
    [StreamAs(StreamingFormat.AnsiString)]
    virtual public String BostadsrattsOrgNo
    {
      get
      {
        return __BostadsrattsOrgNo;
      }
      set
      {
        __BostadsrattsOrgNo = value;
        TriggerPropertyChanged("BostadsrattsOrgNo");
      }
    }
    /// <summary>
    /// Stored and streamed only. This class attaches no behavior to the flag.
    /// </summary>
    private bool __Ignore;
    virtual public bool Ignore
    {
      get
      {
        return __Ignore;
      }
      set
      {
        __Ignore = value;
        TriggerPropertyChanged("Ignore");
      }
    }

    #endregion
    #region Serialization
    /// <summary>
    /// The two branches use different sequences. With strict order the fields come in declaration
    /// order: Items, IsROT, FastighetsBeteckning, BostadsrattsOrgNo, Ignore. Otherwise they come
    /// alphabetically: BostadsrattsOrgNo, FastighetsBeteckning, Ignore, IsROT, Items. Each branch
    /// must match the same branch in WriteComplex.
    /// </summary>
    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        this.Items = (TTaxReductionItem[])aSerializer.Read("Items", typeof(TTaxReductionItem[]), StreamingFormat.Native);
        this.IsROT = aSerializer.ReadBoolean("IsROT");
        this.FastighetsBeteckning = aSerializer.ReadWideString("FastighetsBeteckning");
        this.BostadsrattsOrgNo = aSerializer.ReadAnsiString("BostadsrattsOrgNo");
        this.Ignore = aSerializer.ReadBoolean("Ignore");
      }
      else
      {
        this.BostadsrattsOrgNo = aSerializer.ReadAnsiString("BostadsrattsOrgNo");
        this.FastighetsBeteckning = aSerializer.ReadWideString("FastighetsBeteckning");
        this.Ignore = aSerializer.ReadBoolean("Ignore");
        this.IsROT = aSerializer.ReadBoolean("IsROT");
        this.Items = (TTaxReductionItem[])aSerializer.Read("Items", typeof(TTaxReductionItem[]), StreamingFormat.Native);
      }
    }

    /// <summary>
    /// Mirrors ReadComplex branch for branch. Declaration order is used when RecordStrictOrder is
    /// set, and alphabetical order is used otherwise.
    /// </summary>
    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        aSerializer.Write("Items", this.Items, typeof(TTaxReductionItem[]), StreamingFormat.Native);
        aSerializer.WriteBoolean("IsROT", this.IsROT);
        aSerializer.WriteWideString("FastighetsBeteckning", this.FastighetsBeteckning);
        aSerializer.WriteAnsiString("BostadsrattsOrgNo", this.BostadsrattsOrgNo);
        aSerializer.WriteBoolean("Ignore", this.Ignore);
      }
      else
      {
        // BostadsrattsOrgNo comes first in this branch only because it sorts first alphabetically.
        aSerializer.WriteAnsiString("BostadsrattsOrgNo", this.BostadsrattsOrgNo);
        aSerializer.WriteWideString("FastighetsBeteckning", this.FastighetsBeteckning);
        aSerializer.WriteBoolean("Ignore", this.Ignore);
        aSerializer.WriteBoolean("IsROT", this.IsROT);
        aSerializer.Write("Items", this.Items, typeof(TTaxReductionItem[]), StreamingFormat.Native);
      }
    }
    #endregion
  }
  #region TTaxReduction_Activator
  [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false), Activator]
  public class TTaxReduction_Activator : RemObjects.SDK.TypeActivator
  {
    #region Constructor
    public TTaxReduction_Activator()
    {
    }
    #endregion
    #region CreateInstance
    /// <summary>
    /// Returns an empty reduction: null Items, null strings, both flags false.
    /// </summary>
    public override object CreateInstance()
    {
      return new TTaxReduction();
    }
    #endregion
  }
  #endregion
  /// <summary>
  /// TTaxReductionItem
  /// </summary>
  [Remotable(ActivatorClass = typeof(TTaxReductionItem_Activator))]
  [System.Reflection.Obfuscation(Exclude = true)]
  public class TTaxReductionItem : RemObjects.SDK.Types.ComplexType
  {
    #region Constructor
    public TTaxReductionItem()
    {
    }
    #endregion
    #region Properties
    private String __OrganisationNo;
    [StreamAs(StreamingFormat.WideString)]
    virtual public String OrganisationNo
    {
      get
      {
        return __OrganisationNo;
      }
      set
      {
        __OrganisationNo = value;
        TriggerPropertyChanged("OrganisationNo");
      }
    }
    private String __Text;
    [StreamAs(StreamingFormat.WideString)]
    virtual public String Text
    {
      get
      {
        return __Text;
      }
      set
      {
        __Text = value;
        TriggerPropertyChanged("Text");
      }
    }
    /// <summary>
    /// Decimal in memory, marked to stream as Double. The amount is stored without any sign or
    /// range check.
    /// </summary>
    private Decimal __Amount;
    [StreamAs(StreamingFormat.Double)]
    virtual public Decimal Amount
    {
      get
      {
        return __Amount;
      }
      set
      {
        __Amount = value;
        TriggerPropertyChanged("Amount");
      }
    }

    #endregion
    #region Serialization
    /// <summary>
    /// With strict order the fields come in declaration order: OrganisationNo, Text, Amount.
    /// Otherwise they come alphabetically, so Amount moves to the front: Amount, OrganisationNo,
    /// Text.
    /// </summary>
    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        this.OrganisationNo = aSerializer.ReadWideString("OrganisationNo");
        this.Text = aSerializer.ReadWideString("Text");
        this.Amount = aSerializer.ReadDecimal("Amount");
      }
      else
      {
        this.Amount = aSerializer.ReadDecimal("Amount");
        this.OrganisationNo = aSerializer.ReadWideString("OrganisationNo");
        this.Text = aSerializer.ReadWideString("Text");
      }
    }

    /// <summary>
    /// Uses the same two sequences as ReadComplex. Strict order writes OrganisationNo, Text,
    /// Amount, and otherwise it writes Amount, OrganisationNo, Text.
    /// </summary>
    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        aSerializer.WriteWideString("OrganisationNo", this.OrganisationNo);
        aSerializer.WriteWideString("Text", this.Text);
        aSerializer.WriteDecimal("Amount", this.Amount);
      }
      else
      {
        aSerializer.WriteDecimal("Amount", this.Amount);
        aSerializer.WriteWideString("OrganisationNo", this.OrganisationNo);
        aSerializer.WriteWideString("Text", this.Text);
      }
    }
    #endregion
  }
  #region TTaxReductionItem_Activator
  [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false), Activator]
  public class TTaxReductionItem_Activator : RemObjects.SDK.TypeActivator
  {
    #region Constructor
    public TTaxReductionItem_Activator()
    {
    }
    #endregion
    #region CreateInstance
    /// <summary>
    /// Returns an empty item: null strings and a zero Amount.
    /// </summary>
    public override object CreateInstance()
    {
      return new TTaxReductionItem();
    }
    #endregion
  }
  #endregion
}
