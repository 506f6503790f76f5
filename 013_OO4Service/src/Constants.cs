/*
 * Register-type keys kept as string constants, one per register the service can be asked for.
 * Because they are const, their values are copied at compile time into any assembly that uses
 * them, so changing one means rebuilding those callers too.
 */
namespace OO4Service
{
    public static class Constants
    {
        public const string REGISTER_TYPE_SALES = "saljare";
        public const string REGISTER_TYPE_OUR_REF = "varref";
        public const string REGISTER_TYP_CUSTOMER_REFERENCES = "kund";
        public const string REGISTER_TYPE_PROFITCENTRE = "resultatenhet";
        public const string REGISTER_TYPE_COUNTRIES = "land";
        public const string REGISTER_TYPE_TERMS_OF_DELIVERY = "leveransvillkor";
        public const string REGISTER_TYPE_TERMS_OF_PAYMENT = "betalvillkor";
        public const string REGISTER_TYPE_WAYS_OF_DELIVERY = "levsatt";
        public const string REGISTER_TYPE_CURRENCIES = "valutor";
        public const string REGISTER_TYPE_DISPATCHERS = "speditor";
        public const string REGISTER_TYPE_PACKAGE_TYPES = "pakettyper";
    }
}
