/*
 * Request and response pair for cancelling a picklist order by its integer number; the response
 * adds no fields to GenericResponse.
 */
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;


namespace LogistikService {
public class CancelPicklistOrderRequest : GenericRequest
{
    public int OrderNo { get; set; }
}


public class CancelPicklistOrderResponse : GenericResponse
{

}

}
