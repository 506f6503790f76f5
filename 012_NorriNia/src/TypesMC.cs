/*
 * Defines TKolli, a remotable record of sixteen fields, plus an activator that creates blank
 * instances. The fields are two Int32 values (nr, antal), ten strings, an array of TKolliRad, and
 * three doubles (height, width, length). Values move only through the virtual properties, and each
 * setter stores the value and raises a change notification under the property's name. ReadComplex
 * and WriteComplex stream all sixteen fields in one of two fixed orders chosen by the serializer's
 * RecordStrictOrder flag. The two methods must stay in lockstep for both orders.
 */
using System;
using RemObjects.SDK;
using RemObjects.SDK.Types;

namespace NorriNia
{
	#region TKolli
	/// <summary>
	/// Every Typed Object that should be serialized by the complex type serializer MUST inherit from ComplexType 
	/// </summary>
	  [System.Reflection.ObfuscationAttribute(Exclude=true)]
	[RemotableAttribute(ActivatorClass=typeof(TKolli_Activator))]
	public class TKolli: ComplexType
	{
		
		/// <summary>
		/// nr and antal default to 0 on a new instance. The ten fields from forpkod through
		/// bastfore are strings streamed with ReadWideString/WriteWideString, so no number
		/// formatting or parsing happens in this class.
		/// </summary>
		private System.Int32 __nr;
		private System.Int32 __antal;
		private string __forpkod;
		private string __forpfulltext;
		private string __bruttovikt;
		private string __bruttovolym;
		private string __nettovikt;
		private string __nettovolym;
		private string __flakmeter;
		private string __kolliidentitet;
		private string __batchnr;
		private string __bastfore;
		/// <summary>
		/// rader is null on a new instance until it is assigned or read. It is streamed as a whole
		/// array through the generic Read/Write with typeof(TKolliRad[]) rather than through a
		/// typed helper.
		/// </summary>
		private TKolliRad[] __rader;
		/// <summary>
		/// The three dimensions are doubles that default to 0.0 and are streamed with
		/// ReadDouble/WriteDouble.
		/// </summary>
		private System.Double __height;
		private System.Double __width;
		private System.Double __length;
		public virtual System.Int32 nr
		{
			get { return __nr; }
			// Every setter passes a literal name to TriggerPropertyChanged, and that literal must
			// be kept equal to the property name when renaming.
			set { __nr = (System.Int32)value; TriggerPropertyChanged("nr"); }
		}
		
		public virtual System.Int32 antal
		{
			get { return __antal; }
			set { __antal = (System.Int32)value; TriggerPropertyChanged("antal"); }
		}
		
		/// <summary>
		/// Only the ten string properties carry StreamAsAttribute with the binary format; the
		/// Int32, Double and array properties have none.
		/// </summary>
		[StreamAsAttribute(StreamingFormat.Binary)]
		public virtual string forpkod
		{
			get { return __forpkod; }
			set { __forpkod = (string)value; TriggerPropertyChanged("forpkod"); }
		}
		
		[StreamAsAttribute(StreamingFormat.Binary)]
		public virtual string forpfulltext
		{
			get { return __forpfulltext; }
			set { __forpfulltext = (string)value; TriggerPropertyChanged("forpfulltext"); }
		}
		
		[StreamAsAttribute(StreamingFormat.Binary)]
		public virtual string bruttovikt
		{
			get { return __bruttovikt; }
			set { __bruttovikt = (string)value; TriggerPropertyChanged("bruttovikt"); }
		}
		
		[StreamAsAttribute(StreamingFormat.Binary)]
		public virtual string bruttovolym
		{
			get { return __bruttovolym; }
			set { __bruttovolym = (string)value; TriggerPropertyChanged("bruttovolym"); }
		}
		
		[StreamAsAttribute(StreamingFormat.Binary)]
		public virtual string nettovikt
		{
			get { return __nettovikt; }
			set { __nettovikt = (string)value; TriggerPropertyChanged("nettovikt"); }
		}
		
