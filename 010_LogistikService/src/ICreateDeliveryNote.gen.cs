/*
 * Contracts for creating a delivery note. The request carries header dates, remarks, supplier,
 * project and profit centre plus an array of item rows, and the response returns the resulting
 * document number as a long.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;


namespace LogistikService {
[DataContract]
public class CreateDeliveryNoteRequest : GenericRequest
{
	[DataMember]
	public DateTime ArrivalDate { get; set; }

	[DataMember]
	public string Remark1 { get; set; }

	[DataMember]
	public string Remark2 { get; set; }

	[DataMember]
	public string Remark3 { get; set; }

	[DataMember]
	public DateTime DispatchNoteDate { get; set; }

	[DataMember]
	public string DeliveryNumber { get; set; }

	[DataMember]
	public string SupplierNo { get; set; }

	/// <summary>
	/// Project and ProfitCentre appear both here and on each item, and the contract itself sets no
	/// rule on which one applies.
	/// </summary>
	[DataMember]
	public string Project { get; set; }

	[DataMember]
	public string ProfitCentre { get; set; }

	[DataMember]
	public CreateDeliveryNoteRequestItem[] Items { get; set; }
}


[DataContract]
public class CreateDeliveryNoteRequestItem
{
	[DataMember]
	public string ArticleNo { get; set; }

	/// <summary>
	/// BookingNo is nullable, so a row can be sent with no booking number at all, which is distinct
	/// from sending 0.
	/// </summary>
	[DataMember]
	public long? BookingNo { get; set; }

	/// <summary>
	/// Delivered and back-order quantities are doubles, while GetBookingRowForResponse reports
	/// quantities as decimals, so values copied across need a conversion.
	/// </summary>
	[DataMember]
	public double QuantityDelivered { get; set; }

	[DataMember]
	public string SupplierArticleNo { get; set; }

	[DataMember]
	public string Project { get; set; }

	[DataMember]
	public string ProfitCentre { get; set; }

	[DataMember]
	public double QuantityBackOrder { get; set; }

	[DataMember]
	public string Barcode { get; set; }

	[DataMember]
	public string Text { get; set; }

	[DataMember]
	public bool IsTextRow { get; set; }

	/// <summary>
	/// OriginalRowNo is an int, while GetBookingRowForResponse gives BookingRowNo as a long.
	/// </summary>
	[DataMember]
	public int OriginalRowNo { get; set; }
}


[DataContract]
public class CreateDeliveryNoteResponse : GenericResponse
{
	[DataMember]
	public long DocumentNo { get; set; }
}

}
