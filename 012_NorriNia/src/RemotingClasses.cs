/*
 * Declares data types exchanged over RemObjects SDK remoting, each a ComplexType subclass paired
 * with a TypeActivator whose CreateInstance returns a new instance, so the SDK can build the type
 * when reading a message. The Remotable attribute on each type names its activator. Every property
 * setter stores the value and then calls TriggerPropertyChanged with the property name.
 * ReadComplex and WriteComplex stream fields by name: in declaration order when the serializer's
 * RecordStrictOrder is set, otherwise in alphabetical name order. The read and write branches of a
 * type must therefore list the same fields in the same sequence. TLeverantor nests a TLogAdress
 * and TLogPrinterSettings carries a TPrintMode, and both go through the serializer's generic Read
 * and Write.
 */
using System;
using System.Reflection;
using RemObjects.SDK;
using RemObjects.SDK.Types;

namespace NorriNia 
{
/// <summary>
/// Activator for TServerDefinedSettings; it has no fields, so one activator instance can serve any
/// number of CreateInstance calls.
/// </summary>
[ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
[ActivatorAttribute()]
public class TServerDefinedSettings_Activator : RemObjects.SDK.TypeActivator 
{ 
  public TServerDefinedSettings_Activator() 
  {
  }

  /// <summary>
  /// Returns a new object on every call, so objects read from different messages never share an
  /// instance.
  /// </summary>
  override public object CreateInstance() 
  { 
    return new TServerDefinedSettings();
  }
}



/// <summary>
/// Record of two strings and a nested TLogAdress; its Remotable attribute points the SDK at
/// TLeverantor_Activator when this type must be created.
/// </summary>
[Remotable(ActivatorClass=typeof(TLeverantor_Activator))]
[Obfuscation(Exclude = true)]
public class TLeverantor : ComplexType
{
    /// <summary>
    /// Backing field; in this class it is written only through the levnr setter, so every change,
    /// including those made by ReadComplex, raises a notification.
    /// </summary>
    private String __levnr;
    [StreamAs(StreamingFormat.AnsiString)]
    virtual public String levnr {
      get { return __levnr; }
      // Stores before notifying, with no equality check, so assigning an unchanged value still
      // raises a property-changed notification.
      set { 
        __levnr = value;
        this.TriggerPropertyChanged("levnr");
      }
    }

    private String __namn;
    [StreamAs(StreamingFormat.AnsiString)]
    virtual public String namn {
      get { return __namn; }
      set { 
        __namn = value;
        this.TriggerPropertyChanged("namn");
      }
    }

    /// <summary>
    /// Holds a whole TLogAdress record and stays null until assigned.
    /// </summary>
    private TLogAdress __adress;
    virtual public TLogAdress adress {
      get { return __adress; }
      set { 
        __adress = value;
        this.TriggerPropertyChanged("adress");
      }
    }

    /// <summary>
    /// Assigns through the properties, so reading one TLeverantor raises three change
    /// notifications; the read order must match the order the peer wrote under the same
    /// RecordStrictOrder setting.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) 
    { 
      // Strict order is declaration order: levnr, namn, adress.
      if (aSerializer.RecordStrictOrder) 
      {
        levnr = aSerializer.ReadWideString("levnr");
        namn = aSerializer.ReadWideString("namn");
        // Read returns object, so the result is cast back; a null result passes the cast
        // unchanged.
        adress = (TLogAdress)aSerializer.Read("adress", typeof(TLogAdress), RemObjects.SDK.StreamingFormat.Default);
      }
      else 
      {
        // Non-strict order is alphabetical by name, adress, levnr, namn; keep it in step with the
        // non-strict branch of WriteComplex.
        adress = (TLogAdress)aSerializer.Read("adress", typeof(TLogAdress), RemObjects.SDK.StreamingFormat.Default);
        levnr = aSerializer.ReadWideString("levnr");
        namn = aSerializer.ReadWideString("namn");
      }
    }

    /// <summary>
    /// Mirrors ReadComplex; a new field has to be added in the matching position in all four
    /// branches, or values will no longer round-trip.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) 
    { 
      if (aSerializer.RecordStrictOrder) 
      {
        aSerializer.WriteWideString("levnr", levnr);
        aSerializer.WriteWideString("namn", namn);
        aSerializer.Write("adress", adress, typeof(TLogAdress), RemObjects.SDK.StreamingFormat.Default);
      }
      else 
      {
        // Same alphabetical sequence as the non-strict read, with the nested address first.
        aSerializer.Write("adress", adress, typeof(TLogAdress), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.WriteWideString("levnr", levnr);
        aSerializer.WriteWideString("namn", namn);
      }
    }

}; 


/// <summary>
/// Named by TLeverantor's Remotable attribute; ActivatorAttribute marks the class for the SDK.
/// </summary>
[ActivatorAttribute]
[ObfuscationAttribute(Exclude = true, ApplyToMembers = false)]
public class TLeverantor_Activator : RemObjects.SDK.TypeActivator 
{ 
  public TLeverantor_Activator() 
  {
  }

  override public object CreateInstance() 
  { 
    return new TLeverantor();
  }
}

/// <summary>
/// Two 64-bit counters and a string; Int64 holds counts above Int32.MaxValue (2,147,483,647)
/// without overflow.
/// </summary>
[Remotable(ActivatorClass=typeof(TSearchResult_Activator))]
[Obfuscation(Exclude = true)]
public class TSearchResult : ComplexType
{
    private Int64 __hitcount;
    virtual public Int64 hitcount {
      get { return __hitcount; }
      set { 
        __hitcount = value;
        this.TriggerPropertyChanged("hitcount");
      }
    }

    private Int64 __totalcount;
    virtual public Int64 totalcount {
      get { return __totalcount; }
      set { 
        __totalcount = value;
        this.TriggerPropertyChanged("totalcount");
      }
    }

    private String __amsg;
    [StreamAs(StreamingFormat.AnsiString)]
    virtual public String amsg {
      get { return __amsg; }
      set { 
        __amsg = value;
        this.TriggerPropertyChanged("amsg");
      }
    }

    /// <summary>
    /// Strict order reads hitcount, totalcount, amsg; the non-strict branch reads amsg first
    /// because it sorts before hitcount.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) 
    { 
      if (aSerializer.RecordStrictOrder) 
      {
        hitcount = aSerializer.ReadInt64("hitcount");
        totalcount = aSerializer.ReadInt64("totalcount");
        amsg = aSerializer.ReadWideString("amsg");
      }
      else 
      {
        amsg = aSerializer.ReadWideString("amsg");
        hitcount = aSerializer.ReadInt64("hitcount");
        totalcount = aSerializer.ReadInt64("totalcount");
      }
    }

    /// <summary>
    /// Writes in the same two sequences that ReadComplex reads; reordering only one of the two
    /// methods breaks the round trip when the order matters.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) 
    { 
      if (aSerializer.RecordStrictOrder) 
      {
        aSerializer.WriteInt64("hitcount", hitcount);
        aSerializer.WriteInt64("totalcount", totalcount);
        aSerializer.WriteWideString("amsg", amsg);
      }
      else 
      {
        aSerializer.WriteWideString("amsg", amsg);
        aSerializer.WriteInt64("hitcount", hitcount);
        aSerializer.WriteInt64("totalcount", totalcount);
      }
    }

}; 


/// <summary>
/// Field-less factory that TSearchResult's Remotable attribute names.
/// </summary>
[ObfuscationAttribute(Exclude = true, ApplyToMembers = false)]
[ActivatorAttribute]
public class TSearchResult_Activator : RemObjects.SDK.TypeActivator 
{ 
  public TSearchResult_Activator() 
  {
  }

  override public object CreateInstance() 
  { 
    return new TSearchResult();
  }
}

/// <summary>
/// Record of Kod and Namn; since declaration order already matches alphabetical order, both
/// branches of its read and write methods are identical.
/// </summary>
[Remotable(ActivatorClass=typeof(TReferens_Activator))]
[Obfuscation(Exclude = true)]
public class TReferens : ComplexType
{
    private String __Kod;
    [StreamAs(StreamingFormat.AnsiString)]
    virtual public String Kod {
      get { return __Kod; }
      set { 
        __Kod = value;
        this.TriggerPropertyChanged("Kod");
      }
    }

    private String __Namn;
    [StreamAs(StreamingFormat.AnsiString)]
    virtual public String Namn {
      get { return __Namn; }
      set { 
        __Namn = value;
        this.TriggerPropertyChanged("Namn");
      }
    }

    /// <summary>
    /// Both branches read Kod then Namn; a field added later may need a different position in each
    /// branch if its name does not sort last.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) 
    { 
      if (aSerializer.RecordStrictOrder) 
      {
        Kod = aSerializer.ReadWideString("Kod");
        Namn = aSerializer.ReadWideString("Namn");
      }
      else 
      {
        Kod = aSerializer.ReadWideString("Kod");
        Namn = aSerializer.ReadWideString("Namn");
      }
    }

    /// <summary>
    /// Identical branches for the same reason as in ReadComplex; the two methods still have to
    /// agree on any new field's position.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) 
    { 
      if (aSerializer.RecordStrictOrder) 
      {
        aSerializer.WriteWideString("Kod", Kod);
        aSerializer.WriteWideString("Namn", Namn);
      }
      else 
      {
        aSerializer.WriteWideString("Kod", Kod);
        aSerializer.WriteWideString("Namn", Namn);
      }
    }

}; 


/// <summary>
/// Factory named by TReferens's Remotable attribute.
/// </summary>
[ObfuscationAttribute(Exclude = true, ApplyToMembers = false)]
[ActivatorAttribute]
public class TReferens_Activator : RemObjects.SDK.TypeActivator 
{ 
  public TReferens_Activator() 
  {
  }

  override public object CreateInstance() 
  { 
    return new TReferens();
  }
}

/// <summary>
/// Pair of strings, code and plaintext, again declared in alphabetical order, so the strict and
/// non-strict layouts coincide.
/// </summary>
[Remotable(ActivatorClass=typeof(TCountryCode_Activator))]
[Obfuscation(Exclude = true)]
public class TCountryCode : ComplexType
{
    private String __code;
    [StreamAs(StreamingFormat.AnsiString)]
    virtual public String code {
      get { return __code; }
      set { 
        __code = value;
        this.TriggerPropertyChanged("code");
      }
    }

    private String __plaintext;
    [StreamAs(StreamingFormat.AnsiString)]
    virtual public String plaintext {
      get { return __plaintext; }
      set { 
        __plaintext = value;
        this.TriggerPropertyChanged("plaintext");
      }
    }

    /// <summary>
    /// Reads code then plaintext in either mode, matching WriteComplex below.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) 
    { 
      if (aSerializer.RecordStrictOrder) 
      {
        code = aSerializer.ReadWideString("code");
        plaintext = aSerializer.ReadWideString("plaintext");
      }
      else 
      {
        code = aSerializer.ReadWideString("code");
        plaintext = aSerializer.ReadWideString("plaintext");
      }
    }

    public override void WriteComplex(Serializer aSerializer) 
    { 
      if (aSerializer.RecordStrictOrder) 
      {
        aSerializer.WriteWideString("code", code);
        aSerializer.WriteWideString("plaintext", plaintext);
      }
      else 
      {
        aSerializer.WriteWideString("code", code);
        aSerializer.WriteWideString("plaintext", plaintext);
      }
    }

}; 


/// <summary>
/// Factory named by TCountryCode's Remotable attribute.
/// </summary>
[ObfuscationAttribute(Exclude = true, ApplyToMembers = false)]
[ActivatorAttribute]
public class TCountryCode_Activator : RemObjects.SDK.TypeActivator 
{ 
  public TCountryCode_Activator() 
  {
  }

  override public object CreateInstance() 
  { 
    return new TCountryCode();
  }
}

/// <summary>
/// Eight-string address record; TLeverantor embeds one in its adress property and streams it
/// through the generic Read and Write calls.
/// </summary>
[Remotable(ActivatorClass=typeof(TLogAdress_Activator))]
[Obfuscation(Exclude = true)]
public class TLogAdress : ComplexType
{
    private String __namn;
    [StreamAs(StreamingFormat.AnsiString)]
    virtual public String namn {
      get { return __namn; }
      set { 
        __namn = value;
        this.TriggerPropertyChanged("namn");
      }
    }

    /// <summary>
    /// This adress is a plain string, unlike TLeverantor.adress, which holds a whole TLogAdress.
    /// </summary>
    private String __adress;
    [StreamAs(StreamingFormat.AnsiString)]
    virtual public String adress {
      get { return __adress; }
      set { 
        __adress = value;
        this.TriggerPropertyChanged("adress");
      }
    }

    private String __adress2;
    [StreamAs(StreamingFormat.AnsiString)]
    virtual public String adress2 {
      get { return __adress2; }
      set { 
        __adress2 = value;
        this.TriggerPropertyChanged("adress2");
      }
    }

    private String __postnr;
    [StreamAs(StreamingFormat.AnsiString)]
    virtual public String postnr {
      get { return __postnr; }
      set { 
        __postnr = value;
        this.TriggerPropertyChanged("postnr");
      }
    }

    private String __ort;
    [StreamAs(StreamingFormat.AnsiString)]
    virtual public String ort {
      get { return __ort; }
      set { 
        __ort = value;
        this.TriggerPropertyChanged("ort");
      }
    }

    private String __landskod;
    [StreamAs(StreamingFormat.AnsiString)]
    virtual public String landskod {
      get { return __landskod; }
      set { 
        __landskod = value;
        this.TriggerPropertyChanged("landskod");
      }
    }

    private String __land;
    [StreamAs(StreamingFormat.AnsiString)]
    virtual public String land {
      get { return __land; }
      set { 
        __land = value;
        this.TriggerPropertyChanged("land");
      }
    }

    private String __eanlok;
    [StreamAs(StreamingFormat.AnsiString)]
    virtual public String eanlok {
      get { return __eanlok; }
      set { 
        __eanlok = value;
        this.TriggerPropertyChanged("eanlok");
      }
    }

    /// <summary>
    /// Strict order is declaration order: namn, adress, adress2, postnr, ort, landskod, land,
    /// eanlok.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) 
    { 
      if (aSerializer.RecordStrictOrder) 
      {
        namn = aSerializer.ReadWideString("namn");
        adress = aSerializer.ReadWideString("adress");
        adress2 = aSerializer.ReadWideString("adress2");
        postnr = aSerializer.ReadWideString("postnr");
        ort = aSerializer.ReadWideString("ort");
        landskod = aSerializer.ReadWideString("landskod");
        land = aSerializer.ReadWideString("land");
        eanlok = aSerializer.ReadWideString("eanlok");
      }
      else 
      {
        // Alphabetical order: adress comes before adress2 and land before landskod, because a name
        // sorts ahead of any longer name it is a prefix of.
        adress = aSerializer.ReadWideString("adress");
        adress2 = aSerializer.ReadWideString("adress2");
        eanlok = aSerializer.ReadWideString("eanlok");
        land = aSerializer.ReadWideString("land");
        landskod = aSerializer.ReadWideString("landskod");
        namn = aSerializer.ReadWideString("namn");
        ort = aSerializer.ReadWideString("ort");
        postnr = aSerializer.ReadWideString("postnr");
      }
    }

    /// <summary>
    /// Each branch must emit the fields in exactly the sequence of the matching ReadComplex branch.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) 
    { 
      if (aSerializer.RecordStrictOrder) 
      {
        aSerializer.WriteWideString("namn", namn);
        aSerializer.WriteWideString("adress", adress);
        aSerializer.WriteWideString("adress2", adress2);
        aSerializer.WriteWideString("postnr", postnr);
        aSerializer.WriteWideString("ort", ort);
        aSerializer.WriteWideString("landskod", landskod);
        aSerializer.WriteWideString("land", land);
        aSerializer.WriteWideString("eanlok", eanlok);
      }
      else 
      {
        // Same alphabetical sequence as the non-strict read, ending with postnr.
        aSerializer.WriteWideString("adress", adress);
        aSerializer.WriteWideString("adress2", adress2);
        aSerializer.WriteWideString("eanlok", eanlok);
        aSerializer.WriteWideString("land", land);
        aSerializer.WriteWideString("landskod", landskod);
        aSerializer.WriteWideString("namn", namn);
        aSerializer.WriteWideString("ort", ort);
        aSerializer.WriteWideString("postnr", postnr);
      }
    }

}; 


/// <summary>
/// Factory named by TLogAdress's Remotable attribute; the serializer can reach it both for a
/// top-level TLogAdress and for one nested in TLeverantor.
/// </summary>
[ObfuscationAttribute(Exclude = true, ApplyToMembers = false)]
[ActivatorAttribute]
public class TLogAdress_Activator : RemObjects.SDK.TypeActivator 
{ 
  public TLogAdress_Activator() 
  {
  }

  override public object CreateInstance() 
  { 
    return new TLogAdress();
  }
}

/// <summary>
/// Record of a Boolean flag, a TPrintMode and an Int32 copy count; no range check is applied, so
/// zero or negative PrintCopies values are stored and streamed as given.
/// </summary>
[Remotable(ActivatorClass=typeof(TLogPrinterSettings_Activator))]
[Obfuscation(Exclude = true)]
public class TLogPrinterSettings : ComplexType
{
    private Boolean __PrinterEnabled;
    virtual public Boolean PrinterEnabled {
      get { return __PrinterEnabled; }
      set { 
        __PrinterEnabled = value;
        this.TriggerPropertyChanged("PrinterEnabled");
      }
    }

    /// <summary>
    /// Typed as TPrintMode, so it is streamed through the generic Read and Write with its declared
    /// type rather than through a typed helper.
    /// </summary>
    private TPrintMode __PrinterMode;
    virtual public TPrintMode PrinterMode {
      get { return __PrinterMode; }
      set { 
        __PrinterMode = value;
        this.TriggerPropertyChanged("PrinterMode");
      }
    }

    private Int32 __PrintCopies;
    virtual public Int32 PrintCopies {
      get { return __PrintCopies; }
      set { 
        __PrintCopies = value;
        this.TriggerPropertyChanged("PrintCopies");
      }
    }

    /// <summary>
    /// Strict order is declaration order: PrinterEnabled, PrinterMode, PrintCopies.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) 
    { 
      if (aSerializer.RecordStrictOrder) 
      {
        PrinterEnabled = aSerializer.ReadBoolean("PrinterEnabled");
        // Read returns object, and the result is cast back to TPrintMode.
        PrinterMode = (TPrintMode)aSerializer.Read("PrinterMode", typeof(TPrintMode), RemObjects.SDK.StreamingFormat.Default);
        PrintCopies = aSerializer.ReadInt32("PrintCopies");
      }
      else 
      {
        // PrintCopies comes first here because the comparison with PrinterEnabled is decided at
        // the sixth character, where 'C' sorts before 'e' both by ordinal value and ignoring case.
        PrintCopies = aSerializer.ReadInt32("PrintCopies");
        PrinterEnabled = aSerializer.ReadBoolean("PrinterEnabled");
        PrinterMode = (TPrintMode)aSerializer.Read("PrinterMode", typeof(TPrintMode), RemObjects.SDK.StreamingFormat.Default);
      }
    }

    /// <summary>
    /// Must match ReadComplex in both modes; moving PrintCopies in only one of the two methods
    /// would mismatch the fields.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) 
    { 
      if (aSerializer.RecordStrictOrder) 
      {
        aSerializer.WriteBoolean("PrinterEnabled", PrinterEnabled);
        aSerializer.Write("PrinterMode", PrinterMode, typeof(TPrintMode), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.WriteInt32("PrintCopies", PrintCopies);
      }
      else 
      {
        // Same alphabetical sequence as the non-strict read: PrintCopies, PrinterEnabled,
        // PrinterMode.
        aSerializer.WriteInt32("PrintCopies", PrintCopies);
        aSerializer.WriteBoolean("PrinterEnabled", PrinterEnabled);
        aSerializer.Write("PrinterMode", PrinterMode, typeof(TPrintMode), RemObjects.SDK.StreamingFormat.Default);
      }
    }

}; 


/// <summary>
/// Factory named by TLogPrinterSettings's Remotable attribute.
/// </summary>
[ObfuscationAttribute(Exclude = true, ApplyToMembers = false)]
[ActivatorAttribute]
public class TLogPrinterSettings_Activator : RemObjects.SDK.TypeActivator 
{ 
  public TLogPrinterSettings_Activator() 
  {
  }

  override public object CreateInstance() 
  { 
    return new TLogPrinterSettings();
  }
}

/// <summary>
/// Two strings, bestnr and lev, declared in alphabetical order, so both streaming modes use the
/// same layout.
/// </summary>
[Remotable(ActivatorClass=typeof(TCreatedBest_Activator))]
[Obfuscation(Exclude = true)]
public class TCreatedBest : ComplexType
{
    private String __bestnr;
    [StreamAs(StreamingFormat.AnsiString)]
    virtual public String bestnr {
      get { return __bestnr; }
      set { 
        __bestnr = value;
        this.TriggerPropertyChanged("bestnr");
      }
    }

    private String __lev;
    [StreamAs(StreamingFormat.AnsiString)]
    virtual public String lev {
      get { return __lev; }
      set { 
        __lev = value;
        this.TriggerPropertyChanged("lev");
      }
    }

    /// <summary>
    /// Reads bestnr then lev in either mode.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) 
    { 
      if (aSerializer.RecordStrictOrder) 
      {
        bestnr = aSerializer.ReadWideString("bestnr");
        lev = aSerializer.ReadWideString("lev");
      }
      else 
      {
        bestnr = aSerializer.ReadWideString("bestnr");
        lev = aSerializer.ReadWideString("lev");
      }
    }

    /// <summary>
    /// Writes bestnr then lev in either mode, matching ReadComplex.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) 
    { 
      if (aSerializer.RecordStrictOrder) 
      {
        aSerializer.WriteWideString("bestnr", bestnr);
        aSerializer.WriteWideString("lev", lev);
      }
      else 
      {
        aSerializer.WriteWideString("bestnr", bestnr);
        aSerializer.WriteWideString("lev", lev);
      }
    }

}; 


/// <summary>
/// Factory named by TCreatedBest's Remotable attribute.
/// </summary>
[ObfuscationAttribute(Exclude = true, ApplyToMembers = false)]
[ActivatorAttribute]
public class TCreatedBest_Activator : RemObjects.SDK.TypeActivator 
{ 
  public TCreatedBest_Activator() 
  {
  }

  override public object CreateInstance() 
  { 
    return new TCreatedBest();
  }
}

/// <summary>
/// Two strings, code and name, declared in alphabetical order, so the strict and non-strict layouts
/// are the same.
/// </summary>
[Remotable(ActivatorClass=typeof(TDispatcher_Activator))]
[Obfuscation(Exclude = true)]
public class TDispatcher : ComplexType
{
    private String __code;
    [StreamAs(StreamingFormat.AnsiString)]
    virtual public String code {
      get { return __code; }
      set { 
        __code = value;
        this.TriggerPropertyChanged("code");
      }
    }

    private String __name;
    [StreamAs(StreamingFormat.AnsiString)]
    virtual public String name {
      get { return __name; }
      set { 
        __name = value;
        this.TriggerPropertyChanged("name");
      }
    }

    /// <summary>
    /// Reads code then name in either mode.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) 
    { 
      if (aSerializer.RecordStrictOrder) 
      {
        code = aSerializer.ReadWideString("code");
        name = aSerializer.ReadWideString("name");
      }
      else 
      {
        code = aSerializer.ReadWideString("code");
        name = aSerializer.ReadWideString("name");
      }
    }

    /// <summary>
    /// Writes code then name in either mode, matching ReadComplex.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) 
    { 
      if (aSerializer.RecordStrictOrder) 
      {
        aSerializer.WriteWideString("code", code);
        aSerializer.WriteWideString("name", name);
      }
      else 
      {
        aSerializer.WriteWideString("code", code);
        aSerializer.WriteWideString("name", name);
      }
    }

}; 


/// <summary>
/// Factory named by TDispatcher's Remotable attribute.
/// </summary>
[ObfuscationAttribute(Exclude = true, ApplyToMembers = false)]
[ActivatorAttribute]
public class TDispatcher_Activator : RemObjects.SDK.TypeActivator 
{ 
  public TDispatcher_Activator() 
  {
  }

  /// <summary>
  /// Returns a new TDispatcher on every call, as each activator here does for its own type.
  /// </summary>
  override public object CreateInstance() 
  { 
    return new TDispatcher();
  }
}

}