		[StreamAsAttribute(StreamingFormat.Binary)]
		public virtual string nettovolym
		{
			get { return __nettovolym; }
			set { __nettovolym = (string)value; TriggerPropertyChanged("nettovolym"); }
		}
		
		[StreamAsAttribute(StreamingFormat.Binary)]
		public virtual string flakmeter
		{
			get { return __flakmeter; }
			set { __flakmeter = (string)value; TriggerPropertyChanged("flakmeter"); }
		}
		
		[StreamAsAttribute(StreamingFormat.Binary)]
		public virtual string kolliidentitet
		{
			get { return __kolliidentitet; }
			set { __kolliidentitet = (string)value; TriggerPropertyChanged("kolliidentitet"); }
		}
		
		[StreamAsAttribute(StreamingFormat.Binary)]
		public virtual string batchnr
		{
			get { return __batchnr; }
			set { __batchnr = (string)value; TriggerPropertyChanged("batchnr"); }
		}
		
		[StreamAsAttribute(StreamingFormat.Binary)]
		public virtual string bastfore
		{
			get { return __bastfore; }
			set { __bastfore = (string)value; TriggerPropertyChanged("bastfore"); }
		}
		
		public virtual TKolliRad[] rader
		{
			get { return __rader; }
			set { __rader = (TKolliRad[])value; TriggerPropertyChanged("rader"); }
		}
		
		public virtual System.Double height
		{
			get { return __height; }
			set { __height = (System.Double)value; TriggerPropertyChanged("height"); }
		}
		
		public virtual System.Double width
		{
			get { return __width; }
			set { __width = (System.Double)value; TriggerPropertyChanged("width"); }
		}
		
		public virtual System.Double length
		{
			get { return __length; }
			set { __length = (System.Double)value; TriggerPropertyChanged("length"); }
		}
		
		public override void ReadComplex(Serializer aSerializer)
		{
			// Strict order is declaration order: nr, antal, the ten strings, rader, then height,
			// width, length. This list must match the strict branch of WriteComplex entry for
			// entry, with the same typed call for each field.
			if (aSerializer.RecordStrictOrder)
			{
				this.nr = (System.Int32)aSerializer.ReadInt32("nr");
				this.antal = (System.Int32)aSerializer.ReadInt32("antal");
				this.forpkod = (string)aSerializer.ReadWideString("forpkod");
				this.forpfulltext = (string)aSerializer.ReadWideString("forpfulltext");
				this.bruttovikt = (string)aSerializer.ReadWideString("bruttovikt");
				this.bruttovolym = (string)aSerializer.ReadWideString("bruttovolym");
				this.nettovikt = (string)aSerializer.ReadWideString("nettovikt");
				this.nettovolym = (string)aSerializer.ReadWideString("nettovolym");
				this.flakmeter = (string)aSerializer.ReadWideString("flakmeter");
				this.kolliidentitet = (string)aSerializer.ReadWideString("kolliidentitet");
				this.batchnr = (string)aSerializer.ReadWideString("batchnr");
				this.bastfore = (string)aSerializer.ReadWideString("bastfore");
				this.rader = (TKolliRad[])aSerializer.Read("rader", typeof(TKolliRad[]), StreamingFormat.Default);
				this.height = (System.Double)aSerializer.ReadDouble("height");
				this.width = (System.Double)aSerializer.ReadDouble("width");
				this.length = (System.Double)aSerializer.ReadDouble("length");
			}
			else
			{
				// Non-strict order is alphabetical by field name, which mixes the types together.
				// For example, antal comes first, height falls between forpkod and kolliidentitet,
				// and nr follows nettovolym. A new field must be slotted in alphabetically both
				// here and in the else branch of WriteComplex; appending it at the end of only one
				// method misaligns the two.
				this.antal = (System.Int32)aSerializer.ReadInt32("antal");
				this.bastfore = (string)aSerializer.ReadWideString("bastfore");
				this.batchnr = (string)aSerializer.ReadWideString("batchnr");
				this.bruttovikt = (string)aSerializer.ReadWideString("bruttovikt");
				this.bruttovolym = (string)aSerializer.ReadWideString("bruttovolym");
				this.flakmeter = (string)aSerializer.ReadWideString("flakmeter");
				this.forpfulltext = (string)aSerializer.ReadWideString("forpfulltext");
				this.forpkod = (string)aSerializer.ReadWideString("forpkod");
				this.height = (System.Double)aSerializer.ReadDouble("height");
				this.kolliidentitet = (string)aSerializer.ReadWideString("kolliidentitet");
				this.length = (System.Double)aSerializer.ReadDouble("length");
				this.nettovikt = (string)aSerializer.ReadWideString("nettovikt");
				this.nettovolym = (string)aSerializer.ReadWideString("nettovolym");
				this.nr = (System.Int32)aSerializer.ReadInt32("nr");
				this.rader = (TKolliRad[])aSerializer.Read("rader", typeof(TKolliRad[]), StreamingFormat.Default);
				this.width = (System.Double)aSerializer.ReadDouble("width");
			}
		}

