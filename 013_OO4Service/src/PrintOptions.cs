/*
 * Two print-mode enums, each with Never as zero, the default.
 */
namespace OO4Service
{
    public enum PrintOptionIncludeResultInResponseMode
    {
        Never,
        Always
    }
    public enum PrintOptionModes
    {
        Never,
        Always
    }
}
