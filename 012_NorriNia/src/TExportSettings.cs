/*
 * Declares a remotable settings type with no members, so an instance carries nothing beyond its
 * type.
 */
using System.Reflection;
using RemObjects.SDK.Types;

namespace NorriNia
{
  [System.Reflection.ObfuscationAttribute(
    Exclude=true,
    ApplyToMembers=false)]
  [RemObjects.SDK.ActivatorAttribute()]
  public class TExportSettings_Activator : RemObjects.SDK.TypeActivator
    {
    public override object CreateInstance()
    {
      return new TExportSettings();
    }
  }
  [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TExportSettings_Activator))]
  [System.Reflection.ObfuscationAttribute(
    Exclude=true)]
  public class TExportSettings : RemObjects.SDK.Types.ComplexType

  {

    #region Serialization
    /// <summary>
    /// Both branches are empty, so reading consumes no fields and leaves the new instance as the
    /// activator made it. WriteComplex likewise emits no fields under either order.
    /// </summary>
    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
      }
      else
      {
      }
    }

    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
      }
      else
      {
      }
    }
    #endregion
  }
}
