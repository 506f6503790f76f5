/*
 * Holds the variant name, flag and number given at construction, read-only afterwards; a null name
 * becomes an empty string and blanks around it are trimmed.
 */
namespace BeltaVex.Adk.Models
{
    /// <summary>
    /// The Visma Administration variant the ADK reports.
    /// </summary>
    public class VariantModel
    {
        public VariantModel(string name, bool isVariant, int variant)
        {
            Name = (name ?? string.Empty).Trim();
            IsVariant = isVariant;
            Variant = variant;
        }

        public string Name { get; private set; }
        public bool IsVariant { get; private set; }
        public int Variant { get; private set; }
    }
}
