/*
 * Defines data records that a RemObjects SDK serializer moves across the wire: customer extra data
 * with its executives, order search flags, supplier purchase prices, user data and projects. Each
 * record stores its values in private fields behind properties whose setters raise a named change
 * notification. Each record's ReadComplex and WriteComplex move every field through the serializer
 * in one of two fixed orders, chosen by the serializer's RecordStrictOrder flag. Each record has a
 * matching activator class, named in its Remotable attribute, that returns a new instance with all
 * fields at their defaults. TKundExtraData holds an array of TKundExekutiv records, so reading or
 * writing it also reads or writes each nested executive.
 */
namespace NorriNia {
  using System;
  using System.ComponentModel.Design;
  using System.Xml.Serialization;
  using RemObjects.SDK;
  using RemObjects.SDK.Types;
  using RemObjects.SDK.Server;
  using p=RemObjects.SDK.Proxies;

  /// <summary>
  /// ComplexType TKundExtraData.
  /// </summary>
  [RemotableAttribute(ActivatorClass=typeof(TKundExtraData_Activator))]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public class TKundExtraData : ComplexType {
    
    /// <summary>
    /// Backing fields for the TKundExtraData properties. Each is reached only through the property
    /// of the same name, and each string stays null until it is assigned or read in.
    /// </summary>
    private string __anstallda;
    
    private string __bolagsform;
    
    private string __omsattning;
    
    private string __verksamhetsstatus;

    /// <summary>
    /// Nested records. Each element is read and written by TKundExekutiv's own ReadComplex and
    /// WriteComplex, inside this record's read or write.
    /// </summary>
    private TKundExekutiv[] __exekutiv;
    
    /// <summary>
    /// The StreamAs format on a property must match the serializer call used for it below:
    /// WideString here pairs with ReadWideString and WriteWideString in both branches.
    /// </summary>
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string anstallda {
      get {
        return this.__anstallda;
      }
      set {
        // The value is stored before the notification is raised, so a listener that reads the
        // property back sees the new value.
        this.__anstallda = value;
        // No equality check is made, so assigning the same value again still raises a
        // notification. The string must match the property name exactly; renaming the property
        // means changing this literal as well.
        this.TriggerPropertyChanged("anstallda");
      }
    }
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string bolagsform {
      get {
        return this.__bolagsform;
      }
      set {
        this.__bolagsform = value;
        this.TriggerPropertyChanged("bolagsform");
      }
    }
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string omsattning {
      get {
        return this.__omsattning;
      }
      set {
        this.__omsattning = value;
        this.TriggerPropertyChanged("omsattning");
      }
    }
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string verksamhetsstatus {
      get {
        return this.__verksamhetsstatus;
      }
      set {
        this.__verksamhetsstatus = value;
        this.TriggerPropertyChanged("verksamhetsstatus");
      }
    }

    public virtual TKundExekutiv[] exekutiv {
      get {
        return this.__exekutiv;
      }
      set {  
        this.__exekutiv = value;
        this.TriggerPropertyChanged("exekutiv");
      }
    }
    
    /// <summary>
    /// This method is used internally. Avoid using it directly in client code.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      // With strict order, fields are read in declaration order. Otherwise they are read in
      // alphabetical order of name, so exekutiv moves from fifth to third. Each branch must match
      // the same branch of WriteComplex, or values land in the wrong fields.
      if (aSerializer.RecordStrictOrder) {
        this.anstallda = aSerializer.ReadWideString("anstallda");
        this.bolagsform = aSerializer.ReadWideString("bolagsform");
        this.omsattning = aSerializer.ReadWideString("omsattning");
        this.verksamhetsstatus = aSerializer.ReadWideString("verksamhetsstatus");
        // Read returns an object and is given the array type so it can build the TKundExekutiv
        // elements. The cast back to the array type is then needed for the assignment.
        this.exekutiv = ((TKundExekutiv[])(aSerializer.Read("exekutiv", typeof(TKundExekutiv[]), StreamingFormat.Default)));
      }
      else {
        // Values are assigned through the properties rather than the fields, so reading a record
        // raises one change notification per field.
        this.anstallda = aSerializer.ReadWideString("anstallda");
        this.bolagsform = aSerializer.ReadWideString("bolagsform");
        this.exekutiv = ((TKundExekutiv[])(aSerializer.Read("exekutiv", typeof(TKundExekutiv[]), StreamingFormat.Default)));
        this.omsattning = aSerializer.ReadWideString("omsattning");
        this.verksamhetsstatus = aSerializer.ReadWideString("verksamhetsstatus");
      }
    }
    
