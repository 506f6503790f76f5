/*
 * Defines the records exchanged through the RemObjects SDK, and pairs each one with an activator
 * that creates an empty instance of it. To decode a record, the framework gets a fresh object from
 * the activator named in its Remotable attribute. It then calls ReadComplex, which fills every
 * field through the public setters; WriteComplex does the reverse when encoding. Both methods
 * branch on the serializer's RecordStrictOrder. In strict mode fields go in declaration order;
 * otherwise they go in case-insensitive alphabetical order of their names. Every setter raises
 * TriggerPropertyChanged, so decoding fires one change notification per field, and TPrinterUppg
 * nests TComp and TKund records inside itself.
 */
namespace NorriNia {
  using System;
  using RemObjects.SDK;
  using RemObjects.SDK.Types;
  using RemObjects.SDK.Server;
  
  
    /// <summary>
    /// Flat record of eleven fields: one int, two DateTime, two bool and six wide strings. A new
    /// field must be added to the property list and to all four field sequences in ReadComplex and
    /// WriteComplex, in its declaration slot and its alphabetical slot.
    /// </summary>
    [Remotable(ActivatorClass=typeof(TOrderinfo_Activator))]
    [System.Reflection.ObfuscationAttribute(Exclude=true)]
    public class TOrderinfo : ComplexType {

      
        /// <summary>
        /// Holds 0 until it is set or read, because an int field starts at its default.
        /// </summary>
        private int __Ordernr;
      
        /// <summary>
        /// String backing fields stay null until a setter or ReadComplex assigns them.
        /// </summary>
        private string __Kundnr;
      
        private string __Kundnamn;
      
        private string __Orgnr;
      
        /// <summary>
        /// DateTime fields start at DateTime.MinValue, and there is no separate flag for an unset
        /// date, so that value is what gets written when nothing was assigned.
        /// </summary>
        private System.DateTime __LevDatum;
      
        private System.DateTime __Orderdatum;
      
        /// <summary>
        /// Starts false like every bool field here, so an unset flag is indistinguishable on the
        /// wire from an explicit false.
        /// </summary>
        private bool __Levererad;
      
        private bool __Ej_klar;
      
        private string __Fakturanr;
      
        private string __Levadr;
      
        private string __Varref;

        /// <summary>
        /// Each setter stores the value first and then notifies, so listeners reading the property
        /// see the new value. There is no equality check, so assigning the same value again still
        /// raises the notification.
        /// </summary>
        public virtual int Ordernr {
          get { return __Ordernr; }
          set { __Ordernr = value; TriggerPropertyChanged("Ordernr"); }
        }
      
        /// <summary>
        /// The WideString streaming mark matches the ReadWideString and WriteWideString calls used
        /// for this field below; keep the two in step if the format changes.
        /// </summary>
        [StreamAs(StreamingFormat.WideString)]
        public virtual string Kundnr {
          get { return __Kundnr; }
          set { __Kundnr = value; TriggerPropertyChanged("Kundnr"); }
        }
      
        [StreamAs(StreamingFormat.WideString)]
        public virtual string Kundnamn {
          get { return __Kundnamn; }
          set { __Kundnamn = value; TriggerPropertyChanged("Kundnamn"); }
        }
      
        [StreamAs(StreamingFormat.WideString)]
        public virtual string Orgnr {
          get { return __Orgnr; }
          set { __Orgnr = value; TriggerPropertyChanged("Orgnr"); }
        }
      
        public virtual System.DateTime LevDatum {
          get { return __LevDatum; }
          set { __LevDatum = value; TriggerPropertyChanged("LevDatum"); }
        }
      
        public virtual System.DateTime Orderdatum {
          get { return __Orderdatum; }
          set { __Orderdatum = value; TriggerPropertyChanged("Orderdatum"); }
        }
      
        public virtual bool Levererad {
          get { return __Levererad; }
          set { __Levererad = value; TriggerPropertyChanged("Levererad"); }
        }
      
        public virtual bool Ej_klar {
          get { return __Ej_klar; }
          set { __Ej_klar = value; TriggerPropertyChanged("Ej_klar"); }
        }
      
        [StreamAs(StreamingFormat.WideString)]
        public virtual string Fakturanr {
          get { return __Fakturanr; }
          set { __Fakturanr = value; TriggerPropertyChanged("Fakturanr"); }
        }
      
        [StreamAs(StreamingFormat.WideString)]
        public virtual string Levadr {
          get { return __Levadr; }
          set { __Levadr = value; TriggerPropertyChanged("Levadr"); }
        }
      
        [StreamAs(StreamingFormat.WideString)]
        public virtual string Varref {
          get { return __Varref; }
          set { __Varref = value; TriggerPropertyChanged("Varref"); }
        }

