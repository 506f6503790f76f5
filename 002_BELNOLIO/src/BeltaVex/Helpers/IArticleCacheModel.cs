/*
 * Contract that overloads CreateFrom for an Article or a DataRow, so implementers must supply
 * both.
 */
using System.Data;

using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface IArticleCacheModel
	{
		void CreateFrom(Article a);
		void CreateFrom(DataRow item);
	}
}
