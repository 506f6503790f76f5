namespace BeltaVex.Helpers
{
    /// <summary>
    /// A unit of measure with the number of decimals quantities in it are rounded to.
    /// </summary>
    public class UnitLookupModel
    {
        public string Code { get; set; }
        public string Text { get; set; }
        public int Decimals { get; set; }
        public string ISO { get; set; }
    }
}
