using System.Collections.Generic;

namespace Logistik2Client.Controllers
{
    /// <summary>
    /// Shared profit centre list that the controller clears and refills in place.
    /// </summary>
    public class ProfitCentreModel
    {
        private List<ProfitCentreModelItem> profitcentres;

        public ProfitCentreModel()
        {
            profitcentres = new List<ProfitCentreModelItem>();
        }

        public List<ProfitCentreModelItem> ProfitCentres
        {
            get { return profitcentres; }
        }
    }
}
