/*
 * Defines TKund, a RemObjects SDK complex type that carries a flat record of string, double, int,
 * boolean and decimal fields plus one nested TKundExtraData value, together with the activator
 * class that constructs it. Each field is a private backing store behind a virtual property whose
 * setter stores the value and then calls TriggerPropertyChanged with the field's name.
 * WriteComplex pushes the fields into a Serializer, and ReadComplex pulls them back through the
 * same setters. Both methods choose between two fixed field orders using the serializer's
 * RecordStrictOrder flag, and the read and write sequences must stay identical within each branch.
 */
namespace NorriNia
{
   using System;
   using RemObjects.SDK.Types;
   using RemObjects.SDK;

   // Complex Types

   [Remotable(ActivatorClass = typeof(TKund_Activator))]
   [System.Reflection.ObfuscationAttribute(Exclude=true)]
   public class TKund : ComplexType
   {
      // Declarations
      
      private string __kundnr;
      /// <summary>
      /// Strings are marked to stream as WideString, which matches the ReadWideString and
      /// WriteWideString calls used for this field in ReadComplex and WriteComplex. Changing the
      /// format here without changing those calls would leave the attribute and the actual
      /// serialization out of step.
      /// </summary>
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string kundnr
      {
         // Getters return the backing field directly with no side effect, which is why
         // WriteComplex can read every value without triggering any notifications.
         get
         {
            return __kundnr;
         }
         // The setter has no equality check, so assigning the value a field already holds still
         // raises a change notification; every property in this class follows that same pattern.
         set
         {
            // The backing field is updated before the notification so that any handler reacting to
            // the change and reading kundnr back sees the new value rather than the old one.
            __kundnr = value;
            // The string passed here is a literal that must match the property name exactly;
            // renaming the property without editing it would notify under the old name.
            TriggerPropertyChanged("kundnr");
         }
      }

      private string __namn;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string namn
      {
         get
         {
            return __namn;
         }
         set
         {
            __namn = value;
            TriggerPropertyChanged("namn");
         }
      }

      private string __kortnamn;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string kortnamn
      {
         get
         {
            return __kortnamn;
         }
         set
         {
            __kortnamn = value;
            TriggerPropertyChanged("kortnamn");
         }
      }

      private string __postadress;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string postadress
      {
         get
         {
            return __postadress;
         }
         set
         {
            __postadress = value;
            TriggerPropertyChanged("postadress");
         }
      }

      private string __postadress2;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string postadress2
      {
         get
         {
            return __postadress2;
         }
         set
         {
            __postadress2 = value;
            TriggerPropertyChanged("postadress2");
         }
      }

      /// <summary>
      /// postnr, like the other plain string fields, has no length or format check in its setter;
      /// empty and null values are stored as given.
      /// </summary>
      private string __postnr;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string postnr
      {
         get
         {
            return __postnr;
         }
         set
         {
            __postnr = value;
            TriggerPropertyChanged("postnr");
         }
      }

      private string __ort;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string ort
      {
         get
         {
            return __ort;
         }
         set
         {
            __ort = value;
            TriggerPropertyChanged("ort");
         }
      }

      private string __land;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string land
      {
         get
         {
            return __land;
         }
         set
         {
            __land = value;
            TriggerPropertyChanged("land");
         }
      }

      private string __landkod;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string landkod
      {
         get
         {
            return __landkod;
         }
         set
         {
            __landkod = value;
            TriggerPropertyChanged("landkod");
         }
      }

      private string __telefon;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string telefon
      {
         get
         {
            return __telefon;
         }
         set
         {
            __telefon = value;
            TriggerPropertyChanged("telefon");
         }
      }

      private string __telefon2;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string telefon2
      {
         get
         {
            return __telefon2;
         }
         set
         {
            __telefon2 = value;
            TriggerPropertyChanged("telefon2");
         }
      }

