/*
 * Defines RemObjects SDK remotable record types and one activator class per type. The records are
 * a line record of 21 fields, composites that nest a head object with an array of lines, a
 * four-integer version, an eight-field info record, a username/password pair, and a key with a
 * string array. Each type keeps its values in private fields behind virtual properties whose
 * setters store the value and raise a change notification by name. Each type overrides ReadComplex
 * and WriteComplex to stream those properties by name, and both methods branch on the serializer's
 * RecordStrictOrder flag. Within each branch the read sequence must mirror the write sequence.
 */
namespace NorriNia
{
	using System;
	using RemObjects.SDK;
	using RemObjects.SDK.Types;
	using System.Reflection;
	
	
	/// <summary>
	/// Flat record of 21 values, each streamed by its property name. The Remotable attribute names
	/// TLogOrderrad_Activator as the factory for new instances, and TLogOrder carries an array of
	/// these records.
	/// </summary>
	[RemObjects.SDK.Remotable(ActivatorClass = typeof(TLogOrderrad_Activator))]
	[ObfuscationAttribute(Exclude=true)]
	public class TLogOrderrad : RemObjects.SDK.Types.ComplexType
	{
		
		private string __anm1;
		
		private string __anm2;
		
		/// <summary>
		/// Held as double and streamed with ReadDouble and WriteDouble, while the qty fields below
		/// are decimal. Changing a field's type means changing its Read and Write calls in all four
		/// branches of ReadComplex and WriteComplex.
		/// </summary>
		private double __antal;
		
		private string __artnr;
		
		private int __befintligtradnr;
		
		private bool __egetpris;
		
		private string __enhet;
		
		private int __kopplad_rad;
		
		private string __lagerplats;
		
		/// <summary>
		/// Defaults to DateTime.MinValue until it is set or read.
		/// </summary>
		private System.DateTime __levdag;
		
		/// <summary>
		/// Not a primitive, so it goes through the generic Read and Write with
		/// typeof(TArtikelRadTyp) rather than a typed call.
		/// </summary>
		private TArtikelRadTyp __paketartikel;
		
		private double __pris;

		private decimal __qtydelivered;

		private decimal __qtyordered;

		private double __rabatt;

		private string __streckkod;

		private string __text;

		private string __textlines;

		private bool __textrad;

		private decimal __vikt;

		private decimal __volym;

		/// <summary>
		/// String properties carry StreamAs WideString, which matches the ReadWideString and
		/// WriteWideString calls used for them.
		/// </summary>
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string anm1
		{
			get
			{
				return this.__anm1;
			}
			set
			{
				this.__anm1 = value;
				// The notification fires after the field is stored, so a listener reads the new
				// value. There is no equality check, so assigning the same value fires it again.
				this.TriggerPropertyChanged("anm1");
			}
		}

		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string anm2
		{
			get
			{
				return this.__anm2;
			}
			set
			{
				this.__anm2 = value;
				this.TriggerPropertyChanged("anm2");
			}
		}

		/// <summary>
		/// Carries no StreamAs attribute, unlike the decimal properties, because doubles use the
		/// plain ReadDouble and WriteDouble calls.
		/// </summary>
		public virtual double antal
		{
			get
			{
				return this.__antal;
			}
			set
			{
				this.__antal = value;
				this.TriggerPropertyChanged("antal");
			}
		}

		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string artnr
		{
			get
			{
				return this.__artnr;
			}
			set
			{
				this.__artnr = value;
				this.TriggerPropertyChanged("artnr");
			}
		}

		public virtual int befintligtradnr
		{
			get
			{
				return this.__befintligtradnr;
			}
			set
			{
				this.__befintligtradnr = value;
				this.TriggerPropertyChanged("befintligtradnr");
			}
		}

		public virtual bool egetpris
		{
			get
			{
				return this.__egetpris;
			}
			set
			{
				this.__egetpris = value;
				this.TriggerPropertyChanged("egetpris");
			}
		}

		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string enhet
		{
			get
			{
				return this.__enhet;
			}
			set
			{
				this.__enhet = value;
				this.TriggerPropertyChanged("enhet");
			}
		}

		public virtual int kopplad_rad
		{
			get
			{
				return this.__kopplad_rad;
			}
			set
			{
				this.__kopplad_rad = value;
				this.TriggerPropertyChanged("kopplad_rad");
			}
		}

		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string lagerplats
		{
			get
			{
				return this.__lagerplats;
			}
			set
			{
				this.__lagerplats = value;
				this.TriggerPropertyChanged("lagerplats");
			}
		}

