/*
 * Holds SMTP connection settings as a remotable type: relay address, port, user name, password and
 * an SSL flag. ReadComplex and WriteComplex stream the five members as wide strings, an Int32 and
 * a Boolean. Their order is set by the serializer's RecordStrictOrder flag. Every setter raises a
 * property-changed notification, including the setters that run during ReadComplex.
 */
using System.Reflection;
using RemObjects.SDK.Types;

namespace NorriNia
{
  [System.Reflection.ObfuscationAttribute(
    Exclude=true,
    ApplyToMembers=false)]
  [RemObjects.SDK.ActivatorAttribute()]
  public class TSMTPSettings_Activator : RemObjects.SDK.TypeActivator
    {
    public override object CreateInstance()
    {
      return new TSMTPSettings();
    }
  }
  [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TSMTPSettings_Activator))]
  [System.Reflection.ObfuscationAttribute(
    Exclude=true)]
  public class TSMTPSettings : RemObjects.SDK.Types.ComplexType

  {

    private string __SMTPRelayAddress;
    [RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
    public virtual string SMTPRelayAddress {
      get {
        return __SMTPRelayAddress;
      }
      set {
        __SMTPRelayAddress = value;
        TriggerPropertyChanged("SMTPRelayAddress");
      }
    }

    /// <summary>
    /// Stored as a 32-bit int with no range check, so a value outside 0 to 65535 is kept and
    /// streamed as given.
    /// </summary>
    private int __SMTPort;
    public virtual int SMTPort {
      get {
        return __SMTPort;
      }
      set {
        __SMTPort = value;
        TriggerPropertyChanged("SMTPort");
      }
    }

    private string __SMTPPassword;
    [RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
    public virtual string SMTPPassword {
      get {
        return __SMTPPassword;
      }
      set {
        __SMTPPassword = value;
        TriggerPropertyChanged("SMTPPassword");
      }
    }

    private string __SMTPUserName;
    [RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
    public virtual string SMTPUserName {
      get {
        return __SMTPUserName;
      }
      set {
        __SMTPUserName = value;
        TriggerPropertyChanged("SMTPUserName");
      }
    }

    /// <summary>
    /// False on a new instance until ReadComplex or a caller assigns it.
    /// </summary>
    private bool __SMTPUseSSL;
    public virtual bool SMTPUseSSL {
      get {
        return __SMTPUseSSL;
      }
      set {
        __SMTPUseSSL = value;
        TriggerPropertyChanged("SMTPUseSSL");
      }
    }
    #region Serialization
    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
    {
      // Strict order is declaration order: relay address, port, password, user name, then the SSL
      // flag.
      if (aSerializer.RecordStrictOrder)
      {
        SMTPRelayAddress = aSerializer.ReadWideString("SMTPRelayAddress");
        SMTPort = aSerializer.ReadInt32("SMTPort");
        SMTPPassword = aSerializer.ReadWideString("SMTPPassword");
        SMTPUserName = aSerializer.ReadWideString("SMTPUserName");
        SMTPUseSSL = aSerializer.ReadBoolean("SMTPUseSSL");
      }
      else
      {
        // Name order here ignores case. SMTPort comes before SMTPPassword because o sorts before
        // p, although an ordinal comparison would put the uppercase P first. When a field is
        // added, keep the second branch of WriteComplex identical to this one.
        SMTPort = aSerializer.ReadInt32("SMTPort");
        SMTPPassword = aSerializer.ReadWideString("SMTPPassword");
        SMTPRelayAddress = aSerializer.ReadWideString("SMTPRelayAddress");
        SMTPUserName = aSerializer.ReadWideString("SMTPUserName");
        SMTPUseSSL = aSerializer.ReadBoolean("SMTPUseSSL");
      }
    }

    /// <summary>
    /// Each write call pairs with the read call at the same position in ReadComplex. The typed
    /// Int32 and Boolean writes must match ReadInt32 and ReadBoolean, or the reader would take the
    /// wrong width from the stream.
    /// </summary>
    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        aSerializer.WriteWideString("SMTPRelayAddress", SMTPRelayAddress);
        aSerializer.WriteInt32("SMTPort", SMTPort);
        aSerializer.WriteWideString("SMTPPassword", SMTPPassword);
        aSerializer.WriteWideString("SMTPUserName", SMTPUserName);
        aSerializer.WriteBoolean("SMTPUseSSL", SMTPUseSSL);
      }
      else
      {
        aSerializer.WriteInt32("SMTPort", SMTPort);
        aSerializer.WriteWideString("SMTPPassword", SMTPPassword);
        aSerializer.WriteWideString("SMTPRelayAddress", SMTPRelayAddress);
        aSerializer.WriteWideString("SMTPUserName", SMTPUserName);
        aSerializer.WriteBoolean("SMTPUseSSL", SMTPUseSSL);
      }
    }
    #endregion
  }
}