      private string __fax;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string fax
      {
         get
         {
            return __fax;
         }
         set
         {
            __fax = value;
            TriggerPropertyChanged("fax");
         }
      }

      private string __levnamn;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string levnamn
      {
         get
         {
            return __levnamn;
         }
         set
         {
            __levnamn = value;
            TriggerPropertyChanged("levnamn");
         }
      }

      private string __levadress;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string levadress
      {
         get
         {
            return __levadress;
         }
         set
         {
            __levadress = value;
            TriggerPropertyChanged("levadress");
         }
      }

      private string __levadress2;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string levadress2
      {
         get
         {
            return __levadress2;
         }
         set
         {
            __levadress2 = value;
            TriggerPropertyChanged("levadress2");
         }
      }

      private string __levpostnr;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string levpostnr
      {
         get
         {
            return __levpostnr;
         }
         set
         {
            __levpostnr = value;
            TriggerPropertyChanged("levpostnr");
         }
      }

      private string __levort;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string levort
      {
         get
         {
            return __levort;
         }
         set
         {
            __levort = value;
            TriggerPropertyChanged("levort");
         }
      }

      private string __levland;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string levland
      {
         get
         {
            return __levland;
         }
         set
         {
            __levland = value;
            TriggerPropertyChanged("levland");
         }
      }

      private string __levlandkod;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string levlandkod
      {
         get
         {
            return __levlandkod;
         }
         set
         {
            __levlandkod = value;
            TriggerPropertyChanged("levlandkod");
         }
      }

      private string __kontaktperson;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string kontaktperson
      {
         get
         {
            return __kontaktperson;
         }
         set
         {
            __kontaktperson = value;
            TriggerPropertyChanged("kontaktperson");
         }
      }

      private string __epost;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string epost
      {
         get
         {
            return __epost;
         }
         set
         {
            __epost = value;
            TriggerPropertyChanged("epost");
         }
      }

      private string __sortbegr;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string sortbegr
      {
         get
         {
            return __sortbegr;
         }
         set
         {
            __sortbegr = value;
            TriggerPropertyChanged("sortbegr");
         }
      }

      private string __orgnr;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string orgnr
      {
         get
         {
            return __orgnr;
         }
         set
         {
            __orgnr = value;
            TriggerPropertyChanged("orgnr");
         }
      }

      /// <summary>
      /// Unlike the string fields, this double carries no StreamAs attribute; it is streamed with
      /// ReadDouble and WriteDouble in both serializer branches.
      /// </summary>
      private double __fordran;
      virtual public double fordran
      {
         get
         {
            return __fordran;
         }
         set
         {
            __fordran = value;
            TriggerPropertyChanged("fordran");
         }
      }

      private string __prislista;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string prislista
      {
         get
         {
            return __prislista;
         }
         set
         {
            __prislista = value;
            TriggerPropertyChanged("prislista");
         }
      }

      private string __rabattavtal;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string rabattavtal
      {
         get
         {
            return __rabattavtal;
         }
         set
         {
            __rabattavtal = value;
            TriggerPropertyChanged("rabattavtal");
         }
      }

      /// <summary>
      /// kreditlimit is handled exactly like fordran: no StreamAs attribute, and ReadDouble and
      /// WriteDouble in both field orders.
      /// </summary>
      private double __kreditlimit;
      virtual public double kreditlimit
      {
         get
         {
            return __kreditlimit;
         }
         set
         {
            __kreditlimit = value;
            TriggerPropertyChanged("kreditlimit");
         }
      }

      private string __rating;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string rating
      {
         get
         {
            return __rating;
         }
         set
         {
            __rating = value;
            TriggerPropertyChanged("rating");
         }
      }

      /// <summary>
      /// ratingnr is the only int field; it is written with WriteInt32 and read with ReadInt32, and
      /// it carries no StreamAs attribute.
      /// </summary>
      private int __ratingnr;
      virtual public int ratingnr
      {
         get
         {
            return __ratingnr;
         }
         set
         {
            __ratingnr = value;
            TriggerPropertyChanged("ratingnr");
         }
      }

