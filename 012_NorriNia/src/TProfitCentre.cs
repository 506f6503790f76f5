/*
 * Describes a profit centre by a code and a name, both streamed as wide strings. Both setters
 * raise a change notification named after their property. With two fields whose declaration order
 * already matches alphabetical order, both branches of ReadComplex and WriteComplex are identical.
 */
using System;
using System.Reflection;
using RemObjects.SDK;

namespace NorriNia
{
  [Remotable(ActivatorClass=typeof (TProfitCentre_Activator))]
  [Obfuscation(Exclude=true)]
  public class TProfitCentre : RemObjects.SDK.Types.ComplexType
  {

    private string __Code;
    private string __Name;

    [StreamAs(StreamingFormat.WideString)]
    virtual public string Code
    {
      get
      {
        return this.__Code;
      }
      set
      {
        this.__Code = value;
        // Listeners receive this literal, so it must match the property name.
        this.TriggerPropertyChanged("Code");
      }
    }

    [StreamAs(StreamingFormat.WideString)]
    virtual public string Name
    {
      get
      {
        return this.__Name;
      }
      set
      {
        this.__Name = value;
        this.TriggerPropertyChanged("Name");
      }
    }

    /// <summary>
    /// Code then Name satisfies both orders. Adding a field that does not sort last alphabetically
    /// would make the two branches differ.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        this.Code = aSerializer.ReadWideString("Code");
        this.Name = aSerializer.ReadWideString("Name");
      }
      else
      {
        this.Code = aSerializer.ReadWideString("Code");
        this.Name = aSerializer.ReadWideString("Name");
      }
    }

    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        aSerializer.WriteWideString("Code", this.Code);
        aSerializer.WriteWideString("Name", this.Name);
      }
      else
      {
        aSerializer.WriteWideString("Code", this.Code);
        aSerializer.WriteWideString("Name", this.Name);
      }
    }
  }

  /// <summary>
  /// Factory named by the Remotable attribute, used to create TProfitCentre instances.
  /// </summary>
  [ActivatorAttribute()]
  [Obfuscation(Exclude=true, ApplyToMembers=false)]
  public class TProfitCentre_Activator: TypeActivator
  {
    /// <summary>
    /// Activator used to create instances of the class TProfitCentre.
    /// </summary>
    public TProfitCentre_Activator () {}

    /// <summary>
    /// Called when a new instance is needed.
    /// </summary>
    public override object CreateInstance() { return new TProfitCentre(); }
  }
}
