/*
 * Defines two discount kinds with fixed int values: Percent is 0 and Currency is 1.
 */
namespace NorriNia
{
    public enum DiscountTypes : int
    {
        Percent = 0,
        Currency = 1,
    }
}