      private string __betvillk;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string betvillk
      {
         get
         {
            return __betvillk;
         }
         set
         {
            __betvillk = value;
            TriggerPropertyChanged("betvillk");
         }
      }

      private string __levvillk;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string levvillk
      {
         get
         {
            return __levvillk;
         }
         set
         {
            __levvillk = value;
            TriggerPropertyChanged("levvillk");
         }
      }

      private string __levsatt;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string levsatt
      {
         get
         {
            return __levsatt;
         }
         set
         {
            __levsatt = value;
            TriggerPropertyChanged("levsatt");
         }
      }

      private string __speditor;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string speditor
      {
         get
         {
            return __speditor;
         }
         set
         {
            __speditor = value;
            TriggerPropertyChanged("speditor");
         }
      }

      private string __sprak;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string sprak
      {
         get
         {
            return __sprak;
         }
         set
         {
            __sprak = value;
            TriggerPropertyChanged("sprak");
         }
      }

      private string __valuta;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string valuta
      {
         get
         {
            return __valuta;
         }
         set
         {
            __valuta = value;
            TriggerPropertyChanged("valuta");
         }
      }

      /// <summary>
      /// extradata holds a nested TKundExtraData object rather than a primitive, so it has no
      /// StreamAs attribute and is serialized through the generic Read and Write calls with an
      /// explicit type and StreamingFormat.Default.
      /// </summary>
      private TKundExtraData __extradata;
      virtual public TKundExtraData extradata
      {
         get
         {
            return __extradata;
         }
         // The setter stores whatever reference it receives, including null, and notifies under
         // the name extradata without inspecting the nested object.
         set
         {
            __extradata = value;
            TriggerPropertyChanged("extradata");
         }
      }

      /// <summary>
      /// mobilnr is declared right after extradata, so in strict order it is the first field read
      /// and written after the nested object.
      /// </summary>
      private string __mobilnr;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string mobilnr
      {
         get
         {
            return __mobilnr;
         }
         set
         {
            __mobilnr = value;
            TriggerPropertyChanged("mobilnr");
         }
      }

      private string __saeljare_kod;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string saeljare_kod
      {
         get
         {
            return __saeljare_kod;
         }
         set
         {
            __saeljare_kod = value;
            TriggerPropertyChanged("saeljare_kod");
         }
      }

      private string __projekt;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string projekt
      {
         get
         {
            return __projekt;
         }
         set
         {
            __projekt = value;
            TriggerPropertyChanged("projekt");
         }
      }

      private string __resenhet;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string resenhet
      {
         get
         {
            return __resenhet;
         }
         set
         {
            __resenhet = value;
            TriggerPropertyChanged("resenhet");
         }
      }

      /// <summary>
      /// restnotera_ej is the only boolean field and streams through ReadBoolean and WriteBoolean
      /// without a StreamAs attribute.
      /// </summary>
      private bool __restnotera_ej;
      virtual public bool restnotera_ej
      {
         get
         {
            return __restnotera_ej;
         }
         set
         {
            __restnotera_ej = value;
            TriggerPropertyChanged("restnotera_ej");
         }
      }

      /// <summary>
      /// The two decimal fields, avstand and restid, are the only ones marked
      /// StreamingFormat.Decimal, which pairs with the ReadDecimal and WriteDecimal calls below.
      /// </summary>
      private decimal __avstand;
      [StreamAsAttribute(StreamingFormat.Decimal)]
      virtual public decimal avstand
      {
         get
         {
            return __avstand;
         }
         set
         {
            __avstand = value;
            TriggerPropertyChanged("avstand");
         }
      }

      /// <summary>
      /// restid sits before restnotera_ej in the alphabetical branch because, at their first
      /// differing character, 'i' comes before 'n'.
      /// </summary>
      private decimal __restid;
      [StreamAsAttribute(StreamingFormat.Decimal)]
      virtual public decimal restid
      {
         get
         {
            return __restid;
         }
         set
         {
            __restid = value;
            TriggerPropertyChanged("restid");
         }
      }

