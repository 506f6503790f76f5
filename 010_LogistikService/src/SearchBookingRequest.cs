/*
 * Booking search request, with all its fields coming from the generic search request.
 */
using System.Runtime.Serialization;

namespace LogistikService {
    [DataContract]
    public class SearchBookingRequest: GenericSearchRequest {
        
    }
}
