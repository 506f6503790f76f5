/*
 * Booking search contracts built on the generic search types; the response lists matching bookings
 * with supplier, dates and supplier order number.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;


namespace LogistikService {


[DataContract]
public class GetBookingsRequest : GenericSearchRequest
{

}


[DataContract]
public class GetBookingsResponse : GenericSearchResponse
{
	/// <summary>
	/// When the response is built in code, the constructor gives Items an empty list, and the
	/// private setter keeps callers from replacing it. DataContractSerializer does not run
	/// constructors when deserializing, so on that side the list comes from the message.
	/// </summary>
	public GetBookingsResponse()
	{
		Items = new List<GetBookingsResponseItem>();

	}

	[DataMember]
	public List<GetBookingsResponseItem> Items { get; private set; }
}


[DataContract]
public class GetBookingsResponseItem
{
	[DataMember]
	public string SupplierName { get; set; }

	[DataMember]
	public Int64 BookingNo { get; set; }

	[DataMember]
	public string SupplierNo { get; set; }

	[DataMember]
	public DateTime BookingDate { get; set; }

	[DataMember]
	public string SupplierOrderNo { get; set; }

	[DataMember]
	public DateTime DeliveryDate { get; set; }
}

}
