/*
 * Reads and creates project records through one AdkHelper, opened on the project table when the
 * controller is constructed and kept until Dispose. Instance shares a single lazily created
 * controller. Get checks whether a code exists, and Store adds a project when its code is new and
 * refuses existing ones. The CreateModel overloads build models that start with fixed default
 * start and end dates.
 */
using BELNOLIO.Adk;
using System;
using Translators;
using System.Globalization;
using OrderOnlineLib.Models;

namespace OrderOnlineLib.Controllers
{
    public class ProjectController : IDisposable
    {
        private static ProjectController instance;
        /// <summary>
        /// Each search positions this helper, so Get and Store share its current record.
        /// </summary>
        private AdkHelper adkproject;

        public ProjectController()
        {
            Init();
        }

        public static ProjectController Instance
        {
            get
            {
                if (instance == null) { instance = new ProjectController(); }
                return instance;
            }
        }

        public ProjectModel Get(string code)
        {
            ProjectModel result = null;

            if (adkproject.AdkNavFind(code, true, true))
            {
                // The returned model holds only the code and the default dates; the name and dates
                // of the found record are not read here.
                result = CreateModel(code);
            }

            return result;
        }

        public bool Store(ProjectModel model)
        {
            try
            {
                bool newRecord = false;

                adkproject.AdkSortOrder = AdkSortorder.ADK_SORT_ORDER_PROJECT_PROJECTCODE;
                if (!adkproject.AdkNavFind(model.ProjectCode.ToString(), true, true))
                {
                    newRecord = true;
                    // Code and dates are written only for a new project, after Reset; name and
                    // customer number are written only when not blank.
                    adkproject.Reset();
                    adkproject.SetAsString(0, model.ProjectCode.ToString());
                    adkproject.SetAsDate(2, model.StartDate);
                    adkproject.SetAsDate(3, model.EndDate);
                }

                if (!string.IsNullOrWhiteSpace(model.Name))
                    adkproject.SetAsString(1, model.Name);

                if (!string.IsNullOrWhiteSpace(model.CustomerNo))
                    adkproject.SetAsString(6, model.CustomerNo);

                if (newRecord)
                {
                    adkproject.AddRecord();
                }
                else
                {
                    // An existing code always ends here, so Store returns true only after
                    // AddRecord has run.
                    throw new Exception("Tried to update an existing project, not allowed in this application per instructions.");
                }

            }
            catch (Exception ex)
            {
                // Every failure, including the existing-code case, reaches callers as a plain
                // Exception that carries only the message text.
                throw new Exception("Misslyckades att spara projekt: " + ex.Message);
            }

            return true;
        }

        public ProjectModel CreateModel(string code)
        {
            return new ProjectModel()
            {
                ProjectCode = long.Parse(code),
                StartDate = DateTime.ParseExact("2008-01-01", "yyyy-MM-dd", CultureInfo.InvariantCulture),
                EndDate = DateTime.ParseExact("2030-12-31", "yyyy-MM-dd", CultureInfo.InvariantCulture)
            };
        }

        #region IDisposable Support

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool dispose)
        {
            if (adkproject != null)
            {
                adkproject.Dispose();
            }
        }

        #endregion

        private void Init()
        {
            adkproject = new AdkHelper(AdkTables.ADK_M_TABLE_PROJECT);
            adkproject.AdkSortOrder = AdkSortorder.ADK_SORT_ORDER_PROJECT_PROJECTCODE;
        }

        private ProjectModel CreateModel(AdkHelper helper)
        {
            // Stored dates are read as text and parsed with the sv-SE culture, so they must be in
            // a format that culture accepts.
            var cultureInfo = CultureInfo.CreateSpecificCulture("sv-SE");
            var code = helper.AsString(0);
            var model = CreateModel(code);
            model.Name = helper.AsString(1);
            model.StartDate = DateTime.Parse(helper.AsString(2), cultureInfo);
            model.EndDate = DateTime.Parse(helper.AsString(3), cultureInfo);
            model.Finished = helper.AsBoolean(20);

            return model;
        }
    }
}
