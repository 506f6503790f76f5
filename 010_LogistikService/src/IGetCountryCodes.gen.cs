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
    /// Starts as an empty array so that callers see zero items rather than null.
    /// </summary>
    public GetCountryCodesResponse()
    {
        Items = new GetCountryCodesResponseItem[]{};
    }
    
	[DataMember]
	public GetCountryCodesResponseItem[] Items { get; set; }
}


/// <summary>
/// The class is a DataContract, but these members have no DataMember attribute, so Code, ISO and
/// Name are not serialized.
/// </summary>
[DataContract]
public class GetCountryCodesResponseItem
{
	public string Code { get; set; }

	public string ISO { get; set; }

	public string Name { get; set; }
}

}
