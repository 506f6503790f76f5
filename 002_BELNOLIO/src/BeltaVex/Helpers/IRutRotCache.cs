/*
 * Contract with one void CreateFrom method, which receives a TaxReductionOrder.
 */
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface IRutRotCache
	{
		void CreateFrom(TaxReductionOrder c);
	}
}