      /// <summary>
      /// Fills the record from the serializer by assigning properties rather than backing fields,
      /// so each read value also raises its change notification.
      /// </summary>
      public override void ReadComplex(Serializer aSerializer) {
        // Writer and reader take the same branch for a given serializer setting. The field
        // sequences in both branches must stay identical between ReadComplex and WriteComplex, or
        // values land in the wrong fields.
        if (aSerializer.RecordStrictOrder)
        {
          // Strict order reproduces the property declaration order exactly, from Ordernr through
          // Varref.
          Ordernr = aSerializer.ReadInt32("Ordernr");
          Kundnr = aSerializer.ReadWideString("Kundnr");
          Kundnamn = aSerializer.ReadWideString("Kundnamn");
          Orgnr = aSerializer.ReadWideString("Orgnr");
          LevDatum = aSerializer.ReadDateTime("LevDatum");
          Orderdatum = aSerializer.ReadDateTime("Orderdatum");
          Levererad = aSerializer.ReadBoolean("Levererad");
          Ej_klar = aSerializer.ReadBoolean("Ej_klar");
          Fakturanr = aSerializer.ReadWideString("Fakturanr");
          Levadr = aSerializer.ReadWideString("Levadr");
          Varref = aSerializer.ReadWideString("Varref");
        }
        else
        {
          // Non-strict order sorts names without regard to case. Levadr comes before LevDatum
          // because 'a' precedes 'd' once case is ignored, whereas a plain ordinal comparison
          // would put the capital 'D' first. Likewise Kundnamn precedes Kundnr ('a' before 'r')
          // and Orderdatum precedes Ordernr ('d' before 'n').
          Ej_klar = aSerializer.ReadBoolean("Ej_klar");
          Fakturanr = aSerializer.ReadWideString("Fakturanr");
          Kundnamn = aSerializer.ReadWideString("Kundnamn");
          Kundnr = aSerializer.ReadWideString("Kundnr");
          Levadr = aSerializer.ReadWideString("Levadr");
          LevDatum = aSerializer.ReadDateTime("LevDatum");
          Levererad = aSerializer.ReadBoolean("Levererad");
          Orderdatum = aSerializer.ReadDateTime("Orderdatum");
          Ordernr = aSerializer.ReadInt32("Ordernr");
          Orgnr = aSerializer.ReadWideString("Orgnr");
          Varref = aSerializer.ReadWideString("Varref");
        }
       
      }
      
      /// <summary>
      /// Emits the fields in the same two sequences ReadComplex expects, reading current values
      /// through the property getters.
      /// </summary>
      public override void WriteComplex(Serializer aSerializer) {
        // Same branch as in ReadComplex, so data written in one mode can only be read back in that
        // mode with the same field sequence.
        if (aSerializer.RecordStrictOrder)
        {
          aSerializer.WriteInt32("Ordernr", this.Ordernr);
          aSerializer.WriteWideString("Kundnr", this.Kundnr);
          aSerializer.WriteWideString("Kundnamn", this.Kundnamn);
          aSerializer.WriteWideString("Orgnr", this.Orgnr);
          aSerializer.WriteDateTime("LevDatum", this.LevDatum);
          aSerializer.WriteDateTime("Orderdatum", this.Orderdatum);
          aSerializer.WriteBoolean("Levererad", this.Levererad);
          aSerializer.WriteBoolean("Ej_klar", this.Ej_klar);
          aSerializer.WriteWideString("Fakturanr", this.Fakturanr);
          aSerializer.WriteWideString("Levadr", this.Levadr);
          aSerializer.WriteWideString("Varref", this.Varref);
        }
        else
        {
          // Mirrors the alphabetical list at the matching place in ReadComplex, field for field;
          // any reordering here needs the same change there.
          aSerializer.WriteBoolean("Ej_klar", this.Ej_klar);
          aSerializer.WriteWideString("Fakturanr", this.Fakturanr);
          aSerializer.WriteWideString("Kundnamn", this.Kundnamn);
          aSerializer.WriteWideString("Kundnr", this.Kundnr);
          aSerializer.WriteWideString("Levadr", this.Levadr);
          aSerializer.WriteDateTime("LevDatum", this.LevDatum);
          aSerializer.WriteBoolean("Levererad", this.Levererad);
          aSerializer.WriteDateTime("Orderdatum", this.Orderdatum);
          aSerializer.WriteInt32("Ordernr", this.Ordernr);
          aSerializer.WriteWideString("Orgnr", this.Orgnr);
          aSerializer.WriteWideString("Varref", this.Varref);
        }
        
      }
    }
    