      /// <summary>
      /// erelektronisk_referenskod is the last declared field, and so the last one handled in
      /// strict order. Alphabetically it falls fourth, between epost and extradata, since 'p'
      /// precedes 'r' and 'r' precedes 'x'.
      /// </summary>
      private string __erelektronisk_referenskod;
      [StreamAsAttribute(StreamingFormat.WideString)]
      virtual public string erelektronisk_referenskod
      {
         get
         {
            return __erelektronisk_referenskod;
         }
         set
         {
            __erelektronisk_referenskod = value;
            TriggerPropertyChanged("erelektronisk_referenskod");
         }
      }

      /// <summary>
      /// Fills this instance from aSerializer by assigning each property in turn, so every value
      /// passes through its setter and raises a change notification during deserialization. The
      /// method does no validation of its own on what the serializer returns.
      /// </summary>
      public override void ReadComplex(Serializer aSerializer)
      {
         // RecordStrictOrder selects declaration order; otherwise fields are handled in
         // alphabetical order of their names. Each branch must list exactly the same names, types
         // and sequence as the matching branch in WriteComplex, because a serializer that records
         // strict order relies on sequence, and a single swapped pair would feed one field's data
         // into another.
         if (aSerializer.RecordStrictOrder)
         {
            // Strict order follows the property declarations, with extradata placed between valuta
            // and mobilnr exactly where it is declared.
            kundnr = aSerializer.ReadWideString("kundnr");
            namn = aSerializer.ReadWideString("namn");
            kortnamn = aSerializer.ReadWideString("kortnamn");
            postadress = aSerializer.ReadWideString("postadress");
            postadress2 = aSerializer.ReadWideString("postadress2");
            postnr = aSerializer.ReadWideString("postnr");
            ort = aSerializer.ReadWideString("ort");
            land = aSerializer.ReadWideString("land");
            landkod = aSerializer.ReadWideString("landkod");
            telefon = aSerializer.ReadWideString("telefon");
            telefon2 = aSerializer.ReadWideString("telefon2");
            fax = aSerializer.ReadWideString("fax");
            levnamn = aSerializer.ReadWideString("levnamn");
            levadress = aSerializer.ReadWideString("levadress");
            levadress2 = aSerializer.ReadWideString("levadress2");
            levpostnr = aSerializer.ReadWideString("levpostnr");
            levort = aSerializer.ReadWideString("levort");
            levland = aSerializer.ReadWideString("levland");
            levlandkod = aSerializer.ReadWideString("levlandkod");
            kontaktperson = aSerializer.ReadWideString("kontaktperson");
            epost = aSerializer.ReadWideString("epost");
            sortbegr = aSerializer.ReadWideString("sortbegr");
            orgnr = aSerializer.ReadWideString("orgnr");
            // fordran is read with ReadDouble rather than ReadWideString; each read call's type
            // has to agree with both the property's type and the matching write call.
            fordran = aSerializer.ReadDouble("fordran");
            prislista = aSerializer.ReadWideString("prislista");
            rabattavtal = aSerializer.ReadWideString("rabattavtal");
            kreditlimit = aSerializer.ReadDouble("kreditlimit");
            rating = aSerializer.ReadWideString("rating");
            ratingnr = aSerializer.ReadInt32("ratingnr");
            betvillk = aSerializer.ReadWideString("betvillk");
            levvillk = aSerializer.ReadWideString("levvillk");
            levsatt = aSerializer.ReadWideString("levsatt");
            speditor = aSerializer.ReadWideString("speditor");
            sprak = aSerializer.ReadWideString("sprak");
            valuta = aSerializer.ReadWideString("valuta");
            // The nested object is read through the generic Read with its Type, and the object
            // result is cast back to TKundExtraData. The cast throws if the serializer returns a
            // non-null object of another type.
            extradata = (TKundExtraData)aSerializer.Read("extradata", typeof(TKundExtraData), StreamingFormat.Default);
            mobilnr = aSerializer.ReadWideString("mobilnr");
            saeljare_kod = aSerializer.ReadWideString("saeljare_kod");
            projekt = aSerializer.ReadWideString("projekt");
            resenhet = aSerializer.ReadWideString("resenhet");
            restnotera_ej = aSerializer.ReadBoolean("restnotera_ej");
            avstand = aSerializer.ReadDecimal("avstand");
            restid = aSerializer.ReadDecimal("restid");
            erelektronisk_referenskod = aSerializer.ReadWideString("erelektronisk_referenskod");
         }
         else
         {
            // Alphabetical branch: fields run from avstand to valuta sorted by name. A new field
            // keeps that rule only if it is inserted at its sorted position here and in
            // WriteComplex. For instance, a field named kod would go between fordran and
            // kontaktperson, since 'f' precedes 'k' and 'd' precedes 'n'.
            avstand = aSerializer.ReadDecimal("avstand");
            betvillk = aSerializer.ReadWideString("betvillk");
            epost = aSerializer.ReadWideString("epost");
            erelektronisk_referenskod = aSerializer.ReadWideString("erelektronisk_referenskod");
            // Here extradata follows erelektronisk_referenskod and precedes fax, so the nested
            // data is read between two string fields rather than in the middle of the list as in
            // strict order.
            extradata = (TKundExtraData)aSerializer.Read("extradata", typeof(TKundExtraData), StreamingFormat.Default);
            fax = aSerializer.ReadWideString("fax");
            fordran = aSerializer.ReadDouble("fordran");
            kontaktperson = aSerializer.ReadWideString("kontaktperson");
            kortnamn = aSerializer.ReadWideString("kortnamn");
            kreditlimit = aSerializer.ReadDouble("kreditlimit");
            kundnr = aSerializer.ReadWideString("kundnr");
            land = aSerializer.ReadWideString("land");
            landkod = aSerializer.ReadWideString("landkod");
            levadress = aSerializer.ReadWideString("levadress");
            levadress2 = aSerializer.ReadWideString("levadress2");
            levland = aSerializer.ReadWideString("levland");
            levlandkod = aSerializer.ReadWideString("levlandkod");
            levnamn = aSerializer.ReadWideString("levnamn");
            levort = aSerializer.ReadWideString("levort");
            levpostnr = aSerializer.ReadWideString("levpostnr");
            levsatt = aSerializer.ReadWideString("levsatt");
            levvillk = aSerializer.ReadWideString("levvillk");
            mobilnr = aSerializer.ReadWideString("mobilnr");
            namn = aSerializer.ReadWideString("namn");
            orgnr = aSerializer.ReadWideString("orgnr");
            ort = aSerializer.ReadWideString("ort");
            postadress = aSerializer.ReadWideString("postadress");
            postadress2 = aSerializer.ReadWideString("postadress2");
            postnr = aSerializer.ReadWideString("postnr");
            prislista = aSerializer.ReadWideString("prislista");
            projekt = aSerializer.ReadWideString("projekt");
            rabattavtal = aSerializer.ReadWideString("rabattavtal");
            rating = aSerializer.ReadWideString("rating");
            // ratingnr comes directly after rating because, when one name is a prefix of another,
            // the shorter sorts first. The same rule puts levadress before levadress2 and telefon
            // before telefon2.
            ratingnr = aSerializer.ReadInt32("ratingnr");
            resenhet = aSerializer.ReadWideString("resenhet");
            restid = aSerializer.ReadDecimal("restid");
            restnotera_ej = aSerializer.ReadBoolean("restnotera_ej");
            // saeljare_kod precedes sortbegr because 'a' comes before 'o' in second position. The
            // underscore never decides the order here, since the names already differ earlier.
            saeljare_kod = aSerializer.ReadWideString("saeljare_kod");
            sortbegr = aSerializer.ReadWideString("sortbegr");
            speditor = aSerializer.ReadWideString("speditor");
            sprak = aSerializer.ReadWideString("sprak");
            telefon = aSerializer.ReadWideString("telefon");
            telefon2 = aSerializer.ReadWideString("telefon2");
            valuta = aSerializer.ReadWideString("valuta");
         }
      }