		/// <summary>
		/// Streamed with ReadDateTime and WriteDateTime under the key "levdag".
		/// </summary>
		public virtual System.DateTime levdag
		{
			get
			{
				return this.__levdag;
			}
			set
			{
				this.__levdag = value;
				this.TriggerPropertyChanged("levdag");
			}
		}

		public virtual TArtikelRadTyp paketartikel
		{
			get
			{
				return this.__paketartikel;
			}
			set
			{
				this.__paketartikel = value;
				this.TriggerPropertyChanged("paketartikel");
			}
		}

		public virtual double pris
		{
			get
			{
				return this.__pris;
			}
			set
			{
				this.__pris = value;
				this.TriggerPropertyChanged("pris");
			}
		}

		/// <summary>
		/// Marked with the Decimal streaming format to match the ReadDecimal and WriteDecimal calls
		/// that carry this value.
		/// </summary>
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.Decimal)]
		public virtual decimal qtydelivered
		{
			get
			{
				return this.__qtydelivered;
			}
			set
			{
				this.__qtydelivered = value;
				this.TriggerPropertyChanged("qtydelivered");
			}
		}

		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.Decimal)]
		public virtual decimal qtyordered
		{
			get
			{
				return this.__qtyordered;
			}
			set
			{
				this.__qtyordered = value;
				this.TriggerPropertyChanged("qtyordered");
			}
		}

		public virtual double rabatt
		{
			get
			{
				return this.__rabatt;
			}
			set
			{
				this.__rabatt = value;
				this.TriggerPropertyChanged("rabatt");
			}
		}

		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string streckkod
		{
			get
			{
				return this.__streckkod;
			}
			set
			{
				this.__streckkod = value;
				this.TriggerPropertyChanged("streckkod");
			}
		}

		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string text
		{
			get
			{
				return this.__text;
			}
			set
			{
				this.__text = value;
				this.TriggerPropertyChanged("text");
			}
		}

		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string textlines
		{
			get
			{
				return this.__textlines;
			}
			set
			{
				this.__textlines = value;
				this.TriggerPropertyChanged("textlines");
			}
		}

		/// <summary>
		/// Streamed with ReadBoolean and WriteBoolean, so a default instance writes false.
		/// </summary>
		public virtual bool textrad
		{
			get
			{
				return this.__textrad;
			}
			set
			{
				this.__textrad = value;
				this.TriggerPropertyChanged("textrad");
			}
		}

		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.Decimal)]
		public virtual decimal vikt
		{
			get
			{
				return this.__vikt;
			}
			set
			{
				this.__vikt = value;
				this.TriggerPropertyChanged("vikt");
			}
		}

		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.Decimal)]
		public virtual decimal volym
		{
			get
			{
				return this.__volym;
			}
			set
			{
				this.__volym = value;
				this.TriggerPropertyChanged("volym");
			}
		}

		/// <summary>
		/// Assigns every property through its setter, so a full read raises 21 change
		/// notifications, one per field. The two branches read the same sequence, which is already
		/// sorted by name, so RecordStrictOrder does not change the layout for this type.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			// A field added to the class must go into this sequence at the same position as in
			// WriteComplex's matching branch, because the reader and writer must agree on the
			// order.
			if ((aSerializer.RecordStrictOrder == true))
			{
				this.anm1 = aSerializer.ReadWideString("anm1");
				this.anm2 = aSerializer.ReadWideString("anm2");
				this.antal = aSerializer.ReadDouble("antal");
				this.artnr = aSerializer.ReadWideString("artnr");
				this.befintligtradnr = aSerializer.ReadInt32("befintligtradnr");
				this.egetpris = aSerializer.ReadBoolean("egetpris");
				this.enhet = aSerializer.ReadWideString("enhet");
				this.kopplad_rad = aSerializer.ReadInt32("kopplad_rad");
				this.lagerplats = aSerializer.ReadWideString("lagerplats");
				this.levdag = aSerializer.ReadDateTime("levdag");
				// The generic Read returns object, so the result is cast back to TArtikelRadTyp.
				this.paketartikel = ((TArtikelRadTyp)(aSerializer.Read("paketartikel", typeof(TArtikelRadTyp), RemObjects.SDK.StreamingFormat.Default)));
				this.pris = aSerializer.ReadDouble("pris");
				this.qtydelivered = aSerializer.ReadDecimal("qtydelivered");
				this.qtyordered = aSerializer.ReadDecimal("qtyordered");
				this.rabatt = aSerializer.ReadDouble("rabatt");
				this.streckkod = aSerializer.ReadWideString("streckkod");
				this.text = aSerializer.ReadWideString("text");
				this.textlines = aSerializer.ReadWideString("textlines");
				this.textrad = aSerializer.ReadBoolean("textrad");
				this.vikt = aSerializer.ReadDecimal("vikt");
				this.volym = aSerializer.ReadDecimal("volym");
				return;
			}
			// Non-strict branch, sorted by name. For this type the sort matches declaration order,
			// so a new field must take its sorted place here.
			this.anm1 = aSerializer.ReadWideString("anm1");
			this.anm2 = aSerializer.ReadWideString("anm2");
			this.antal = aSerializer.ReadDouble("antal");
			this.artnr = aSerializer.ReadWideString("artnr");
			this.befintligtradnr = aSerializer.ReadInt32("befintligtradnr");
			this.egetpris = aSerializer.ReadBoolean("egetpris");
			this.enhet = aSerializer.ReadWideString("enhet");
			this.kopplad_rad = aSerializer.ReadInt32("kopplad_rad");
			this.lagerplats = aSerializer.ReadWideString("lagerplats");
			this.levdag = aSerializer.ReadDateTime("levdag");
			this.paketartikel = ((TArtikelRadTyp)(aSerializer.Read("paketartikel", typeof(TArtikelRadTyp), RemObjects.SDK.StreamingFormat.Default)));
			this.pris = aSerializer.ReadDouble("pris");
			this.qtydelivered = aSerializer.ReadDecimal("qtydelivered");
			this.qtyordered = aSerializer.ReadDecimal("qtyordered");
			this.rabatt = aSerializer.ReadDouble("rabatt");
			this.streckkod = aSerializer.ReadWideString("streckkod");
			this.text = aSerializer.ReadWideString("text");
			this.textlines = aSerializer.ReadWideString("textlines");
			this.textrad = aSerializer.ReadBoolean("textrad");
			this.vikt = aSerializer.ReadDecimal("vikt");
			this.volym = aSerializer.ReadDecimal("volym");
		}
		
		/// <summary>
		/// Mirror of ReadComplex: the same keys, types and sequence in each branch, read back from
		/// the current property values.
		/// </summary>
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if ((aSerializer.RecordStrictOrder == true))
			{
				aSerializer.WriteWideString("anm1", this.anm1);
				aSerializer.WriteWideString("anm2", this.anm2);
				aSerializer.WriteDouble("antal", this.antal);
				aSerializer.WriteWideString("artnr", this.artnr);
				aSerializer.WriteInt32("befintligtradnr", this.befintligtradnr);
				aSerializer.WriteBoolean("egetpris", this.egetpris);
				aSerializer.WriteWideString("enhet", this.enhet);
				aSerializer.WriteInt32("kopplad_rad", this.kopplad_rad);
				aSerializer.WriteWideString("lagerplats", this.lagerplats);
				aSerializer.WriteDateTime("levdag", this.levdag);
				// Written with its declared type, so the reader's typeof(TArtikelRadTyp) must stay
				// the same.
				aSerializer.Write("paketartikel", this.paketartikel, typeof(TArtikelRadTyp), RemObjects.SDK.StreamingFormat.Default);
				aSerializer.WriteDouble("pris", this.pris);
				aSerializer.WriteDecimal("qtydelivered", this.qtydelivered);
				aSerializer.WriteDecimal("qtyordered", this.qtyordered);
				aSerializer.WriteDouble("rabatt", this.rabatt);
				aSerializer.WriteWideString("streckkod", this.streckkod);
				aSerializer.WriteWideString("text", this.text);
				aSerializer.WriteWideString("textlines", this.textlines);
				aSerializer.WriteBoolean("textrad", this.textrad);
				aSerializer.WriteDecimal("vikt", this.vikt);
				aSerializer.WriteDecimal("volym", this.volym);
				return;
			}
			aSerializer.WriteWideString("anm1", this.anm1);
			aSerializer.WriteWideString("anm2", this.anm2);
			aSerializer.WriteDouble("antal", this.antal);
			aSerializer.WriteWideString("artnr", this.artnr);
			aSerializer.WriteInt32("befintligtradnr", this.befintligtradnr);
			aSerializer.WriteBoolean("egetpris", this.egetpris);
			aSerializer.WriteWideString("enhet", this.enhet);
			aSerializer.WriteInt32("kopplad_rad", this.kopplad_rad);
			aSerializer.WriteWideString("lagerplats", this.lagerplats);
			aSerializer.WriteDateTime("levdag", this.levdag);
			aSerializer.Write("paketartikel", this.paketartikel, typeof(TArtikelRadTyp), RemObjects.SDK.StreamingFormat.Default);
			aSerializer.WriteDouble("pris", this.pris);
			aSerializer.WriteDecimal("qtydelivered", this.qtydelivered);
			aSerializer.WriteDecimal("qtyordered", this.qtyordered);
			aSerializer.WriteDouble("rabatt", this.rabatt);
			aSerializer.WriteWideString("streckkod", this.streckkod);
			aSerializer.WriteWideString("text", this.text);
			aSerializer.WriteWideString("textlines", this.textlines);
			aSerializer.WriteBoolean("textrad", this.textrad);
			aSerializer.WriteDecimal("vikt", this.vikt);
			aSerializer.WriteDecimal("volym", this.volym);
		}
	}
	
	/// <summary>
	/// Supplies empty TLogOrderrad instances to the SDK. It is linked through the Remotable
	/// attribute on TLogOrderrad, so TLogOrder can fill its Orderrader array when reading.
	/// </summary>
	[ActivatorAttribute()]
	[ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TLogOrderrad_Activator : RemObjects.SDK.TypeActivator
	{
		
		/// <summary>
		/// Returns a new instance with every field at its default: null strings, zero numbers,
		/// false flags and DateTime.MinValue.
		/// </summary>
		public override object CreateInstance()
		{
			return new TLogOrderrad();
		}
	}
	
	/// <summary>
	/// Composite of one TLogOrderhuvud, an array of TLogOrderrad and two string arrays, each
	/// streamed as a whole through the generic Read and Write.
	/// </summary>
	[RemObjects.SDK.Remotable(ActivatorClass = typeof(TLogOrder_Activator))]
	[ObfuscationAttribute(Exclude=true)]
	public class TLogOrder : RemObjects.SDK.Types.ComplexType
	{
		
		private TLogOrderhuvud __Orderhuvud;
		
		/// <summary>
		/// The setter stores the array reference as given, so replacing an element inside the array
		/// raises no notification from this object.
		/// </summary>
		private TLogOrderrad[] __Orderrader;
		
		private string[] __Header;
		
		private string[] __Footer;
		
		public virtual TLogOrderhuvud Orderhuvud
		{
			get
			{
				return this.__Orderhuvud;
			}
			set
			{
				this.__Orderhuvud = value;
				this.TriggerPropertyChanged("Orderhuvud");
			}
		}
		
		public virtual TLogOrderrad[] Orderrader
		{
			get
			{
				return this.__Orderrader;
			}
			set
			{
				this.__Orderrader = value;
				this.TriggerPropertyChanged("Orderrader");
			}
		}
		
		/// <summary>
		/// Marked WideString so its elements are streamed with the same WideString format passed to
		/// Read and Write for this array.
		/// </summary>
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string[] Header
		{
			get
			{
				return this.__Header;
			}
			set
			{
				this.__Header = value;
				this.TriggerPropertyChanged("Header");
			}
		}
		
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string[] Footer
		{
			get
			{
				return this.__Footer;
			}
			set
			{
				this.__Footer = value;
				this.TriggerPropertyChanged("Footer");
			}
		}
		
		/// <summary>
		/// Here the branches differ. Strict order reads Orderhuvud, Orderrader, Header, Footer as
		/// declared, while the other branch reads Footer, Header, Orderhuvud, Orderrader, sorted by
		/// name.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if ((aSerializer.RecordStrictOrder == true))
			{
				this.Orderhuvud = ((TLogOrderhuvud)(aSerializer.Read("Orderhuvud", typeof(TLogOrderhuvud), RemObjects.SDK.StreamingFormat.Default)));
				this.Orderrader = ((TLogOrderrad[])(aSerializer.Read("Orderrader", typeof(TLogOrderrad[]), RemObjects.SDK.StreamingFormat.Default)));
				this.Header = ((string[])(aSerializer.Read("Header", typeof(string[]), RemObjects.SDK.StreamingFormat.WideString)));
				this.Footer = ((string[])(aSerializer.Read("Footer", typeof(string[]), RemObjects.SDK.StreamingFormat.WideString)));
				return;
			}
			// Name-sorted sequence. It must match the non-strict branch of WriteComplex exactly,
			// or each value is read under the wrong key position.
			this.Footer = ((string[])(aSerializer.Read("Footer", typeof(string[]), RemObjects.SDK.StreamingFormat.WideString)));
			this.Header = ((string[])(aSerializer.Read("Header", typeof(string[]), RemObjects.SDK.StreamingFormat.WideString)));
			this.Orderhuvud = ((TLogOrderhuvud)(aSerializer.Read("Orderhuvud", typeof(TLogOrderhuvud), RemObjects.SDK.StreamingFormat.Default)));
			this.Orderrader = ((TLogOrderrad[])(aSerializer.Read("Orderrader", typeof(TLogOrderrad[]), RemObjects.SDK.StreamingFormat.Default)));
		}
		
		/// <summary>
		/// Writes the head before the lines in strict order. The other branch puts both string
		/// arrays first because their names sort earlier.
		/// </summary>
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if ((aSerializer.RecordStrictOrder == true))
			{
				aSerializer.Write("Orderhuvud", this.Orderhuvud, typeof(TLogOrderhuvud), RemObjects.SDK.StreamingFormat.Default);
				aSerializer.Write("Orderrader", this.Orderrader, typeof(TLogOrderrad[]), RemObjects.SDK.StreamingFormat.Default);
				aSerializer.Write("Header", this.Header, typeof(string[]), RemObjects.SDK.StreamingFormat.WideString);
				aSerializer.Write("Footer", this.Footer, typeof(string[]), RemObjects.SDK.StreamingFormat.WideString);
				return;
			}
			// Footer leads because "Footer" sorts before "Header", "Orderhuvud" and "Orderrader".
			aSerializer.Write("Footer", this.Footer, typeof(string[]), RemObjects.SDK.StreamingFormat.WideString);
			aSerializer.Write("Header", this.Header, typeof(string[]), RemObjects.SDK.StreamingFormat.WideString);
			aSerializer.Write("Orderhuvud", this.Orderhuvud, typeof(TLogOrderhuvud), RemObjects.SDK.StreamingFormat.Default);
			aSerializer.Write("Orderrader", this.Orderrader, typeof(TLogOrderrad[]), RemObjects.SDK.StreamingFormat.Default);
		}
	}
	
	[ActivatorAttribute()]
	[ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TLogOrder_Activator : RemObjects.SDK.TypeActivator
	{
		
		/// <summary>
		/// Lets the SDK create an empty TLogOrder whose four references all start as null.
		/// </summary>
		public override object CreateInstance()
		{
			return new TLogOrder();
		}
	}
	
	[RemObjects.SDK.Remotable(ActivatorClass = typeof(TVersionInfo_Activator))]
	[ObfuscationAttribute(Exclude=true)]
	public class TVersionInfo : RemObjects.SDK.Types.ComplexType
	{
		
		private int __major;
		
		private int __minor;
		
		private int __build;
		
		private int __revision;
		
		public virtual int major
		{
			get
			{
				return this.__major;
			}
			set
			{
				this.__major = value;
				this.TriggerPropertyChanged("major");
			}
		}
		
		public virtual int minor
		{
			get
			{
				return this.__minor;
			}
			set
			{
				this.__minor = value;
				this.TriggerPropertyChanged("minor");
			}
		}
		
		public virtual int build
		{
			get
			{
				return this.__build;
			}
			set
			{
				this.__build = value;
				this.TriggerPropertyChanged("build");
			}
		}
		
		public virtual int revision
		{
			get
			{
				return this.__revision;
			}
			set
			{
				this.__revision = value;
				this.TriggerPropertyChanged("revision");
			}
		}
		
		/// <summary>
		/// Every value is read with ReadInt32, so the writer must use WriteInt32 for each key.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if ((aSerializer.RecordStrictOrder == true))
			{
				this.major = aSerializer.ReadInt32("major");
				this.minor = aSerializer.ReadInt32("minor");
				this.build = aSerializer.ReadInt32("build");
				this.revision = aSerializer.ReadInt32("revision");
				return;
			}
			// Name-sorted order: "build" precedes "major", "minor" and "revision".
			this.build = aSerializer.ReadInt32("build");
			this.major = aSerializer.ReadInt32("major");
			this.minor = aSerializer.ReadInt32("minor");
			this.revision = aSerializer.ReadInt32("revision");
		}
		
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if ((aSerializer.RecordStrictOrder == true))
			{
				aSerializer.WriteInt32("major", this.major);
				aSerializer.WriteInt32("minor", this.minor);
				aSerializer.WriteInt32("build", this.build);
				aSerializer.WriteInt32("revision", this.revision);
				return;
			}
			// Same name-sorted sequence as the non-strict read branch above, which keeps the two
			// in step.
			aSerializer.WriteInt32("build", this.build);
			aSerializer.WriteInt32("major", this.major);
			aSerializer.WriteInt32("minor", this.minor);
			aSerializer.WriteInt32("revision", this.revision);
		}
	}
	
	[ActivatorAttribute()]
	[ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TVersionInfo_Activator : RemObjects.SDK.TypeActivator
	{
		
		/// <summary>
		/// New instances start with all four numbers at zero.
		/// </summary>
		public override object CreateInstance()
		{
			return new TVersionInfo();
		}
	}
	
	/// <summary>
	/// Eight-field record mixing strings, an Int32, a double and a DateTime, with strings marked
	/// WideString.
	/// </summary>
	[RemObjects.SDK.Remotable(ActivatorClass = typeof(TLogOrderinfo_Activator))]
	[ObfuscationAttribute(Exclude=true)]
	public class TLogOrderinfo : RemObjects.SDK.Types.ComplexType
	{
		
		private string __Kundnamn;
		
		private string __Kundnr;
		
		private System.DateTime __LevDatum;
		
		private string __LevSatt;
		
		private int __Ordernr;
		
		/// <summary>
		/// Double, streamed with ReadDouble and WriteDouble under "Ordertotal".
		/// </summary>
		private double __Ordertotal;
		
		private string __Speditor;

		/// <summary>
		/// Declared, read and written last in strict order. It comes first in the name-sorted
		/// branches because "Info1" sorts before "Kundnamn".
		/// </summary>
		private string __Info1;

		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string Kundnamn
		{
			get
			{
				return this.__Kundnamn;
			}
			set
			{
				this.__Kundnamn = value;
				this.TriggerPropertyChanged("Kundnamn");
			}
		}

		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string Kundnr
		{
			get
			{
				return this.__Kundnr;
			}
			set
			{
				this.__Kundnr = value;
				this.TriggerPropertyChanged("Kundnr");
			}
		}

		public virtual System.DateTime LevDatum
		{
			get
			{
				return this.__LevDatum;
			}
			set
			{
				this.__LevDatum = value;
				this.TriggerPropertyChanged("LevDatum");
			}
		}

		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string LevSatt
		{
			get
			{
				return this.__LevSatt;
			}
			set
			{
				this.__LevSatt = value;
				this.TriggerPropertyChanged("LevSatt");
			}
		}

		public virtual int Ordernr
		{
			get
			{
				return this.__Ordernr;
			}
			set
			{
				this.__Ordernr = value;
				this.TriggerPropertyChanged("Ordernr");
			}
		}

		public virtual double Ordertotal
		{
			get
			{
				return this.__Ordertotal;
			}
			set
			{
				this.__Ordertotal = value;
				this.TriggerPropertyChanged("Ordertotal");
			}
		}

		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string Speditor
		{
			get
			{
				return this.__Speditor;
			}
			set
			{
				this.__Speditor = value;
				this.TriggerPropertyChanged("Speditor");
			}
		}

		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string Info1
		{
			get
			{
				return this.__Info1;
			}
			set
			{
				this.__Info1 = value;
				this.TriggerPropertyChanged("Info1");
			}
		}

		/// <summary>
		/// Strict order follows declaration. The other branch moves only Info1 to the front; the
		/// remaining seven were declared in sorted order already.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if ((aSerializer.RecordStrictOrder == true))
			{
				this.Kundnamn = aSerializer.ReadWideString("Kundnamn");
				this.Kundnr = aSerializer.ReadWideString("Kundnr");
				this.LevDatum = aSerializer.ReadDateTime("LevDatum");
				this.LevSatt = aSerializer.ReadWideString("LevSatt");
				this.Ordernr = aSerializer.ReadInt32("Ordernr");
				this.Ordertotal = aSerializer.ReadDouble("Ordertotal");
				this.Speditor = aSerializer.ReadWideString("Speditor");
				this.Info1 = aSerializer.ReadWideString("Info1");
				return;
			}
			// This sequence must stay identical to the non-strict branch of WriteComplex.
			this.Info1 = aSerializer.ReadWideString("Info1");
			this.Kundnamn = aSerializer.ReadWideString("Kundnamn");
			this.Kundnr = aSerializer.ReadWideString("Kundnr");
			this.LevDatum = aSerializer.ReadDateTime("LevDatum");
			this.LevSatt = aSerializer.ReadWideString("LevSatt");
			this.Ordernr = aSerializer.ReadInt32("Ordernr");
			this.Ordertotal = aSerializer.ReadDouble("Ordertotal");
			this.Speditor = aSerializer.ReadWideString("Speditor");
		}
		
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if ((aSerializer.RecordStrictOrder == true))
			{
				aSerializer.WriteWideString("Kundnamn", this.Kundnamn);
				aSerializer.WriteWideString("Kundnr", this.Kundnr);
				aSerializer.WriteDateTime("LevDatum", this.LevDatum);
				aSerializer.WriteWideString("LevSatt", this.LevSatt);
				aSerializer.WriteInt32("Ordernr", this.Ordernr);
				aSerializer.WriteDouble("Ordertotal", this.Ordertotal);
				aSerializer.WriteWideString("Speditor", this.Speditor);
				aSerializer.WriteWideString("Info1", this.Info1);
				return;
			}
			// Mirrors the non-strict read order, with Info1 first.
			aSerializer.WriteWideString("Info1", this.Info1);
			aSerializer.WriteWideString("Kundnamn", this.Kundnamn);
			aSerializer.WriteWideString("Kundnr", this.Kundnr);
			aSerializer.WriteDateTime("LevDatum", this.LevDatum);
			aSerializer.WriteWideString("LevSatt", this.LevSatt);
			aSerializer.WriteInt32("Ordernr", this.Ordernr);
			aSerializer.WriteDouble("Ordertotal", this.Ordertotal);
			aSerializer.WriteWideString("Speditor", this.Speditor);
		}
	}
	
	[ActivatorAttribute()]
	[ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TLogOrderinfo_Activator : RemObjects.SDK.TypeActivator
	{
		
		/// <summary>
		/// Fresh instance with null strings, zero Ordernr and Ordertotal, and DateTime.MinValue for
		/// LevDatum.
		/// </summary>
		public override object CreateInstance()
		{
			return new TLogOrderinfo();
		}
	}
	
	/// <summary>
	/// Pair of two strings streamed as wide strings under the keys "Username" and "Password".
	/// </summary>
	[RemObjects.SDK.Remotable(ActivatorClass = typeof(TROAuth_Activator))]
	[ObfuscationAttribute(Exclude=true)]
	public class TROAuth : RemObjects.SDK.Types.ComplexType
	{
		
		private string __Username;
		
		/// <summary>
		/// Held and streamed as an ordinary string field, like Username. Its setter raises the same
		/// kind of change notification.
		/// </summary>
		private string __Password;
		
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string Username
		{
			get
			{
				return this.__Username;
			}
			set
			{
				this.__Username = value;
				this.TriggerPropertyChanged("Username");
			}
		}
		
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string Password
		{
			get
			{
				return this.__Password;
			}
			set
			{
				this.__Password = value;
				this.TriggerPropertyChanged("Password");
			}
		}
		
		/// <summary>
		/// Strict order reads Username then Password. The other branch reverses them because
		/// "Password" sorts first.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if ((aSerializer.RecordStrictOrder == true))
			{
				this.Username = aSerializer.ReadWideString("Username");
				this.Password = aSerializer.ReadWideString("Password");
				return;
			}
			this.Password = aSerializer.ReadWideString("Password");
			this.Username = aSerializer.ReadWideString("Username");
		}
		
		/// <summary>
		/// Each write order matches the read branch chosen by the same RecordStrictOrder value.
		/// </summary>
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if ((aSerializer.RecordStrictOrder == true))
			{
				aSerializer.WriteWideString("Username", this.Username);
				aSerializer.WriteWideString("Password", this.Password);
				return;
			}
			aSerializer.WriteWideString("Password", this.Password);
			aSerializer.WriteWideString("Username", this.Username);
		}
	}
	
	[ActivatorAttribute()]
	[ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TROAuth_Activator : RemObjects.SDK.TypeActivator
	{
		
		/// <summary>
		/// New instances start with both strings null.
		/// </summary>
		public override object CreateInstance()
		{
			return new TROAuth();
		}
	}
	
	/// <summary>
	/// A single string key with an array of string values. The array's elements use the WideString
	/// format.
	/// </summary>
	[RemObjects.SDK.Remotable(ActivatorClass = typeof(TProperty_Activator))]
	[ObfuscationAttribute(Exclude=true)]
	public class TProperty : RemObjects.SDK.Types.ComplexType
	{
		
		private string __key;
		
		/// <summary>
		/// Array reference stored as assigned; changes to its elements raise no notification from
		/// this object.
		/// </summary>
		private string[] __values;
		
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string key
		{
			get
			{
				return this.__key;
			}
			set
			{
				this.__key = value;
				this.TriggerPropertyChanged("key");
			}
		}
		
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string[] values
		{
			get
			{
				return this.__values;
			}
			set
			{
				this.__values = value;
				this.TriggerPropertyChanged("values");
			}
		}
		
		/// <summary>
		/// Both branches read key and then values, because "key" sorts before "values", so the flag
		/// does not affect this type's layout.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if ((aSerializer.RecordStrictOrder == true))
			{
				this.key = aSerializer.ReadWideString("key");
				this.values = ((string[])(aSerializer.Read("values", typeof(string[]), RemObjects.SDK.StreamingFormat.WideString)));
				return;
			}
			this.key = aSerializer.ReadWideString("key");
			this.values = ((string[])(aSerializer.Read("values", typeof(string[]), RemObjects.SDK.StreamingFormat.WideString)));
		}
		
		/// <summary>
		/// Writes the key with WriteWideString and the array through generic Write with WideString
		/// format, matching ReadComplex.
		/// </summary>
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if ((aSerializer.RecordStrictOrder == true))
			{
				aSerializer.WriteWideString("key", this.key);
				aSerializer.Write("values", this.values, typeof(string[]), RemObjects.SDK.StreamingFormat.WideString);
				return;
			}
			aSerializer.WriteWideString("key", this.key);
			aSerializer.Write("values", this.values, typeof(string[]), RemObjects.SDK.StreamingFormat.WideString);
		}
	}
	
	[ActivatorAttribute()]
	[ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TProperty_Activator : RemObjects.SDK.TypeActivator
	{
		
		/// <summary>
		/// Creates an instance whose key and values are both null.
		/// </summary>
		public override object CreateInstance()
		{
			return new TProperty();
		}
	}

	/// <summary>
	/// Composite of one TBestHuvud and an array of TBestRad, both streamed with the default format
	/// through generic Read and Write.
	/// </summary>
	[RemObjects.SDK.Remotable(ActivatorClass = typeof(TBest_Activator))]
	[ObfuscationAttribute(Exclude=true)]
	public class TBest : RemObjects.SDK.Types.ComplexType
	{
		
		private TBestHuvud __BestHuvud;
		
		/// <summary>
		/// Stores the array reference as given, so a later change to one element raises no
		/// notification from this object.
		/// </summary>
		private TBestRad[] __BestRader;
		
		public virtual TBestHuvud BestHuvud
		{
			get
			{
				return this.__BestHuvud;
			}
			set
			{
				this.__BestHuvud = value;
				this.TriggerPropertyChanged("BestHuvud");
			}
		}
		
		public virtual TBestRad[] BestRader
		{
			get
			{
				return this.__BestRader;
			}
			set
			{
				this.__BestRader = value;
				this.TriggerPropertyChanged("BestRader");
			}
		}
		
		/// <summary>
		/// Both branches read BestHuvud then BestRader, which is declaration order and name order
		/// alike.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if ((aSerializer.RecordStrictOrder == true))
			{
				this.BestHuvud = ((TBestHuvud)(aSerializer.Read("BestHuvud", typeof(TBestHuvud), RemObjects.SDK.StreamingFormat.Default)));
				this.BestRader = ((TBestRad[])(aSerializer.Read("BestRader", typeof(TBestRad[]), RemObjects.SDK.StreamingFormat.Default)));
				return;
			}
			this.BestHuvud = ((TBestHuvud)(aSerializer.Read("BestHuvud", typeof(TBestHuvud), RemObjects.SDK.StreamingFormat.Default)));
			this.BestRader = ((TBestRad[])(aSerializer.Read("BestRader", typeof(TBestRad[]), RemObjects.SDK.StreamingFormat.Default)));
		}
		
		/// <summary>
		/// Writes the same two keys in the same order as ReadComplex in both branches.
		/// </summary>
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if ((aSerializer.RecordStrictOrder == true))
			{
				aSerializer.Write("BestHuvud", this.BestHuvud, typeof(TBestHuvud), RemObjects.SDK.StreamingFormat.Default);
				aSerializer.Write("BestRader", this.BestRader, typeof(TBestRad[]), RemObjects.SDK.StreamingFormat.Default);
				return;
			}
			aSerializer.Write("BestHuvud", this.BestHuvud, typeof(TBestHuvud), RemObjects.SDK.StreamingFormat.Default);
			aSerializer.Write("BestRader", this.BestRader, typeof(TBestRad[]), RemObjects.SDK.StreamingFormat.Default);
		}
	}
	
	[ActivatorAttribute()]
	[ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TBest_Activator : RemObjects.SDK.TypeActivator
	{
		
		/// <summary>
		/// Creates an instance whose head and line array both start as null.
		/// </summary>
		public override object CreateInstance()
		{
			return new TBest();
		}
	}
}
