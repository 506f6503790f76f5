/*
 * Contract with one void CreateFrom method, which receives an Inventory.
 */
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface IInventoryCache
	{
		void CreateFrom(Inventory c);
	}
}
