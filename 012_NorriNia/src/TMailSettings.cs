/*
 * Groups a sender address, a sender name, a hidden-copy address and a nested TMailMessageSettings
 * into one remotable type. The SDK creates it through the activator. ReadComplex then assigns the
 * three strings and the nested object through their setters, and each assignment fires a
 * property-changed notification. The nested object is streamed as a whole, using
 * typeof(TMailMessageSettings), and comes after the strings in both orders.
 */
using System.Reflection;
using RemObjects.SDK.Types;

namespace NorriNia
{
  [System.Reflection.ObfuscationAttribute(
    Exclude=true,
    ApplyToMembers=false)]
  [RemObjects.SDK.ActivatorAttribute()]
  public class TMailSettings_Activator : RemObjects.SDK.TypeActivator
    {
    public override object CreateInstance()
    {
      return new TMailSettings();
    }
  }
  [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TMailSettings_Activator))]
  [System.Reflection.ObfuscationAttribute(
    Exclude=true)]
  public class TMailSettings : RemObjects.SDK.Types.ComplexType

  {

    private string __FromEmail;
    [RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
    public virtual string FromEmail {
      get {
        return __FromEmail;
      }
      set {
        __FromEmail = value;
        TriggerPropertyChanged("FromEmail");
      }
    }

    private string __HiddenCopyEmail;
    [RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
    public virtual string HiddenCopyEmail {
      get {
        return __HiddenCopyEmail;
      }
      set {
        __HiddenCopyEmail = value;
        TriggerPropertyChanged("HiddenCopyEmail");
      }
    }

    private string __FromName;
    [RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
    public virtual string FromName {
      get {
        return __FromName;
      }
      set {
        __FromName = value;
        TriggerPropertyChanged("FromName");
      }
    }

    /// <summary>
    /// May be null. The setter stores the reference, so an edit to the nested Subject raises a
    /// notification on the nested object, not on this one.
    /// </summary>
    private TMailMessageSettings __MailMessageSettings;
    public virtual TMailMessageSettings MailMessageSettings {
      get {
        return __MailMessageSettings;
      }
      set {
        __MailMessageSettings = value;
        TriggerPropertyChanged("MailMessageSettings");
      }
    }
    #region Serialization
    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
    {
      // Strict order keeps declaration order, which puts HiddenCopyEmail second and FromName
      // third.
      if (aSerializer.RecordStrictOrder)
      {
        FromEmail = aSerializer.ReadWideString("FromEmail");
        HiddenCopyEmail = aSerializer.ReadWideString("HiddenCopyEmail");
        FromName = aSerializer.ReadWideString("FromName");
        MailMessageSettings = (TMailMessageSettings)aSerializer.Read("MailMessageSettings", typeof(TMailMessageSettings), RemObjects.SDK.StreamingFormat.Default);
      }
      else
      {
        // Name order moves FromName ahead of HiddenCopyEmail, since F sorts before H.
        // MailMessageSettings stays last in both branches because M sorts after all three strings.
        FromEmail = aSerializer.ReadWideString("FromEmail");
        FromName = aSerializer.ReadWideString("FromName");
        HiddenCopyEmail = aSerializer.ReadWideString("HiddenCopyEmail");
        MailMessageSettings = (TMailMessageSettings)aSerializer.Read("MailMessageSettings", typeof(TMailMessageSettings), RemObjects.SDK.StreamingFormat.Default);
      }
    }

    /// <summary>
    /// For each value of the flag, WriteComplex must list the members in the same order as
    /// ReadComplex, or a reader that goes by position would assign the strings to the wrong fields.
    /// </summary>
    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        aSerializer.WriteWideString("FromEmail", FromEmail);
        aSerializer.WriteWideString("HiddenCopyEmail", HiddenCopyEmail);
        aSerializer.WriteWideString("FromName", FromName);
        aSerializer.Write("MailMessageSettings", MailMessageSettings, typeof(TMailMessageSettings), RemObjects.SDK.StreamingFormat.Default);
      }
      else
      {
        aSerializer.WriteWideString("FromEmail", FromEmail);
        aSerializer.WriteWideString("FromName", FromName);
        aSerializer.WriteWideString("HiddenCopyEmail", HiddenCopyEmail);
        aSerializer.Write("MailMessageSettings", MailMessageSettings, typeof(TMailMessageSettings), RemObjects.SDK.StreamingFormat.Default);
      }
    }
    #endregion
  }
}
