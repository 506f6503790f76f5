/*
 * Register kinds a client can request. Each member is an EnumMember without a Value, so the data
 * contract serializer writes the member name itself, and renaming a member changes what clients
 * must send.
 */
using System.Runtime.Serialization;

namespace OO4Service
{
    [DataContract(Name = "GetRegisterType")]
    public enum GetRegisterType
    {
        [EnumMember]
        country,
        [EnumMember]
        currency,
        [EnumMember]
        customer,
        [EnumMember]
        dispatcher,
        [EnumMember]
        ourReference,
        [EnumMember]
        packageTypes,
        [EnumMember]
        profitCentre,
        [EnumMember]
        project,
        [EnumMember]
        salesPerson,
        [EnumMember]
        termsOfPayment,
        [EnumMember]
        termsOfDelivery,
        [EnumMember]
        howDelivered,
        [EnumMember]
        unit

    }
}
