/*
 * Dispatcher list contracts: a request that adds nothing to GenericRequest and a response holding
 * a code, a name and our customer number for each dispatcher.
 */
using System.ServiceModel;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;


namespace LogistikService {
[DataContract]
public class GetDispatchersRequest : GenericRequest
{

}


[DataContract]
public class GetDispatchersResponse : GenericResponse
{
	/// <summary>
	/// Items is a public field rather than a property and is never initialised here, so it is null
	/// until assigned; DataMember serializes fields as well as properties.
	/// </summary>
	[DataMember]
	public GetDispatchersResponseItem[] Items;
}


[DataContract]
public class GetDispatchersResponseItem
{
	[DataMember]
	public string Code { get; set; }

	[DataMember]
	public string Name { get; set; }

	[DataMember]
	public string OurCustomerNo { get; set; }
}

}
