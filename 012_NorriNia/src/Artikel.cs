/*
 * Defines TArtikel as a remotable data record for RemObjects SDK, along with the activator class
 * that creates it. The serializer first obtains a new instance through TArtikel_Activator and then
 * fills it with ReadComplex, and WriteComplex emits the same fields. Every field is written only
 * through its property setter, which calls TriggerPropertyChanged with the property's name. Both
 * directions choose one of two fixed field orders, depending on the serializer's RecordStrictOrder
 * flag. The reads and writes must list the fields in exactly the same sequence for each flag
 * value.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace NorriNia
{
	/// <summary>
	/// The Remotable attribute names TArtikel_Activator as the class that builds instances of this
	/// type for the SDK.
	/// </summary>
	[RemObjects.SDK.Remotable(ActivatorClass = typeof(TArtikel_Activator)), Obfuscation(Exclude = true)]
	public class TArtikel : RemObjects.SDK.Types.ComplexType
	{
		/// <summary>
		/// Backing fields are assigned only inside the matching property setters, so any change
		/// made through this class raises a property-changed notification.
		/// </summary>
		string __artnr;
		string __ben;
		string __enhet;
		string __streckkod;
		string __anm1;
		string __anm2;
		double __disponibelt;
		double __ilager;
		double __pa_vag_hem;
		double __pris;
		/// <summary>
		/// Starts as null and stays null until a value is assigned or read. The whole array is
		/// serialized as one value.
		/// </summary>
		TArtikelPris[] __priser;
		string __ben_x;
		string __kortnamn;
		string __sortbegr;
		decimal __inpris;
		decimal __frakt;
		decimal __ovrigakostnader;
		decimal __kalkyltotal;
		bool __restnotera_ej;
		/// <summary>
		/// Each string property carries this StreamAs attribute, which marks its wire format as
		/// AnsiString. The double and bool properties have no StreamAs attribute.
		/// </summary>
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.AnsiString)]
		public virtual string artnr { get { return __artnr; } set { __artnr = value; base.TriggerPropertyChanged("artnr"); } }
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.AnsiString)]
		public virtual string ben { get { return __ben; } set { __ben = value; base.TriggerPropertyChanged("ben"); } }
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.AnsiString)]
		public virtual string enhet { get { return __enhet; } set { __enhet = value; base.TriggerPropertyChanged("enhet"); } }
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.AnsiString)]
		public virtual string streckkod { get { return __streckkod; } set { __streckkod = value; base.TriggerPropertyChanged("streckkod"); } }
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.AnsiString)]
		public virtual string anm1 { get { return __anm1; } set { __anm1 = value; base.TriggerPropertyChanged("anm1"); } }
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.AnsiString)]
		public virtual string anm2 { get { return __anm2; } set { __anm2 = value; base.TriggerPropertyChanged("anm2"); } }
		public virtual double disponibelt { get { return __disponibelt; } set { __disponibelt = value; base.TriggerPropertyChanged("disponibelt"); } }
		public virtual double ilager { get { return __ilager; } set { __ilager = value; base.TriggerPropertyChanged("ilager"); } }
		public virtual double pa_vag_hem { get { return __pa_vag_hem; } set { __pa_vag_hem = value; base.TriggerPropertyChanged("pa_vag_hem"); } }
		public virtual double pris { get { return __pris; } set { __pris = value; base.TriggerPropertyChanged("pris"); } }
		/// <summary>
		/// The setter stores the reference it receives, and it is the only place that raises the
		/// notification. Changing elements inside the array afterwards does not call
		/// TriggerPropertyChanged.
		/// </summary>
		public virtual TArtikelPris[] priser { get { return __priser; } set { __priser = value; base.TriggerPropertyChanged("priser"); } }
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.AnsiString)]
		public virtual string ben_x { get { return __ben_x; } set { __ben_x = value; base.TriggerPropertyChanged("ben_x"); } }
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.AnsiString)]
		public virtual string kortnamn { get { return __kortnamn; } set { __kortnamn = value; base.TriggerPropertyChanged("kortnamn"); } }
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.AnsiString)]
		public virtual string sortbegr { get { return __sortbegr; } set { __sortbegr = value; base.TriggerPropertyChanged("sortbegr"); } }
		/// <summary>
		/// The four decimal properties, inpris, frakt, ovrigakostnader and kalkyltotal, are marked
		/// to stream in Currency format.
		/// </summary>
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.Currency)]
		public virtual decimal inpris { get { return __inpris; } set { __inpris = value; base.TriggerPropertyChanged("inpris"); } }
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.Currency)]
		public virtual decimal frakt { get { return __frakt; } set { __frakt = value; base.TriggerPropertyChanged("frakt"); } }
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.Currency)]
		public virtual decimal ovrigakostnader { get { return __ovrigakostnader; } set { __ovrigakostnader = value; base.TriggerPropertyChanged("ovrigakostnader"); } }
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.Currency)]
		public virtual decimal kalkyltotal { get { return __kalkyltotal; } set { __kalkyltotal = value; base.TriggerPropertyChanged("kalkyltotal"); } }
		public virtual bool restnotera_ej { get { return __restnotera_ej; } set { __restnotera_ej = value; base.TriggerPropertyChanged("restnotera_ej"); } }

		/// <summary>
		/// Every assignment here goes through a property setter. Reading one TArtikel therefore
		/// raises 19 property-changed notifications, one for each field, in the order the fields
		/// are read.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			// In strict order, fields are read in their declaration sequence, from artnr through
			// restnotera_ej. This must match the strict branch of WriteComplex field for field.
			if (aSerializer.RecordStrictOrder)
			{
				this.artnr = aSerializer.ReadWideString("artnr"); // Order is important
				this.ben = aSerializer.ReadWideString("ben"); // Order is important
				this.enhet = aSerializer.ReadWideString("enhet"); // Order is important
				this.streckkod = aSerializer.ReadWideString("streckkod"); // Order is important
				this.anm1 = aSerializer.ReadWideString("anm1"); // Order is important
				this.anm2 = aSerializer.ReadWideString("anm2"); // Order is important
				this.disponibelt = aSerializer.ReadDouble("disponibelt"); // Order is important
				this.ilager = aSerializer.ReadDouble("ilager"); // Order is important
				this.pa_vag_hem = aSerializer.ReadDouble("pa_vag_hem"); // Order is important
				this.pris = aSerializer.ReadDouble("pris"); // Order is important
				// The nested array is read with an explicit element type, TArtikelPris[], using
				// the default format. The result is then cast back from object.
				this.priser = (TArtikelPris[])aSerializer.Read("priser", typeof(TArtikelPris[]), RemObjects.SDK.StreamingFormat.Default); // Order is important
				this.ben_x = aSerializer.ReadWideString("ben_x"); // Order is important
				this.kortnamn = aSerializer.ReadWideString("kortnamn"); // Order is important
				this.sortbegr = aSerializer.ReadWideString("sortbegr"); // Order is important
				this.inpris = aSerializer.ReadDecimal("inpris"); // Order is important
				this.frakt = aSerializer.ReadDecimal("frakt"); // Order is important
				this.ovrigakostnader = aSerializer.ReadDecimal("ovrigakostnader"); // Order is important
				this.kalkyltotal = aSerializer.ReadDecimal("kalkyltotal"); // Order is important
				this.restnotera_ej = aSerializer.ReadBoolean("restnotera_ej"); // Order is important
			}
			else
			{
				// Without strict order, fields are read sorted alphabetically by name. For
				// example, anm1 and anm2 come before artnr, and pa_vag_hem comes before pris,
				// which comes before priser. A new field must be placed at its alphabetical
				// position here.
				this.anm1 = aSerializer.ReadWideString("anm1");
				this.anm2 = aSerializer.ReadWideString("anm2");
				this.artnr = aSerializer.ReadWideString("artnr");
				this.ben = aSerializer.ReadWideString("ben");
				this.ben_x = aSerializer.ReadWideString("ben_x");
				this.disponibelt = aSerializer.ReadDouble("disponibelt");
				this.enhet = aSerializer.ReadWideString("enhet");
				this.frakt = aSerializer.ReadDecimal("frakt");
				this.ilager = aSerializer.ReadDouble("ilager");
				this.inpris = aSerializer.ReadDecimal("inpris");
				this.kalkyltotal = aSerializer.ReadDecimal("kalkyltotal");
				this.kortnamn = aSerializer.ReadWideString("kortnamn");
				this.ovrigakostnader = aSerializer.ReadDecimal("ovrigakostnader");
				this.pa_vag_hem = aSerializer.ReadDouble("pa_vag_hem");
				this.pris = aSerializer.ReadDouble("pris");
				this.priser = (TArtikelPris[])aSerializer.Read("priser", typeof(TArtikelPris[]), RemObjects.SDK.StreamingFormat.Default);
				this.restnotera_ej = aSerializer.ReadBoolean("restnotera_ej");
				this.sortbegr = aSerializer.ReadWideString("sortbegr");
				this.streckkod = aSerializer.ReadWideString("streckkod");
			}
		}

		/// <summary>
		/// Mirrors ReadComplex: the same RecordStrictOrder test selects between the
		/// declaration-order sequence and the alphabetical sequence. A field added to the class has
		/// to appear at the same position in all four lists, the two reads and the two writes.
		/// </summary>
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			// The strict-order writes follow declaration order, so they line up with the strict
			// branch of ReadComplex.
			if (aSerializer.RecordStrictOrder)
			{
				aSerializer.WriteWideString("artnr", artnr); // Order is important
				aSerializer.WriteWideString("ben", ben); // Order is important
				aSerializer.WriteWideString("enhet", enhet); // Order is important
				aSerializer.WriteWideString("streckkod", streckkod); // Order is important
				aSerializer.WriteWideString("anm1", anm1); // Order is important
				aSerializer.WriteWideString("anm2", anm2); // Order is important
				aSerializer.WriteDouble("disponibelt", disponibelt); // Order is important
				aSerializer.WriteDouble("ilager", ilager); // Order is important
				aSerializer.WriteDouble("pa_vag_hem", pa_vag_hem); // Order is important
				aSerializer.WriteDouble("pris", pris); // Order is important
				// priser is written with the same explicit array type and format that ReadComplex
				// uses to read it back.
				aSerializer.Write("priser", priser, typeof(TArtikelPris[]), RemObjects.SDK.StreamingFormat.Default); // Order is important
				aSerializer.WriteWideString("ben_x", ben_x); // Order is important
				aSerializer.WriteWideString("kortnamn", kortnamn); // Order is important
				aSerializer.WriteWideString("sortbegr", sortbegr); // Order is important
				aSerializer.WriteDecimal("inpris", inpris); // Order is important
				aSerializer.WriteDecimal("frakt", frakt); // Order is important
				aSerializer.WriteDecimal("ovrigakostnader", ovrigakostnader); // Order is important
				aSerializer.WriteDecimal("kalkyltotal", kalkyltotal); // Order is important
				aSerializer.WriteBoolean("restnotera_ej", restnotera_ej); // Order is important
			}
			else
			{
				// Alphabetical order, matching the non-strict branch of ReadComplex one entry at a
				// time.
				aSerializer.WriteWideString("anm1", anm1);
				aSerializer.WriteWideString("anm2", anm2);
				aSerializer.WriteWideString("artnr", artnr);
				aSerializer.WriteWideString("ben", ben);
				aSerializer.WriteWideString("ben_x", ben_x);
				aSerializer.WriteDouble("disponibelt", disponibelt);
				aSerializer.WriteWideString("enhet", enhet);
				aSerializer.WriteDecimal("frakt", frakt);
				aSerializer.WriteDouble("ilager", ilager);
				aSerializer.WriteDecimal("inpris", inpris);
				aSerializer.WriteDecimal("kalkyltotal", kalkyltotal);
				aSerializer.WriteWideString("kortnamn", kortnamn);
				aSerializer.WriteDecimal("ovrigakostnader", ovrigakostnader);
				aSerializer.WriteDouble("pa_vag_hem", pa_vag_hem);
				aSerializer.WriteDouble("pris", pris);
				aSerializer.Write("priser", priser, typeof(TArtikelPris[]), RemObjects.SDK.StreamingFormat.Default);
				aSerializer.WriteBoolean("restnotera_ej", restnotera_ej);
				aSerializer.WriteWideString("sortbegr", sortbegr);
				aSerializer.WriteWideString("streckkod", streckkod);
			}
		}

	}

	/// <summary>
	/// This activator is referenced by the Remotable attribute on TArtikel.
	/// </summary>
	[Obfuscation(Exclude = true, ApplyToMembers = false), RemObjects.SDK.Activator]
	public class TArtikel_Activator : RemObjects.SDK.TypeActivator
	{
		/// <summary>
		/// Returns a new TArtikel with every field at its default: null strings and array, zero
		/// numbers and false.
		/// </summary>
		public override object CreateInstance()
		{
			return new TArtikel();
		}

	}

}
