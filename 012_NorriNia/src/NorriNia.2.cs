/*
 * Defines five data classes for the RemObjects SDK that are exchanged as remotable complex types.
 * Each class has a matching activator class named in its Remotable attribute, so the framework can
 * create an empty instance of it. Every property setter stores the value and then raises a
 * property-changed notification carrying the property's name. The serializer calls ReadComplex and
 * WriteComplex, and both branch on RecordStrictOrder: when it is set, fields go in declaration
 * order; otherwise they go in alphabetical order of their names. Each read sequence mirrors its
 * write sequence field for field. TInkommandeFS ties the pieces together by holding one
 * TInkommandeFSHuvud and an array of TInkommandeFSRad, and hands both back to the serializer.
 */
namespace NorriNia {
  using System;
  using System.Reflection;
  using RemObjects.SDK;
  using RemObjects.SDK.Types;
  using RemObjects.SDK.Server;
  using RemObjects.SDK.Client;
    
  
  /// <summary>
  /// A flat record of thirteen fields (a flag, strings, two doubles, a date and an integer) with no
  /// nested complex types; the Remotable attribute links it to TBestRad_Activator, which supplies
  /// new instances of it.
  /// </summary>
  [Remotable(ActivatorClass=typeof(TBestRad_Activator))]
  [System.Reflection.Obfuscation(Exclude=true)]
  public class TBestRad : ComplexType {
    
    /// <summary>
    /// Until a setter or ReadComplex assigns them, these fields hold their type defaults: false for
    /// the flag, null for the strings, 0 for the doubles and radnr, and DateTime.MinValue for the
    /// date, and WriteComplex streams those defaults as they are.
    /// </summary>
    private bool __textrad;
    private String __artnr;
    private String __streckkod;
    private String __levartnr;
    private Double __bestallt;
    private Double __vantas;
    private String __enhet;
    private String __text;
    private String __annanbenamning;
    private String __kortnamn;
    private DateTime __leveransdatum;
    private Int32 __radnr;
    private String __leverantor;

    /// <summary>
    /// As with every property in these classes, the setter neither validates the value nor compares
    /// it with the old one, so assigning an unchanged value still raises the notification;
    /// ReadComplex assigns through these setters, so deserializing one instance raises one
    /// notification per field.
    /// </summary>
    public virtual bool textrad {
      get {
        return __textrad;
      }
      set {
        __textrad = value;
        TriggerPropertyChanged("textrad");
      }
    }
    
