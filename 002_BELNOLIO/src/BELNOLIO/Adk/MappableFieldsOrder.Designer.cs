using System.ComponentModel;
using log4net;

namespace BELNOLIO.Adk
{
    public enum MappableFieldsOrder
    {
        [Description("Ordernummer")]
        OOI_HEAD_DOCUMENT_NUMBER = 0,
        [Description("Kunder")]
        OOI_HEAD_CUSTOMER_NUMBER = 14,
        [Description("Kundnamn")]
        OOI_HEAD_CUSTOMER_NAME = 15,
        [Description("Speditör")]
        DISPATCHER_ID = 110,
    }
}
