/*
 * Wraps an array of TDelimitedBarcodeMapping values as one streamable settings object. The array
 * travels as a single named value, Maps, typed as TDelimitedBarcodeMapping[] so the serializer is
 * told the element type.
 */
using System;
using System.Reflection;
using RemObjects.SDK;

namespace NorriNia
{
  [Remotable(ActivatorClass=typeof (TDelimitedBarcodeSettings_Activator))]
  [Obfuscation(Exclude=true)]
  public class TDelimitedBarcodeSettings : RemObjects.SDK.Types.ComplexType
  {

    private TDelimitedBarcodeMapping[] __Maps;

    /// <summary>
    /// The setter only runs when the whole array reference is replaced. Changing an element in
    /// place raises no Maps notification.
    /// </summary>
    virtual public TDelimitedBarcodeMapping[] Maps
    {
      get
      {
        return this.__Maps;
      }
      set
      {
        this.__Maps = value;
        this.TriggerPropertyChanged("Maps");
      }
    }

    public override void ReadComplex(Serializer aSerializer)
    {
      // With only one field, declaration order and alphabetical order are the same, so both
      // branches make the same call.
      if (aSerializer.RecordStrictOrder)
        this.Maps = (TDelimitedBarcodeMapping[])aSerializer.Read("Maps", typeof(TDelimitedBarcodeMapping[]), StreamingFormat.Default);
      else
        this.Maps = (TDelimitedBarcodeMapping[])aSerializer.Read("Maps", typeof(TDelimitedBarcodeMapping[]), StreamingFormat.Default);
    }

    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
        aSerializer.Write("Maps", this.Maps, typeof(TDelimitedBarcodeMapping[]), StreamingFormat.Default);
      else
        aSerializer.Write("Maps", this.Maps, typeof(TDelimitedBarcodeMapping[]), StreamingFormat.Default);
    }
  }

  [ActivatorAttribute()]
  [Obfuscation(Exclude=true, ApplyToMembers=false)]
  public class TDelimitedBarcodeSettings_Activator: TypeActivator
  {
    /// <summary>
    /// Activator used to create instances of the class TDelimitedBarcodeSettings.
    /// </summary>
    public TDelimitedBarcodeSettings_Activator () {}

    /// <summary>
    /// Called when a new instance is needed.
    /// </summary>
    public override object CreateInstance() { return new TDelimitedBarcodeSettings(); }
  }
}