    /// <summary>
    /// Builds empty TOrderinfo objects for the framework, which is linked to it by the Remotable
    /// attribute on TOrderinfo.
    /// </summary>
    [ActivatorAttribute()]
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
    public class TOrderinfo_Activator : TypeActivator {
      
      /// <summary>
      /// Returns an instance with every field at its default, which ReadComplex then overwrites
      /// field by field.
      /// </summary>
      public override object CreateInstance() {
        return new TOrderinfo();
      }
    }
    
    /// <summary>
    /// Record of nine wide strings and no other field types, so every read and write in it goes
    /// through the wide-string calls.
    /// </summary>
    [Remotable(ActivatorClass=typeof(TComp_Activator))]
    [System.Reflection.ObfuscationAttribute(Exclude=true)]
    public class TComp : ComplexType {
      
      private string __CompName;
      
      private string __CompAdress1;
      
      private string __CompAdress2;
      
      private string __CompZip;
      
      private string __CompCity;
      
      private string __CompCountry;
      
      private string __CompPhone;
      
      private string __CompFax;
      
      private string __CompOrgnr;
      
      /// <summary>
      /// The setters in this class follow the same store-then-notify pattern as TOrderinfo,
      /// notifying even when the value is unchanged.
      /// </summary>
      [StreamAs(StreamingFormat.WideString)]
      public virtual string CompName {
        get { return __CompName; }
        set { __CompName = value; TriggerPropertyChanged("CompName"); }
      }
      
      [StreamAs(StreamingFormat.WideString)]
      public virtual string CompAdress1 {
        get { return __CompAdress1; }
        set { __CompAdress1 = value; TriggerPropertyChanged("CompAdress1"); }
      }
      
      [StreamAs(StreamingFormat.WideString)]
      public virtual string CompAdress2 {
        get { return __CompAdress2; }
        set { __CompAdress2 = value; TriggerPropertyChanged("CompAdress2"); }
      }
      
      [StreamAs(StreamingFormat.WideString)]
      public virtual string CompZip {
        get { return __CompZip; }
        set { __CompZip = value; TriggerPropertyChanged("CompZip"); }
      }
      
      [StreamAs(StreamingFormat.WideString)]
      public virtual string CompCity {
        get { return __CompCity; }
        set { __CompCity = value; TriggerPropertyChanged("CompCity"); }
      }
      
      [StreamAs(StreamingFormat.WideString)]
      public virtual string CompCountry {
        get { return __CompCountry; }
        set { __CompCountry = value; TriggerPropertyChanged("CompCountry"); }
      }
      
      [StreamAs(StreamingFormat.WideString)]
      public virtual string CompPhone {
        get { return __CompPhone; }
        set { __CompPhone = value; TriggerPropertyChanged("CompPhone"); }
      }
      
      [StreamAs(StreamingFormat.WideString)]
      public virtual string CompFax {
        get { return __CompFax; }
        set { __CompFax = value; TriggerPropertyChanged("CompFax"); }
      }
      
      [StreamAs(StreamingFormat.WideString)]
      public virtual string CompOrgnr {
        get { return __CompOrgnr; }
        set { __CompOrgnr = value; TriggerPropertyChanged("CompOrgnr"); }
      }

      /// <summary>
      /// Assigns through the properties in one of two sequences chosen by RecordStrictOrder,
      /// exactly as in TOrderinfo.
      /// </summary>
      public override void ReadComplex(Serializer aSerializer) {
        if (aSerializer.RecordStrictOrder)
        {
          // Declaration order: CompName first, CompOrgnr last.
          CompName = aSerializer.ReadWideString("CompName");
          CompAdress1 = aSerializer.ReadWideString("CompAdress1");
          CompAdress2 = aSerializer.ReadWideString("CompAdress2");
          CompZip = aSerializer.ReadWideString("CompZip");
          CompCity = aSerializer.ReadWideString("CompCity");
          CompCountry = aSerializer.ReadWideString("CompCountry");
          CompPhone = aSerializer.ReadWideString("CompPhone");
          CompFax = aSerializer.ReadWideString("CompFax");
          CompOrgnr = aSerializer.ReadWideString("CompOrgnr");
        }
        else
        {
          // Case-insensitive alphabetical order. CompAdress1 precedes CompAdress2 by the final
          // digit, and CompCity precedes CompCountry because 'i' comes before 'o'.
          CompAdress1 = aSerializer.ReadWideString("CompAdress1");
          CompAdress2 = aSerializer.ReadWideString("CompAdress2");
          CompCity = aSerializer.ReadWideString("CompCity");
          CompCountry = aSerializer.ReadWideString("CompCountry");
          CompFax = aSerializer.ReadWideString("CompFax");
          CompName = aSerializer.ReadWideString("CompName");
          CompOrgnr = aSerializer.ReadWideString("CompOrgnr");
          CompPhone = aSerializer.ReadWideString("CompPhone");
          CompZip = aSerializer.ReadWideString("CompZip");
        }
       
      }
      
