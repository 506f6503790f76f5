/*
 * Extends the generic request with a year-only flag and a transaction date. In strict order it
 * streams the inherited fields through the base methods first, then its own two. Otherwise it
 * streams all four fields, including the inherited AccessKey and UserId, in one alphabetical
 * sequence.
 */
using System;
using System.Reflection;
using RemObjects.SDK;

namespace NorriNia
{
  [Remotable(ActivatorClass=typeof (TGetProfitCentresRequest_Activator))]
  [Obfuscation(Exclude=true)]
  public class TGetProfitCentresRequest : TGenericRequest
  {

    private bool __IncludeThisYearOnly;
    /// <summary>
    /// Holds default(DateTime) until set, and that value is streamed like any other date.
    /// </summary>
    private System.DateTime __TransactionDate;

    virtual public bool IncludeThisYearOnly
    {
      get
      {
        return this.__IncludeThisYearOnly;
      }
      set
      {
        this.__IncludeThisYearOnly = value;
        this.TriggerPropertyChanged("IncludeThisYearOnly");
      }
    }

    virtual public System.DateTime TransactionDate
    {
      get
      {
        return this.__TransactionDate;
      }
      set
      {
        this.__TransactionDate = value;
        this.TriggerPropertyChanged("TransactionDate");
      }
    }

    public override void ReadComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        // The base call must come first because, in strict order, the inherited fields precede
        // IncludeThisYearOnly and TransactionDate. WriteComplex uses the same sequence.
        base.ReadComplex(aSerializer);
        this.IncludeThisYearOnly = aSerializer.ReadBoolean("IncludeThisYearOnly");
        this.TransactionDate = aSerializer.ReadDateTime("TransactionDate");
      }
      else
      {
        // This branch reads the inherited fields itself instead of calling base, so the four names
        // can be merged alphabetically: AccessKey, IncludeThisYearOnly, TransactionDate, UserId. A
        // field added to the base request must be added here and in WriteComplex by hand.
        this.AccessKey = aSerializer.ReadWideString("AccessKey");
        this.IncludeThisYearOnly = aSerializer.ReadBoolean("IncludeThisYearOnly");
        this.TransactionDate = aSerializer.ReadDateTime("TransactionDate");
        this.UserId = aSerializer.ReadInt64("UserId");
      }
    }

    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        base.WriteComplex(aSerializer);
        aSerializer.WriteBoolean("IncludeThisYearOnly", this.IncludeThisYearOnly);
        aSerializer.WriteDateTime("TransactionDate", this.TransactionDate);
      }
      else
      {
        aSerializer.WriteWideString("AccessKey", this.AccessKey);
        aSerializer.WriteBoolean("IncludeThisYearOnly", this.IncludeThisYearOnly);
        aSerializer.WriteDateTime("TransactionDate", this.TransactionDate);
        aSerializer.WriteInt64("UserId", this.UserId);
      }
    }
  }

  /// <summary>
  /// Inherits the generic request activator and overrides CreateInstance to build this subclass.
  /// </summary>
  [ActivatorAttribute()]
  [Obfuscation(Exclude=true, ApplyToMembers=false)]
  public class TGetProfitCentresRequest_Activator: TGenericRequest_Activator
  {
    /// <summary>
    /// Activator used to create instances of the class TGetProfitCentresRequest.
    /// </summary>
    public TGetProfitCentresRequest_Activator () {}

    /// <summary>
    /// Called when a new instance is needed.
    /// </summary>
    public override object CreateInstance() { return new TGetProfitCentresRequest(); }
  }
}
