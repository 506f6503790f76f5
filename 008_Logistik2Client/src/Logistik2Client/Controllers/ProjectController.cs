/*
 * Keeps a shared list of active projects fetched from the server and refreshes it when asked.
 * GetProjects sends a request for active projects through Logistik2ClientI.theServer and wraps any
 * failure in an exception carrying a Swedish message cleaned by ErrorMessageHelper. It then clears
 * ProjectModel.Projects and refills it with one ProjectModelItem per returned project. Callers
 * reach the controller through the lazily created Instance and read the result through Model.
 */
using System;
using Logistik2Client.Gui.Helpers;

namespace Logistik2Client.Controllers
{
    public class ProjectController
    {
        private static ProjectController instance;
        private ProjectModel model;
        /// <summary>
        /// Time of the last successful fetch; it is null until the first server call returns.
        /// </summary>
        private DateTime? lastcheck;

        public ProjectController()
        {
            model = new ProjectModel();
            lastcheck = null;
        }

        public static ProjectController Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ProjectController();
                }
                return instance;
            }
        }

        public ProjectModel Model
        {
            get { return model; }
        }

        /// <summary>
        /// The server is queried on every call; force only decides whether the age of lastcheck is
        /// examined first.
        /// </summary>
        public void GetProjects(bool force)
        {
            try
            {
                TimeSpan diff;
                if (!force && lastcheck.HasValue)
                {
                    diff = (DateTime.Now - lastcheck.Value);
                    if (diff.Seconds > 1800)
                    {
                        lastcheck = null;
                    }
                }
                TGetProjectsResponse response = null;
                try
                {
                    TGetProjectsRequest request = new TGetProjectsRequest();
                    request.Active = true;

                    response = Logistik2ClientI.theServer.GetProjects(request);

                }
                catch (Exception ex)
                {
                    throw new Exception("Misslyckades att hämta projekt från server\r\n" + ErrorMessageHelper.CleanMessage(ex.Message));
                }

                // The list is cleared only after a successful call, so a failed fetch keeps the
                // previous projects, while a null or empty response leaves the list empty.
                lastcheck = DateTime.Now;

                model.Projects.Clear();

                if (response == null || response.Items == null || response.Items.Length == 0)
                {
                    return;
                }

                // Adding happens under a lock on the list itself; the Clear above runs outside
                // this lock.
                lock (model.Projects)
                {
                    foreach (TProject p in response.Items)
                    {
                        model.Projects.Add(new ProjectModelItem(p));
                    }
                }
            }
            catch (Exception ex) { throw ex; }
        }

    }
}
