using AdkNet4Wrapper;

namespace Translators
{
    /// <summary>
    /// Sort orders of the small registers, each on the register's code: the ones 002's models
    /// (Unit, Project, ProfitCentre, PriceList, WayOfDelivery) set. The tables themselves are
    /// BELNOLIO.Adk.AdkTables (ADK_M_TABLE_*).
    /// </summary>
    public static class AdkSortorder
    {
        public const Api.ADK_SORT_ORDER ADK_SORT_ORDER_CURRENCY_CURRENCYCODE = Api.ADK_SORT_ORDER.ADK_SORT_130_CURRENCYNO_INDEX;
        public const Api.ADK_SORT_ORDER ADK_SORT_ORDER_UNIT_OF_MEASURE_CODE = Api.ADK_SORT_ORDER.ADK_ENHET_1;
        public const Api.ADK_SORT_ORDER ADK_SORT_ORDER_PROJECT_PROJECTCODE = Api.ADK_SORT_ORDER.ADK_PROJEKT_1;
        public const Api.ADK_SORT_ORDER ADK_SORT_ORDER_PROFIT_CENTRE_POSTING_GROUP_NO = (Api.ADK_SORT_ORDER)42;
        public const Api.ADK_SORT_ORDER ADK_SORT_ORDER_PRICE_LIST_CODE = Api.ADK_SORT_ORDER.ADK_PRISLISTA;
        public const Api.ADK_SORT_ORDER ADK_SORT_ORDER_METHOD_OF_SHIPMENT_CODE = Api.ADK_SORT_ORDER.WD_CODE;
    }
}
