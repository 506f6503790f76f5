/*
 * A reply that adds no fields to the base response and carries no DataContract attribute.
 */
namespace LogistikService {
    public class InventoryArticleResponse: GenericResponse {
    }
}
