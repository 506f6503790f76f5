namespace BeltaVex.Helpers
{
    /// <summary>
    /// A seller record; IsSeller and IsReference tell what the person may be used as.
    /// </summary>
    public class SellerLM
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public bool IsSeller { get; set; }
        public bool IsReference { get; set; }
    }
}
