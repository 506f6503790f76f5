/*
 * Moves one order record between RemObjects SDK endpoints as a complex type with 23 members: 19
 * strings, one DateTime, two ints and one double. Each member sits in a private field behind a
 * property whose setter raises a change notification. ReadComplex and WriteComplex stream the
 * members through a serializer, in declared order or in alphabetical order depending on the
 * serializer's RecordStrictOrder flag. Within each branch the read sequence mirrors the write
 * sequence exactly. The activator at the end provides the empty instance that ReadComplex fills.
 */
using System;
using RemObjects.SDK;
using RemObjects.SDK.Types;

namespace NorriNia
{
	#region ComplexType TLogOrderhuvud
	/// <summary>
	/// The Remotable attribute that follows names TLogOrderhuvud_Activator as the class the SDK
	/// uses to create instances of this type.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	[Remotable(ActivatorClass=typeof(TLogOrderhuvud_Activator))]
	public class TLogOrderhuvud : ComplexType
	{
		#region members
		/// <summary>
		/// Until assigned, string fields hold null, the int and double fields hold zero and the
		/// DateTime field holds default(DateTime). Only the property setters assign them.
		/// </summary>
		private string __kundnr;
		private string __namn;
		private string __levsatt;
		private string __adress;
		private string __adress2;
		private string __postnr;
		private string __ort;
		private string __land;
		private string __levnamn;
		private string __levadress;
		private string __levadress2;
		private string __levpostnr;
		private string __levort;
		private string __levland;
		private string __ertordernr;
		/// <summary>
		/// levdatum is the only DateTime member; it is streamed with ReadDateTime and
		/// WriteDateTime.
		/// </summary>
		private DateTime __levdatum;
		/// <summary>
		/// rating and ordernr are 32-bit ints and go through ReadInt32 and WriteInt32, so the peer
		/// must send values that fit that range.
		/// </summary>
		private int __rating;
		private string __fax;
		private string __epost;
		private int __ordernr;
		/// <summary>
		/// ordertotal is a binary floating-point double, streamed with ReadDouble and WriteDouble,
		/// so amounts are not held as exact decimals.
		/// </summary>
		private double __ordertotal;
		private string __speditor;
		private string __erref;

		#endregion

