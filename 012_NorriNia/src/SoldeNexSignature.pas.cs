/*
 * Defines a signature that travels as one binary blob. Both RecordStrictOrder branches of
 * ReadComplex and WriteComplex stream that single field the same way. An activator returns an
 * empty instance for the SDK.
 */
using System;
using RemObjects.SDK;
using System.Reflection;

namespace NorriNia
{
  [Remotable(ActivatorClass = typeof(TSignature_Activator))]
  [System.Reflection.Obfuscation(Exclude = true)]
  public class TSignature : RemObjects.SDK.Types.ComplexType
  {
    #region Constructor
    public TSignature()
    {
    }
    #endregion
    #region Properties
    /// <summary>
    /// Starts null until set or read. The setter stores the given Binary object with no length or
    /// content check.
    /// </summary>
    private RemObjects.SDK.Types.Binary __Data;
    virtual public RemObjects.SDK.Types.Binary Data
    {
      get
      {
        return __Data;
      }
      set
      {
        __Data = value;
        TriggerPropertyChanged("Data");
      }
    }

    #endregion
    #region Serialization
    /// <summary>
    /// Reads the blob through the generic Read with the SDK Binary type and casts it back. The
    /// stream must hold a Binary at this point.
    /// </summary>
    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        this.Data = (RemObjects.SDK.Types.Binary)aSerializer.Read("Data", typeof(RemObjects.SDK.Types.Binary), StreamingFormat.Native);
      }
      else
      {
        this.Data = (RemObjects.SDK.Types.Binary)aSerializer.Read("Data", typeof(RemObjects.SDK.Types.Binary), StreamingFormat.Native);
      }
    }

    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        aSerializer.Write("Data", this.Data, typeof(RemObjects.SDK.Types.Binary), StreamingFormat.Native);
      }
      else
      {
        aSerializer.Write("Data", this.Data, typeof(RemObjects.SDK.Types.Binary), StreamingFormat.Native);
      }
    }
    #endregion
  }
  #region TSignature_Activator
  [RemObjects.SDK.Activator]
  [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]
  public class TSignature_Activator : RemObjects.SDK.TypeActivator
  {
    #region Constructor
    public TSignature_Activator()
    {
    }
    #endregion
    #region CreateInstance
    /// <summary>
    /// Returns a signature with Data still null.
    /// </summary>
    public override object CreateInstance()
    {
      return new TSignature();
    }
    #endregion
  }
  #endregion
}
