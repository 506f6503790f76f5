/*
 * Request for a manual incoming stock movement of one article, with a response that adds nothing
 * to GenericResponse.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;


namespace LogistikService {
[DataContract]
public class CreateManualDeliveryInRequest : GenericRequest
{
	[DataMember]
	public string ArticleNo { get; set; }

	[DataMember]
	public double Quantity { get; set; }

	/// <summary>
	/// Price, Cargo and Date are nullable, so leaving them out can be told apart from sending zero
	/// or a default date, while Quantity is a plain double that defaults to 0.
	/// </summary>
	[DataMember]
	public double? Price { get; set; }

	[DataMember]
	public double? Cargo { get; set; }

	[DataMember]
	public string Comment { get; set; }

	[DataMember]
	public string Account { get; set; }

	[DataMember]
	public string ProfitCentre { get; set; }

	[DataMember]
	public string Project { get; set; }

	[DataMember]
	public DateTime? Date { get; set; }
}


public class CreateManualDeliveryInResponse : GenericResponse
{

}

}