      /// <summary>
      /// Writes the same sequences ReadComplex reads, so the two methods must be edited together.
      /// </summary>
      public override void WriteComplex(Serializer aSerializer) {
        if (aSerializer.RecordStrictOrder)
        {
          aSerializer.WriteWideString("CompName", this.CompName);
          aSerializer.WriteWideString("CompAdress1", this.CompAdress1);
          aSerializer.WriteWideString("CompAdress2", this.CompAdress2);
          aSerializer.WriteWideString("CompZip", this.CompZip);
          aSerializer.WriteWideString("CompCity", this.CompCity);
          aSerializer.WriteWideString("CompCountry", this.CompCountry);
          aSerializer.WriteWideString("CompPhone", this.CompPhone);
          aSerializer.WriteWideString("CompFax", this.CompFax);
          aSerializer.WriteWideString("CompOrgnr", this.CompOrgnr);
        }
        else
        {
          // Must match the non-strict list in ReadComplex one to one.
          aSerializer.WriteWideString("CompAdress1", this.CompAdress1);
          aSerializer.WriteWideString("CompAdress2", this.CompAdress2);
          aSerializer.WriteWideString("CompCity", this.CompCity);
          aSerializer.WriteWideString("CompCountry", this.CompCountry);
          aSerializer.WriteWideString("CompFax", this.CompFax);
          aSerializer.WriteWideString("CompName", this.CompName);
          aSerializer.WriteWideString("CompOrgnr", this.CompOrgnr);
          aSerializer.WriteWideString("CompPhone", this.CompPhone);
          aSerializer.WriteWideString("CompZip", this.CompZip);
        }
       
      }
    }
    
    /// <summary>
    /// Supplies empty TComp objects, including those nested inside TPrinterUppg when it is decoded.
    /// </summary>
    [ActivatorAttribute()]
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
    public class TComp_Activator : TypeActivator {
      
      /// <summary>
      /// Returns a TComp whose nine strings are all null until ReadComplex fills them.
      /// </summary>
      public override object CreateInstance() {
        return new TComp();
      }
    }
    
    /// <summary>
    /// Container holding one TComp and one TKund, each serialized as a nested record instead of
    /// flat fields.
    /// </summary>
    [Remotable(ActivatorClass=typeof(TPrinterUppg_Activator))]
    [System.Reflection.ObfuscationAttribute(Exclude=true)]
    public class TPrinterUppg : ComplexType {
      
      /// <summary>
      /// Null until assigned; a new TPrinterUppg has no nested objects of its own.
      /// </summary>
      private TComp __CompInfo;
      
      private TKund __KundUppg;

      /// <summary>
      /// Replacing the nested object raises a notification for CompInfo itself, not for the fields
      /// inside the TComp.
      /// </summary>
      public virtual TComp CompInfo {
        get { return __CompInfo; }
        set { __CompInfo = value; TriggerPropertyChanged("CompInfo"); }
      }
      
      public virtual TKund KundUppg {
        get { return __KundUppg; }
        set { __KundUppg = value; TriggerPropertyChanged("KundUppg"); }
      }
      
      /// <summary>
      /// Reads each nested record through the generic Read, passing the declared type so the
      /// serializer knows which record to build. The result comes back as object and is cast here.
      /// </summary>
      public override void ReadComplex(Serializer aSerializer) {
        if (aSerializer.RecordStrictOrder)
        {
          // A cast to the wrong type would throw InvalidCastException, so the typeof argument and
          // the cast must name the same class.
          CompInfo = ((TComp)(aSerializer.Read("CompInfo", typeof(TComp), StreamingFormat.Default)));
          KundUppg = ((TKund)(aSerializer.Read("KundUppg", typeof(TKund), StreamingFormat.Default)));
        }
        else
        {
          // Both branches are identical because CompInfo is declared first and also sorts before
          // KundUppg, so both orderings agree.
          CompInfo = ((TComp)(aSerializer.Read("CompInfo", typeof(TComp), StreamingFormat.Default)));
          KundUppg = ((TKund)(aSerializer.Read("KundUppg", typeof(TKund), StreamingFormat.Default)));
        }
      }
      
