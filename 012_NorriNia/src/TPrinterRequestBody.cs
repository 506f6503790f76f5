/*
 * Sends a single flag, OnlyLocalPrinters, as the body of a printer request, in a remotable type
 * that the SDK creates through the activator.
 */
using System.Reflection;
using RemObjects.SDK.Types;

namespace NorriNia
{
  [System.Reflection.ObfuscationAttribute(
    Exclude=true,
    ApplyToMembers=false)]
  [RemObjects.SDK.ActivatorAttribute()]
  public class TPrinterRequestBody_Activator : RemObjects.SDK.TypeActivator
    {
    public override object CreateInstance()
    {
      return new TPrinterRequestBody();
    }
  }
  [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TPrinterRequestBody_Activator))]
  [System.Reflection.ObfuscationAttribute(
    Exclude=true)]
  public class TPrinterRequestBody : RemObjects.SDK.Types.ComplexType

  {

    /// <summary>
    /// A fresh instance from CreateInstance holds false until ReadComplex or a caller sets the
    /// value.
    /// </summary>
    private bool __OnlyLocalPrinters;
    public virtual bool OnlyLocalPrinters {
      get {
        return __OnlyLocalPrinters;
      }
      set {
        __OnlyLocalPrinters = value;
        TriggerPropertyChanged("OnlyLocalPrinters");
      }
    }
    #region Serialization
    /// <summary>
    /// Both branches make the same single ReadBoolean call, because one field has only one possible
    /// order. The setter still raises a property-changed notification on every read, even when the
    /// value is unchanged.
    /// </summary>
    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        OnlyLocalPrinters = aSerializer.ReadBoolean("OnlyLocalPrinters");
      }
      else
      {
        OnlyLocalPrinters = aSerializer.ReadBoolean("OnlyLocalPrinters");
      }
    }

    /// <summary>
    /// The write must use WriteBoolean so that it matches the ReadBoolean call on the other side.
    /// </summary>
    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        aSerializer.WriteBoolean("OnlyLocalPrinters", OnlyLocalPrinters);
      }
      else
      {
        aSerializer.WriteBoolean("OnlyLocalPrinters", OnlyLocalPrinters);
      }
    }
    #endregion
  }
}
