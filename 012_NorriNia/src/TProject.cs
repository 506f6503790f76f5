/*
 * Describes a project by code, name, active flag, start date and end date. Each setter raises a
 * change notification named after its property. ReadComplex and WriteComplex use declaration order
 * when RecordStrictOrder is set and alphabetical order otherwise, and the two methods must agree
 * in each case.
 */
using System;
using System.Reflection;
using RemObjects.SDK;

namespace NorriNia
{
  [Remotable(ActivatorClass=typeof (TProject_Activator))]
  [Obfuscation(Exclude=true)]
  public class TProject : RemObjects.SDK.Types.ComplexType
  {

    private string __Code;
    private string __Name;
    private bool __Active;
    /// <summary>
    /// StartDate and EndDate are stored independently. Nothing here checks their relative order,
    /// and an unset date holds default(DateTime).
    /// </summary>
    private System.DateTime __StartDate;
    private System.DateTime __EndDate;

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

    virtual public System.DateTime StartDate
    {
      get
      {
        return this.__StartDate;
      }
      set
      {
        this.__StartDate = value;
        this.TriggerPropertyChanged("StartDate");
      }
    }

    virtual public System.DateTime EndDate
    {
      get
      {
        return this.__EndDate;
      }
      set
      {
        this.__EndDate = value;
        this.TriggerPropertyChanged("EndDate");
      }
    }

    /// <summary>
    /// In strict order the sequence is Code, Name, Active, StartDate, EndDate, matching
    /// WriteComplex.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        this.Code = aSerializer.ReadWideString("Code");
        this.Name = aSerializer.ReadWideString("Name");
        this.Active = aSerializer.ReadBoolean("Active");
        this.StartDate = aSerializer.ReadDateTime("StartDate");
        this.EndDate = aSerializer.ReadDateTime("EndDate");
      }
      else
      {
        // The alphabetical sequence is Active, Code, EndDate, Name, StartDate, so this branch
        // reads EndDate before StartDate.
        this.Active = aSerializer.ReadBoolean("Active");
        this.Code = aSerializer.ReadWideString("Code");
        this.EndDate = aSerializer.ReadDateTime("EndDate");
        this.Name = aSerializer.ReadWideString("Name");
        this.StartDate = aSerializer.ReadDateTime("StartDate");
      }
    }

    /// <summary>
    /// Mirrors ReadComplex. Any field added must appear in both branches here and in the same
    /// positions there.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        aSerializer.WriteWideString("Code", this.Code);
        aSerializer.WriteWideString("Name", this.Name);
        aSerializer.WriteBoolean("Active", this.Active);
        aSerializer.WriteDateTime("StartDate", this.StartDate);
        aSerializer.WriteDateTime("EndDate", this.EndDate);
      }
      else
      {
        // Same alphabetical sequence as the read branch.
        aSerializer.WriteBoolean("Active", this.Active);
        aSerializer.WriteWideString("Code", this.Code);
        aSerializer.WriteDateTime("EndDate", this.EndDate);
        aSerializer.WriteWideString("Name", this.Name);
        aSerializer.WriteDateTime("StartDate", this.StartDate);
      }
    }
  }

  /// <summary>
  /// Factory named by the Remotable attribute, used to create TProject instances.
  /// </summary>
  [ActivatorAttribute()]
  [Obfuscation(Exclude=true, ApplyToMembers=false)]
  public class TProject_Activator: TypeActivator
  {
    /// <summary>
    /// Activator used to create instances of the class TProject.
    /// </summary>
    public TProject_Activator () {}

    /// <summary>
    /// Called when a new instance is needed.
    /// </summary>
    public override object CreateInstance() { return new TProject(); }
  }
}
