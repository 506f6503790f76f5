/*
 * Project selection filter; Default is member zero, so an unset value means Default.
 */
using System.ComponentModel;

namespace OO4Service
{
    public enum GetProjectsRequestSelectionMode {
        [Description("Standard")]
        Default,
        [Description("Endast aktiva")]
        Open,
        [Description("Alla")]
        All,
        [Description("Endast avslutade")]
        Closed,
    }
}