      /// <summary>
      /// Writes each field of this instance into aSerializer, using the field's name as the key and
      /// reading current values through the property getters. It changes no state on the object and
      /// fires no notifications.
      /// </summary>
      public override void WriteComplex(Serializer aSerializer)
      {
         // The same RecordStrictOrder test as in ReadComplex chooses between declaration order and
         // alphabetical order. Each branch here is the write side of the same-condition branch in
         // ReadComplex.
         if (aSerializer.RecordStrictOrder)
         {
            // The name strings given to the serializer are literals separate from the property
            // names. They must stay identical to the ones used in ReadComplex so that each value
            // is written and read under the same key.
            aSerializer.WriteWideString("kundnr", kundnr);
            aSerializer.WriteWideString("namn", namn);
            aSerializer.WriteWideString("kortnamn", kortnamn);
            aSerializer.WriteWideString("postadress", postadress);
            aSerializer.WriteWideString("postadress2", postadress2);
            aSerializer.WriteWideString("postnr", postnr);
            aSerializer.WriteWideString("ort", ort);
            aSerializer.WriteWideString("land", land);
            aSerializer.WriteWideString("landkod", landkod);
            aSerializer.WriteWideString("telefon", telefon);
            aSerializer.WriteWideString("telefon2", telefon2);
            aSerializer.WriteWideString("fax", fax);
            aSerializer.WriteWideString("levnamn", levnamn);
            aSerializer.WriteWideString("levadress", levadress);
            aSerializer.WriteWideString("levadress2", levadress2);
            aSerializer.WriteWideString("levpostnr", levpostnr);
            aSerializer.WriteWideString("levort", levort);
            aSerializer.WriteWideString("levland", levland);
            aSerializer.WriteWideString("levlandkod", levlandkod);
            aSerializer.WriteWideString("kontaktperson", kontaktperson);
            aSerializer.WriteWideString("epost", epost);
            aSerializer.WriteWideString("sortbegr", sortbegr);
            aSerializer.WriteWideString("orgnr", orgnr);
            aSerializer.WriteDouble("fordran", fordran);
            aSerializer.WriteWideString("prislista", prislista);
            aSerializer.WriteWideString("rabattavtal", rabattavtal);
            aSerializer.WriteDouble("kreditlimit", kreditlimit);
            aSerializer.WriteWideString("rating", rating);
            aSerializer.WriteInt32("ratingnr", ratingnr);
            aSerializer.WriteWideString("betvillk", betvillk);
            aSerializer.WriteWideString("levvillk", levvillk);
            aSerializer.WriteWideString("levsatt", levsatt);
            aSerializer.WriteWideString("speditor", speditor);
            aSerializer.WriteWideString("sprak", sprak);
            aSerializer.WriteWideString("valuta", valuta);
            // extradata is handed to the generic Write together with its declared type and
            // StreamingFormat.Default, leaving the nested object's serialization to the
            // serializer.
            aSerializer.Write("extradata", extradata, typeof(TKundExtraData), StreamingFormat.Default);
            aSerializer.WriteWideString("mobilnr", mobilnr);
            aSerializer.WriteWideString("saeljare_kod", saeljare_kod);
            aSerializer.WriteWideString("projekt", projekt);
            aSerializer.WriteWideString("resenhet", resenhet);
            aSerializer.WriteBoolean("restnotera_ej", restnotera_ej);
            aSerializer.WriteDecimal("avstand", avstand);
            aSerializer.WriteDecimal("restid", restid);
            aSerializer.WriteWideString("erelektronisk_referenskod", erelektronisk_referenskod);
         }
         else
         {
            // Alphabetical branch, mirroring step for step the alphabetical branch of ReadComplex
            // from avstand through valuta. Any insertion or reordering must be made in both places
            // together.
            aSerializer.WriteDecimal("avstand", avstand);
            aSerializer.WriteWideString("betvillk", betvillk);
            aSerializer.WriteWideString("epost", epost);
            aSerializer.WriteWideString("erelektronisk_referenskod", erelektronisk_referenskod);
            aSerializer.Write("extradata", extradata, typeof(TKundExtraData), StreamingFormat.Default);
            aSerializer.WriteWideString("fax", fax);
            aSerializer.WriteDouble("fordran", fordran);
            aSerializer.WriteWideString("kontaktperson", kontaktperson);
            aSerializer.WriteWideString("kortnamn", kortnamn);
            aSerializer.WriteDouble("kreditlimit", kreditlimit);
            aSerializer.WriteWideString("kundnr", kundnr);
            aSerializer.WriteWideString("land", land);
            aSerializer.WriteWideString("landkod", landkod);
            aSerializer.WriteWideString("levadress", levadress);
            aSerializer.WriteWideString("levadress2", levadress2);
            aSerializer.WriteWideString("levland", levland);
            aSerializer.WriteWideString("levlandkod", levlandkod);
            aSerializer.WriteWideString("levnamn", levnamn);
            aSerializer.WriteWideString("levort", levort);
            aSerializer.WriteWideString("levpostnr", levpostnr);
            aSerializer.WriteWideString("levsatt", levsatt);
            aSerializer.WriteWideString("levvillk", levvillk);
            aSerializer.WriteWideString("mobilnr", mobilnr);
            aSerializer.WriteWideString("namn", namn);
            aSerializer.WriteWideString("orgnr", orgnr);
            aSerializer.WriteWideString("ort", ort);
            aSerializer.WriteWideString("postadress", postadress);
            aSerializer.WriteWideString("postadress2", postadress2);
            aSerializer.WriteWideString("postnr", postnr);
            aSerializer.WriteWideString("prislista", prislista);
            aSerializer.WriteWideString("projekt", projekt);
            aSerializer.WriteWideString("rabattavtal", rabattavtal);
            aSerializer.WriteWideString("rating", rating);
            aSerializer.WriteInt32("ratingnr", ratingnr);
            aSerializer.WriteWideString("resenhet", resenhet);
            aSerializer.WriteDecimal("restid", restid);
            aSerializer.WriteBoolean("restnotera_ej", restnotera_ej);
            aSerializer.WriteWideString("saeljare_kod", saeljare_kod);
            aSerializer.WriteWideString("sortbegr", sortbegr);
            aSerializer.WriteWideString("speditor", speditor);
            aSerializer.WriteWideString("sprak", sprak);
            aSerializer.WriteWideString("telefon", telefon);
            aSerializer.WriteWideString("telefon2", telefon2);
            // valuta closes the alphabetical order, so it is the final value written in this
            // branch, just as it is the final one read in ReadComplex.
            aSerializer.WriteWideString("valuta", valuta);
         }
      }
   }
}

#region Activators

namespace NorriNia
{
   using System;

   using RemObjects.SDK.Types;
   using RemObjects.SDK;

   /// <summary>
   /// The Remotable attribute on TKund names this class as its ActivatorClass, which ties the two
   /// types together. Renaming or removing either one breaks that link.
   /// </summary>
   [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
   [ActivatorAttribute()]
   public class TKund_Activator : TypeActivator
   {
      /// <summary>
      /// Returns a new TKund with each field at its language default: strings and extradata null,
      /// numbers zero and restnotera_ej false. The instance carries no data until it is filled, for
      /// example by ReadComplex.
      /// </summary>
      public override object CreateInstance()
      {
         return new TKund();
      }
   }
}
#endregion
