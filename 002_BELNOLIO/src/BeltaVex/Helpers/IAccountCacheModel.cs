/*
 * Contract with one void CreateFrom method, which receives an Account.
 */
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface IAccountCacheModel
	{
		void CreateFrom(Account a);
	}
}