		public override void WriteComplex(Serializer aSerializer)
		{
			// Writes the same sixteen fields ReadComplex reads, using WriteInt32, WriteWideString
			// or WriteDouble by type, and the generic Write with the array type for rader.
			if (aSerializer.RecordStrictOrder)
			{
				aSerializer.WriteInt32("nr", this.nr);
				aSerializer.WriteInt32("antal", this.antal);
				aSerializer.WriteWideString("forpkod", this.forpkod);
				aSerializer.WriteWideString("forpfulltext", this.forpfulltext);
				aSerializer.WriteWideString("bruttovikt", this.bruttovikt);
				aSerializer.WriteWideString("bruttovolym", this.bruttovolym);
				aSerializer.WriteWideString("nettovikt", this.nettovikt);
				aSerializer.WriteWideString("nettovolym", this.nettovolym);
				aSerializer.WriteWideString("flakmeter", this.flakmeter);
				aSerializer.WriteWideString("kolliidentitet", this.kolliidentitet);
				aSerializer.WriteWideString("batchnr", this.batchnr);
				aSerializer.WriteWideString("bastfore", this.bastfore);
				aSerializer.Write("rader", this.rader, typeof(TKolliRad[]), StreamingFormat.Default);
				aSerializer.WriteDouble("height", this.height);
				aSerializer.WriteDouble("width", this.width);
				aSerializer.WriteDouble("length", this.length);
			}
			else
			{
				// Alphabetical order again. A record with antal 3 and width 1.5 is written with 3
				// first and 1.5 last, and only the else branch of ReadComplex reads those
				// positions back into antal and width.
				aSerializer.WriteInt32("antal", this.antal);
				aSerializer.WriteWideString("bastfore", this.bastfore);
				aSerializer.WriteWideString("batchnr", this.batchnr);
				aSerializer.WriteWideString("bruttovikt", this.bruttovikt);
				aSerializer.WriteWideString("bruttovolym", this.bruttovolym);
				aSerializer.WriteWideString("flakmeter", this.flakmeter);
				aSerializer.WriteWideString("forpfulltext", this.forpfulltext);
				aSerializer.WriteWideString("forpkod", this.forpkod);
				aSerializer.WriteDouble("height", this.height);
				aSerializer.WriteWideString("kolliidentitet", this.kolliidentitet);
				aSerializer.WriteDouble("length", this.length);
				aSerializer.WriteWideString("nettovikt", this.nettovikt);
				aSerializer.WriteWideString("nettovolym", this.nettovolym);
				aSerializer.WriteInt32("nr", this.nr);
				aSerializer.Write("rader", this.rader, typeof(TKolliRad[]), StreamingFormat.Default);
				aSerializer.WriteDouble("width", this.width);
			}
		}

		public TKolli(): base()
		{
		}

	}

	
	#endregion
	
	#region TKolli_Activator
	[RemObjects.SDK.ActivatorAttribute()]
	  [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TKolli_Activator : TypeActivator
	{
		
		/// <summary>
		/// Returns a TKolli with counters at 0, strings and rader null and dimensions at 0.0, which
		/// ReadComplex then fills.
		/// </summary>
		public override object CreateInstance()
		{
		  return new TKolli();
		}
	}
	
	#endregion
}
