/*
 * Holds the project list that ProjectController fills; the getter returns the same mutable list,
 * so callers share its contents.
 */
using System.Collections.Generic;

namespace Logistik2Client.Controllers
{
    public class ProjectModel
    {
        private List<ProjectModelItem> projects;

        public ProjectModel()
        {
            projects = new List<ProjectModelItem>();
        }

        public List<ProjectModelItem> Projects
        {
            get { return projects; }
        }
    }
}
