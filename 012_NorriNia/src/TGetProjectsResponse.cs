/*
 * Wraps an array of TProject values as a response. It derives directly from ComplexType, so unlike
 * the profit-centre response it streams only Items, with no ErrorCode, Message or Success.
 */
using System;
using System.Reflection;
using RemObjects.SDK;

namespace NorriNia
{
  [Remotable(ActivatorClass=typeof (TGetProjectsResponse_Activator))]
  [Obfuscation(Exclude=true)]
  public class TGetProjectsResponse : RemObjects.SDK.Types.ComplexType
  {

    private TProject[] __Items;

    /// <summary>
    /// Only replacing the whole array runs this setter. Changes to individual elements raise no
    /// notification.
    /// </summary>
    virtual public TProject[] Items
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
      // A single field sorts the same either way, so both branches make the same call.
      if (aSerializer.RecordStrictOrder)
        this.Items = (TProject[])aSerializer.Read("Items", typeof(TProject[]), StreamingFormat.Default);
      else
        this.Items = (TProject[])aSerializer.Read("Items", typeof(TProject[]), StreamingFormat.Default);
    }

    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
        aSerializer.Write("Items", this.Items, typeof(TProject[]), StreamingFormat.Default);
      else
        aSerializer.Write("Items", this.Items, typeof(TProject[]), StreamingFormat.Default);
    }
  }

  [ActivatorAttribute()]
  [Obfuscation(Exclude=true, ApplyToMembers=false)]
  public class TGetProjectsResponse_Activator: TypeActivator
  {
    /// <summary>
    /// Activator used to create instances of the class TGetProjectsResponse.
    /// </summary>
    public TGetProjectsResponse_Activator () {}

    /// <summary>
    /// Called when a new instance is needed.
    /// </summary>
    public override object CreateInstance() { return new TGetProjectsResponse(); }
  }
}
