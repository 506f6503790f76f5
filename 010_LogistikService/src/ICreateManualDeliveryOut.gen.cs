/*
 * Request for a manual outgoing stock movement of one article, mirroring the incoming request but
 * without price or cargo fields; the response adds nothing to GenericResponse.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;


namespace LogistikService {
[DataContract]
public class CreateManualDeliveryOutRequest : GenericRequest
{
	[DataMember]
	public string ArticleNo { get; set; }

	[DataMember]
	public double Quantity { get; set; }

	[DataMember]
	public string Comment { get; set; }

	[DataMember]
	public string Account { get; set; }

	[DataMember]
	public string ProfitCentre { get; set; }

	[DataMember]
	public string Project { get; set; }

	/// <summary>
	/// Date is nullable, so an omitted date stays null instead of becoming DateTime.MinValue.
	/// </summary>
	[DataMember]
	public DateTime? Date { get; set; }
}


[DataContract]
public class CreateManualDeliveryOutResponse : GenericResponse
{

}

}
