/*
 * Remotable RemObjects SDK record for one row: five wide-string members, a double quantity and an
 * integer row number. ReadComplex and WriteComplex stream the seven members either in declaration
 * order or alphabetically, chosen by the serializer's RecordStrictOrder flag. Every setter raises
 * a property-changed notification. The activator at the end creates blank instances.
 */
using System.Runtime.CompilerServices;
using RemObjects.SDK;
using RemObjects.SDK.Types;
namespace NorriNia
{
	[RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TKolliRad_Activator))]
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	public class TKolliRad : ComplexType
	{
		private string __Artnr;
		
		private string __Name;
		
		/// <summary>
		/// Stored as a double, so fractional quantities such as 2.5 round-trip through ReadDouble
		/// and WriteDouble.
		/// </summary>
		private double __Quantity;
		
		private string __Serial;
		
		private string __Batchnr;
		
		/// <summary>
		/// Kept as a plain wide string. No date parsing or validation happens here.
		/// </summary>
		private string __DueDate;
		
		/// <summary>
		/// Integer member streamed with ReadInt32 and WriteInt32.
		/// </summary>
		private int __VismaRowNumber;
		
		[ RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string Artnr
		{
			get
			{
				return __Artnr;
			}
			set
			{
				__Artnr = value;
				TriggerPropertyChanged("Artnr");
			}
		}
		
		[ RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string Name
		{
			get
			{
				return __Name;
			}
			set
			{
				__Name = value;
				TriggerPropertyChanged("Name");
			}
		}
		
		public virtual double Quantity
		{
			get
			{
				return __Quantity;
			}
			set
			{
				__Quantity = value;
				TriggerPropertyChanged("Quantity");
			}
		}
		
		[ RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string Serial
		{
			get
			{
				return __Serial;
			}
			set
			{
				__Serial = value;
				TriggerPropertyChanged("Serial");
			}
		}
		
		[ RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string Batchnr
		{
			get
			{
				return __Batchnr;
			}
			set
			{
				__Batchnr = value;
				TriggerPropertyChanged("Batchnr");
			}
		}
		
		[ RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string DueDate
		{
			get
			{
				return __DueDate;
			}
			set
			{
				__DueDate = value;
				TriggerPropertyChanged("DueDate");
			}
		}
		
		public virtual int VismaRowNumber
		{
			get
			{
				return __VismaRowNumber;
			}
			set
			{
				__VismaRowNumber = value;
				TriggerPropertyChanged("VismaRowNumber");
			}
		}
		
		/// <summary>
		/// Each assignment goes through a setter, so reading one row raises seven property-changed
		/// notifications.
		/// </summary>
		public override void ReadComplex(Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				Artnr = aSerializer.ReadWideString( "Artnr");
				Name = aSerializer.ReadWideString( "Name");
				Quantity = aSerializer.ReadDouble( "Quantity");
				Serial = aSerializer.ReadWideString( "Serial");
				Batchnr = aSerializer.ReadWideString( "Batchnr");
				DueDate = aSerializer.ReadWideString( "DueDate");
				VismaRowNumber = (int) aSerializer.ReadInt32( "VismaRowNumber");
			}
			else
			{
				// Alphabetical branch. Artnr stays first in both orders, Name moves from second to
				// fourth, and VismaRowNumber stays last because V sorts after every other initial.
				Artnr = aSerializer.ReadWideString( "Artnr");
				Batchnr = aSerializer.ReadWideString( "Batchnr");
				DueDate = aSerializer.ReadWideString( "DueDate");
				Name = aSerializer.ReadWideString( "Name");
				Quantity = aSerializer.ReadDouble( "Quantity");
				Serial = aSerializer.ReadWideString( "Serial");
				VismaRowNumber = (int) aSerializer.ReadInt32( "VismaRowNumber");
			}
		}
		
		/// <summary>
		/// Both branches write the same names and sequence that the corresponding ReadComplex
		/// branch reads.
		/// </summary>
		public override void WriteComplex(Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				aSerializer.WriteWideString( "Artnr", Artnr);
				aSerializer.WriteWideString( "Name", Name);
				aSerializer.WriteDouble( "Quantity", Quantity);
				aSerializer.WriteWideString( "Serial", Serial);
				aSerializer.WriteWideString( "Batchnr", Batchnr);
				aSerializer.WriteWideString( "DueDate", DueDate);
				aSerializer.WriteInt32( "VismaRowNumber", VismaRowNumber);
			}
			else
			{
				aSerializer.WriteWideString( "Artnr", Artnr);
				aSerializer.WriteWideString( "Batchnr", Batchnr);
				aSerializer.WriteWideString( "DueDate", DueDate);
				aSerializer.WriteWideString( "Name", Name);
				aSerializer.WriteDouble( "Quantity", Quantity);
				aSerializer.WriteWideString( "Serial", Serial);
				aSerializer.WriteInt32( "VismaRowNumber", VismaRowNumber);
			}
		}
	}

	
	[RemObjects.SDK.ActivatorAttribute]
	[System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TKolliRad_Activator : TypeActivator
	{
		/// <summary>
		/// Returns a TKolliRad with null strings and zero numbers for the SDK to populate.
		/// </summary>
		public override object CreateInstance()
		{
			return new TKolliRad();
		}
	}
}
