/*
 * Contract that overloads CreateFrom for an ArticleNames object or a DataRow.
 */
using System.Data;

using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface IArticleNameCache
	{
		void CreateFrom(ArticleNames a);
		void CreateFrom(DataRow row);
	}
}