    /// <summary>
    /// This method is used internally. Avoid using it directly in client code.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) {
      // Writes the fields in exactly the order ReadComplex reads them in the same branch.
      // Reordering one line here without the matching line in ReadComplex breaks round trips for
      // the affected fields.
      if (aSerializer.RecordStrictOrder) {
        aSerializer.WriteWideString("anstallda", this.anstallda);
        aSerializer.WriteWideString("bolagsform", this.bolagsform);
        aSerializer.WriteWideString("omsattning", this.omsattning);
        aSerializer.WriteWideString("verksamhetsstatus", this.verksamhetsstatus);
        // The whole array, including its element type, is handed to the generic Write. Each
        // element is then written through TKundExekutiv.WriteComplex.
        aSerializer.Write("exekutiv", this.exekutiv, typeof(TKundExekutiv[]), StreamingFormat.Default);
      }
      else {
        aSerializer.WriteWideString("anstallda", this.anstallda);
        aSerializer.WriteWideString("bolagsform", this.bolagsform);
        aSerializer.Write("exekutiv", this.exekutiv, typeof(TKundExekutiv[]), StreamingFormat.Default);
        aSerializer.WriteWideString("omsattning", this.omsattning);
        aSerializer.WriteWideString("verksamhetsstatus", this.verksamhetsstatus);
      }
    }
  }

  /// <summary>
  /// Paired with TKundExtraData through the ActivatorClass in its Remotable attribute.
  /// CreateInstance returns a new record whose strings and array are null.
  /// </summary>
  [ActivatorAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
  public class TKundExtraData_Activator : TypeActivator {
    
    public TKundExtraData_Activator() {
    }
    
    public override object CreateInstance() {
      return new TKundExtraData();
    }
  }

  /// <summary>
  /// ComplexType TKundExekutiv.
  /// </summary>
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  [RemotableAttribute(ActivatorClass=typeof(TKundExekutiv_Activator))]
  public class TKundExekutiv : ComplexType {
    
    /// <summary>
    /// Five string fields, one name and four title slots, each exposed through a property of the
    /// same name and null until set.
    /// </summary>
    private string __namn;
    
    private string __befattning;
    
    private string __befattning2;
    
    private string __befattning3;
    
    private string __befattning4;
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string namn {
      get {
        return this.__namn;
      }
      set {
        this.__namn = value;
        this.TriggerPropertyChanged("namn");
      }
    }
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string befattning {
      get {
        return this.__befattning;
      }
      set {
        this.__befattning = value;
        this.TriggerPropertyChanged("befattning");
      }
    }
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string befattning2 {
      get {
        return this.__befattning2;
      }
      set {
        this.__befattning2 = value;
        this.TriggerPropertyChanged("befattning2");
      }
    }
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string befattning3 {
      get {
        return this.__befattning3;
      }
      set {
        this.__befattning3 = value;
        this.TriggerPropertyChanged("befattning3");
      }
    }
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string befattning4 {
      get {
        return this.__befattning4;
      }
      set {
        this.__befattning4 = value;
        this.TriggerPropertyChanged("befattning4");
      }
    }
    
    /// <summary>
    /// This method is used internally. Avoid using it directly in client code.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      // Strict order follows declaration order with namn first. The other branch sorts by name, so
      // namn moves to last, after befattning4.
      if (aSerializer.RecordStrictOrder) {
        this.namn = aSerializer.ReadWideString("namn");
        this.befattning = aSerializer.ReadWideString("befattning");
        this.befattning2 = aSerializer.ReadWideString("befattning2");
        this.befattning3 = aSerializer.ReadWideString("befattning3");
        this.befattning4 = aSerializer.ReadWideString("befattning4");
      }
      else {
        // Alphabetical order: befattning, befattning2, befattning3, befattning4, namn.
        // WriteComplex uses the same order in its non-strict branch.
        this.befattning = aSerializer.ReadWideString("befattning");
        this.befattning2 = aSerializer.ReadWideString("befattning2");
        this.befattning3 = aSerializer.ReadWideString("befattning3");
        this.befattning4 = aSerializer.ReadWideString("befattning4");
        this.namn = aSerializer.ReadWideString("namn");
      }
    }
    
    /// <summary>
    /// This method is used internally. Avoid using it directly in client code.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) {
      // Mirrors ReadComplex branch for branch. The wire order depends only on RecordStrictOrder,
      // not on which values are set.
      if (aSerializer.RecordStrictOrder) {
        aSerializer.WriteWideString("namn", this.namn);
        aSerializer.WriteWideString("befattning", this.befattning);
        aSerializer.WriteWideString("befattning2", this.befattning2);
        aSerializer.WriteWideString("befattning3", this.befattning3);
        aSerializer.WriteWideString("befattning4", this.befattning4);
      }
      else {
        aSerializer.WriteWideString("befattning", this.befattning);
        aSerializer.WriteWideString("befattning2", this.befattning2);
        aSerializer.WriteWideString("befattning3", this.befattning3);
        aSerializer.WriteWideString("befattning4", this.befattning4);
        aSerializer.WriteWideString("namn", this.namn);
      }
    }
  }

  /// <summary>
  /// Linked to TKundExekutiv through its Remotable attribute. CreateInstance returns a record with
  /// all five strings null.
  /// </summary>
  [ActivatorAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
  public class TKundExekutiv_Activator : TypeActivator {
    
    public TKundExekutiv_Activator() {
    }
    
    public override object CreateInstance() {
      return new TKundExekutiv();
    }
  }

  /// <summary>
  /// ComplexType TOrderSokData.
  /// </summary>
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  [RemotableAttribute(ActivatorClass=typeof(TOrderSokData_Activator))]
  public class TOrderSokData : ComplexType {
    
    /// <summary>
    /// Five flags that all default to false on a new instance until they are set or read in.
    /// </summary>
    private bool __fakturerad;
    
    private bool __foljesedel;
    
    private bool __levererad;
    
    private bool __ordererk;
    
    private bool __plocklista;
    
    /// <summary>
    /// Bool properties carry no StreamAs attribute. Their format comes from the ReadBoolean and
    /// WriteBoolean calls alone.
    /// </summary>
    public virtual bool fakturerad {
      get {
        return this.__fakturerad;
      }
      set {
        this.__fakturerad = value;
        this.TriggerPropertyChanged("fakturerad");
      }
    }
    
    public virtual bool foljesedel {
      get {
        return this.__foljesedel;
      }
      set {
        this.__foljesedel = value;
        this.TriggerPropertyChanged("foljesedel");
      }
    }
    
    public virtual bool levererad {
      get {
        return this.__levererad;
      }
      set {
        this.__levererad = value;
        this.TriggerPropertyChanged("levererad");
      }
    }
    
    public virtual bool ordererk {
      get {
        return this.__ordererk;
      }
      set {
        this.__ordererk = value;
        this.TriggerPropertyChanged("ordererk");
      }
    }
    
    public virtual bool plocklista {
      get {
        return this.__plocklista;
      }
      set {
        this.__plocklista = value;
        this.TriggerPropertyChanged("plocklista");
      }
    }
    
    /// <summary>
    /// This method is used internally. Avoid using it directly in client code.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      // Both branches are identical because the declaration order is already alphabetical. A new
      // field whose name does not sort last would make the two branches differ.
      if (aSerializer.RecordStrictOrder) {
        this.fakturerad = aSerializer.ReadBoolean("fakturerad");
        this.foljesedel = aSerializer.ReadBoolean("foljesedel");
        this.levererad = aSerializer.ReadBoolean("levererad");
        this.ordererk = aSerializer.ReadBoolean("ordererk");
        this.plocklista = aSerializer.ReadBoolean("plocklista");
      }
      else {
        this.fakturerad = aSerializer.ReadBoolean("fakturerad");
        this.foljesedel = aSerializer.ReadBoolean("foljesedel");
        this.levererad = aSerializer.ReadBoolean("levererad");
        this.ordererk = aSerializer.ReadBoolean("ordererk");
        this.plocklista = aSerializer.ReadBoolean("plocklista");
      }
    }
    
    /// <summary>
    /// This method is used internally. Avoid using it directly in client code.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) {
      // Same five WriteBoolean calls in both branches, matching ReadComplex field for field.
      if (aSerializer.RecordStrictOrder) {
        aSerializer.WriteBoolean("fakturerad", this.fakturerad);
        aSerializer.WriteBoolean("foljesedel", this.foljesedel);
        aSerializer.WriteBoolean("levererad", this.levererad);
        aSerializer.WriteBoolean("ordererk", this.ordererk);
        aSerializer.WriteBoolean("plocklista", this.plocklista);
      }
      else {
        aSerializer.WriteBoolean("fakturerad", this.fakturerad);
        aSerializer.WriteBoolean("foljesedel", this.foljesedel);
        aSerializer.WriteBoolean("levererad", this.levererad);
        aSerializer.WriteBoolean("ordererk", this.ordererk);
        aSerializer.WriteBoolean("plocklista", this.plocklista);
      }
    }
  }

  /// <summary>
  /// Linked to TOrderSokData through its Remotable attribute. CreateInstance returns a record with
  /// every flag false.
  /// </summary>
  [ActivatorAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
  public class TOrderSokData_Activator : TypeActivator {
    
    public TOrderSokData_Activator() {
    }
    
    public override object CreateInstance() {
      return new TOrderSokData();
    }
  }

  /// <summary>
  /// ComplexType TInkopsPris.
  /// </summary>
  [RemotableAttribute(ActivatorClass=typeof(TInkopsPris_Activator))]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public class TInkopsPris : ComplexType {
    
    /// <summary>
    /// Four strings and one decimal price. The price defaults to 0 and the strings to null.
    /// </summary>
    private string __levnr;
    
    private string __levnamn;
    
    private string __valuta;
    
    private decimal __pris;
    
    private string __levartnr;
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string levnr {
      get {
        return this.__levnr;
      }
      set {
        this.__levnr = value;
        this.TriggerPropertyChanged("levnr");
      }
    }
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string levnamn {
      get {
        return this.__levnamn;
      }
      set {
        this.__levnamn = value;
        this.TriggerPropertyChanged("levnamn");
      }
    }
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string valuta {
      get {
        return this.__valuta;
      }
      set {
        this.__valuta = value;
        this.TriggerPropertyChanged("valuta");
      }
    }
    
    /// <summary>
    /// Marked with the Currency format, while ReadComplex and WriteComplex move this value with
    /// ReadDecimal and WriteDecimal.
    /// </summary>
    [StreamAsAttribute(StreamingFormat.Currency)]
    public virtual decimal pris {
      get {
        return this.__pris;
      }
      set {
        this.__pris = value;
        this.TriggerPropertyChanged("pris");
      }
    }
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string levartnr {
      get {
        return this.__levartnr;
      }
      set {
        this.__levartnr = value;
        this.TriggerPropertyChanged("levartnr");
      }
    }
    
    /// <summary>
    /// This method is used internally. Avoid using it directly in client code.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      // Strict order is declaration order. Non-strict order is alphabetical: levartnr, levnamn,
      // levnr, pris, valuta, so levartnr moves from last to first.
      if (aSerializer.RecordStrictOrder) {
        this.levnr = aSerializer.ReadWideString("levnr");
        this.levnamn = aSerializer.ReadWideString("levnamn");
        this.valuta = aSerializer.ReadWideString("valuta");
        // pris is the only non-string field here, read as a decimal in both branches.
        this.pris = aSerializer.ReadDecimal("pris");
        this.levartnr = aSerializer.ReadWideString("levartnr");
      }
      else {
        this.levartnr = aSerializer.ReadWideString("levartnr");
        this.levnamn = aSerializer.ReadWideString("levnamn");
        this.levnr = aSerializer.ReadWideString("levnr");
        this.pris = aSerializer.ReadDecimal("pris");
        this.valuta = aSerializer.ReadWideString("valuta");
      }
    }
    
    /// <summary>
    /// This method is used internally. Avoid using it directly in client code.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) {
      // Each branch writes the fields in the same sequence as the matching ReadComplex branch,
      // including the decimal pris.
      if (aSerializer.RecordStrictOrder) {
        aSerializer.WriteWideString("levnr", this.levnr);
        aSerializer.WriteWideString("levnamn", this.levnamn);
        aSerializer.WriteWideString("valuta", this.valuta);
        aSerializer.WriteDecimal("pris", this.pris);
        aSerializer.WriteWideString("levartnr", this.levartnr);
      }
      else {
        aSerializer.WriteWideString("levartnr", this.levartnr);
        aSerializer.WriteWideString("levnamn", this.levnamn);
        aSerializer.WriteWideString("levnr", this.levnr);
        aSerializer.WriteDecimal("pris", this.pris);
        aSerializer.WriteWideString("valuta", this.valuta);
      }
    }
  }

  /// <summary>
  /// Linked to TInkopsPris through its Remotable attribute. CreateInstance returns a record with
  /// null strings and pris 0.
  /// </summary>
  [ActivatorAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
  public class TInkopsPris_Activator : TypeActivator {
    
    public TInkopsPris_Activator() {
    }
    
    public override object CreateInstance() {
      return new TInkopsPris();
    }
  }

  /// <summary>
  /// ComplexType TUserData.
  /// </summary>
  [RemotableAttribute(ActivatorClass=typeof(TUserData_Activator))]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public class TUserData : ComplexType {
    
    /// <summary>
    /// Integer identifier that defaults to 0. The four strings that follow default to null.
    /// </summary>
    private int __UserID;
    
    private string __username;
    
    private string __salesman;
    
    private string __ourref;
    
    private string __email;
    
    /// <summary>
    /// No StreamAs attribute. The value travels as a 32-bit integer through ReadInt32 and
    /// WriteInt32.
    /// </summary>
    public virtual int UserID {
      get {
        return this.__UserID;
      }
      set {
        this.__UserID = value;
        this.TriggerPropertyChanged("UserID");
      }
    }
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string username {
      get {
        return this.__username;
      }
      set {
        this.__username = value;
        this.TriggerPropertyChanged("username");
      }
    }
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string salesman {
      get {
        return this.__salesman;
      }
      set {
        this.__salesman = value;
        this.TriggerPropertyChanged("salesman");
      }
    }
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string ourref {
      get {
        return this.__ourref;
      }
      set {
        this.__ourref = value;
        this.TriggerPropertyChanged("ourref");
      }
    }
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string email {
      get {
        return this.__email;
      }
      set {
        this.__email = value;
        this.TriggerPropertyChanged("email");
      }
    }
    
    /// <summary>
    /// This method is used internally. Avoid using it directly in client code.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      // Strict order puts UserID first. The other branch sorts names without regard to case:
      // email, ourref, salesman, UserID, username. UserID comes before username because "userid"
      // sorts before "username" ('i' before 'n'); an ordinal sort would have put UserID first,
      // since 'U' sorts before 'e'.
      if (aSerializer.RecordStrictOrder) {
        this.UserID = aSerializer.ReadInt32("UserID");
        this.username = aSerializer.ReadWideString("username");
        this.salesman = aSerializer.ReadWideString("salesman");
        this.ourref = aSerializer.ReadWideString("ourref");
        this.email = aSerializer.ReadWideString("email");
      }
      else {
        this.email = aSerializer.ReadWideString("email");
        this.ourref = aSerializer.ReadWideString("ourref");
        this.salesman = aSerializer.ReadWideString("salesman");
        // The only integer read here. It sits fourth in this branch, between the strings salesman
        // and username.
        this.UserID = aSerializer.ReadInt32("UserID");
        this.username = aSerializer.ReadWideString("username");
      }
    }
    
    /// <summary>
    /// This method is used internally. Avoid using it directly in client code.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) {
      // Mirrors ReadComplex: UserID is written first under strict order and fourth otherwise.
      if (aSerializer.RecordStrictOrder) {
        aSerializer.WriteInt32("UserID", this.UserID);
        aSerializer.WriteWideString("username", this.username);
        aSerializer.WriteWideString("salesman", this.salesman);
        aSerializer.WriteWideString("ourref", this.ourref);
        aSerializer.WriteWideString("email", this.email);
      }
      else {
        aSerializer.WriteWideString("email", this.email);
        aSerializer.WriteWideString("ourref", this.ourref);
        aSerializer.WriteWideString("salesman", this.salesman);
        aSerializer.WriteInt32("UserID", this.UserID);
        aSerializer.WriteWideString("username", this.username);
      }
    }
  }

  /// <summary>
  /// Linked to TUserData through its Remotable attribute. CreateInstance returns a record with
  /// UserID 0 and null strings.
  /// </summary>
  [ActivatorAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
  public class TUserData_Activator : TypeActivator {
    
    public TUserData_Activator() {
    }
    
    public override object CreateInstance() {
      return new TUserData();
    }
  }

  /// <summary>
  /// ComplexType TProjekt.
  /// </summary>
  [RemotableAttribute(ActivatorClass=typeof(TProjekt_Activator))]
  [System.Reflection.ObfuscationAttribute(Exclude=true)]
  public class TProjekt : ComplexType {
    
    /// <summary>
    /// Seventeen fields: strings, one flag and two dates. Each is exposed through a property of the
    /// same name.
    /// </summary>
    private string __projektnr;
    
    private string __namn;
    
    private bool __avslutat;
    
    /// <summary>
    /// DateTime fields hold DateTime.MinValue on a new instance until a date is assigned or read
    /// in.
    /// </summary>
    private System.DateTime __startdatum;
    
    private System.DateTime __slutdatum;
    
    private string __kundnr;
    
    private string __ansvarig;
    
    private string __arbetsplats1;
    
    private string __arbetsplats2;
    
    private string __kontaktperson;
    
    private string __vartordernr;
    
    private string __kundordernr;
    
    private string __dokument;
    
    private string __anm1;
    
    private string __anm2;
    
    private string __anm3;
    
    private string __anm4;
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string projektnr {
      get {
        return this.__projektnr;
      }
      set {
        this.__projektnr = value;
        this.TriggerPropertyChanged("projektnr");
      }
    }
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string namn {
      get {
        return this.__namn;
      }
      set {
        this.__namn = value;
        this.TriggerPropertyChanged("namn");
      }
    }
    
    public virtual bool avslutat {
      get {
        return this.__avslutat;
      }
      set {
        this.__avslutat = value;
        this.TriggerPropertyChanged("avslutat");
      }
    }
    
    /// <summary>
    /// The date properties carry no StreamAs attribute and are moved by ReadDateTime and
    /// WriteDateTime.
    /// </summary>
    public virtual System.DateTime startdatum {
      get {
        return this.__startdatum;
      }
      set {
        this.__startdatum = value;
        this.TriggerPropertyChanged("startdatum");
      }
    }
    
    public virtual System.DateTime slutdatum {
      get {
        return this.__slutdatum;
      }
      set {
        this.__slutdatum = value;
        this.TriggerPropertyChanged("slutdatum");
      }
    }
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string kundnr {
      get {
        return this.__kundnr;
      }
      set {
        this.__kundnr = value;
        this.TriggerPropertyChanged("kundnr");
      }
    }
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string ansvarig {
      get {
        return this.__ansvarig;
      }
      set {
        this.__ansvarig = value;
        this.TriggerPropertyChanged("ansvarig");
      }
    }
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string arbetsplats1 {
      get {
        return this.__arbetsplats1;
      }
      set {
        this.__arbetsplats1 = value;
        this.TriggerPropertyChanged("arbetsplats1");
      }
    }
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string arbetsplats2 {
      get {
        return this.__arbetsplats2;
      }
      set {
        this.__arbetsplats2 = value;
        this.TriggerPropertyChanged("arbetsplats2");
      }
    }
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string kontaktperson {
      get {
        return this.__kontaktperson;
      }
      set {
        this.__kontaktperson = value;
        this.TriggerPropertyChanged("kontaktperson");
      }
    }
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string vartordernr {
      get {
        return this.__vartordernr;
      }
      set {
        this.__vartordernr = value;
        this.TriggerPropertyChanged("vartordernr");
      }
    }
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string kundordernr {
      get {
        return this.__kundordernr;
      }
      set {
        this.__kundordernr = value;
        this.TriggerPropertyChanged("kundordernr");
      }
    }
    
    /// <summary>
    /// AnsiString here must match the ReadAnsiString and WriteAnsiString calls for dokument in both
    /// branches below.
    /// </summary>
    [StreamAsAttribute(StreamingFormat.AnsiString)]
    public virtual string dokument {
      get {
        return this.__dokument;
      }
      set {
        this.__dokument = value;
        this.TriggerPropertyChanged("dokument");
      }
    }
    
    /// <summary>
    /// anm1 uses AnsiString while anm2 to anm4 use WideString. Changing its format means changing
    /// this attribute and all four serializer calls for anm1 together.
    /// </summary>
    [StreamAsAttribute(StreamingFormat.AnsiString)]
    public virtual string anm1 {
      get {
        return this.__anm1;
      }
      set {
        this.__anm1 = value;
        this.TriggerPropertyChanged("anm1");
      }
    }
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string anm2 {
      get {
        return this.__anm2;
      }
      set {
        this.__anm2 = value;
        this.TriggerPropertyChanged("anm2");
      }
    }
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string anm3 {
      get {
        return this.__anm3;
      }
      set {
        this.__anm3 = value;
        this.TriggerPropertyChanged("anm3");
      }
    }
    
    [StreamAsAttribute(StreamingFormat.WideString)]
    public virtual string anm4 {
      get {
        return this.__anm4;
      }
      set {
        this.__anm4 = value;
        this.TriggerPropertyChanged("anm4");
      }
    }
    
    /// <summary>
    /// This method is used internally. Avoid using it directly in client code.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      // Strict order is declaration order, from projektnr through anm4. Each call's type must
      // match the property's StreamAs format.
      if (aSerializer.RecordStrictOrder) {
        this.projektnr = aSerializer.ReadWideString("projektnr");
        this.namn = aSerializer.ReadWideString("namn");
        this.avslutat = aSerializer.ReadBoolean("avslutat");
        this.startdatum = aSerializer.ReadDateTime("startdatum");
        this.slutdatum = aSerializer.ReadDateTime("slutdatum");
        this.kundnr = aSerializer.ReadWideString("kundnr");
        this.ansvarig = aSerializer.ReadWideString("ansvarig");
        this.arbetsplats1 = aSerializer.ReadWideString("arbetsplats1");
        this.arbetsplats2 = aSerializer.ReadWideString("arbetsplats2");
        this.kontaktperson = aSerializer.ReadWideString("kontaktperson");
        this.vartordernr = aSerializer.ReadWideString("vartordernr");
        this.kundordernr = aSerializer.ReadWideString("kundordernr");
        this.dokument = aSerializer.ReadAnsiString("dokument");
        this.anm1 = aSerializer.ReadAnsiString("anm1");
        this.anm2 = aSerializer.ReadWideString("anm2");
        this.anm3 = aSerializer.ReadWideString("anm3");
        this.anm4 = aSerializer.ReadWideString("anm4");
      }
      else {
        // Alphabetical order: anm1 to anm4, ansvarig, arbetsplats1, arbetsplats2, avslutat,
        // dokument, kontaktperson, kundnr, kundordernr, namn, projektnr, slutdatum, startdatum,
        // vartordernr.
        this.anm1 = aSerializer.ReadAnsiString("anm1");
        this.anm2 = aSerializer.ReadWideString("anm2");
        this.anm3 = aSerializer.ReadWideString("anm3");
        this.anm4 = aSerializer.ReadWideString("anm4");
        this.ansvarig = aSerializer.ReadWideString("ansvarig");
        this.arbetsplats1 = aSerializer.ReadWideString("arbetsplats1");
        this.arbetsplats2 = aSerializer.ReadWideString("arbetsplats2");
        this.avslutat = aSerializer.ReadBoolean("avslutat");
        this.dokument = aSerializer.ReadAnsiString("dokument");
        this.kontaktperson = aSerializer.ReadWideString("kontaktperson");
        this.kundnr = aSerializer.ReadWideString("kundnr");
        this.kundordernr = aSerializer.ReadWideString("kundordernr");
        this.namn = aSerializer.ReadWideString("namn");
        this.projektnr = aSerializer.ReadWideString("projektnr");
        // slutdatum is read before startdatum in this branch because of the alphabetical order,
        // the reverse of the strict branch.
        this.slutdatum = aSerializer.ReadDateTime("slutdatum");
        this.startdatum = aSerializer.ReadDateTime("startdatum");
        this.vartordernr = aSerializer.ReadWideString("vartordernr");
      }
    }
    
    /// <summary>
    /// This method is used internally. Avoid using it directly in client code.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) {
      // Writes the same seventeen fields in the same order as the strict branch of ReadComplex.
      if (aSerializer.RecordStrictOrder) {
        aSerializer.WriteWideString("projektnr", this.projektnr);
        aSerializer.WriteWideString("namn", this.namn);
        aSerializer.WriteBoolean("avslutat", this.avslutat);
        aSerializer.WriteDateTime("startdatum", this.startdatum);
        aSerializer.WriteDateTime("slutdatum", this.slutdatum);
        aSerializer.WriteWideString("kundnr", this.kundnr);
        aSerializer.WriteWideString("ansvarig", this.ansvarig);
        aSerializer.WriteWideString("arbetsplats1", this.arbetsplats1);
        aSerializer.WriteWideString("arbetsplats2", this.arbetsplats2);
        aSerializer.WriteWideString("kontaktperson", this.kontaktperson);
        aSerializer.WriteWideString("vartordernr", this.vartordernr);
        aSerializer.WriteWideString("kundordernr", this.kundordernr);
        aSerializer.WriteAnsiString("dokument", this.dokument);
        aSerializer.WriteAnsiString("anm1", this.anm1);
        aSerializer.WriteWideString("anm2", this.anm2);
        aSerializer.WriteWideString("anm3", this.anm3);
        aSerializer.WriteWideString("anm4", this.anm4);
      }
      else {
        // Follows the alphabetical order of the non-strict ReadComplex branch. Adding a field
        // means inserting it at its sorted place in both methods.
        aSerializer.WriteAnsiString("anm1", this.anm1);
        aSerializer.WriteWideString("anm2", this.anm2);
        aSerializer.WriteWideString("anm3", this.anm3);
        aSerializer.WriteWideString("anm4", this.anm4);
        aSerializer.WriteWideString("ansvarig", this.ansvarig);
        aSerializer.WriteWideString("arbetsplats1", this.arbetsplats1);
        aSerializer.WriteWideString("arbetsplats2", this.arbetsplats2);
        aSerializer.WriteBoolean("avslutat", this.avslutat);
        aSerializer.WriteAnsiString("dokument", this.dokument);
        aSerializer.WriteWideString("kontaktperson", this.kontaktperson);
        aSerializer.WriteWideString("kundnr", this.kundnr);
        aSerializer.WriteWideString("kundordernr", this.kundordernr);
        aSerializer.WriteWideString("namn", this.namn);
        aSerializer.WriteWideString("projektnr", this.projektnr);
        aSerializer.WriteDateTime("slutdatum", this.slutdatum);
        aSerializer.WriteDateTime("startdatum", this.startdatum);
        aSerializer.WriteWideString("vartordernr", this.vartordernr);
      }
    }
  }

  /// <summary>
  /// Linked to TProjekt through its Remotable attribute. CreateInstance returns a record with null
  /// strings, avslutat false and both dates at DateTime.MinValue.
  /// </summary>
  [ActivatorAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
  public class TProjekt_Activator : TypeActivator {
    
    public TProjekt_Activator() {
    }
    
    public override object CreateInstance() {
      return new TProjekt();
    }
  }
}