      /// <summary>
      /// Writes both nested records through the generic Write with their declared types, mirroring
      /// ReadComplex.
      /// </summary>
      public override void WriteComplex(Serializer aSerializer) {
        if (aSerializer.RecordStrictOrder)
        {
          // Passes the declared type rather than the runtime type, so the stream is labelled
          // TComp.
          aSerializer.Write("CompInfo", this.CompInfo, typeof(TComp), StreamingFormat.Default);
          aSerializer.Write("KundUppg", this.KundUppg, typeof(TKund), StreamingFormat.Default);
        }
        else
        {
          aSerializer.Write("CompInfo", this.CompInfo, typeof(TComp), StreamingFormat.Default);
          aSerializer.Write("KundUppg", this.KundUppg, typeof(TKund), StreamingFormat.Default);
        }
      }
    }
    
    /// <summary>
    /// Supplies empty TPrinterUppg objects before ReadComplex fills in the nested records.
    /// </summary>
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
    [ActivatorAttribute()]
    public class TPrinterUppg_Activator : TypeActivator {
      
      public override object CreateInstance() {
        return new TPrinterUppg();
      }
    }
    
    /// <summary>
    /// Record holding a single DateTime field named expires.
    /// </summary>
    [System.Reflection.ObfuscationAttribute(Exclude=true)]
    [Remotable(ActivatorClass=typeof(TLicensUppgifter_Activator))]
    public class TLicensUppgifter : ComplexType {
      
      /// <summary>
      /// Starts at DateTime.MinValue until it is set or read.
      /// </summary>
      private System.DateTime __expires;

      public virtual System.DateTime expires {
        get { return __expires; }
        set { __expires = value; TriggerPropertyChanged("expires"); }
      }
      
      /// <summary>
      /// With only one field, declaration order and alphabetical order coincide, so both branches
      /// read the same thing.
      /// </summary>
      public override void ReadComplex(Serializer aSerializer) {
        if (aSerializer.RecordStrictOrder)
        {
          expires = aSerializer.ReadDateTime("expires");
        }
        else
        {
          expires = aSerializer.ReadDateTime("expires");
        }
       
      }
      
      /// <summary>
      /// Writes the single field the same way in either mode.
      /// </summary>
      public override void WriteComplex(Serializer aSerializer) {
        if (aSerializer.RecordStrictOrder)
        {
          aSerializer.WriteDateTime("expires", this.expires);
        }
        else
        {
          aSerializer.WriteDateTime("expires", this.expires);
        }
       
      }
    }
    
    /// <summary>
    /// Supplies empty TLicensUppgifter objects whose expires value stays at its default until
    /// ReadComplex runs.
    /// </summary>
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
    [ActivatorAttribute()]
    public class TLicensUppgifter_Activator : TypeActivator {
      
      public override object CreateInstance() {
        return new TLicensUppgifter();
      }
    }

    /// <summary>
    /// Six settings: four bools, one int and one TPrintMode value. TPrintMode is the only field
    /// streamed through the generic Read/Write instead of a typed call.
    /// </summary>
    [Remotable(ActivatorClass=typeof(TPrinterSettings_Activator))]
    [System.Reflection.ObfuscationAttribute(Exclude=true)]
    public class TPrinterSettings : ComplexType {
      private bool __PrinterEnabled;
      /// <summary>
      /// Streamed with the generic Read and Write plus its type, not with a typed helper like the
      /// other fields.
      /// </summary>
      private TPrintMode __PrinterMode;
      private bool __PrintAllowSelectPrinter;
      /// <summary>
      /// The setter checks no range, so 0 or a negative count is stored, notified and streamed as
      /// given.
      /// </summary>
      private int __PrintCopies;
      private bool __PrintRows;
      private bool __PrintTotal;

      public virtual bool PrinterEnabled {
        get { return __PrinterEnabled; }
        set { __PrinterEnabled = value; TriggerPropertyChanged("PrinterEnabled"); }
      }

      public virtual TPrintMode PrinterMode {
        get { return __PrinterMode; }
        set { __PrinterMode = value; TriggerPropertyChanged("PrinterMode"); }
      }

      public virtual bool PrintAllowSelectPrinter {
        get { return __PrintAllowSelectPrinter; }
        set { __PrintAllowSelectPrinter = value; TriggerPropertyChanged("PrintAllowSelectPrinter"); }
      }

      public virtual int PrintCopies {
        get { return __PrintCopies; }
        set { __PrintCopies = value; TriggerPropertyChanged("PrintCopies"); }
      }

      public virtual bool PrintRows {
        get { return __PrintRows; }
        set { __PrintRows = value; TriggerPropertyChanged("PrintRows"); }
      }

      public virtual bool PrintTotal {
        get { return __PrintTotal; }
        set { __PrintTotal = value; TriggerPropertyChanged("PrintTotal"); }
      }

