namespace BeltaVex.Adk.Models
{
    /// <summary>
    /// An address taken from a register; AddressType holds an ADK_ADDRESSTYPE value.
    /// </summary>
    public class Address
    {
        public string Name { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string CountryCode { get; set; }
        public string CountryName { get; set; }
        public string GS1LocNo { get; set; }
        public int AddressType { get; set; }
    }
}
