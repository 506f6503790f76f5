/*
 * Contract with one void CreateFrom method, which receives a Project.
 */
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface IProjectCacheModel
	{
		void CreateFrom(Project model);
	}
}
