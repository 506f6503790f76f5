/*
 * Contract that overloads CreateFrom for a Language or a DataRow, so implementers must supply
 * both.
 */
using System.Data;

using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface ILanguageCache
	{
		void CreateFrom(Language a);
		void CreateFrom(DataRow r);
	}
}