      /// <summary>
      /// Reads the six settings through the properties in the order RecordStrictOrder selects.
      /// </summary>
      public override void ReadComplex(Serializer aSerializer) {
        if (aSerializer.RecordStrictOrder)
        {
          PrinterEnabled = aSerializer.ReadBoolean("PrinterEnabled");
          // The generic Read returns object, so the value is cast back to TPrintMode; the typeof
          // argument and the cast must agree.
          PrinterMode = ((TPrintMode)(aSerializer.Read("PrinterMode", typeof(TPrintMode), StreamingFormat.Default)));
          PrintAllowSelectPrinter = aSerializer.ReadBoolean("PrintAllowSelectPrinter");
          PrintCopies = aSerializer.ReadInt32("PrintCopies");
          PrintRows = aSerializer.ReadBoolean("PrintRows");
          PrintTotal = aSerializer.ReadBoolean("PrintTotal");
        }
        else
        {
          // Case-insensitive alphabetical order. After the shared prefix "print", the next letters
          // a, c, e, e, r and t give PrintAllowSelectPrinter, PrintCopies, PrinterEnabled,
          // PrinterMode, PrintRows, PrintTotal. PrinterEnabled precedes PrinterMode because 'e'
          // comes before 'm'.
          PrintAllowSelectPrinter = aSerializer.ReadBoolean("PrintAllowSelectPrinter");
          PrintCopies = aSerializer.ReadInt32("PrintCopies");
          PrinterEnabled = aSerializer.ReadBoolean("PrinterEnabled");
          PrinterMode = ((TPrintMode)(aSerializer.Read("PrinterMode", typeof(TPrintMode), StreamingFormat.Default)));
          PrintRows = aSerializer.ReadBoolean("PrintRows");
          PrintTotal = aSerializer.ReadBoolean("PrintTotal");
        }
       
      }
      
      /// <summary>
      /// Mirrors ReadComplex in both sequences, writing TPrintMode with the generic Write and its
      /// type.
      /// </summary>
      public override void WriteComplex(Serializer aSerializer) {
        if (aSerializer.RecordStrictOrder)
        {
          aSerializer.WriteBoolean("PrinterEnabled", this.PrinterEnabled);
          aSerializer.Write("PrinterMode", this.PrinterMode, typeof(TPrintMode), StreamingFormat.Default);
          aSerializer.WriteBoolean("PrintAllowSelectPrinter", this.PrintAllowSelectPrinter);
          aSerializer.WriteInt32("PrintCopies", this.PrintCopies);
          aSerializer.WriteBoolean("PrintRows", this.PrintRows);
          aSerializer.WriteBoolean("PrintTotal", this.PrintTotal);
        }
        else
        {
          // Must list the fields in exactly the order of the non-strict branch in ReadComplex.
          aSerializer.WriteBoolean("PrintAllowSelectPrinter", this.PrintAllowSelectPrinter);
          aSerializer.WriteInt32("PrintCopies", this.PrintCopies);
          aSerializer.WriteBoolean("PrinterEnabled", this.PrinterEnabled);
          aSerializer.Write("PrinterMode", this.PrinterMode, typeof(TPrintMode), StreamingFormat.Default);
          aSerializer.WriteBoolean("PrintRows", this.PrintRows);
          aSerializer.WriteBoolean("PrintTotal", this.PrintTotal);
        }
      }
    }
    
    /// <summary>
    /// Supplies empty TPrinterSettings objects with all flags false and a copy count of 0 before
    /// decoding.
    /// </summary>
    [ActivatorAttribute()]
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
    public class TPrinterSettings_Activator : TypeActivator {
      
      public override object CreateInstance() {
        return new TPrinterSettings();
      }
    }
    
    /// <summary>
    /// Flat record of fourteen wide strings, with kundnr first in declaration order.
    /// </summary>
    [System.Reflection.ObfuscationAttribute(Exclude=true)]
    [Remotable(ActivatorClass=typeof(TAdress_Activator))]
    public class TAdress : ComplexType {
      
      /// <summary>
      /// Each backing string here is null until assigned.
      /// </summary>
      private string __kundnr;
      
      private string __namn;
      
      private string __address1;
      
      private string __address2;
      
      private string __eanloc;
      
      private string __besoekadress;
      
      private string __postnr;
      
      private string __ort;
      
      private string __landskod;
      
      private string __land;
      
      private string __telefon1;
      
      private string __telefon2;
      
      private string __telefon3;
      
      private string __fax;
      
      /// <summary>
      /// The setters in this class use the same store-then-notify pattern, with no trimming or
      /// validation of the text.
      /// </summary>
      [StreamAs(StreamingFormat.WideString)]
      public virtual string kundnr {
        get { return __kundnr; }
        set { __kundnr = value; TriggerPropertyChanged("kundnr"); }
      }
      
      [StreamAs(StreamingFormat.WideString)]
      public virtual string namn {
        get { return __namn; }
        set { __namn = value; TriggerPropertyChanged("namn"); }
      }
      
