/*
 * Request record carrying a 64-bit booking number and three wide-string article identifiers,
 * exposed as a remotable RemObjects SDK type. ReadComplex and WriteComplex stream the four members
 * in declaration order or alphabetically, depending on the serializer's RecordStrictOrder flag. An
 * activator supplies blank instances.
 */
using System.Runtime.CompilerServices;
using RemObjects.SDK;
using RemObjects.SDK.Types;
namespace NorriNia
{
	[RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TGetBookingRowForRequest_Activator))]
	[System.Reflection.ObfuscationAttribute(Exclude=true)]
	public class TGetBookingRowForRequest : ComplexType
	{
		private long __BookingNo;
		
		private string __ArticleNo;
		
		private string __SupplierArticleNo;
		
		private string __Barcode;
		
		/// <summary>
		/// The only non-string member. It is streamed with ReadInt64 and WriteInt64, while the
		/// other three use wide strings.
		/// </summary>
		public virtual long BookingNo
		{
			get
			{
				return __BookingNo;
			}
			set
			{
				__BookingNo = value;
				TriggerPropertyChanged("BookingNo");
			}
		}
		
		[ RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string ArticleNo
		{
			get
			{
				return __ArticleNo;
			}
			set
			{
				__ArticleNo = value;
				TriggerPropertyChanged("ArticleNo");
			}
		}
		
		[ RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string SupplierArticleNo
		{
			get
			{
				return __SupplierArticleNo;
			}
			set
			{
				__SupplierArticleNo = value;
				TriggerPropertyChanged("SupplierArticleNo");
			}
		}
		
		[ RemObjects.SDK.StreamAsAttribute(RemObjects.SDK.StreamingFormat.WideString)]
		public virtual string Barcode
		{
			get
			{
				return __Barcode;
			}
			set
			{
				__Barcode = value;
				TriggerPropertyChanged("Barcode");
			}
		}
		
		public override void ReadComplex(Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				// Declaration sequence. The strict branch of WriteComplex writes exactly this
				// order.
				BookingNo = (long) aSerializer.ReadInt64( "BookingNo");
				ArticleNo = aSerializer.ReadWideString( "ArticleNo");
				SupplierArticleNo = aSerializer.ReadWideString( "SupplierArticleNo");
				Barcode = aSerializer.ReadWideString( "Barcode");
			}
			else
			{
				// Alphabetical sequence, so Barcode is read before BookingNo (ba before bo) and
				// SupplierArticleNo comes last. The non-strict branch of WriteComplex uses the
				// same order.
				ArticleNo = aSerializer.ReadWideString( "ArticleNo");
				Barcode = aSerializer.ReadWideString( "Barcode");
				BookingNo = (long) aSerializer.ReadInt64( "BookingNo");
				SupplierArticleNo = aSerializer.ReadWideString( "SupplierArticleNo");
			}
		}
		
		/// <summary>
		/// Values are taken through the virtual getters, so a subclass that overrides them controls
		/// what is written.
		/// </summary>
		public override void WriteComplex(Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				aSerializer.WriteInt64( "BookingNo", BookingNo);
				aSerializer.WriteWideString( "ArticleNo", ArticleNo);
				aSerializer.WriteWideString( "SupplierArticleNo", SupplierArticleNo);
				aSerializer.WriteWideString( "Barcode", Barcode);
			}
			else
			{
				aSerializer.WriteWideString( "ArticleNo", ArticleNo);
				aSerializer.WriteWideString( "Barcode", Barcode);
				aSerializer.WriteInt64( "BookingNo", BookingNo);
				aSerializer.WriteWideString( "SupplierArticleNo", SupplierArticleNo);
			}
		}
	}

	
	[System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	[RemObjects.SDK.ActivatorAttribute]
	public class TGetBookingRowForRequest_Activator : TypeActivator
	{
		/// <summary>
		/// Supplies an empty TGetBookingRowForRequest, with BookingNo at zero, for the SDK to fill.
		/// </summary>
		public override object CreateInstance()
		{
			return new TGetBookingRowForRequest();
		}
	}
}
