using System.Runtime.Serialization;

namespace OO4Service
{
    /// <summary>
    /// The explicit contract name keeps the wire name stable if the type is renamed. Members are
    /// serialized by name, so renaming one breaks existing clients, while adding one is visible
    /// only to updated clients.
    /// </summary>
    [DataContract(Name = "GetRegisterType")]
    public enum GetRegisterType
    {
        [EnumMember]
        Countries,
        [EnumMember]
        Currencies,
        [EnumMember]
        CustomerReferences,
        [EnumMember]
        Dispatchers,
        [EnumMember]
        OurReference,
        [EnumMember]
        PackageTypes,
        [EnumMember]
        ProfitCentres,
        [EnumMember]
        Projects,
        [EnumMember]
        SalesPeople,
        [EnumMember]
        TermsOfPayment,
        [EnumMember]
        TermsOfDelivery,
        [EnumMember]
        WayOfDelivery,
        [EnumMember]
        Units

    }
}
