/*
 * Contract with one void CreateFrom method, which receives a Contact.
 */
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface IContactHelper
	{
		void CreateFrom(Contact a);
	}
}
