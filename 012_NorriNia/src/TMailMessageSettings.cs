/*
 * Holds a single wide-string subject for a mail message as a remotable type. TMailSettings,
 * further on, nests it through its MailMessageSettings member.
 */
using System.Reflection;
using RemObjects.SDK.Types;

namespace NorriNia
{
  [System.Reflection.ObfuscationAttribute(
    Exclude=true,
    ApplyToMembers=false)]
  [RemObjects.SDK.ActivatorAttribute()]
  public class TMailMessageSettings_Activator : RemObjects.SDK.TypeActivator
    {
    public override object CreateInstance()
    {
      return new TMailMessageSettings();
    }
  }
  [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TMailMessageSettings_Activator))]
  [System.Reflection.ObfuscationAttribute(
    Exclude=true)]
  public class TMailMessageSettings : RemObjects.SDK.Types.ComplexType

  {

    /// <summary>
    /// Null until a setter or ReadComplex assigns it.
    /// </summary>
    private string __Subject;
    [RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
    public virtual string Subject {
      get {
        return __Subject;
      }
      set {
        __Subject = value;
        TriggerPropertyChanged("Subject");
      }
    }
    #region Serialization
    /// <summary>
    /// With only one field, strict order and name order are the same, so both branches make the
    /// same read call. A second field would make the two branches differ.
    /// </summary>
    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        Subject = aSerializer.ReadWideString("Subject");
      }
      else
      {
        Subject = aSerializer.ReadWideString("Subject");
      }
    }

    /// <summary>
    /// Each branch must write Subject as a wide string so that it matches ReadWideString on the
    /// reading side.
    /// </summary>
    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        aSerializer.WriteWideString("Subject", Subject);
      }
      else
      {
        aSerializer.WriteWideString("Subject", Subject);
      }
    }
    #endregion
  }
}
