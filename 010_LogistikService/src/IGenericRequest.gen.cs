/*
 * Base request contract whose access key and user id are inherited by every request class in these
 * contracts.
 */
using System.ServiceModel;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;


namespace LogistikService {
[DataContract]
public class GenericRequest
{
	[DataMember]
	public string AccessKey { get; set; }

	[DataMember]
	public int UserId { get; set; }
}

}
