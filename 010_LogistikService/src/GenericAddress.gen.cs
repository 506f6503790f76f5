/*
 * Serializable address shape that booking requests use for both the delivery address and the
 * invoice address, with every property sent as a data member.
 */
using System.ServiceModel;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;


namespace LogistikService {
[DataContract]
public class GenericAddress
{
	/// <summary>
	/// IsEmpty is a plain stored flag, and nothing here derives it from the other fields, so
	/// whoever fills the address must set it to match them.
	/// </summary>
	[DataMember]
	public bool IsEmpty { get; set; }

	[DataMember]
	public string Address1 { get; set; }

	[DataMember]
	public string Address2 { get; set; }

	[DataMember]
	public string GS1Loc { get; set; }

	[DataMember]
	public string Country { get; set; }

	[DataMember]
	public string CountryCode { get; set; }

	[DataMember]
	public string Name { get; set; }

	[DataMember]
	public string City { get; set; }

	[DataMember]
	public string ZipCode { get; set; }
}

}
