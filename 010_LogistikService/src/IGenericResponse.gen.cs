/*
 * Base response contract giving every response a Success flag, an error message and an integer
 * State code.
 */
using System.ServiceModel;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;


namespace LogistikService {
[DataContract]
public class GenericResponse
{
	[DataMember]
	public bool Success { get; set; }

	[DataMember]
	public string ErrorMessage { get; set; }

	[DataMember]
	public int State { get; set; }
}

}
