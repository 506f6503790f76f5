/*
 * Moves one article record between RemObjects SDK endpoints as a complex type with 21 members: 12
 * strings, 8 doubles and 1 bool. Each member is kept in a private field behind a property whose
 * setter raises a change notification. ReadComplex and WriteComplex pass the members through a
 * serializer. Both use declared order or alphabetical order depending on the serializer's
 * RecordStrictOrder flag, and in each branch the read sequence mirrors the write sequence. The
 * activator at the end supplies an empty instance, which ReadComplex then fills member by member.
 */
using System;
using RemObjects.SDK;
using RemObjects.SDK.Types;

namespace NorriNia
{
	#region ComplexType TLogArtikel
	/// <summary>
	/// The Remotable attribute names TLogArtikel_Activator as the class the SDK uses to create
	/// instances of this type.
	/// </summary>
	[Remotable(ActivatorClass=typeof(TLogArtikel_Activator))]
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	public class TLogArtikel : ComplexType
	{
		#region members
		/// <summary>
		/// Until a setter or ReadComplex assigns them, string fields hold null, double fields hold
		/// zero and the bool field holds false; only the property setters assign them.
		/// </summary>
		private string __artnr;
		private string __ben;
		private string __ext_ben;
		private string __enhet;
		private string __streckkod;
		private string __anm1;
		private string __anm2;
		private double __inv_antal;

		private string __lagerplats;
		private string __seninkpris;
		private string __huvudlev;
		private double __ilager;
		private double __disponibelt;
		private double __pa_vag_hem;
		private double __bestpunkt;
		private double __bestmax;
		private double __bestmin;
		private double __klk_frakt;
		private double __klk_ovrigt;
		private double __klk_inpris;
		private bool __lagervara;
		#endregion

		#region Properties
		/// <summary>
		/// Each string property is marked to stream as a wide string, which matches the
		/// ReadWideString and WriteWideString calls below. Every setter raises
		/// TriggerPropertyChanged with the property name, even when the new value equals the old
		/// one.
		/// </summary>
		[StreamAs(StreamingFormat.WideString)] public virtual string artnr { get { return __artnr;} set {__artnr = value; TriggerPropertyChanged("artnr");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string ben { get { return __ben;} set {__ben = value; TriggerPropertyChanged("ben");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string ext_ben { get { return __ext_ben;} set {__ext_ben = value; TriggerPropertyChanged("ext_ben");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string enhet { get { return __enhet;} set {__enhet = value; TriggerPropertyChanged("enhet");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string streckkod { get { return __streckkod;} set {__streckkod = value; TriggerPropertyChanged("streckkod");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string anm1 { get { return __anm1;} set {__anm1 = value; TriggerPropertyChanged("anm1");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string anm2 { get { return __anm2;} set {__anm2 = value; TriggerPropertyChanged("anm2");} }
		/// <summary>
		/// Double properties carry no StreamAs attribute and go through ReadDouble and WriteDouble.
		/// </summary>
		public virtual double inv_antal { get { return __inv_antal;} set {__inv_antal = value; TriggerPropertyChanged("inv_antal");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string lagerplats { get { return __lagerplats;} set {__lagerplats = value; TriggerPropertyChanged("lagerplats");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string seninkpris { get { return __seninkpris;} set {__seninkpris = value; TriggerPropertyChanged("seninkpris");} }
		[StreamAs(StreamingFormat.WideString)] public virtual string huvudlev { get { return __huvudlev;} set {__huvudlev = value; TriggerPropertyChanged("huvudlev");} }
		public virtual double ilager { get { return __ilager;} set {__ilager = value; TriggerPropertyChanged("ilager");} }
		public virtual double disponibelt { get { return __disponibelt;} set {__disponibelt = value; TriggerPropertyChanged("disponibelt");} }
		public virtual double pa_vag_hem { get { return __pa_vag_hem;} set {__pa_vag_hem = value; TriggerPropertyChanged("pa_vag_hem");} }
		public virtual double bestpunkt { get { return __bestpunkt;} set {__bestpunkt = value; TriggerPropertyChanged("bestpunkt");} }
		public virtual double bestmax { get { return __bestmax;} set {__bestmax = value; TriggerPropertyChanged("bestmax");} }
		public virtual double bestmin { get { return __bestmin;} set {__bestmin = value; TriggerPropertyChanged("bestmin");} }
		public virtual double klk_frakt { get { return __klk_frakt;} set {__klk_frakt = value; TriggerPropertyChanged("klk_frakt");} }
		public virtual double klk_ovrigt { get { return __klk_ovrigt;} set {__klk_ovrigt = value; TriggerPropertyChanged("klk_ovrigt");} }
		public virtual double klk_inpris { get { return __klk_inpris;} set {__klk_inpris = value; TriggerPropertyChanged("klk_inpris");} }
		/// <summary>
		/// lagervara is the only bool member and is the one value handled by ReadBoolean and
		/// WriteBoolean.
		/// </summary>
		public virtual bool lagervara { get { return __lagervara;} set {__lagervara = value; TriggerPropertyChanged("lagervara");} }
		#endregion

		#region methods
		/// <summary>
		/// ReadComplex assigns through the properties rather than the fields, so a full read raises
		/// one change notification per member, 21 in all.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			// With RecordStrictOrder set, values are read in the order the fields are declared.
			// This sequence must match the strict branch of WriteComplex, or each value lands in
			// the wrong member.
			if (aSerializer.RecordStrictOrder)
			{
				artnr = aSerializer.ReadWideString("artnr");
				ben = aSerializer.ReadWideString("ben");
				ext_ben = aSerializer.ReadWideString("ext_ben");
				enhet = aSerializer.ReadWideString("enhet");
				streckkod = aSerializer.ReadWideString("streckkod");
				anm1 = aSerializer.ReadWideString("anm1");
				anm2 = aSerializer.ReadWideString("anm2");
				inv_antal = aSerializer.ReadDouble("inv_antal");
				lagerplats = aSerializer.ReadWideString("lagerplats");
				seninkpris = aSerializer.ReadWideString("seninkpris");
				huvudlev = aSerializer.ReadWideString("huvudlev");
				ilager = aSerializer.ReadDouble("ilager");
				disponibelt = aSerializer.ReadDouble("disponibelt");
				pa_vag_hem = aSerializer.ReadDouble("pa_vag_hem");
				bestpunkt = aSerializer.ReadDouble("bestpunkt");
				bestmax = aSerializer.ReadDouble("bestmax");
				bestmin = aSerializer.ReadDouble("bestmin");
				klk_frakt = aSerializer.ReadDouble("klk_frakt");
				klk_ovrigt = aSerializer.ReadDouble("klk_ovrigt");
				klk_inpris = aSerializer.ReadDouble("klk_inpris");
				lagervara = aSerializer.ReadBoolean("lagervara");
			}
			else
			{
				// Otherwise members are read in alphabetical order of their names, from anm1 first
				// to streckkod last. This matches the else branch of WriteComplex, so a new member
				// must go at its alphabetical place in both methods.
				anm1 = aSerializer.ReadWideString("anm1");
				anm2 = aSerializer.ReadWideString("anm2");
				artnr = aSerializer.ReadWideString("artnr");
				ben = aSerializer.ReadWideString("ben");
				bestmax = aSerializer.ReadDouble("bestmax");
				bestmin = aSerializer.ReadDouble("bestmin");
				bestpunkt = aSerializer.ReadDouble("bestpunkt");
				disponibelt = aSerializer.ReadDouble("disponibelt");
				enhet = aSerializer.ReadWideString("enhet");
				ext_ben = aSerializer.ReadWideString("ext_ben");
				huvudlev = aSerializer.ReadWideString("huvudlev");
				ilager = aSerializer.ReadDouble("ilager");
				inv_antal = aSerializer.ReadDouble("inv_antal");
				klk_frakt = aSerializer.ReadDouble("klk_frakt");
				klk_inpris = aSerializer.ReadDouble("klk_inpris");
				klk_ovrigt = aSerializer.ReadDouble("klk_ovrigt");
				lagerplats = aSerializer.ReadWideString("lagerplats");
				lagervara = aSerializer.ReadBoolean("lagervara");
				pa_vag_hem = aSerializer.ReadDouble("pa_vag_hem");
				seninkpris = aSerializer.ReadWideString("seninkpris");
				streckkod = aSerializer.ReadWideString("streckkod");
			}
		}

		/// <summary>
		/// WriteComplex takes each value from its property getter and writes it under the
		/// property's name, using the same typed call that ReadComplex uses to read it back.
		/// </summary>
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			// Strict order is declaration order, running from artnr to lagervara, exactly as in
			// the strict branch of ReadComplex.
			if (aSerializer.RecordStrictOrder)
			{
				aSerializer.WriteWideString("artnr", artnr);
				aSerializer.WriteWideString("ben", ben);
				aSerializer.WriteWideString("ext_ben", ext_ben);
				aSerializer.WriteWideString("enhet", enhet);
				aSerializer.WriteWideString("streckkod", streckkod);
				aSerializer.WriteWideString("anm1", anm1);
				aSerializer.WriteWideString("anm2", anm2);
				aSerializer.WriteDouble("inv_antal", inv_antal);
				aSerializer.WriteWideString("lagerplats", lagerplats);
				aSerializer.WriteWideString("seninkpris", seninkpris);
				aSerializer.WriteWideString("huvudlev", huvudlev);
				aSerializer.WriteDouble("ilager", ilager);
				aSerializer.WriteDouble("disponibelt", disponibelt);
				aSerializer.WriteDouble("pa_vag_hem", pa_vag_hem);
				aSerializer.WriteDouble("bestpunkt", bestpunkt);
				aSerializer.WriteDouble("bestmax", bestmax);
				aSerializer.WriteDouble("bestmin", bestmin);
				aSerializer.WriteDouble("klk_frakt", klk_frakt);
				aSerializer.WriteDouble("klk_ovrigt", klk_ovrigt);
				aSerializer.WriteDouble("klk_inpris", klk_inpris);
				aSerializer.WriteBoolean("lagervara", lagervara);
			}
			else
			{
				// Alphabetical order is identical to the else branch of ReadComplex. For example,
				// lagerplats is written before lagervara because p sorts before v.
				aSerializer.WriteWideString("anm1", anm1);
				aSerializer.WriteWideString("anm2", anm2);
				aSerializer.WriteWideString("artnr", artnr);
				aSerializer.WriteWideString("ben", ben);
				aSerializer.WriteDouble("bestmax", bestmax);
				aSerializer.WriteDouble("bestmin", bestmin);
				aSerializer.WriteDouble("bestpunkt", bestpunkt);
				aSerializer.WriteDouble("disponibelt", disponibelt);
				aSerializer.WriteWideString("enhet", enhet);
				aSerializer.WriteWideString("ext_ben", ext_ben);
				aSerializer.WriteWideString("huvudlev", huvudlev);
				aSerializer.WriteDouble("ilager", ilager);
				aSerializer.WriteDouble("inv_antal", inv_antal);
				aSerializer.WriteDouble("klk_frakt", klk_frakt);
				aSerializer.WriteDouble("klk_inpris", klk_inpris);
				aSerializer.WriteDouble("klk_ovrigt", klk_ovrigt);
				aSerializer.WriteWideString("lagerplats", lagerplats);
				aSerializer.WriteBoolean("lagervara", lagervara);
				aSerializer.WriteDouble("pa_vag_hem", pa_vag_hem);
				aSerializer.WriteWideString("seninkpris", seninkpris);
				aSerializer.WriteWideString("streckkod", streckkod);
			}
		}
		#endregion

	}
	#endregion
	#region ComplexType Activator
	[System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	[RemObjects.SDK.Activator]
	public class TLogArtikel_Activator : RemObjects.SDK.TypeActivator
	{

		/// <summary>
		/// Returns a new instance whose members all hold their default values; nothing is copied
		/// from an existing object.
		/// </summary>
		public override object CreateInstance()
		{
			return new TLogArtikel();
		}
		#endregion
	}
}
