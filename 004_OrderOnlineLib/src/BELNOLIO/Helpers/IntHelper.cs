/*
 * Extension method that parses a string as an int and returns the supplied default whenever
 * int.TryParse fails.
 */
namespace BELNOLIO.Helpers
{
    public static class IntHelper
    {
        public static int ToIntDef(this string value, int defaultValue)
        {
            int intValue = defaultValue;
            if (int.TryParse(value, out intValue))
            {
                return intValue;
            }

            return defaultValue;
        }
    }
}
