/*
 * Defines four remotable record types for RemObjects SDK calls (TOrderrad, TArtikelPris,
 * TBestallning and TLevsattet), each paired with an activator class that returns a new, empty
 * instance of it. Every property setter stores its value and then raises a change notification
 * through the ComplexType base. ReadComplex fills a record from a serializer and WriteComplex
 * copies it out, passing each field under its own name. Under strict order the fields travel in
 * declaration order; otherwise they travel in name-sorted order. For that reason, each record's
 * four field lists must be kept in step with each other.
 */
namespace NorriNia {
	#pragma warning disable 108
	
	#region Type TOrderrad
	/// <summary>
	/// Record of thirteen fields: two strings, four doubles, one DateTime, four booleans, one int
	/// and one TRabattTyp. The RemotableAttribute names TOrderrad_Activator, which supplies the
	/// empty instance that ReadComplex then fills.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude=true)][RemObjects.SDK.RemotableAttribute(
	    ActivatorClass=typeof(TOrderrad_Activator)
	)]
	public class TOrderrad : RemObjects.SDK.Types.ComplexType {
	    #region artnr
	    /// <summary>
	    /// Backing field for artnr. A new instance holds null here until the property is set or
	    /// read in by ReadComplex.
	    /// </summary>
	    private string __artnr;
	    /// <summary>
	    /// Marks the string for wide-string streaming, which matches the ReadWideString and
	    /// WriteWideString calls used for artnr below.
	    /// </summary>
	    [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
	    public virtual string artnr {
	        get {
	            return __artnr;
	        }
	        // The setter raises the notification on every assignment, even when the new value
	        // equals the old one. It also fires once per field while ReadComplex runs, because
	        // ReadComplex assigns through the properties rather than the backing fields.
	        set {
	            __artnr = value;
	            TriggerPropertyChanged("artnr");
	        }
	    }
	    #endregion
	    #region antal
	    private double __antal;
	    public virtual double antal {
	        get {
	            return __antal;
	        }
	        set {
	            __antal = value;
	            TriggerPropertyChanged("antal");
	        }
	    }
	    #endregion
	    #region levdag
	    /// <summary>
	    /// Holds default(DateTime) until set, so a record built by the activator and never filled
	    /// writes that value for levdag.
	    /// </summary>
	    private System.DateTime __levdag;
	    public virtual System.DateTime levdag {
	        get {
	            return __levdag;
	        }
	        set {
	            __levdag = value;
	            TriggerPropertyChanged("levdag");
	        }
	    }
	    #endregion
	    #region textrad
	    private bool __textrad;
	    public virtual bool textrad {
	        get {
	            return __textrad;
	        }
	        set {
	            __textrad = value;
	            TriggerPropertyChanged("textrad");
	        }
	    }
	    #endregion
	    #region text
	    private string __text;
	    [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
	    public virtual string text {
	        get {
	            return __text;
	        }
	        set {
	            __text = value;
	            TriggerPropertyChanged("text");
	        }
	    }
	    #endregion
	    #region pris
	    private double __pris;
	    public virtual double pris {
	        get {
	            return __pris;
	        }
	        set {
	            __pris = value;
	            TriggerPropertyChanged("pris");
	        }
	    }
	    #endregion
	    #region egetpris
	    private bool __egetpris;
	    public virtual bool egetpris {
	        get {
	            return __egetpris;
	        }
	        set {
	            __egetpris = value;
	            TriggerPropertyChanged("egetpris");
	        }
	    }
	    #endregion
	    #region rabatt
	    private double __rabatt;
	    public virtual double rabatt {
	        get {
	            return __rabatt;
	        }
	        set {
	            __rabatt = value;
	            TriggerPropertyChanged("rabatt");
	        }
	    }
	    #endregion
	    #region rabatttyp
	    /// <summary>
	    /// TRabattTyp has no dedicated serializer call, so it travels through the generic Read and
	    /// Write with its type passed explicitly.
	    /// </summary>
	    private TRabattTyp __rabatttyp;
	    public virtual TRabattTyp rabatttyp {
	        get {
	            return __rabatttyp;
	        }
	        set {
	            __rabatttyp = value;
	            TriggerPropertyChanged("rabatttyp");
	        }
	    }
	    #endregion
	    #region befintligtradnr
	    /// <summary>
	    /// Plain 32-bit int, streamed with ReadInt32 and WriteInt32. A new instance holds 0.
	    /// </summary>
	    private int __befintligtradnr;
	    public virtual int befintligtradnr {
	        get {
	            return __befintligtradnr;
	        }
	        set {
	            __befintligtradnr = value;
	            TriggerPropertyChanged("befintligtradnr");
	        }
	    }
	    #endregion
	    #region restnotera_ej
	    private bool __restnotera_ej;
	    public virtual bool restnotera_ej {
	        get {
	            return __restnotera_ej;
	        }
	        set {
	            __restnotera_ej = value;
	            TriggerPropertyChanged("restnotera_ej");
	        }
	    }
	    #endregion
	    #region ursprpris
	    private double __ursprpris;
	    public virtual double ursprpris {
	        get {
	            return __ursprpris;
	        }
	        set {
	            __ursprpris = value;
	            TriggerPropertyChanged("ursprpris");
	        }
	    }
	    #endregion
	    #region arbetskostnad
	    private bool __arbetskostnad;
	    public virtual bool arbetskostnad {
	        get {
	            return __arbetskostnad;
	        }
	        set {
	            __arbetskostnad = value;
	            TriggerPropertyChanged("arbetskostnad");
	        }
	    }
	    #endregion
	    /// <summary>
	    /// Fills every field from the serializer. The branch on RecordStrictOrder must match the
	    /// order WriteComplex used on the other side. If a field is added or removed here without
	    /// the same change in WriteComplex's matching branch, every later field is read under the
	    /// wrong position.
	    /// </summary>
	    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer) {
	        // Strict order follows the declaration order of the properties above, starting with
	        // artnr, antal, levdag.
	        if (aSerializer.RecordStrictOrder) {
	            this.artnr = aSerializer.ReadWideString("artnr");
	            this.antal = aSerializer.ReadDouble("antal");
	            this.levdag = aSerializer.ReadDateTime("levdag");
	            this.textrad = aSerializer.ReadBoolean("textrad");
	            this.text = aSerializer.ReadWideString("text");
	            this.pris = aSerializer.ReadDouble("pris");
	            this.egetpris = aSerializer.ReadBoolean("egetpris");
	            this.rabatt = aSerializer.ReadDouble("rabatt");
	            this.rabatttyp = ((TRabattTyp)(aSerializer.Read("rabatttyp", typeof(TRabattTyp), RemObjects.SDK.StreamingFormat.Default)));
	            this.befintligtradnr = aSerializer.ReadInt32("befintligtradnr");
	            this.restnotera_ej = aSerializer.ReadBoolean("restnotera_ej");
	            this.ursprpris = aSerializer.ReadDouble("ursprpris");
	            this.arbetskostnad = aSerializer.ReadBoolean("arbetskostnad");
	        }
	        else {
	            // Non-strict order is the field names sorted alphabetically. For example, antal
	            // comes before arbetskostnad and artnr here, although artnr comes first in the
	            // strict branch. A new field must be slotted in by name in this list and in the
	            // matching write list.
	            this.antal = aSerializer.ReadDouble("antal");
	            this.arbetskostnad = aSerializer.ReadBoolean("arbetskostnad");
	            this.artnr = aSerializer.ReadWideString("artnr");
	            this.befintligtradnr = aSerializer.ReadInt32("befintligtradnr");
	            this.egetpris = aSerializer.ReadBoolean("egetpris");
	            this.levdag = aSerializer.ReadDateTime("levdag");
	            this.pris = aSerializer.ReadDouble("pris");
	            this.rabatt = aSerializer.ReadDouble("rabatt");
	            // Reads the value as an object and casts it back to TRabattTyp, mirroring the
	            // generic Write in WriteComplex.
	            this.rabatttyp = ((TRabattTyp)(aSerializer.Read("rabatttyp", typeof(TRabattTyp), RemObjects.SDK.StreamingFormat.Default)));
	            this.restnotera_ej = aSerializer.ReadBoolean("restnotera_ej");
	            this.text = aSerializer.ReadWideString("text");
	            this.textrad = aSerializer.ReadBoolean("textrad");
	            this.ursprpris = aSerializer.ReadDouble("ursprpris");
	        }
	    }
	    
	    /// <summary>
	    /// Mirror of ReadComplex. Each branch writes exactly the same names, in the same order, as
	    /// the corresponding read branch, so a record written in one mode can only be read back in
	    /// that same mode.
	    /// </summary>
	    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer) {
	        if (aSerializer.RecordStrictOrder) {
	            aSerializer.WriteWideString("artnr", this.artnr);
	            aSerializer.WriteDouble("antal", this.antal);
	            aSerializer.WriteDateTime("levdag", this.levdag);
	            aSerializer.WriteBoolean("textrad", this.textrad);
	            aSerializer.WriteWideString("text", this.text);
	            aSerializer.WriteDouble("pris", this.pris);
	            aSerializer.WriteBoolean("egetpris", this.egetpris);
	            aSerializer.WriteDouble("rabatt", this.rabatt);
	            aSerializer.Write("rabatttyp", this.rabatttyp, typeof(TRabattTyp), RemObjects.SDK.StreamingFormat.Default);
	            aSerializer.WriteInt32("befintligtradnr", this.befintligtradnr);
	            aSerializer.WriteBoolean("restnotera_ej", this.restnotera_ej);
	            aSerializer.WriteDouble("ursprpris", this.ursprpris);
	            aSerializer.WriteBoolean("arbetskostnad", this.arbetskostnad);
	        }
	        else {
	            // Name-sorted order, identical to the non-strict read list above. For example,
	            // restnotera_ej precedes text, and text precedes textrad.
	            aSerializer.WriteDouble("antal", this.antal);
	            aSerializer.WriteBoolean("arbetskostnad", this.arbetskostnad);
	            aSerializer.WriteWideString("artnr", this.artnr);
	            aSerializer.WriteInt32("befintligtradnr", this.befintligtradnr);
	            aSerializer.WriteBoolean("egetpris", this.egetpris);
	            aSerializer.WriteDateTime("levdag", this.levdag);
	            aSerializer.WriteDouble("pris", this.pris);
	            aSerializer.WriteDouble("rabatt", this.rabatt);
	            aSerializer.Write("rabatttyp", this.rabatttyp, typeof(TRabattTyp), RemObjects.SDK.StreamingFormat.Default);
	            aSerializer.WriteBoolean("restnotera_ej", this.restnotera_ej);
	            aSerializer.WriteWideString("text", this.text);
	            aSerializer.WriteBoolean("textrad", this.textrad);
	            aSerializer.WriteDouble("ursprpris", this.ursprpris);
	        }
	    }
	}
	#endregion
	
	#region Type TOrderrad_Activator for TOrderrad
	
	/// <summary>
	/// Activator for TOrderrad, referenced by its RemotableAttribute. CreateInstance performs no
	/// setup, so every field starts at its language default.
	/// </summary>
	[RemObjects.SDK.ActivatorAttribute()]
	[System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TOrderrad_Activator : RemObjects.SDK.TypeActivator {
	    public override object CreateInstance() {
	        return new TOrderrad();
	    }
	}
	#endregion
	#region Type TArtikelPris
	/// <summary>
	/// Record of two strings (artnr and prislista) and two doubles (FromAntal and pris), streamed
	/// the same way as TOrderrad.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude=true)][RemObjects.SDK.RemotableAttribute(
	    ActivatorClass=typeof(TArtikelPris_Activator)
	)]
	public class TArtikelPris : RemObjects.SDK.Types.ComplexType {
	    #region artnr
	    private string __artnr;
	    [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
	    public virtual string artnr {
	        get {
	            return __artnr;
	        }
	        set {
	            __artnr = value;
	            TriggerPropertyChanged("artnr");
	        }
	    }
	    #endregion
	    #region prislista
	    private string __prislista;
	    [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
	    public virtual string prislista {
	        get {
	            return __prislista;
	        }
	        set {
	            __prislista = value;
	            TriggerPropertyChanged("prislista");
	        }
	    }
	    #endregion
	    #region FromAntal
	    /// <summary>
	    /// The only field here whose name starts with a capital letter. That matters for where it
	    /// falls in the name-sorted branches below.
	    /// </summary>
	    private double __FromAntal;
	    public virtual double FromAntal {
	        get {
	            return __FromAntal;
	        }
	        set {
	            __FromAntal = value;
	            TriggerPropertyChanged("FromAntal");
	        }
	    }
	    #endregion
	    #region pris
	    private double __pris;
	    public virtual double pris {
	        get {
	            return __pris;
	        }
	        set {
	            __pris = value;
	            TriggerPropertyChanged("pris");
	        }
	    }
	    #endregion
	    /// <summary>
	    /// Reads the four fields in whichever order the serializer requests. This must stay matched
	    /// to WriteComplex.
	    /// </summary>
	    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer) {
	        if (aSerializer.RecordStrictOrder) {
	            this.artnr = aSerializer.ReadWideString("artnr");
	            this.prislista = aSerializer.ReadWideString("prislista");
	            this.FromAntal = aSerializer.ReadDouble("FromAntal");
	            this.pris = aSerializer.ReadDouble("pris");
	        }
	        else {
	            // The sort here ignores case: FromAntal falls between artnr and pris. Also, pris
	            // precedes prislista because it is a prefix of it.
	            this.artnr = aSerializer.ReadWideString("artnr");
	            this.FromAntal = aSerializer.ReadDouble("FromAntal");
	            this.pris = aSerializer.ReadDouble("pris");
	            this.prislista = aSerializer.ReadWideString("prislista");
	        }
	    }
	    
	    /// <summary>
	    /// Writes the same four names in the same two orders that ReadComplex reads.
	    /// </summary>
	    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer) {
	        if (aSerializer.RecordStrictOrder) {
	            aSerializer.WriteWideString("artnr", this.artnr);
	            aSerializer.WriteWideString("prislista", this.prislista);
	            aSerializer.WriteDouble("FromAntal", this.FromAntal);
	            aSerializer.WriteDouble("pris", this.pris);
	        }
	        else {
	            // Name-sorted order, the same as the non-strict read list: artnr, FromAntal, pris,
	            // prislista.
	            aSerializer.WriteWideString("artnr", this.artnr);
	            aSerializer.WriteDouble("FromAntal", this.FromAntal);
	            aSerializer.WriteDouble("pris", this.pris);
	            aSerializer.WriteWideString("prislista", this.prislista);
	        }
	    }
	}
	#endregion
	
	#region Type TArtikelPris_Activator for TArtikelPris
	
	/// <summary>
	/// Activator for TArtikelPris. It returns an instance with null strings and zero doubles.
	/// </summary>
	[RemObjects.SDK.ActivatorAttribute()]
	[System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TArtikelPris_Activator : RemObjects.SDK.TypeActivator {
	    public override object CreateInstance() {
	        return new TArtikelPris();
	    }
	}
	#endregion
	#region Type TBestallning
	/// <summary>
	/// Record of a DateTime, a double and two strings, with the same two-order streaming as the
	/// other records.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude=true)][RemObjects.SDK.RemotableAttribute(
	    ActivatorClass=typeof(TBestallning_Activator)
	)]
	public class TBestallning : RemObjects.SDK.Types.ComplexType {
	    #region Datum
	    private System.DateTime __Datum;
	    public virtual System.DateTime Datum {
	        get {
	            return __Datum;
	        }
	        set {
	            __Datum = value;
	            TriggerPropertyChanged("Datum");
	        }
	    }
	    #endregion
	    #region Antal
	    private double __Antal;
	    public virtual double Antal {
	        get {
	            return __Antal;
	        }
	        set {
	            __Antal = value;
	            TriggerPropertyChanged("Antal");
	        }
	    }
	    #endregion
	    #region Enhet
	    private string __Enhet;
	    [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
	    public virtual string Enhet {
	        get {
	            return __Enhet;
	        }
	        set {
	            __Enhet = value;
	            TriggerPropertyChanged("Enhet");
	        }
	    }
	    #endregion
	    #region Bestnr
	    private string __Bestnr;
	    [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
	    public virtual string Bestnr {
	        get {
	            return __Bestnr;
	        }
	        set {
	            __Bestnr = value;
	            TriggerPropertyChanged("Bestnr");
	        }
	    }
	    #endregion
	    /// <summary>
	    /// Strict order is Datum, Antal, Enhet, Bestnr. The name-sorted branch instead starts with
	    /// Antal.
	    /// </summary>
	    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer) {
	        if (aSerializer.RecordStrictOrder) {
	            this.Datum = aSerializer.ReadDateTime("Datum");
	            this.Antal = aSerializer.ReadDouble("Antal");
	            this.Enhet = aSerializer.ReadWideString("Enhet");
	            this.Bestnr = aSerializer.ReadWideString("Bestnr");
	        }
	        else {
	            // Sorted order puts Bestnr ahead of Datum and Enhet, even though it is declared
	            // last.
	            this.Antal = aSerializer.ReadDouble("Antal");
	            this.Bestnr = aSerializer.ReadWideString("Bestnr");
	            this.Datum = aSerializer.ReadDateTime("Datum");
	            this.Enhet = aSerializer.ReadWideString("Enhet");
	        }
	    }
	    
	    /// <summary>
	    /// Must list the same names as ReadComplex, in the same order for each mode. Otherwise a
	    /// peer would read Antal where Datum was written.
	    /// </summary>
	    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer) {
	        if (aSerializer.RecordStrictOrder) {
	            aSerializer.WriteDateTime("Datum", this.Datum);
	            aSerializer.WriteDouble("Antal", this.Antal);
	            aSerializer.WriteWideString("Enhet", this.Enhet);
	            aSerializer.WriteWideString("Bestnr", this.Bestnr);
	        }
	        else {
	            aSerializer.WriteDouble("Antal", this.Antal);
	            aSerializer.WriteWideString("Bestnr", this.Bestnr);
	            aSerializer.WriteDateTime("Datum", this.Datum);
	            aSerializer.WriteWideString("Enhet", this.Enhet);
	        }
	    }
	}
	#endregion
	
	#region Type TBestallning_Activator for TBestallning
	
	/// <summary>
	/// Activator for TBestallning. Datum starts as default(DateTime) and Antal starts as 0.
	/// </summary>
	[RemObjects.SDK.ActivatorAttribute()]
	[System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TBestallning_Activator : RemObjects.SDK.TypeActivator {
	    public override object CreateInstance() {
	        return new TBestallning();
	    }
	}
	#endregion
	#region Type TLevsattet
	/// <summary>
	/// Two-string record. Both strings stream as wide strings.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude=true)][RemObjects.SDK.RemotableAttribute(
	    ActivatorClass=typeof(TLevsattet_Activator)
	)]
	public class TLevsattet : RemObjects.SDK.Types.ComplexType {
	    #region Kod
	    private string __Kod;
	    [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
	    public virtual string Kod {
	        get {
	            return __Kod;
	        }
	        set {
	            __Kod = value;
	            TriggerPropertyChanged("Kod");
	        }
	    }
	    #endregion
	    #region Namn
	    private string __Namn;
	    [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
	    public virtual string Namn {
	        get {
	            return __Namn;
	        }
	        set {
	            __Namn = value;
	            TriggerPropertyChanged("Namn");
	        }
	    }
	    #endregion
	    /// <summary>
	    /// Both branches read Kod then Namn, because the declaration order is already alphabetical.
	    /// A new field could make the two orders differ, and then each branch would need its own
	    /// position for it.
	    /// </summary>
	    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer) {
	        if (aSerializer.RecordStrictOrder) {
	            this.Kod = aSerializer.ReadWideString("Kod");
	            this.Namn = aSerializer.ReadWideString("Namn");
	        }
	        else {
	            this.Kod = aSerializer.ReadWideString("Kod");
	            this.Namn = aSerializer.ReadWideString("Namn");
	        }
	    }
	    
	    /// <summary>
	    /// Like ReadComplex, both branches write Kod then Namn, so the output is the same whatever
	    /// RecordStrictOrder says.
	    /// </summary>
	    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer) {
	        if (aSerializer.RecordStrictOrder) {
	            aSerializer.WriteWideString("Kod", this.Kod);
	            aSerializer.WriteWideString("Namn", this.Namn);
	        }
	        else {
	            aSerializer.WriteWideString("Kod", this.Kod);
	            aSerializer.WriteWideString("Namn", this.Namn);
	        }
	    }
	}
	#endregion
	
	#region Type TLevsattet_Activator for TLevsattet
	
	/// <summary>
	/// Activator for TLevsattet. It returns an instance whose Kod and Namn are both null.
	/// </summary>
	[RemObjects.SDK.ActivatorAttribute()]
	[System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TLevsattet_Activator : RemObjects.SDK.TypeActivator {
	    /// <summary>
	    /// Builds a new instance each call, so callers never share state between records.
	    /// </summary>
	    public override object CreateInstance() {
	        return new TLevsattet();
	    }
	}
	#endregion
	
	#pragma warning restore 108
}