      [StreamAs(StreamingFormat.WideString)]
      public virtual string address1 {
        get { return __address1; }
        set { __address1 = value; TriggerPropertyChanged("address1"); }
      }
      
      [StreamAs(StreamingFormat.WideString)]
      public virtual string address2 {
        get { return __address2; }
        set { __address2 = value; TriggerPropertyChanged("address2"); }
      }
      
      [StreamAs(StreamingFormat.WideString)]
      public virtual string eanloc {
        get { return __eanloc; }
        set { __eanloc = value; TriggerPropertyChanged("eanloc"); }
      }
      
      [StreamAs(StreamingFormat.WideString)]
      public virtual string besoekadress {
        get { return __besoekadress; }
        set { __besoekadress = value; TriggerPropertyChanged("besoekadress"); }
      }
      
      [StreamAs(StreamingFormat.WideString)]
      public virtual string postnr {
        get { return __postnr; }
        set { __postnr = value; TriggerPropertyChanged("postnr"); }
      }
      
      [StreamAs(StreamingFormat.WideString)]
      public virtual string ort {
        get { return __ort; }
        set { __ort = value; TriggerPropertyChanged("ort"); }
      }
      
      [StreamAs(StreamingFormat.WideString)]
      public virtual string landskod {
        get { return __landskod; }
        set { __landskod = value; TriggerPropertyChanged("landskod"); }
      }
      
      [StreamAs(StreamingFormat.WideString)]
      public virtual string land {
        get { return __land; }
        set { __land = value; TriggerPropertyChanged("land"); }
      }
      
      [StreamAs(StreamingFormat.WideString)]
      public virtual string telefon1 {
        get { return __telefon1; }
        set { __telefon1 = value; TriggerPropertyChanged("telefon1"); }
      }
      
      [StreamAs(StreamingFormat.WideString)]
      public virtual string telefon2 {
        get { return __telefon2; }
        set { __telefon2 = value; TriggerPropertyChanged("telefon2"); }
      }
      
      [StreamAs(StreamingFormat.WideString)]
      public virtual string telefon3 {
        get { return __telefon3; }
        set { __telefon3 = value; TriggerPropertyChanged("telefon3"); }
      }
      
      [StreamAs(StreamingFormat.WideString)]
      public virtual string fax {
        get { return __fax; }
        set { __fax = value; TriggerPropertyChanged("fax"); }
      }

      /// <summary>
      /// Reads all fourteen strings through the properties, choosing the sequence from
      /// RecordStrictOrder.
      /// </summary>
      public override void ReadComplex(Serializer aSerializer) {
        if (aSerializer.RecordStrictOrder)
        {
          // Declaration order, from kundnr through fax.
          kundnr = aSerializer.ReadWideString("kundnr");
          namn = aSerializer.ReadWideString("namn");
          address1 = aSerializer.ReadWideString("address1");
          address2 = aSerializer.ReadWideString("address2");
          eanloc = aSerializer.ReadWideString("eanloc");
          besoekadress = aSerializer.ReadWideString("besoekadress");
          postnr = aSerializer.ReadWideString("postnr");
          ort = aSerializer.ReadWideString("ort");
          landskod = aSerializer.ReadWideString("landskod");
          land = aSerializer.ReadWideString("land");
          telefon1 = aSerializer.ReadWideString("telefon1");
          telefon2 = aSerializer.ReadWideString("telefon2");
          telefon3 = aSerializer.ReadWideString("telefon3");
          fax = aSerializer.ReadWideString("fax");
        }
        else
        {
          // Alphabetical order. land precedes landskod because a name that is a prefix of another
          // sorts first, and telefon1 to telefon3 follow by their final digit.
          address1 = aSerializer.ReadWideString("address1");
          address2 = aSerializer.ReadWideString("address2");
          besoekadress = aSerializer.ReadWideString("besoekadress");
          eanloc = aSerializer.ReadWideString("eanloc");
          fax = aSerializer.ReadWideString("fax");
          kundnr = aSerializer.ReadWideString("kundnr");
          land = aSerializer.ReadWideString("land");
          landskod = aSerializer.ReadWideString("landskod");
          namn = aSerializer.ReadWideString("namn");
          ort = aSerializer.ReadWideString("ort");
          postnr = aSerializer.ReadWideString("postnr");
          telefon1 = aSerializer.ReadWideString("telefon1");
          telefon2 = aSerializer.ReadWideString("telefon2");
          telefon3 = aSerializer.ReadWideString("telefon3");
        }
       
      }
      
