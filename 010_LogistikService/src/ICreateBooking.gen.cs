/*
 * Contracts for creating bookings. The request holds header data, a delivery address and an
 * invoice address, and an array of item rows. The response returns an array of booking number and
 * supplier number pairs, so a caller reads booking numbers from Items rather than from a single
 * field.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;


namespace LogistikService {
[DataContract]
public class CreateBookingRequest : GenericRequest
{
	[DataMember]
	public int CreateMode { get; set; }

	/// <summary>
	/// Items is not initialised here, so it is null unless the caller assigns an array.
	/// </summary>
	[DataMember]
	public CreateBookingRequestItem[] Items { get; set; }

	[DataMember]
	public string SupplierNo { get; set; }

	[DataMember]
	public string YourReference { get; set; }

	[DataMember]
	public GenericAddress DeliveryAddress { get; set; }

	[DataMember]
	public GenericAddress InvoiceAddress { get; set; }

	/// <summary>
	/// DeliveryAddressModified is a separate flag; nothing here compares DeliveryAddress with any
	/// earlier value.
	/// </summary>
	[DataMember]
	public bool DeliveryAddressModified { get; set; }

	[DataMember]
	public string OurReference { get; set; }

	/// <summary>
	/// BookingDate is a non-nullable DateTime, so an unset value is DateTime.MinValue.
	/// </summary>
	[DataMember]
	public DateTime BookingDate { get; set; }

	[DataMember]
	public string SupplierOrderNo { get; set; }
}


[DataContract]
public class CreateBookingRequestItem
{
	/// <summary>
	/// QuantityOrdered is a double, so fractional quantities can be sent.
	/// </summary>
	[DataMember]
	public double QuantityOrdered { get; set; }

	[DataMember]
	public int RowType { get; set; }

	[DataMember]
	public string Text { get; set; }

	[DataMember]
	public string UnitCode { get; set; }

	[DataMember]
	public string ArticleNo { get; set; }
}


[DataContract]
public class CreateBookingResponse : GenericResponse
{
	[DataMember]
	public CreateBookingResponseItem[] Items { get; set; }
}


[DataContract]
public class CreateBookingResponseItem
{
	/// <summary>
	/// BookingNo is 64-bit, matching the long BookingNo used by the delivery-note and booking-row
	/// contracts.
	/// </summary>
	[DataMember]
	public Int64 BookingNo { get; set; }

	[DataMember]
	public string SupplierNo { get; set; }
}

}
