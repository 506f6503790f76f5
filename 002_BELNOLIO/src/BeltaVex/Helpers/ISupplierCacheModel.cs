/*
 * Contract with one void CreateFrom method, which receives a Supplier.
 */
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface ISupplierCacheModel
	{
		void CreateFrom(Supplier a);
	}
}
