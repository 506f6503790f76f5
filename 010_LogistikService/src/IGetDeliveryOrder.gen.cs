/*
 * Contracts for fetching one delivery order by its 64-bit number. The response carries the order
 * header (customer, delivery date, total amount, currency, dispatcher, way of delivery and e-mail
 * addresses), its rows, and lists of header and footer strings.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;


namespace LogistikService {


[DataContract]
public class GetDeliveryOrderRequest : GenericRequest
{
	[DataMember]
	public Int64 OrderNo { get; set; }
}


[DataContract]
public class GetDeliveryOrderResponse : GenericResponse
{
    /// <summary>
    /// The three lists start empty, so server code can append rows and header and footer lines
    /// straight away. On a deserialized instance they hold whatever the message held, since the
    /// constructor is not run.
    /// </summary>
    public GetDeliveryOrderResponse()
    {
        Items = new List<GetDeliveryOrderResponseItem>();
        Header = new List<string>();
        Footer = new List<string>();
    }
    
	[DataMember]
	public Int64 OrderNo { get; set; }

	[DataMember]
	public DateTime DeliveryDate { get; set; }

	[DataMember]
	public string Name { get; set; }

	[DataMember]
	public string CustomerNo { get; set; }

	/// <summary>
	/// TotalAmount is a double, with Currency beside it as a separate string; nothing here ties the
	/// two together.
	/// </summary>
	[DataMember]
	public double TotalAmount { get; set; }

	[DataMember]
	public string Currency { get; set; }

	[DataMember]
	public string Dispatcher { get; set; }

	[DataMember]
	public string YourRef { get; set; }

	[DataMember]
	public string WayOfDelivery { get; set; }

	[DataMember]
	public string CustomerEmail { get; set; }

	/// <summary>
	/// CustomerEmail and SuggestedEmail are separate fields, and choosing between them is left to
	/// the caller.
	/// </summary>
	[DataMember]
	public string SuggestedEmail { get; set; }

	[DataMember]
	public List<GetDeliveryOrderResponseItem> Items { get; set; }

	[DataMember]
	public List<string> Header { get; set; }

	[DataMember]
	public List<string> Footer { get; set; }
}


[DataContract]
public class GetDeliveryOrderResponseItem
{
	[DataMember]
	public int RowType { get; set; }

	[DataMember]
	public string ArticleNo { get; set; }

	[DataMember]
	public string Barcode { get; set; }

	[DataMember]
	public int RowNo { get; set; }

	/// <summary>
	/// QuantityDelivered and QuantityOrdered are independent doubles; nothing here checks that one
	/// stays within the other.
	/// </summary>
	[DataMember]
	public double QuantityDelivered { get; set; }

	[DataMember]
	public double QuantityOrdered { get; set; }

	[DataMember]
	public string Unit { get; set; }

	[DataMember]
	public int StructureArticleMode { get; set; }

	[DataMember]
	public string Text { get; set; }

	[DataMember]
	public string StockPlace { get; set; }

	[DataMember]
	public string Remark1 { get; set; }

	[DataMember]
	public string Remark2 { get; set; }

	/// <summary>
	/// Weight and Volume are nullable, so a row with no known value sends null rather than 0.
	/// </summary>
	[DataMember]
	public double? Weight { get; set; }

	[DataMember]
	public double? Volume { get; set; }

	/// <summary>
	/// ConnectedTextLines is a single string, not a list like Header and Footer.
	/// </summary>
	[DataMember]
	public string ConnectedTextLines { get; set; }
}

}
