/*
 * Defines TStaffladepriser, a three-field remotable record with artnr, antal and pris, for
 * RemObjects SDK. Its activator creates empty instances, which ReadComplex then fills. ReadComplex
 * and WriteComplex use the same pair of field orders chosen by RecordStrictOrder, and each
 * assignment goes through a setter that raises a property-changed notification.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace NorriNia
{
	[RemObjects.SDK.Remotable(ActivatorClass = typeof(TStaffladepriser_Activator)), Obfuscation(Exclude = true)]
	public class TStaffladepriser : RemObjects.SDK.Types.ComplexType
	{
		string __artnr;
		double __antal;
		double __pris;
		[RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.AnsiString)]
		public virtual string artnr { get { return __artnr; } set { __artnr = value; base.TriggerPropertyChanged("artnr"); } }
		public virtual double antal { get { return __antal; } set { __antal = value; base.TriggerPropertyChanged("antal"); } }
		public virtual double pris { get { return __pris; } set { __pris = value; base.TriggerPropertyChanged("pris"); } }

		/// <summary>
		/// Strict order follows declaration order: artnr, antal, pris. Each assignment raises one
		/// notification, three in total.
		/// </summary>
		public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				this.artnr = aSerializer.ReadWideString("artnr"); // Order is important
				this.antal = aSerializer.ReadDouble("antal"); // Order is important
				this.pris = aSerializer.ReadDouble("pris"); // Order is important
			}
			else
			{
				// Non-strict order is alphabetical by name, so antal precedes artnr.
				this.antal = aSerializer.ReadDouble("antal");
				this.artnr = aSerializer.ReadWideString("artnr");
				this.pris = aSerializer.ReadDouble("pris");
			}
		}

		/// <summary>
		/// Uses the same two orders as ReadComplex, so each written stream can be read back field
		/// for field.
		/// </summary>
		public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				aSerializer.WriteWideString("artnr", artnr); // Order is important
				aSerializer.WriteDouble("antal", antal); // Order is important
				aSerializer.WriteDouble("pris", pris); // Order is important
			}
			else
			{
				aSerializer.WriteDouble("antal", antal);
				aSerializer.WriteWideString("artnr", artnr);
				aSerializer.WriteDouble("pris", pris);
			}
		}

	}

	[Obfuscation(Exclude = true, ApplyToMembers = false), RemObjects.SDK.Activator]
	public class TStaffladepriser_Activator : RemObjects.SDK.TypeActivator
	{
		/// <summary>
		/// Returns an instance with artnr null and antal and pris both zero.
		/// </summary>
		public override object CreateInstance()
		{
			return new TStaffladepriser();
		}

	}
}
