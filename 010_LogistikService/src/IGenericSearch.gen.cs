/*
 * Search request and response bases: the request adds a search string and an integer field
 * selector, and the response adds a message plus hit and total counts.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;


namespace LogistikService {
[DataContract]
public class GenericSearchRequest : GenericRequest
{
	[DataMember]
	public string SearchValue { get; set; }

	[DataMember]
	public int SearchField { get; set; }
}


[DataContract]
public class GenericSearchResponse : GenericResponse
{
	[DataMember]
	public string SearchMessage { get; set; }

	/// <summary>
	/// HitCount and TotalCount are 64-bit, so counts beyond the int range fit.
	/// </summary>
	[DataMember]
	public Int64 HitCount { get; set; }

	[DataMember]
	public Int64 TotalCount { get; set; }
}

}
