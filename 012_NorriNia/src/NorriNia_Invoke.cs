/*
 * Defines a remotable order record, TOrderhuvud, with 48 fields, and an activator that lets the
 * RemObjects SDK create blank instances of it. Each property setter stores its value in a private
 * backing field and then raises a property-changed notification named after that property.
 * ReadComplex and WriteComplex move all 48 values through a Serializer. String fields go as wide
 * strings, and the one nested TTaxReduction value goes through the generic Read and Write calls.
 * The serializer's RecordStrictOrder flag picks one of two field orders: declaration order when
 * set, alphabetical otherwise. Reads must mirror writes in both orders.
 */
namespace NorriNia {
    using RemObjects.SDK;

    /// <summary>
    ///   Удаленное представление тинп TOrderhuvud из пространства имен 'NorriNia'
    /// </summary>
    [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TOrderhuvud_Activator))]
    [System.Reflection.ObfuscationAttribute(Exclude=true)]
    public class TOrderhuvud : RemObjects.SDK.Types.ComplexType {
        
        /// <summary>
        /// Backing store for adress. Like every field below, it is only assigned through its
        /// property setter in this class, so any change made here also raises a notification.
        /// String fields start as null until a setter or ReadComplex assigns them.
        /// </summary>
        private string __adress;
        
        private string __adress2;
        
        private string __betalvillkor;
        
        /// <summary>
        /// Booleans such as ej_klar default to false, so a freshly activated instance reports false
        /// for every flag until values are read from a stream.
        /// </summary>
        private bool __ej_klar;
        
        private string __epost;
        
        private string __erref;
        
        private string __ertordernr;
        
        private bool __fakturerad;
        
        private string __fax;
        
        private bool __foljesedel;
        
        private string __kundnr;
        
        private string __land;
        
        private string __landkod;
        
        private string __levadress;
        
        private string __levadress2;
        
        /// <summary>
        /// DateTime is a value type, so levdatum starts at DateTime.MinValue rather than null. A
        /// new instance written without setting it carries that minimum date through WriteDateTime.
        /// </summary>
        private System.DateTime __levdatum;
        
        private string __leveranssatt;
        
        private string __leveransvillkor;
        
        private bool __levererad;
        
        private string __levland;
        
        private string __levlandkod;
        
        private string __levnamn;
        
        private string __levort;
        
        private string __levpostnr;
        
        private string __levsatt;
        
        private bool __makulerad;
        
        private bool __ordererkannande;
        
        /// <summary>
        /// Integer fields like ordernr default to 0, and 0 is what gets streamed if nothing sets
        /// them; no separate marker distinguishes an unset value.
        /// </summary>
        private int __ordernr;
        
        private string __ort;
        
        private bool __plocklista;
        
        private string __postnr;
        
        private string __projekt;
        
        private int __rating;
        
        private string __resultatenhet;
        
        private string __saljare;
        
        private string __saljare_kod;
        
        private string __varref;
        
        private string __bcc;
        
        private int __fakturanr;
        
        private int __offertnr;
        
        private int __restordernr;
        
        private int __ursrprorder;
        
        private bool __skatterabatt;
        
        /// <summary>
        /// The only field of a reference type other than string. It holds whatever TTaxReduction
        /// object the setter or ReadComplex supplies, and it is null on a new instance.
        /// </summary>
        private TTaxReduction __sktrbtpersoner;

        /// <summary>
        /// This field and the three after it are declared after sktrbtpersoner, so in the
        /// strict-order stream they are written and read as entries 45 to 48.
        /// </summary>
        private string __erelektronisk_referenskod;

        private string __valuta;

        private bool __extradokument;

        private string __anteckning;

        /// <summary>
        /// StreamAs WideString marks this string for wide-string streaming, matching the
        /// ReadWideString and WriteWideString calls used for it in ReadComplex and WriteComplex.
        /// Every string property in the class carries the same attribute.
        /// </summary>
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string adress {
            get {
                return this.__adress;
            }
            set {
                // The field is stored before the notification fires, so a handler that reads
                // adress inside the event already sees the new value.
                this.__adress = value;
                // The setter does not compare with the old value, so assigning the same string
                // again still raises the notification.
                this.TriggerPropertyChanged("adress");
            }
        }
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string adress2 {
            get {
                return this.__adress2;
            }
            set {
                this.__adress2 = value;
                this.TriggerPropertyChanged("adress2");
            }
        }
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string betalvillkor {
            get {
                return this.__betalvillkor;
            }
            set {
                this.__betalvillkor = value;
                this.TriggerPropertyChanged("betalvillkor");
            }
        }
        
        /// <summary>
        /// Bool, int and DateTime properties have no StreamAs attribute; the format follows from
        /// the typed serializer calls used for them (ReadBoolean, ReadInt32, ReadDateTime and their
        /// Write counterparts).
        /// </summary>
        public virtual bool ej_klar {
            get {
                return this.__ej_klar;
            }
            set {
                this.__ej_klar = value;
                this.TriggerPropertyChanged("ej_klar");
            }
        }
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string epost {
            get {
                return this.__epost;
            }
            set {
                this.__epost = value;
                this.TriggerPropertyChanged("epost");
            }
        }
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string erref {
            get {
                return this.__erref;
            }
            set {
                this.__erref = value;
                this.TriggerPropertyChanged("erref");
            }
        }
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string ertordernr {
            get {
                return this.__ertordernr;
            }
            set {
                this.__ertordernr = value;
                this.TriggerPropertyChanged("ertordernr");
            }
        }
        
        /// <summary>
        /// fakturerad is the 8th value in strict order but the 13th alphabetically, because
        /// fakturanr sorts just before it there.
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
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string fax {
            get {
                return this.__fax;
            }
            set {
                this.__fax = value;
                this.TriggerPropertyChanged("fax");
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
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string kundnr {
            get {
                return this.__kundnr;
            }
            set {
                this.__kundnr = value;
                this.TriggerPropertyChanged("kundnr");
            }
        }
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string land {
            get {
                return this.__land;
            }
            set {
                this.__land = value;
                this.TriggerPropertyChanged("land");
            }
        }
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string landkod {
            get {
                return this.__landkod;
            }
            set {
                this.__landkod = value;
                this.TriggerPropertyChanged("landkod");
            }
        }
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string levadress {
            get {
                return this.__levadress;
            }
            set {
                this.__levadress = value;
                this.TriggerPropertyChanged("levadress");
            }
        }
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string levadress2 {
            get {
                return this.__levadress2;
            }
            set {
                this.__levadress2 = value;
                this.TriggerPropertyChanged("levadress2");
            }
        }
        
        /// <summary>
        /// levdatum is read and written with ReadDateTime and WriteDateTime. The setter stores the
        /// value as given and does no conversion of its Kind or time zone in this class.
        /// </summary>
        public virtual System.DateTime levdatum {
            get {
                return this.__levdatum;
            }
            set {
                this.__levdatum = value;
                this.TriggerPropertyChanged("levdatum");
            }
        }
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string leveranssatt {
            get {
                return this.__leveranssatt;
            }
            set {
                this.__leveranssatt = value;
                this.TriggerPropertyChanged("leveranssatt");
            }
        }
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string leveransvillkor {
            get {
                return this.__leveransvillkor;
            }
            set {
                this.__leveransvillkor = value;
                this.TriggerPropertyChanged("leveransvillkor");
            }
        }
        
        /// <summary>
        /// Like every flag here, levererad is independent of the others in this class; setting it
        /// changes no other property.
        /// </summary>
        public virtual bool levererad {
            get {
                return this.__levererad;
            }
            set {
                this.__levererad = value;
                this.TriggerPropertyChanged("levererad");
            }
        }
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string levland {
            get {
                return this.__levland;
            }
            set {
                this.__levland = value;
                this.TriggerPropertyChanged("levland");
            }
        }
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string levlandkod {
            get {
                return this.__levlandkod;
            }
            set {
                this.__levlandkod = value;
                this.TriggerPropertyChanged("levlandkod");
            }
        }
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string levnamn {
            get {
                return this.__levnamn;
            }
            set {
                this.__levnamn = value;
                this.TriggerPropertyChanged("levnamn");
            }
        }
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string levort {
            get {
                return this.__levort;
            }
            set {
                this.__levort = value;
                this.TriggerPropertyChanged("levort");
            }
        }
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string levpostnr {
            get {
                return this.__levpostnr;
            }
            set {
                this.__levpostnr = value;
                this.TriggerPropertyChanged("levpostnr");
            }
        }
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string levsatt {
            get {
                return this.__levsatt;
            }
            set {
                this.__levsatt = value;
                this.TriggerPropertyChanged("levsatt");
            }
        }
        
        /// <summary>
        /// makulerad is read and written with ReadBoolean and WriteBoolean in both orders, 26th in
        /// strict order and 31st alphabetically.
        /// </summary>
        public virtual bool makulerad {
            get {
                return this.__makulerad;
            }
            set {
                this.__makulerad = value;
                this.TriggerPropertyChanged("makulerad");
            }
        }
        
        public virtual bool ordererkannande {
            get {
                return this.__ordererkannande;
            }
            set {
                this.__ordererkannande = value;
                this.TriggerPropertyChanged("ordererkannande");
            }
        }
        
        /// <summary>
        /// The setter accepts any int, including zero and negatives, because it performs no range
        /// check.
        /// </summary>
        public virtual int ordernr {
            get {
                return this.__ordernr;
            }
            set {
                this.__ordernr = value;
                this.TriggerPropertyChanged("ordernr");
            }
        }
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string ort {
            get {
                return this.__ort;
            }
            set {
                this.__ort = value;
                this.TriggerPropertyChanged("ort");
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
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string postnr {
            get {
                return this.__postnr;
            }
            set {
                this.__postnr = value;
                this.TriggerPropertyChanged("postnr");
            }
        }
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string projekt {
            get {
                return this.__projekt;
            }
            set {
                this.__projekt = value;
                this.TriggerPropertyChanged("projekt");
            }
        }
        
        /// <summary>
        /// Like the other int properties, rating goes through ReadInt32 and WriteInt32, so its
        /// range is that of a 32-bit signed integer.
        /// </summary>
        public virtual int rating {
            get {
                return this.__rating;
            }
            set {
                this.__rating = value;
                this.TriggerPropertyChanged("rating");
            }
        }
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string resultatenhet {
            get {
                return this.__resultatenhet;
            }
            set {
                this.__resultatenhet = value;
                this.TriggerPropertyChanged("resultatenhet");
            }
        }
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string saljare {
            get {
                return this.__saljare;
            }
            set {
                this.__saljare = value;
                this.TriggerPropertyChanged("saljare");
            }
        }
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string saljare_kod {
            get {
                return this.__saljare_kod;
            }
            set {
                this.__saljare_kod = value;
                this.TriggerPropertyChanged("saljare_kod");
            }
        }
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string varref {
            get {
                return this.__varref;
            }
            set {
                this.__varref = value;
                this.TriggerPropertyChanged("varref");
            }
        }
        
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string bcc {
            get {
                return this.__bcc;
            }
            set {
                this.__bcc = value;
                this.TriggerPropertyChanged("bcc");
            }
        }
        
        public virtual int fakturanr {
            get {
                return this.__fakturanr;
            }
            set {
                this.__fakturanr = value;
                this.TriggerPropertyChanged("fakturanr");
            }
        }
        
        public virtual int offertnr {
            get {
                return this.__offertnr;
            }
            set {
                this.__offertnr = value;
                this.TriggerPropertyChanged("offertnr");
            }
        }
        
        /// <summary>
        /// restordernr, ursrprorder, offertnr and fakturanr are plain ints with no links between
        /// them in this class; setting one never changes another.
        /// </summary>
        public virtual int restordernr {
            get {
                return this.__restordernr;
            }
            set {
                this.__restordernr = value;
                this.TriggerPropertyChanged("restordernr");
            }
        }
        
        public virtual int ursrprorder {
            get {
                return this.__ursrprorder;
            }
            set {
                this.__ursrprorder = value;
                this.TriggerPropertyChanged("ursrprorder");
            }
        }
        
        /// <summary>
        /// skatterabatt and sktrbtpersoner are separate properties. This class does not tie the
        /// flag to whether the nested object is set, so each is streamed on its own.
        /// </summary>
        public virtual bool skatterabatt {
            get {
                return this.__skatterabatt;
            }
            set {
                this.__skatterabatt = value;
                this.TriggerPropertyChanged("skatterabatt");
            }
        }
        
        /// <summary>
        /// The setter stores the reference it is given. The notification reports only that the
        /// reference was replaced; changes made inside the TTaxReduction object raise nothing here,
        /// because this class does not subscribe to it.
        /// </summary>
        public virtual TTaxReduction sktrbtpersoner {
            get {
                return this.__sktrbtpersoner;
            }
            set {
                this.__sktrbtpersoner = value;
                this.TriggerPropertyChanged("sktrbtpersoner");
            }
        }
        
        /// <summary>
        /// This property and the three after it use a different brace layout but work the same way
        /// as the earlier ones: store the value, then notify.
        /// </summary>
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string erelektronisk_referenskod
        {
            get
            {
                return this.__erelektronisk_referenskod;
            }
            set
            {
                this.__erelektronisk_referenskod = value;
                this.TriggerPropertyChanged("erelektronisk_referenskod");
            }
        }
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string valuta
        {
            get
            {
                return this.__valuta;
            }
            set
            {
                this.__valuta = value;
                this.TriggerPropertyChanged("valuta");
            }
        }
        /// <summary>
        /// extradokument is a bool declared late, so it is the 47th value in strict order but the
        /// 11th alphabetically.
        /// </summary>
        public virtual bool extradokument
        {
            get
            {
                return this.__extradokument;
            }
            set
            {
                this.__extradokument = value;
                this.TriggerPropertyChanged("extradokument");
            }
        }
        [RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
        public virtual string anteckning
        {
            get
            {
                return this.__anteckning;
            }
            set
            {
                this.__anteckning = value;
                this.TriggerPropertyChanged("anteckning");
            }
        }
        /// <summary>
        /// Fills this instance from aSerializer by assigning each property in turn. Every value
        /// passes through its setter, so one notification fires per field, 48 in all. Each branch
        /// must list fields in the same order as the matching branch of WriteComplex. If two lines
        /// are swapped in only one method, an order-dependent stream would hand later values to the
        /// wrong properties.
        /// </summary>
        public override void ReadComplex(RemObjects.SDK.Serializer aSerializer) {
            // RecordStrictOrder chooses the layout: true means declaration order, false means
            // alphabetical order of the field names. For example, bcc is the 38th value in the
            // strict layout but the 4th in the other, after adress, adress2 and anteckning.
            if (aSerializer.RecordStrictOrder)
            {
                // Both layouts begin with the same two entries and then part at the third:
                // betalvillkor here, anteckning in the alphabetical branch.
                this.adress = aSerializer.ReadWideString("adress");
                this.adress2 = aSerializer.ReadWideString("adress2");
                this.betalvillkor = aSerializer.ReadWideString("betalvillkor");
                this.ej_klar = aSerializer.ReadBoolean("ej_klar");
                this.epost = aSerializer.ReadWideString("epost");
                this.erref = aSerializer.ReadWideString("erref");
                this.ertordernr = aSerializer.ReadWideString("ertordernr");
                this.fakturerad = aSerializer.ReadBoolean("fakturerad");
                this.fax = aSerializer.ReadWideString("fax");
                this.foljesedel = aSerializer.ReadBoolean("foljesedel");
                this.kundnr = aSerializer.ReadWideString("kundnr");
                this.land = aSerializer.ReadWideString("land");
                this.landkod = aSerializer.ReadWideString("landkod");
                this.levadress = aSerializer.ReadWideString("levadress");
                this.levadress2 = aSerializer.ReadWideString("levadress2");
                // levdatum is the 16th value in this order and the only DateTime in the record.
                this.levdatum = aSerializer.ReadDateTime("levdatum");
                this.leveranssatt = aSerializer.ReadWideString("leveranssatt");
                this.leveransvillkor = aSerializer.ReadWideString("leveransvillkor");
                this.levererad = aSerializer.ReadBoolean("levererad");
                this.levland = aSerializer.ReadWideString("levland");
                this.levlandkod = aSerializer.ReadWideString("levlandkod");
                this.levnamn = aSerializer.ReadWideString("levnamn");
                this.levort = aSerializer.ReadWideString("levort");
                this.levpostnr = aSerializer.ReadWideString("levpostnr");
                this.levsatt = aSerializer.ReadWideString("levsatt");
                this.makulerad = aSerializer.ReadBoolean("makulerad");
                this.ordererkannande = aSerializer.ReadBoolean("ordererkannande");
                this.ordernr = aSerializer.ReadInt32("ordernr");
                this.ort = aSerializer.ReadWideString("ort");
                this.plocklista = aSerializer.ReadBoolean("plocklista");
                this.postnr = aSerializer.ReadWideString("postnr");
                this.projekt = aSerializer.ReadWideString("projekt");
                this.rating = aSerializer.ReadInt32("rating");
                this.resultatenhet = aSerializer.ReadWideString("resultatenhet");
                this.saljare = aSerializer.ReadWideString("saljare");
                this.saljare_kod = aSerializer.ReadWideString("saljare_kod");
                this.varref = aSerializer.ReadWideString("varref");
                this.bcc = aSerializer.ReadWideString("bcc");
                this.fakturanr = aSerializer.ReadInt32("fakturanr");
                this.offertnr = aSerializer.ReadInt32("offertnr");
                this.restordernr = aSerializer.ReadInt32("restordernr");
                this.ursrprorder = aSerializer.ReadInt32("ursrprorder");
                this.skatterabatt = aSerializer.ReadBoolean("skatterabatt");
                // The nested value is read through the generic Read, with its type and the default
                // streaming format, and the returned object is cast to TTaxReduction. A null
                // result passes the cast and is stored as null.
                this.sktrbtpersoner = ((TTaxReduction)(aSerializer.Read("sktrbtpersoner", typeof(TTaxReduction), RemObjects.SDK.StreamingFormat.Default)));
                // The last four reads follow the late-declared fields, so a strict-order stream
                // must end with these four in exactly this sequence.
                this.erelektronisk_referenskod = aSerializer.ReadWideString("erelektronisk_referenskod");
                this.valuta = aSerializer.ReadWideString("valuta");
                this.extradokument = aSerializer.ReadBoolean("extradokument");
                this.anteckning = aSerializer.ReadWideString("anteckning");
            }
            else
            {
                // Alphabetical layout, compared character by character: adress2 follows adress,
                // saljare precedes saljare_kod, and ej_klar precedes epost because j sorts before
                // p.
                this.adress = aSerializer.ReadWideString("adress");
                this.adress2 = aSerializer.ReadWideString("adress2");
                this.anteckning = aSerializer.ReadWideString("anteckning");
                this.bcc = aSerializer.ReadWideString("bcc");
                this.betalvillkor = aSerializer.ReadWideString("betalvillkor");
                this.ej_klar = aSerializer.ReadBoolean("ej_klar");
                this.epost = aSerializer.ReadWideString("epost");
                this.erelektronisk_referenskod = aSerializer.ReadWideString("erelektronisk_referenskod");
                this.erref = aSerializer.ReadWideString("erref");
                this.ertordernr = aSerializer.ReadWideString("ertordernr");
                this.extradokument = aSerializer.ReadBoolean("extradokument");
                // fakturanr sorts before fakturerad because a comes before e at the seventh
                // letter, so here the int is read just before the bool. In the strict branch
                // fakturerad comes 8th and fakturanr 39th.
                this.fakturanr = aSerializer.ReadInt32("fakturanr");
                this.fakturerad = aSerializer.ReadBoolean("fakturerad");
                this.fax = aSerializer.ReadWideString("fax");
                this.foljesedel = aSerializer.ReadBoolean("foljesedel");
                this.kundnr = aSerializer.ReadWideString("kundnr");
                this.land = aSerializer.ReadWideString("land");
                this.landkod = aSerializer.ReadWideString("landkod");
                this.levadress = aSerializer.ReadWideString("levadress");
                this.levadress2 = aSerializer.ReadWideString("levadress2");
                this.levdatum = aSerializer.ReadDateTime("levdatum");
                this.leveranssatt = aSerializer.ReadWideString("leveranssatt");
                this.leveransvillkor = aSerializer.ReadWideString("leveransvillkor");
                this.levererad = aSerializer.ReadBoolean("levererad");
                this.levland = aSerializer.ReadWideString("levland");
                this.levlandkod = aSerializer.ReadWideString("levlandkod");
                this.levnamn = aSerializer.ReadWideString("levnamn");
                this.levort = aSerializer.ReadWideString("levort");
                this.levpostnr = aSerializer.ReadWideString("levpostnr");
                this.levsatt = aSerializer.ReadWideString("levsatt");
                this.makulerad = aSerializer.ReadBoolean("makulerad");
                this.offertnr = aSerializer.ReadInt32("offertnr");
                this.ordererkannande = aSerializer.ReadBoolean("ordererkannande");
                this.ordernr = aSerializer.ReadInt32("ordernr");
                this.ort = aSerializer.ReadWideString("ort");
                this.plocklista = aSerializer.ReadBoolean("plocklista");
                this.postnr = aSerializer.ReadWideString("postnr");
                this.projekt = aSerializer.ReadWideString("projekt");
                this.rating = aSerializer.ReadInt32("rating");
                // restordernr sits between rating and resultatenhet because rest sorts before
                // resu. A new field has to be slotted by the same rule into both alphabetical
                // lists.
                this.restordernr = aSerializer.ReadInt32("restordernr");
                this.resultatenhet = aSerializer.ReadWideString("resultatenhet");
                this.saljare = aSerializer.ReadWideString("saljare");
                this.saljare_kod = aSerializer.ReadWideString("saljare_kod");
                this.skatterabatt = aSerializer.ReadBoolean("skatterabatt");
                // The nested value is handled as in the strict branch, but here it is the 45th
                // read instead of the 44th.
                this.sktrbtpersoner = ((TTaxReduction)(aSerializer.Read("sktrbtpersoner", typeof(TTaxReduction), RemObjects.SDK.StreamingFormat.Default)));
                this.ursrprorder = aSerializer.ReadInt32("ursrprorder");
                this.valuta = aSerializer.ReadWideString("valuta");
                // varref is last alphabetically, while in the strict branch eleven more fields
                // follow it.
                this.varref = aSerializer.ReadWideString("varref");
            }
        }
        
        /// <summary>
        /// Mirror of ReadComplex: writes the current value of each of the 48 properties in the same
        /// two orders. It reads through the getters, so an override of any virtual property changes
        /// what is sent.
        /// </summary>
        public override void WriteComplex(RemObjects.SDK.Serializer aSerializer) {
            // The same flag selects the order here as in ReadComplex, so a stream written by one
            // branch is laid out the way the matching read branch expects.
            if (aSerializer.RecordStrictOrder)
            {
                aSerializer.WriteWideString("adress", this.adress);
                aSerializer.WriteWideString("adress2", this.adress2);
                aSerializer.WriteWideString("betalvillkor", this.betalvillkor);
                aSerializer.WriteBoolean("ej_klar", this.ej_klar);
                aSerializer.WriteWideString("epost", this.epost);
                aSerializer.WriteWideString("erref", this.erref);
                aSerializer.WriteWideString("ertordernr", this.ertordernr);
                aSerializer.WriteBoolean("fakturerad", this.fakturerad);
                aSerializer.WriteWideString("fax", this.fax);
                aSerializer.WriteBoolean("foljesedel", this.foljesedel);
                aSerializer.WriteWideString("kundnr", this.kundnr);
                aSerializer.WriteWideString("land", this.land);
                aSerializer.WriteWideString("landkod", this.landkod);
                aSerializer.WriteWideString("levadress", this.levadress);
                aSerializer.WriteWideString("levadress2", this.levadress2);
                // levdatum is written even when it was never set, and then it carries
                // DateTime.MinValue.
                aSerializer.WriteDateTime("levdatum", this.levdatum);
                aSerializer.WriteWideString("leveranssatt", this.leveranssatt);
                aSerializer.WriteWideString("leveransvillkor", this.leveransvillkor);
                aSerializer.WriteBoolean("levererad", this.levererad);
                aSerializer.WriteWideString("levland", this.levland);
                aSerializer.WriteWideString("levlandkod", this.levlandkod);
                aSerializer.WriteWideString("levnamn", this.levnamn);
                aSerializer.WriteWideString("levort", this.levort);
                aSerializer.WriteWideString("levpostnr", this.levpostnr);
                aSerializer.WriteWideString("levsatt", this.levsatt);
                aSerializer.WriteBoolean("makulerad", this.makulerad);
                aSerializer.WriteBoolean("ordererkannande", this.ordererkannande);
                // Ints are written as they are, so an ordernr of 0 in the stream looks the same as
                // one that was never assigned.
                aSerializer.WriteInt32("ordernr", this.ordernr);
                aSerializer.WriteWideString("ort", this.ort);
                aSerializer.WriteBoolean("plocklista", this.plocklista);
                aSerializer.WriteWideString("postnr", this.postnr);
                aSerializer.WriteWideString("projekt", this.projekt);
                aSerializer.WriteInt32("rating", this.rating);
                aSerializer.WriteWideString("resultatenhet", this.resultatenhet);
                aSerializer.WriteWideString("saljare", this.saljare);
                aSerializer.WriteWideString("saljare_kod", this.saljare_kod);
                aSerializer.WriteWideString("varref", this.varref);
                aSerializer.WriteWideString("bcc", this.bcc);
                aSerializer.WriteInt32("fakturanr", this.fakturanr);
                aSerializer.WriteInt32("offertnr", this.offertnr);
                aSerializer.WriteInt32("restordernr", this.restordernr);
                aSerializer.WriteInt32("ursrprorder", this.ursrprorder);
                aSerializer.WriteBoolean("skatterabatt", this.skatterabatt);
                // The nested TTaxReduction is passed to the generic Write with its declared type
                // and default format, the same arguments the matching Read uses at this position.
                // The reference may be null if nothing assigned it.
                aSerializer.Write("sktrbtpersoner", this.sktrbtpersoner, typeof(TTaxReduction), RemObjects.SDK.StreamingFormat.Default);
                aSerializer.WriteWideString("erelektronisk_referenskod", this.erelektronisk_referenskod);
                aSerializer.WriteWideString("valuta", this.valuta);
                aSerializer.WriteBoolean("extradokument", this.extradokument);
                // anteckning closes the strict layout, matching the last read in the strict branch
                // of ReadComplex.
                aSerializer.WriteWideString("anteckning", this.anteckning);
            }
            else
            {
                // Alphabetical layout, in the same sequence, line for line, as the non-strict
                // branch of ReadComplex; an insertion here needs the same insertion there.
                aSerializer.WriteWideString("adress", this.adress);
                aSerializer.WriteWideString("adress2", this.adress2);
                aSerializer.WriteWideString("anteckning", this.anteckning);
                aSerializer.WriteWideString("bcc", this.bcc);
                aSerializer.WriteWideString("betalvillkor", this.betalvillkor);
                aSerializer.WriteBoolean("ej_klar", this.ej_klar);
                aSerializer.WriteWideString("epost", this.epost);
                aSerializer.WriteWideString("erelektronisk_referenskod", this.erelektronisk_referenskod);
                aSerializer.WriteWideString("erref", this.erref);
                aSerializer.WriteWideString("ertordernr", this.ertordernr);
                aSerializer.WriteBoolean("extradokument", this.extradokument);
                aSerializer.WriteInt32("fakturanr", this.fakturanr);
                aSerializer.WriteBoolean("fakturerad", this.fakturerad);
                aSerializer.WriteWideString("fax", this.fax);
                aSerializer.WriteBoolean("foljesedel", this.foljesedel);
                aSerializer.WriteWideString("kundnr", this.kundnr);
                aSerializer.WriteWideString("land", this.land);
                aSerializer.WriteWideString("landkod", this.landkod);
                aSerializer.WriteWideString("levadress", this.levadress);
                aSerializer.WriteWideString("levadress2", this.levadress2);
                aSerializer.WriteDateTime("levdatum", this.levdatum);
                aSerializer.WriteWideString("leveranssatt", this.leveranssatt);
                aSerializer.WriteWideString("leveransvillkor", this.leveransvillkor);
                aSerializer.WriteBoolean("levererad", this.levererad);
                aSerializer.WriteWideString("levland", this.levland);
                aSerializer.WriteWideString("levlandkod", this.levlandkod);
                aSerializer.WriteWideString("levnamn", this.levnamn);
                aSerializer.WriteWideString("levort", this.levort);
                aSerializer.WriteWideString("levpostnr", this.levpostnr);
                aSerializer.WriteWideString("levsatt", this.levsatt);
                aSerializer.WriteBoolean("makulerad", this.makulerad);
                aSerializer.WriteInt32("offertnr", this.offertnr);
                aSerializer.WriteBoolean("ordererkannande", this.ordererkannande);
                aSerializer.WriteInt32("ordernr", this.ordernr);
                aSerializer.WriteWideString("ort", this.ort);
                aSerializer.WriteBoolean("plocklista", this.plocklista);
                aSerializer.WriteWideString("postnr", this.postnr);
                aSerializer.WriteWideString("projekt", this.projekt);
                aSerializer.WriteInt32("rating", this.rating);
                aSerializer.WriteInt32("restordernr", this.restordernr);
                aSerializer.WriteWideString("resultatenhet", this.resultatenhet);
                aSerializer.WriteWideString("saljare", this.saljare);
                aSerializer.WriteWideString("saljare_kod", this.saljare_kod);
                aSerializer.WriteBoolean("skatterabatt", this.skatterabatt);
                // In this order the nested value falls between skatterabatt and ursrprorder, 45th
                // of 48, against 44th in strict order.
                aSerializer.Write("sktrbtpersoner", this.sktrbtpersoner, typeof(TTaxReduction), RemObjects.SDK.StreamingFormat.Default);
                aSerializer.WriteInt32("ursrprorder", this.ursrprorder);
                aSerializer.WriteWideString("valuta", this.valuta);
                aSerializer.WriteWideString("varref", this.varref);
            }
        }
    }
    
    /// <summary>
    ///   Активатор тинп TOrderhuvud из пространства имен 'NorriNia'
    /// </summary>
    [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
    [RemObjects.SDK.ActivatorAttribute()]
    public class TOrderhuvud_Activator : RemObjects.SDK.TypeActivator {
        
        /// <summary>
        /// Linked to TOrderhuvud through the ActivatorClass setting on its Remotable attribute, so
        /// the SDK can get a blank instance of the type. It takes no arguments, so every field
        /// starts at its default: null strings, false flags, zero ints, DateTime.MinValue and a
        /// null TTaxReduction.
        /// </summary>
        public override object CreateInstance() {
            // Each call returns a new object; nothing is cached or shared here, so filling one
            // instance never affects another.
            return new TOrderhuvud();
        }
    }
}
