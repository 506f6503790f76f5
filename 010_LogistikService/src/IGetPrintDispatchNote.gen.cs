/*
 * Contracts for getting dispatch-note print data for one order. The request adds the order number
 * and key/value parameters. The response splits the print items into header, row and footer lists
 * of GetDispatchNotePrintDataResponseItem.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;


namespace LogistikService {
[DataContract]
public class GetDispatchNotePrintDataRequest : GenericRequest
{
	[DataMember]
	public long OrderNo { get; set; }

	/// <summary>
	/// Parameters is an array that is not initialised, so it is null unless the caller supplies
	/// one; nothing here prevents duplicate keys.
	/// </summary>
	[DataMember]
	public GetDispatchNotePrintDataRequestParameter[] Parameters { get; set; }
}


[DataContract]
public class GetDispatchNotePrintDataResponse : GenericResponse
{
    /// <summary>
    /// All three lists start empty, so a response built in code can be filled without null checks.
    /// </summary>
    public GetDispatchNotePrintDataResponse()
    {
        Footers = new List<GetDispatchNotePrintDataResponseItem>();
        Headers = new List<GetDispatchNotePrintDataResponseItem>();
        Rows = new List<GetDispatchNotePrintDataResponseItem>();
    }
    
	[DataMember]
	public List<GetDispatchNotePrintDataResponseItem> Footers { get; set; }

	[DataMember]
	public List<GetDispatchNotePrintDataResponseItem> Headers { get; set; }

	[DataMember]
	public List<GetDispatchNotePrintDataResponseItem> Rows { get; set; }
}


[DataContract]
public class GetDispatchNotePrintDataRequestParameter
{
	[DataMember]
	public string Key { get; set; }

	[DataMember]
	public string Value { get; set; }
}

}
