/*
 * Customer lookup contracts for one customer or many. The single request carries a customer number
 * in Nr, the batch request wraps a list of single requests, and the batch response wraps a list of
 * single responses. Because GetCustomerResponse itself derives from GenericResponse, every item in
 * a batch carries its own Success, ErrorMessage and State alongside the outer ones.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;


namespace LogistikService {
[DataContract]
public class GetCustomerRequest : GenericRequest
{
	[DataMember]
	public string Nr { get; set; }
}


[DataContract]
public class GetCustomersRequest : GenericRequest
{
	/// <summary>
	/// Each wrapped GetCustomerRequest inherits its own AccessKey and UserId, separate from those
	/// on this outer request. Items is not initialised, so it is null unless the caller sets it.
	/// </summary>
	[DataMember]
	public List<GetCustomerRequest> Items { get; set; }
}


[DataContract]
public class GetCustomerResponse : GenericResponse
{
	/// <summary>
	/// The customer properties keep their names as they appear on the wire; renaming any of them
	/// changes its data-member name unless a Name is given in the attribute.
	/// </summary>
	[DataMember]
	public string kundnr { get; set; }

	[DataMember]
	public string namn { get; set; }

	[DataMember]
	public string kortnamn { get; set; }

	[DataMember]
	public string postadress { get; set; }

	[DataMember]
	public string postadress2 { get; set; }

	[DataMember]
	public string postnr { get; set; }

	[DataMember]
	public string ort { get; set; }

	[DataMember]
	public string land { get; set; }

	[DataMember]
	public string landkod { get; set; }

	[DataMember]
	public string telefon { get; set; }

	[DataMember]
	public string telefon2 { get; set; }

	[DataMember]
	public string fax { get; set; }

	[DataMember]
	public string levnamn { get; set; }

	[DataMember]
	public string levadress { get; set; }

	[DataMember]
	public string levadress2 { get; set; }

	[DataMember]
	public string levpostnr { get; set; }

	[DataMember]
	public string levort { get; set; }

	[DataMember]
	public string levland { get; set; }

	[DataMember]
	public string levlandkod { get; set; }

	[DataMember]
	public string kontaktperson { get; set; }

	[DataMember]
	public string epost { get; set; }

	[DataMember]
	public string sortbegr { get; set; }

	[DataMember]
	public string orgnr { get; set; }

	/// <summary>
	/// fordran and kreditlimit are doubles, while avstand and restid below are decimals, so
	/// arithmetic that mixes the two groups needs an explicit conversion.
	/// </summary>
	[DataMember]
	public double fordran { get; set; }
	
	[DataMember]
	public string prislista { get; set; }

	[DataMember]
	public string rabattavtal { get; set; }

	[DataMember]
	public double kreditlimit { get; set; }

	[DataMember]
	public string rating { get; set; }

	/// <summary>
	/// ratingnr is an int kept beside the string rating, and nothing here keeps the two in step.
	/// </summary>
	[DataMember]
	public int ratingnr { get; set; }

	[DataMember]
	public string betvillk { get; set; }

	[DataMember]
	public string levvillk { get; set; }

	[DataMember]
	public string levsatt { get; set; }

	[DataMember]
	public string speditor { get; set; }

	[DataMember]
	public string sprak { get; set; }

	[DataMember]
	public string valuta { get; set; }

	[DataMember]
	public string mobilnr { get; set; }

	[DataMember]
	public string saeljare_kod { get; set; }

	[DataMember]
	public string projekt { get; set; }

	[DataMember]
	public string resenhet { get; set; }

	[DataMember]
	public bool restnotera_ej { get; set; }

	[DataMember]
	public decimal avstand { get; set; }

	[DataMember]
	public decimal restid { get; set; }

	[DataMember]
	public string erelektronisk_referenskod { get; set; }
}


[DataContract]
public class GetCustomersResponse : GenericResponse
{
	public GetCustomersResponse()
	{
		// Items starts as an empty list for responses built in code, so results can be added
		// without a null check.
		Items = new List<GetCustomerResponse>();
	}

	[DataMember]
	public List<GetCustomerResponse> Items { get; set; }
}

}
