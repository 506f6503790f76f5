/*
 * Returns an array of TProfitCentre items alongside the inherited ErrorCode, Message and Success.
 * Strict order streams the base fields through the base methods, then Items. Otherwise all four
 * are streamed together alphabetically.
 */
using System;
using System.Reflection;
using RemObjects.SDK;

namespace NorriNia
{
  [Remotable(ActivatorClass=typeof (TGetProfitCentresReponse_Activator))]
  [Obfuscation(Exclude=true)]
  public class TGetProfitCentresReponse : TGenericResponse
  {

    private TProfitCentre[] __Items;

    virtual public TProfitCentre[] Items
    {
      get
      {
        return this.__Items;
      }
      set
      {
        this.__Items = value;
        this.TriggerPropertyChanged("Items");
      }
    }

    public override void ReadComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        // Base fields come first, then Items. WriteComplex uses the same order.
        base.ReadComplex(aSerializer);
        this.Items = (TProfitCentre[])aSerializer.Read("Items", typeof(TProfitCentre[]), StreamingFormat.Default);
      }
      else
      {
        // The inherited fields are read directly so that Items can sit between ErrorCode and
        // Message in alphabetical order. A field added to the base response needs adding here and
        // in WriteComplex.
        this.ErrorCode = aSerializer.ReadInt64("ErrorCode");
        this.Items = (TProfitCentre[])aSerializer.Read("Items", typeof(TProfitCentre[]), StreamingFormat.Default);
        this.Message = aSerializer.ReadWideString("Message");
        this.Success = aSerializer.ReadBoolean("Success");
      }
    }

    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        base.WriteComplex(aSerializer);
        aSerializer.Write("Items", this.Items, typeof(TProfitCentre[]), StreamingFormat.Default);
      }
      else
      {
        // Same alphabetical sequence as the read branch: ErrorCode, Items, Message, Success.
        aSerializer.WriteInt64("ErrorCode", this.ErrorCode);
        aSerializer.Write("Items", this.Items, typeof(TProfitCentre[]), StreamingFormat.Default);
        aSerializer.WriteWideString("Message", this.Message);
        aSerializer.WriteBoolean("Success", this.Success);
      }
    }
  }

  [ActivatorAttribute()]
  [Obfuscation(Exclude=true, ApplyToMembers=false)]
  public class TGetProfitCentresReponse_Activator: TGenericResponse_Activator
  {
    /// <summary>
    /// Activator used to create instances of the class TGetProfitCentresReponse.
    /// </summary>
    public TGetProfitCentresReponse_Activator () {}

    /// <summary>
    /// Called when a new instance is needed.
    /// </summary>
    public override object CreateInstance() { return new TGetProfitCentresReponse(); }
  }
}