    /// <summary>
    /// The WideString format declared here matches the ReadWideString and WriteWideString calls
    /// used for this field in both serialization methods, so the attribute and those calls should
    /// be kept in step.
    /// </summary>
    [StreamAs(StreamingFormat.WideString)]
    public virtual String artnr {
      get {
        return __artnr;
      }
      set {
        __artnr = value;
        TriggerPropertyChanged("artnr");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String streckkod {
      get {
        return __streckkod;
      }
      set {
        __streckkod = value;
        TriggerPropertyChanged("streckkod");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String levartnr {
      get {
        return __levartnr;
      }
      set {
        __levartnr = value;
        TriggerPropertyChanged("levartnr");
      }
    }
    
    /// <summary>
    /// Doubles are streamed with ReadDouble and WriteDouble and carry no StreamAs attribute; the
    /// setter has no range check, so negative, zero or NaN quantities are stored and sent
    /// unchanged.
    /// </summary>
    public virtual Double bestallt {
      get {
        return __bestallt;
      }
      set {
        __bestallt = value;
        TriggerPropertyChanged("bestallt");
      }
    }
    
    public virtual Double vantas {
      get {
        return __vantas;
      }
      set {
        __vantas = value;
        TriggerPropertyChanged("vantas");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String enhet {
      get {
        return __enhet;
      }
      set {
        __enhet = value;
        TriggerPropertyChanged("enhet");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String text {
      get {
        return __text;
      }
      set {
        __text = value;
        TriggerPropertyChanged("text");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String annanbenamning {
      get {
        return __annanbenamning;
      }
      set {
        __annanbenamning = value;
        TriggerPropertyChanged("annanbenamning");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String kortnamn {
      get {
        return __kortnamn;
      }
      set {
        __kortnamn = value;
        TriggerPropertyChanged("kortnamn");
      }
    }
    
    /// <summary>
    /// An unset date stays DateTime.MinValue and is written like any other date; nothing in this
    /// class treats that value as missing.
    /// </summary>
    public virtual DateTime leveransdatum {
      get {
        return __leveransdatum;
      }
      set {
        __leveransdatum = value;
        TriggerPropertyChanged("leveransdatum");
      }
    }
    
    /// <summary>
    /// Int32 and int are the same type in C#, so the casts around ReadInt32 and WriteInt32 in the
    /// serialization methods leave the value unchanged, for example radnr 7 is written and read
    /// back as 7.
    /// </summary>
    public virtual Int32 radnr {
      get {
        return __radnr;
      }
      set {
        __radnr = value;
        TriggerPropertyChanged("radnr");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String leverantor {
      get {
        return __leverantor;
      }
      set {
        __leverantor = value;
        TriggerPropertyChanged("leverantor");
      }
    }
    
    /// <summary>
    /// Fills this instance from aSerializer by assigning each property in turn; the order of reads
    /// in each branch matches the order of writes in the same branch of WriteComplex, so a field
    /// added, removed or moved must change in both methods at the same position.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      // Strict order follows the declaration sequence, starting with textrad and ending with
      // leverantor.
      if (aSerializer.RecordStrictOrder) {
        this.textrad = aSerializer.ReadBoolean("textrad");
        this.artnr = aSerializer.ReadWideString("artnr");
        this.streckkod = aSerializer.ReadWideString("streckkod");
        this.levartnr = aSerializer.ReadWideString("levartnr");
        this.bestallt = aSerializer.ReadDouble("bestallt");
        this.vantas = aSerializer.ReadDouble("vantas");
        this.enhet = aSerializer.ReadWideString("enhet");
        this.text = aSerializer.ReadWideString("text");
        this.annanbenamning = aSerializer.ReadWideString("annanbenamning");
        this.kortnamn = aSerializer.ReadWideString("kortnamn");
        this.leveransdatum = aSerializer.ReadDateTime("leveransdatum");
        this.radnr = (Int32)(aSerializer.ReadInt32("radnr"));
        this.leverantor = aSerializer.ReadWideString("leverantor");
      }
      else {
        // Name order is alphabetical: for example, leveransdatum comes before leverantor because
        // 's' sorts before 't', and text comes before textrad because a prefix sorts first. A new
        // field must be slotted into its alphabetical place here and in WriteComplex.
        this.annanbenamning = aSerializer.ReadWideString("annanbenamning");
        this.artnr = aSerializer.ReadWideString("artnr");
        this.bestallt = aSerializer.ReadDouble("bestallt");
        this.enhet = aSerializer.ReadWideString("enhet");
        this.kortnamn = aSerializer.ReadWideString("kortnamn");
        this.levartnr = aSerializer.ReadWideString("levartnr");
        this.leveransdatum = aSerializer.ReadDateTime("leveransdatum");
        this.leverantor = aSerializer.ReadWideString("leverantor");
        this.radnr = (Int32)(aSerializer.ReadInt32("radnr"));
        this.streckkod = aSerializer.ReadWideString("streckkod");
        this.text = aSerializer.ReadWideString("text");
        this.textrad = aSerializer.ReadBoolean("textrad");
        this.vantas = aSerializer.ReadDouble("vantas");
      }
    }
    
    /// <summary>
    /// Streams all thirteen fields to aSerializer, using the same two sequences that ReadComplex
    /// expects; the branch is chosen per call from RecordStrictOrder, so one instance can be
    /// written in either order.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        aSerializer.WriteBoolean("textrad", this.textrad);
        aSerializer.WriteWideString("artnr", this.artnr);
        aSerializer.WriteWideString("streckkod", this.streckkod);
        aSerializer.WriteWideString("levartnr", this.levartnr);
        aSerializer.WriteDouble("bestallt", this.bestallt);
        aSerializer.WriteDouble("vantas", this.vantas);
        aSerializer.WriteWideString("enhet", this.enhet);
        aSerializer.WriteWideString("text", this.text);
        aSerializer.WriteWideString("annanbenamning", this.annanbenamning);
        aSerializer.WriteWideString("kortnamn", this.kortnamn);
        aSerializer.WriteDateTime("leveransdatum", this.leveransdatum);
        aSerializer.WriteInt32("radnr", ((int)(this.radnr)));
        aSerializer.WriteWideString("leverantor", this.leverantor);
      }
      else {
        // Alphabetical branch, field for field the same sequence as the name-ordered reads in
        // ReadComplex.
        aSerializer.WriteWideString("annanbenamning", this.annanbenamning);
        aSerializer.WriteWideString("artnr", this.artnr);
        aSerializer.WriteDouble("bestallt", this.bestallt);
        aSerializer.WriteWideString("enhet", this.enhet);
        aSerializer.WriteWideString("kortnamn", this.kortnamn);
        aSerializer.WriteWideString("levartnr", this.levartnr);
        aSerializer.WriteDateTime("leveransdatum", this.leveransdatum);
        aSerializer.WriteWideString("leverantor", this.leverantor);
        aSerializer.WriteInt32("radnr", ((int)(this.radnr)));
        aSerializer.WriteWideString("streckkod", this.streckkod);
        aSerializer.WriteWideString("text", this.text);
        aSerializer.WriteBoolean("textrad", this.textrad);
        aSerializer.WriteDouble("vantas", this.vantas);
      }
    }
  }
  
  /// <summary>
  /// CreateInstance returns a new TBestRad with every field at its default; the fields are filled
  /// only when ReadComplex runs on it.
  /// </summary>
  [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=false)]
  [Activator]
  public class TBestRad_Activator : TypeActivator {
    
    public override Object CreateInstance() {
      return new TBestRad();
    }
  }
  
  /// <summary>
  /// Holds twelve fields: seven strings, two dates, a flag and two TLogAdress values. The two
  /// addresses are the only members streamed through the serializer's generic Read and Write with
  /// an explicit type, rather than through a typed method.
  /// </summary>
  [Remotable(ActivatorClass=typeof(TBestHuvud_Activator))]
  [System.Reflection.Obfuscation(Exclude=true)]
  public class TBestHuvud : ComplexType {
    
    private String __bestnr;
    private String __levnr;
    private String __levnamn;
    private String __levorder;
    private String __erref;
    private String __varref;
    private String __kontraktsnr;
    private DateTime __bestdatum;
    private DateTime __levdatum;
    /// <summary>
    /// Both address fields are handed to the serializer together with typeof(TLogAdress), so how
    /// their content is laid out is decided by that type's own streaming and not by this class.
    /// </summary>
    private TLogAdress __fakturaadress;
    private TLogAdress __leveransadress;
    /// <summary>
    /// The flag is stored and streamed like any other field; assigning leveransadress does not
    /// change it, so any link between the two is up to the caller.
    /// </summary>
    private bool __levadress_andrad;
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String bestnr {
      get {
        return __bestnr;
      }
      set {
        __bestnr = value;
        TriggerPropertyChanged("bestnr");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String levnr {
      get {
        return __levnr;
      }
      set {
        __levnr = value;
        TriggerPropertyChanged("levnr");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String levnamn {
      get {
        return __levnamn;
      }
      set {
        __levnamn = value;
        TriggerPropertyChanged("levnamn");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String levorder {
      get {
        return __levorder;
      }
      set {
        __levorder = value;
        TriggerPropertyChanged("levorder");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String erref {
      get {
        return __erref;
      }
      set {
        __erref = value;
        TriggerPropertyChanged("erref");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String varref {
      get {
        return __varref;
      }
      set {
        __varref = value;
        TriggerPropertyChanged("varref");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String kontraktsnr {
      get {
        return __kontraktsnr;
      }
      set {
        __kontraktsnr = value;
        TriggerPropertyChanged("kontraktsnr");
      }
    }
    
    public virtual DateTime bestdatum {
      get {
        return __bestdatum;
      }
      set {
        __bestdatum = value;
        TriggerPropertyChanged("bestdatum");
      }
    }
    
    public virtual DateTime levdatum {
      get {
        return __levdatum;
      }
      set {
        __levdatum = value;
        TriggerPropertyChanged("levdatum");
      }
    }
    
    public virtual TLogAdress fakturaadress {
      get {
        return __fakturaadress;
      }
      set {
        __fakturaadress = value;
        TriggerPropertyChanged("fakturaadress");
      }
    }
    
    public virtual TLogAdress leveransadress {
      get {
        return __leveransadress;
      }
      set {
        __leveransadress = value;
        TriggerPropertyChanged("leveransadress");
      }
    }
    
    public virtual bool levadress_andrad {
      get {
        return __levadress_andrad;
      }
      set {
        __levadress_andrad = value;
        TriggerPropertyChanged("levadress_andrad");
      }
    }
    
    /// <summary>
    /// Reads the twelve fields back. The two address values come from aSerializer.Read with the
    /// expected type and are cast to TLogAdress, so if the serializer yields an object of another
    /// type, the cast throws InvalidCastException before the property is assigned.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        this.bestnr = aSerializer.ReadWideString("bestnr");
        this.levnr = aSerializer.ReadWideString("levnr");
        this.levnamn = aSerializer.ReadWideString("levnamn");
        this.levorder = aSerializer.ReadWideString("levorder");
        this.erref = aSerializer.ReadWideString("erref");
        this.varref = aSerializer.ReadWideString("varref");
        this.kontraktsnr = aSerializer.ReadWideString("kontraktsnr");
        this.bestdatum = aSerializer.ReadDateTime("bestdatum");
        this.levdatum = aSerializer.ReadDateTime("levdatum");
        this.fakturaadress = ((TLogAdress)(aSerializer.Read("fakturaadress", typeof(TLogAdress), StreamingFormat.Default)));
        this.leveransadress = ((TLogAdress)(aSerializer.Read("leveransadress", typeof(TLogAdress), StreamingFormat.Default)));
        this.levadress_andrad = aSerializer.ReadBoolean("levadress_andrad");
      }
      else {
        // Alphabetical branch: bestdatum precedes bestnr ('d' before 'n'), and within the lev
        // group levadress_andrad, levdatum, leveransadress, levnamn, levnr and levorder are
        // ordered letter by letter in the same way.
        this.bestdatum = aSerializer.ReadDateTime("bestdatum");
        this.bestnr = aSerializer.ReadWideString("bestnr");
        this.erref = aSerializer.ReadWideString("erref");
        this.fakturaadress = ((TLogAdress)(aSerializer.Read("fakturaadress", typeof(TLogAdress), StreamingFormat.Default)));
        this.kontraktsnr = aSerializer.ReadWideString("kontraktsnr");
        this.levadress_andrad = aSerializer.ReadBoolean("levadress_andrad");
        this.levdatum = aSerializer.ReadDateTime("levdatum");
        this.leveransadress = ((TLogAdress)(aSerializer.Read("leveransadress", typeof(TLogAdress), StreamingFormat.Default)));
        this.levnamn = aSerializer.ReadWideString("levnamn");
        this.levnr = aSerializer.ReadWideString("levnr");
        this.levorder = aSerializer.ReadWideString("levorder");
        this.varref = aSerializer.ReadWideString("varref");
      }
    }
    
    /// <summary>
    /// Writes the same twelve fields in the two orders ReadComplex reads them. The addresses go
    /// through the generic Write with StreamingFormat.Default and their declared type, which
    /// matches the generic Read used on the reading side.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        aSerializer.WriteWideString("bestnr", this.bestnr);
        aSerializer.WriteWideString("levnr", this.levnr);
        aSerializer.WriteWideString("levnamn", this.levnamn);
        aSerializer.WriteWideString("levorder", this.levorder);
        aSerializer.WriteWideString("erref", this.erref);
        aSerializer.WriteWideString("varref", this.varref);
        aSerializer.WriteWideString("kontraktsnr", this.kontraktsnr);
        aSerializer.WriteDateTime("bestdatum", this.bestdatum);
        aSerializer.WriteDateTime("levdatum", this.levdatum);
        aSerializer.Write("fakturaadress", this.fakturaadress, typeof(TLogAdress), StreamingFormat.Default);
        aSerializer.Write("leveransadress", this.leveransadress, typeof(TLogAdress), StreamingFormat.Default);
        aSerializer.WriteBoolean("levadress_andrad", this.levadress_andrad);
      }
      else {
        // Alphabetical branch; the two address writes sit between other fields by name, not
        // grouped together, so their position here must match the reads exactly.
        aSerializer.WriteDateTime("bestdatum", this.bestdatum);
        aSerializer.WriteWideString("bestnr", this.bestnr);
        aSerializer.WriteWideString("erref", this.erref);
        aSerializer.Write("fakturaadress", this.fakturaadress, typeof(TLogAdress), StreamingFormat.Default);
        aSerializer.WriteWideString("kontraktsnr", this.kontraktsnr);
        aSerializer.WriteBoolean("levadress_andrad", this.levadress_andrad);
        aSerializer.WriteDateTime("levdatum", this.levdatum);
        aSerializer.Write("leveransadress", this.leveransadress, typeof(TLogAdress), StreamingFormat.Default);
        aSerializer.WriteWideString("levnamn", this.levnamn);
        aSerializer.WriteWideString("levnr", this.levnr);
        aSerializer.WriteWideString("levorder", this.levorder);
        aSerializer.WriteWideString("varref", this.varref);
      }
    }
  }
  
  /// <summary>
  /// CreateInstance returns a new TBestHuvud whose string and address fields are unset and whose
  /// dates are DateTime.MinValue until ReadComplex fills them.
  /// </summary>
  [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=false)]
  [Activator]
  public class TBestHuvud_Activator : TypeActivator {
    
    public override Object CreateInstance() {
      return new TBestHuvud();
    }
  }
  
  /// <summary>
  /// Holds nine fields, seven strings and two dates, with no nested types; TInkommandeFS streams
  /// one of these under the name huvud.
  /// </summary>
  [Remotable(ActivatorClass=typeof(TInkommandeFSHuvud_Activator))]
  [System.Reflection.Obfuscation(Exclude=true)]
  public class TInkommandeFSHuvud : ComplexType {
    
    private String __levnr;
    /// <summary>
    /// Both dates default to DateTime.MinValue when never assigned, and they are written out in
    /// that form.
    /// </summary>
    private DateTime __ankomstdatum;
    private DateTime __foljesedeldatum;
    private String __foljesedelsnr;
    private String __resenh;
    private String __projekt;
    /// <summary>
    /// Three separate string fields rather than an array, each streamed under its own name, so
    /// adding another means a new property plus an entry in all four serialization branches at the
    /// right place.
    /// </summary>
    private String __anm1;
    private String __anm2;
    private String __anm3;

    [StreamAs(StreamingFormat.WideString)]
    public virtual String levnr {
      get {
        return __levnr;
      }
      set {
        __levnr = value;
        TriggerPropertyChanged("levnr");
      }
    }
    
    public virtual DateTime ankomstdatum {
      get {
        return __ankomstdatum;
      }
      set {
        __ankomstdatum = value;
        TriggerPropertyChanged("ankomstdatum");
      }
    }
    
    public virtual DateTime foljesedeldatum {
      get {
        return __foljesedeldatum;
      }
      set {
        __foljesedeldatum = value;
        TriggerPropertyChanged("foljesedeldatum");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String foljesedelsnr {
      get {
        return __foljesedelsnr;
      }
      set {
        __foljesedelsnr = value;
        TriggerPropertyChanged("foljesedelsnr");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String resenh {
      get {
        return __resenh;
      }
      set {
        __resenh = value;
        TriggerPropertyChanged("resenh");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String projekt {
      get {
        return __projekt;
      }
      set {
        __projekt = value;
        TriggerPropertyChanged("projekt");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String anm1 {
      get {
        return __anm1;
      }
      set {
        __anm1 = value;
        TriggerPropertyChanged("anm1");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String anm2 {
      get {
        return __anm2;
      }
      set {
        __anm2 = value;
        TriggerPropertyChanged("anm2");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String anm3 {
      get {
        return __anm3;
      }
      set {
        __anm3 = value;
        TriggerPropertyChanged("anm3");
      }
    }
    
    /// <summary>
    /// Reads the nine fields. In strict order the sequence runs from levnr through anm3 exactly as
    /// declared, matching the strict branch of WriteComplex.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        this.levnr = aSerializer.ReadWideString("levnr");
        this.ankomstdatum = aSerializer.ReadDateTime("ankomstdatum");
        this.foljesedeldatum = aSerializer.ReadDateTime("foljesedeldatum");
        this.foljesedelsnr = aSerializer.ReadWideString("foljesedelsnr");
        this.resenh = aSerializer.ReadWideString("resenh");
        this.projekt = aSerializer.ReadWideString("projekt");
        this.anm1 = aSerializer.ReadWideString("anm1");
        this.anm2 = aSerializer.ReadWideString("anm2");
        this.anm3 = aSerializer.ReadWideString("anm3");
      }
      else {
        // Alphabetical branch: ankomstdatum precedes anm1 because 'k' sorts before 'm', and
        // foljesedeldatum precedes foljesedelsnr because 'd' sorts before 's'.
        this.ankomstdatum = aSerializer.ReadDateTime("ankomstdatum");
        this.anm1 = aSerializer.ReadWideString("anm1");
        this.anm2 = aSerializer.ReadWideString("anm2");
        this.anm3 = aSerializer.ReadWideString("anm3");
        this.foljesedeldatum = aSerializer.ReadDateTime("foljesedeldatum");
        this.foljesedelsnr = aSerializer.ReadWideString("foljesedelsnr");
        this.levnr = aSerializer.ReadWideString("levnr");
        this.projekt = aSerializer.ReadWideString("projekt");
        this.resenh = aSerializer.ReadWideString("resenh");
      }
    }
    
    /// <summary>
    /// Writes the nine fields in the same two sequences ReadComplex expects; none of them is
    /// checked for null or empty before it is written.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        aSerializer.WriteWideString("levnr", this.levnr);
        aSerializer.WriteDateTime("ankomstdatum", this.ankomstdatum);
        aSerializer.WriteDateTime("foljesedeldatum", this.foljesedeldatum);
        aSerializer.WriteWideString("foljesedelsnr", this.foljesedelsnr);
        aSerializer.WriteWideString("resenh", this.resenh);
        aSerializer.WriteWideString("projekt", this.projekt);
        aSerializer.WriteWideString("anm1", this.anm1);
        aSerializer.WriteWideString("anm2", this.anm2);
        aSerializer.WriteWideString("anm3", this.anm3);
      }
      else {
        aSerializer.WriteDateTime("ankomstdatum", this.ankomstdatum);
        aSerializer.WriteWideString("anm1", this.anm1);
        aSerializer.WriteWideString("anm2", this.anm2);
        aSerializer.WriteWideString("anm3", this.anm3);
        aSerializer.WriteDateTime("foljesedeldatum", this.foljesedeldatum);
        aSerializer.WriteWideString("foljesedelsnr", this.foljesedelsnr);
        aSerializer.WriteWideString("levnr", this.levnr);
        aSerializer.WriteWideString("projekt", this.projekt);
        aSerializer.WriteWideString("resenh", this.resenh);
      }
    }
  }
  
  /// <summary>
  /// CreateInstance returns a new, empty TInkommandeFSHuvud, which is what the framework receives
  /// when it builds the huvud member of TInkommandeFS.
  /// </summary>
  [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=false)]
  [Activator]
  public class TInkommandeFSHuvud_Activator : TypeActivator {
    
    public override Object CreateInstance() {
      return new TInkommandeFSHuvud();
    }
  }
  
  /// <summary>
  /// Holds eleven fields for one element of TInkommandeFS.rader. bestnr and ursprradnr are plain
  /// values here, and nothing in this class looks them up in or checks them against any other
  /// object.
  /// </summary>
  [Remotable(ActivatorClass=typeof(TInkommandeFSRad_Activator))]
  [System.Reflection.Obfuscation(Exclude=true)]
  public class TInkommandeFSRad : ComplexType {
    
    private String __bestnr;
    private Int32 __ursprradnr;
    private String __artnr;
    private String __levartnr;
    private String __streckkod;
    /// <summary>
    /// The setters enforce no relation between lev and rest; each is stored and streamed on its
    /// own, so any sum or difference between them is the caller's concern.
    /// </summary>
    private Double __lev;
    private Double __rest;
    private String __resenh;
    private String __projekt;
    private bool __textrad;
    private String __text;
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String bestnr {
      get {
        return __bestnr;
      }
      set {
        __bestnr = value;
        TriggerPropertyChanged("bestnr");
      }
    }
    
    public virtual Int32 ursprradnr {
      get {
        return __ursprradnr;
      }
      set {
        __ursprradnr = value;
        TriggerPropertyChanged("ursprradnr");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String artnr {
      get {
        return __artnr;
      }
      set {
        __artnr = value;
        TriggerPropertyChanged("artnr");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String levartnr {
      get {
        return __levartnr;
      }
      set {
        __levartnr = value;
        TriggerPropertyChanged("levartnr");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String streckkod {
      get {
        return __streckkod;
      }
      set {
        __streckkod = value;
        TriggerPropertyChanged("streckkod");
      }
    }
    
    public virtual Double lev {
      get {
        return __lev;
      }
      set {
        __lev = value;
        TriggerPropertyChanged("lev");
      }
    }
    
    public virtual Double rest {
      get {
        return __rest;
      }
      set {
        __rest = value;
        TriggerPropertyChanged("rest");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String resenh {
      get {
        return __resenh;
      }
      set {
        __resenh = value;
        TriggerPropertyChanged("resenh");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String projekt {
      get {
        return __projekt;
      }
      set {
        __projekt = value;
        TriggerPropertyChanged("projekt");
      }
    }
    
    public virtual bool textrad {
      get {
        return __textrad;
      }
      set {
        __textrad = value;
        TriggerPropertyChanged("textrad");
      }
    }
    
    [StreamAs(StreamingFormat.WideString)]
    public virtual String text {
      get {
        return __text;
      }
      set {
        __text = value;
        TriggerPropertyChanged("text");
      }
    }
    
    /// <summary>
    /// Reads the eleven fields. The strict branch follows declaration order from bestnr to text,
    /// mirroring the strict branch of WriteComplex.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        this.bestnr = aSerializer.ReadWideString("bestnr");
        this.ursprradnr = (Int32)(aSerializer.ReadInt32("ursprradnr"));
        this.artnr = aSerializer.ReadWideString("artnr");
        this.levartnr = aSerializer.ReadWideString("levartnr");
        this.streckkod = aSerializer.ReadWideString("streckkod");
        this.lev = aSerializer.ReadDouble("lev");
        this.rest = aSerializer.ReadDouble("rest");
        this.resenh = aSerializer.ReadWideString("resenh");
        this.projekt = aSerializer.ReadWideString("projekt");
        this.textrad = aSerializer.ReadBoolean("textrad");
        this.text = aSerializer.ReadWideString("text");
      }
      else {
        // Alphabetical branch: resenh precedes rest because 'e' sorts before 't' at the fourth
        // letter, text precedes textrad as its prefix, and ursprradnr, starting with 'u', comes
        // last.
        this.artnr = aSerializer.ReadWideString("artnr");
        this.bestnr = aSerializer.ReadWideString("bestnr");
        this.lev = aSerializer.ReadDouble("lev");
        this.levartnr = aSerializer.ReadWideString("levartnr");
        this.projekt = aSerializer.ReadWideString("projekt");
        this.resenh = aSerializer.ReadWideString("resenh");
        this.rest = aSerializer.ReadDouble("rest");
        this.streckkod = aSerializer.ReadWideString("streckkod");
        this.text = aSerializer.ReadWideString("text");
        this.textrad = aSerializer.ReadBoolean("textrad");
        this.ursprradnr = (Int32)(aSerializer.ReadInt32("ursprradnr"));
      }
    }
    
    /// <summary>
    /// Writes the eleven fields in the two sequences ReadComplex expects; adding a field means
    /// placing it by declaration in the strict branch and by name in the other, in both methods.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        aSerializer.WriteWideString("bestnr", this.bestnr);
        aSerializer.WriteInt32("ursprradnr", ((int)(this.ursprradnr)));
        aSerializer.WriteWideString("artnr", this.artnr);
        aSerializer.WriteWideString("levartnr", this.levartnr);
        aSerializer.WriteWideString("streckkod", this.streckkod);
        aSerializer.WriteDouble("lev", this.lev);
        aSerializer.WriteDouble("rest", this.rest);
        aSerializer.WriteWideString("resenh", this.resenh);
        aSerializer.WriteWideString("projekt", this.projekt);
        aSerializer.WriteBoolean("textrad", this.textrad);
        aSerializer.WriteWideString("text", this.text);
      }
      else {
        aSerializer.WriteWideString("artnr", this.artnr);
        aSerializer.WriteWideString("bestnr", this.bestnr);
        aSerializer.WriteDouble("lev", this.lev);
        aSerializer.WriteWideString("levartnr", this.levartnr);
        aSerializer.WriteWideString("projekt", this.projekt);
        aSerializer.WriteWideString("resenh", this.resenh);
        aSerializer.WriteDouble("rest", this.rest);
        aSerializer.WriteWideString("streckkod", this.streckkod);
        aSerializer.WriteWideString("text", this.text);
        aSerializer.WriteBoolean("textrad", this.textrad);
        aSerializer.WriteInt32("ursprradnr", ((int)(this.ursprradnr)));
      }
    }
  }
  
  /// <summary>
  /// CreateInstance returns a new, empty TInkommandeFSRad, which is used for each element when the
  /// rader array is rebuilt.
  /// </summary>
  [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=false)]
  [Activator]
  public class TInkommandeFSRad_Activator : TypeActivator {
    
    public override Object CreateInstance() {
      return new TInkommandeFSRad();
    }
  }
  
  /// <summary>
  /// Groups one header with an array of rows. Both members are passed to the serializer's generic
  /// Read and Write with their declared types, so the header and each row are streamed through
  /// their own ReadComplex and WriteComplex.
  /// </summary>
  [Remotable(ActivatorClass=typeof(TInkommandeFS_Activator))]
  [System.Reflection.Obfuscation(Exclude=true)]
  public class TInkommandeFS : ComplexType {
    
    private TInkommandeFSHuvud __huvud;
    /// <summary>
    /// The setter stores whatever array reference it is given, including an empty array or null.
    /// Because the array itself is shared, changing one element does not go through this setter and
    /// so raises no notification for rader.
    /// </summary>
    private TInkommandeFSRad[] __rader;

    public virtual TInkommandeFSHuvud huvud {
      get {
        return __huvud;
      }
      set {
        __huvud = value;
        TriggerPropertyChanged("huvud");
      }
    }
    
    public virtual TInkommandeFSRad[] rader {
      get {
        return __rader;
      }
      set {
        __rader = value;
        TriggerPropertyChanged("rader");
      }
    }
    
    /// <summary>
    /// Both branches are identical because huvud already sorts before rader by name, so declaration
    /// order and alphabetical order agree. A new field would need separate placement in each branch
    /// only where the two orders differ.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        this.huvud = ((TInkommandeFSHuvud)(aSerializer.Read("huvud", typeof(TInkommandeFSHuvud), StreamingFormat.Default)));
        this.rader = ((TInkommandeFSRad[])(aSerializer.Read("rader", typeof(TInkommandeFSRad[]), StreamingFormat.Default)));
      }
      else {
        this.huvud = ((TInkommandeFSHuvud)(aSerializer.Read("huvud", typeof(TInkommandeFSHuvud), StreamingFormat.Default)));
        this.rader = ((TInkommandeFSRad[])(aSerializer.Read("rader", typeof(TInkommandeFSRad[]), StreamingFormat.Default)));
      }
    }
    
    /// <summary>
    /// Writes the header first and then the row array, the same sequence ReadComplex reads in
    /// either branch. The cast on the reading side requires the serializer to return exactly these
    /// two types.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        aSerializer.Write("huvud", this.huvud, typeof(TInkommandeFSHuvud), StreamingFormat.Default);
        aSerializer.Write("rader", this.rader, typeof(TInkommandeFSRad[]), StreamingFormat.Default);
      }
      else {
        aSerializer.Write("huvud", this.huvud, typeof(TInkommandeFSHuvud), StreamingFormat.Default);
        aSerializer.Write("rader", this.rader, typeof(TInkommandeFSRad[]), StreamingFormat.Default);
      }
    }
  }
  
  /// <summary>
  /// CreateInstance returns a new TInkommandeFS with huvud and rader unset until ReadComplex
  /// assigns them.
  /// </summary>
  [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=false)]
  [Activator]
  public class TInkommandeFS_Activator : TypeActivator {
    
    public override Object CreateInstance() {
      return new TInkommandeFS();
    }
  }
}