		#region Properties
		/// <summary>
		/// Each string property streams as a wide string, which matches the ReadWideString and
		/// WriteWideString calls below. Every setter raises TriggerPropertyChanged with its own
		/// name, even when the value does not change.
		/// </summary>
		[StreamAs(StreamingFormat.WideString)] public virtual string kundnr { get { return __kundnr;} set {__kundnr = value; TriggerPropertyChanged("kundnr");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string namn { get { return __namn;} set {__namn = value; TriggerPropertyChanged("namn");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string levsatt { get { return __levsatt;} set {__levsatt = value; TriggerPropertyChanged("levsatt");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string adress { get { return __adress;} set {__adress = value; TriggerPropertyChanged("adress");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string adress2 { get { return __adress2;} set {__adress2 = value; TriggerPropertyChanged("adress2");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string postnr { get { return __postnr;} set {__postnr = value; TriggerPropertyChanged("postnr");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string ort { get { return __ort;} set {__ort = value; TriggerPropertyChanged("ort");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string land { get { return __land;} set {__land = value; TriggerPropertyChanged("land");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string levnamn { get { return __levnamn;} set {__levnamn = value; TriggerPropertyChanged("levnamn");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string levadress { get { return __levadress;} set {__levadress = value; TriggerPropertyChanged("levadress");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string levadress2 { get { return __levadress2;} set {__levadress2 = value; TriggerPropertyChanged("levadress2");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string levpostnr { get { return __levpostnr;} set {__levpostnr = value; TriggerPropertyChanged("levpostnr");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string levort { get { return __levort;} set {__levort = value; TriggerPropertyChanged("levort");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string levland { get { return __levland;} set {__levland = value; TriggerPropertyChanged("levland");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string ertordernr { get { return __ertordernr;} set {__ertordernr = value; TriggerPropertyChanged("ertordernr");} }
		/// <summary>
		/// The four non-string properties (levdatum, rating, ordernr, ordertotal) have no StreamAs
		/// attribute; their format comes from the typed serializer calls.
		/// </summary>
		public virtual DateTime levdatum { get { return __levdatum;} set {__levdatum = value; TriggerPropertyChanged("levdatum");} }
		public virtual int rating { get { return __rating;} set {__rating = value; TriggerPropertyChanged("rating");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string fax { get { return __fax;} set {__fax = value; TriggerPropertyChanged("fax");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string epost { get { return __epost;} set {__epost = value; TriggerPropertyChanged("epost");} }
		public virtual int ordernr { get { return __ordernr;} set {__ordernr = value; TriggerPropertyChanged("ordernr");} }
		public virtual double ordertotal { get { return __ordertotal;} set {__ordertotal = value; TriggerPropertyChanged("ordertotal");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string speditor { get { return __speditor;} set {__speditor = value; TriggerPropertyChanged("speditor");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string erref { get { return __erref;} set {__erref = value; TriggerPropertyChanged("erref");} }
		#endregion

		#region methods
		/// <summary>
		/// ReadComplex assigns through the properties, so a full read raises 23 change
		/// notifications, one per member, in the order the members are read.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			// With RecordStrictOrder set, values are read in declaration order, from kundnr to
			// erref. This must match the strict branch of WriteComplex or values shift into the
			// wrong members.
			if (aSerializer.RecordStrictOrder)
			{
				kundnr = aSerializer.ReadWideString("kundnr");
				namn = aSerializer.ReadWideString("namn");
				levsatt = aSerializer.ReadWideString("levsatt");
				adress = aSerializer.ReadWideString("adress");
				adress2 = aSerializer.ReadWideString("adress2");
				postnr = aSerializer.ReadWideString("postnr");
				ort = aSerializer.ReadWideString("ort");
				land = aSerializer.ReadWideString("land");
				levnamn = aSerializer.ReadWideString("levnamn");
				levadress = aSerializer.ReadWideString("levadress");
				levadress2 = aSerializer.ReadWideString("levadress2");
				levpostnr = aSerializer.ReadWideString("levpostnr");
				levort = aSerializer.ReadWideString("levort");
				levland = aSerializer.ReadWideString("levland");
				ertordernr = aSerializer.ReadWideString("ertordernr");
				levdatum = aSerializer.ReadDateTime("levdatum");
				rating = aSerializer.ReadInt32("rating");
				fax = aSerializer.ReadWideString("fax");
				epost = aSerializer.ReadWideString("epost");
				ordernr = aSerializer.ReadInt32("ordernr");
				ordertotal = aSerializer.ReadDouble("ordertotal");
				speditor = aSerializer.ReadWideString("speditor");
				erref = aSerializer.ReadWideString("erref");
			}
			else
			{
				// Otherwise the order is alphabetical by name, from adress to speditor. For
				// example, erref comes before ertordernr because r sorts before t, and levdatum
				// comes before levland. A new member must be placed at its alphabetical position
				// here and in WriteComplex.
				adress = aSerializer.ReadWideString("adress");
				adress2 = aSerializer.ReadWideString("adress2");
				epost = aSerializer.ReadWideString("epost");
				erref = aSerializer.ReadWideString("erref");
				ertordernr = aSerializer.ReadWideString("ertordernr");
				fax = aSerializer.ReadWideString("fax");
				kundnr = aSerializer.ReadWideString("kundnr");
				land = aSerializer.ReadWideString("land");
				levadress = aSerializer.ReadWideString("levadress");
				levadress2 = aSerializer.ReadWideString("levadress2");
				// levdatum is the one member read with ReadDateTime; keeping it at this
				// alphabetical slot is what lets it line up with WriteComplex.
				levdatum = aSerializer.ReadDateTime("levdatum");
				levland = aSerializer.ReadWideString("levland");
				levnamn = aSerializer.ReadWideString("levnamn");
				levort = aSerializer.ReadWideString("levort");
				levpostnr = aSerializer.ReadWideString("levpostnr");
				levsatt = aSerializer.ReadWideString("levsatt");
				namn = aSerializer.ReadWideString("namn");
				ordernr = aSerializer.ReadInt32("ordernr");
				ordertotal = aSerializer.ReadDouble("ordertotal");
				ort = aSerializer.ReadWideString("ort");
				postnr = aSerializer.ReadWideString("postnr");
				rating = aSerializer.ReadInt32("rating");
				speditor = aSerializer.ReadWideString("speditor");
			}
		}

		/// <summary>
		/// WriteComplex takes each value from its getter and writes it under the property's name
		/// with the same typed call ReadComplex uses, so one method is the reverse of the other.
		/// </summary>
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			// Declaration order, identical to the strict branch of ReadComplex: kundnr is written
			// first and erref last.
			if (aSerializer.RecordStrictOrder)
			{
				aSerializer.WriteWideString("kundnr", kundnr);
				aSerializer.WriteWideString("namn", namn);
				aSerializer.WriteWideString("levsatt", levsatt);
				aSerializer.WriteWideString("adress", adress);
				aSerializer.WriteWideString("adress2", adress2);
				aSerializer.WriteWideString("postnr", postnr);
				aSerializer.WriteWideString("ort", ort);
				aSerializer.WriteWideString("land", land);
				aSerializer.WriteWideString("levnamn", levnamn);
				aSerializer.WriteWideString("levadress", levadress);
				aSerializer.WriteWideString("levadress2", levadress2);
				aSerializer.WriteWideString("levpostnr", levpostnr);
				aSerializer.WriteWideString("levort", levort);
				aSerializer.WriteWideString("levland", levland);
				aSerializer.WriteWideString("ertordernr", ertordernr);
				aSerializer.WriteDateTime("levdatum", levdatum);
				aSerializer.WriteInt32("rating", rating);
				aSerializer.WriteWideString("fax", fax);
				aSerializer.WriteWideString("epost", epost);
				aSerializer.WriteInt32("ordernr", ordernr);
				aSerializer.WriteDouble("ordertotal", ordertotal);
				aSerializer.WriteWideString("speditor", speditor);
				aSerializer.WriteWideString("erref", erref);
			}
			else
			{
				// Alphabetical order, identical to the else branch of ReadComplex. The two int
				// members, ordernr and rating, are not adjacent here, while in declaration order
				// they sit closer together.
				aSerializer.WriteWideString("adress", adress);
				aSerializer.WriteWideString("adress2", adress2);
				aSerializer.WriteWideString("epost", epost);
				aSerializer.WriteWideString("erref", erref);
				aSerializer.WriteWideString("ertordernr", ertordernr);
				aSerializer.WriteWideString("fax", fax);
				aSerializer.WriteWideString("kundnr", kundnr);
				aSerializer.WriteWideString("land", land);
				aSerializer.WriteWideString("levadress", levadress);
				aSerializer.WriteWideString("levadress2", levadress2);
				aSerializer.WriteDateTime("levdatum", levdatum);
				aSerializer.WriteWideString("levland", levland);
				aSerializer.WriteWideString("levnamn", levnamn);
				aSerializer.WriteWideString("levort", levort);
				aSerializer.WriteWideString("levpostnr", levpostnr);
				aSerializer.WriteWideString("levsatt", levsatt);
				aSerializer.WriteWideString("namn", namn);
				aSerializer.WriteInt32("ordernr", ordernr);
				aSerializer.WriteDouble("ordertotal", ordertotal);
				aSerializer.WriteWideString("ort", ort);
				aSerializer.WriteWideString("postnr", postnr);
				aSerializer.WriteInt32("rating", rating);
				aSerializer.WriteWideString("speditor", speditor);
			}
		}
		#endregion

	}
	#endregion
	#region ComplexType Activator
	[RemObjects.SDK.Activator]
	[System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TLogOrderhuvud_Activator : RemObjects.SDK.TypeActivator
	{

		/// <summary>
		/// Returns a new instance with all members at their default values, ready for ReadComplex
		/// to populate.
		/// </summary>
		public override object CreateInstance()
		{
			return new TLogOrderhuvud();
		}
		#endregion

	}
}
