/*
 * Reply to a stock place update, adding no fields to the base response.
 */
using System.Runtime.Serialization;

namespace LogistikService {
    [DataContract]
    public class SetArticleStockplaceResponse: GenericResponse {
    }
}