      /// <summary>
      /// Writes the same two sequences ReadComplex reads; the two must change together.
      /// </summary>
      public override void WriteComplex(Serializer aSerializer) {
        if (aSerializer.RecordStrictOrder)
        {
          aSerializer.WriteWideString("kundnr", this.kundnr);
          aSerializer.WriteWideString("namn", this.namn);
          aSerializer.WriteWideString("address1", this.address1);
          aSerializer.WriteWideString("address2", this.address2);
          aSerializer.WriteWideString("eanloc", this.eanloc);
          aSerializer.WriteWideString("besoekadress", this.besoekadress);
          aSerializer.WriteWideString("postnr", this.postnr);
          aSerializer.WriteWideString("ort", this.ort);
          aSerializer.WriteWideString("landskod", this.landskod);
          aSerializer.WriteWideString("land", this.land);
          aSerializer.WriteWideString("telefon1", this.telefon1);
          aSerializer.WriteWideString("telefon2", this.telefon2);
          aSerializer.WriteWideString("telefon3", this.telefon3);
          aSerializer.WriteWideString("fax", this.fax);
        }
        else
        {
          // Matches the non-strict read list entry for entry.
          aSerializer.WriteWideString("address1", this.address1);
          aSerializer.WriteWideString("address2", this.address2);
          aSerializer.WriteWideString("besoekadress", this.besoekadress);
          aSerializer.WriteWideString("eanloc", this.eanloc);
          aSerializer.WriteWideString("fax", this.fax);
          aSerializer.WriteWideString("kundnr", this.kundnr);
          aSerializer.WriteWideString("land", this.land);
          aSerializer.WriteWideString("landskod", this.landskod);
          aSerializer.WriteWideString("namn", this.namn);
          aSerializer.WriteWideString("ort", this.ort);
          aSerializer.WriteWideString("postnr", this.postnr);
          aSerializer.WriteWideString("telefon1", this.telefon1);
          aSerializer.WriteWideString("telefon2", this.telefon2);
          aSerializer.WriteWideString("telefon3", this.telefon3);
        }
       
      }
    }
    
    /// <summary>
    /// Supplies empty TAdress objects for decoding.
    /// </summary>
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
    [ActivatorAttribute()]
    public class TAdress_Activator : TypeActivator {
      
      public override object CreateInstance() {
        return new TAdress();
      }
    }
    
    /// <summary>
    /// Record holding one field of type TRequiredFieldMode, streamed through the generic Read and
    /// Write.
    /// </summary>
    [Remotable(ActivatorClass=typeof(TOrderRequiredFields_Activator))]
    [System.Reflection.ObfuscationAttribute(Exclude=true)]
    public class TOrderRequiredFields : ComplexType {
      
      /// <summary>
      /// Holds the default value of TRequiredFieldMode until it is set or read.
      /// </summary>
      private TRequiredFieldMode __ProfitCentre;

      public virtual TRequiredFieldMode ProfitCentre {
        get { return __ProfitCentre; }
        set { __ProfitCentre = value; TriggerPropertyChanged("ProfitCentre"); }
      }
      
      /// <summary>
      /// A single field means both orderings are the same, so the two branches are identical.
      /// </summary>
      public override void ReadComplex(Serializer aSerializer) {
        if (aSerializer.RecordStrictOrder)
        {
          // The generic Read returns object; the cast and the typeof argument must name the same
          // type.
          ProfitCentre = ((TRequiredFieldMode)(aSerializer.Read("ProfitCentre", typeof(TRequiredFieldMode), StreamingFormat.Default)));
        }
        else
        {
          ProfitCentre = ((TRequiredFieldMode)(aSerializer.Read("ProfitCentre", typeof(TRequiredFieldMode), StreamingFormat.Default)));
        }
       
      }
      
      /// <summary>
      /// Writes the one field with its declared type, identically in either mode.
      /// </summary>
      public override void WriteComplex(Serializer aSerializer) {
        if (aSerializer.RecordStrictOrder)
        {
          aSerializer.Write("ProfitCentre", this.ProfitCentre, typeof(TRequiredFieldMode), StreamingFormat.Default);
        }
        else
        {
          aSerializer.Write("ProfitCentre", this.ProfitCentre, typeof(TRequiredFieldMode), StreamingFormat.Default);
        }
       
      }
    }
    
    /// <summary>
    /// Written with fully qualified RemObjects.SDK names, but it resolves to the same attribute and
    /// base class as the other activators.
    /// </summary>
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
    [RemObjects.SDK.ActivatorAttribute()]
    public class TOrderRequiredFields_Activator : RemObjects.SDK.TypeActivator {
      
      /// <summary>
      /// Returns a TOrderRequiredFields whose ProfitCentre is at its default until ReadComplex
      /// assigns it.
      /// </summary>
      public override object CreateInstance() {
        return new TOrderRequiredFields();
      }
    }
    
}
