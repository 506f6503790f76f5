/*
 * Gives read-only access to verification-series records (series id, name and active flag), ordered
 * by the VERSI_NAME sort set in the constructor.
 */
using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    public class VerificateSeries : AdkModel
    {
        public VerificateSeries()
            : base(AdkTables.VerificationsSeries)
        {
            this.AdkSortOrder = Api.ADK_SORT_ORDER.VERSI_NAME;

        }

        public string VerSerie { get { return this.AsString(0); } }
        public string Name { get { return this.AsString(1); } }
        public bool Active { get { return this.AsBoolean(2); } }
    }


}
