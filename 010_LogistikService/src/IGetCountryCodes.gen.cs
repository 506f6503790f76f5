/*
 * Country-code list contracts: a request that adds nothing to GenericRequest and a response
 * holding code, ISO and name entries.
 */
using System.ServiceModel;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;


namespace LogistikService {
[DataContract]
public class GetCountryCodesRequest : GenericRequest
{

}


[DataContract]
public class GetCountryCodesResponse : GenericResponse
{
    /// <summary>
    /// Because Items starts as an empty array, code that builds a response can read Items.Length
    /// without a null check. A deserialized response may still hold null, since constructors are
    /// not run then.
    /// </summary>
    public GetCountryCodesResponse()
    {
        Items = new GetCountryCodesResponseItem[]{};
    }
    
	[DataMember]
	public GetCountryCodesResponseItem[] Items { get; set; }
}


[DataContract]
public class GetCountryCodesResponseItem
{
	[DataMember]
	public string Code { get; set; }

	[DataMember]
	public string ISO { get; set; }

	[DataMember]
	public string Name { get; set; }
}

}
