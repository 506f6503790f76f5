/*
 * Asks for the ways of delivery and adds no fields to the base request.
 */
using System.Runtime.Serialization;

namespace LogistikService {
    [DataContract]
    public class GetWaysOfDeliveryRequest: GenericRequest {
    }
}
