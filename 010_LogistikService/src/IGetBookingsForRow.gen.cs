/*
 * Booking-row lookup contracts. The request carries article number, barcode, booking number and
 * supplier article number as lookup values. The response describes one booking row with its
 * article names, supplier data, unit and quantities.
 */
using System.ServiceModel;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;


namespace LogistikService {
[DataContract]
public class GetBookingRowForRequest : GenericRequest
{
	[DataMember]
	public string ArticleNo { get; set; }

	[DataMember]
	public string Barcode { get; set; }

	[DataMember]
	public long BookingNo { get; set; }

	[DataMember]
	public string SupplierArticleNo { get; set; }
}


[DataContract]
public class GetBookingRowForResponse : GenericResponse
{
	[DataMember]
	public string ArticleName { get; set; }

	[DataMember]
	public string ArticleName2 { get; set; }

	[DataMember]
	public string Barcode { get; set; }

	[DataMember]
	public string ArticleNo { get; set; }

	[DataMember]
	public string ArticleShortname { get; set; }

	[DataMember]
	public long BookingNo { get; set; }

	/// <summary>
	/// BookingRowNo is a long, while CreateDeliveryNoteRequestItem.OriginalRowNo is an int, so
	/// passing one into the other needs a narrowing conversion.
	/// </summary>
	[DataMember]
	public long BookingRowNo { get; set; }

	/// <summary>
	/// The three quantities are decimals, unlike the double quantities in the booking and
	/// delivery-note requests. Nothing here computes QuantityRemaining from the other two; it is a
	/// stored value set by whoever builds the response.
	/// </summary>
	[DataMember]
	public decimal QuantityDelivered { get; set; }

	[DataMember]
	public decimal QuantityOriginal { get; set; }

	[DataMember]
	public decimal QuantityRemaining { get; set; }

	[DataMember]
	public string SupplierArticleNo { get; set; }

	[DataMember]
	public string SupplierNo { get; set; }

	[DataMember]
	public string Text { get; set; }

	[DataMember]
	public string UnitCode { get; set; }
}

}
