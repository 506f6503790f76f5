/*
 * Extends the generic request with an Active flag and a Date. In strict order the inherited fields
 * stream through the base methods, followed by Active and Date. Otherwise AccessKey, Active, Date
 * and UserId are streamed in one alphabetical sequence.
 */
using System;
using System.Reflection;
using RemObjects.SDK;

namespace NorriNia
{
  [Remotable(ActivatorClass=typeof (TGetProjectsRequest_Activator))]
  [Obfuscation(Exclude=true)]
  public class TGetProjectsRequest : TGenericRequest
  {

    private bool __Active;
    /// <summary>
    /// Holds default(DateTime) until set, and is streamed as is.
    /// </summary>
    private System.DateTime __Date;

    virtual public bool Active
    {
      get
      {
        return this.__Active;
      }
      set
      {
        this.__Active = value;
        this.TriggerPropertyChanged("Active");
      }
    }

    virtual public System.DateTime Date
    {
      get
      {
        return this.__Date;
      }
      set
      {
        this.__Date = value;
        this.TriggerPropertyChanged("Date");
      }
    }

    public override void ReadComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        // The base fields must come first to match WriteComplex's strict sequence.
        base.ReadComplex(aSerializer);
        this.Active = aSerializer.ReadBoolean("Active");
        this.Date = aSerializer.ReadDateTime("Date");
      }
      else
      {
        // AccessKey precedes Active because 'c' sorts before 't'. The inherited fields are handled
        // here by hand, so a base field added later must be added to this branch and to
        // WriteComplex.
        this.AccessKey = aSerializer.ReadWideString("AccessKey");
        this.Active = aSerializer.ReadBoolean("Active");
        this.Date = aSerializer.ReadDateTime("Date");
        this.UserId = aSerializer.ReadInt64("UserId");
      }
    }

    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        base.WriteComplex(aSerializer);
        aSerializer.WriteBoolean("Active", this.Active);
        aSerializer.WriteDateTime("Date", this.Date);
      }
      else
      {
        aSerializer.WriteWideString("AccessKey", this.AccessKey);
        aSerializer.WriteBoolean("Active", this.Active);
        aSerializer.WriteDateTime("Date", this.Date);
        aSerializer.WriteInt64("UserId", this.UserId);
      }
    }
  }

  /// <summary>
  /// Inherits the generic request activator and overrides CreateInstance to build this subclass.
  /// </summary>
  [ActivatorAttribute()]
  [Obfuscation(Exclude=true, ApplyToMembers=false)]
  public class TGetProjectsRequest_Activator: TGenericRequest_Activator
  {
    /// <summary>
    /// Activator used to create instances of the class TGetProjectsRequest.
    /// </summary>
    public TGetProjectsRequest_Activator () {}

    /// <summary>
    /// Called when a new instance is needed.
    /// </summary>
    public override object CreateInstance() { return new TGetProjectsRequest(); }
  }
}
