/*
 * Contract with one void CreateFrom method, which receives a Customer.
 */
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface ICustomerCacheModel
	{
		void CreateFrom(Customer c);
	}
}
