/*
 * Contracts for reading one booking by number. The response carries delivery and invoice
 * addresses, dates, supplier and reference details, a changed-address flag and the booking rows.
 * The constructor pre-creates both addresses, but leaves the rows unset.
 */
using System;
using System.Runtime.Serialization;

namespace LogistikService
{
    [DataContract()]
    public class GetSingleBookingRequest : GenericRequest
    {
        [DataMember()]
        public long BookingNo { get; set; }
    }

    [DataContract()]
    public class GetSingleBookingResponse : GenericResponse
    {
        /// <summary>
        /// Both addresses start as empty GenericAddress objects, so their fields can be set
        /// directly on a new response. Deserialization skips this constructor, so a received
        /// response can still hold null addresses.
        /// </summary>
        public GetSingleBookingResponse()
        {
            DeliveryAddress = new GenericAddress();
            InvoiceAddress = new GenericAddress();
        }

        [DataMember()]
        public GenericAddress DeliveryAddress { get; set; }

        [DataMember()]
        public GenericAddress InvoiceAddress { get; set; }

        /// <summary>
        /// BookingDate and DeliveryDate are non-nullable, so an unset date reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        [DataMember()]
        public DateTime BookingDate { get; set; }

        [DataMember()]
        public long BookingNo { get; set; }

        [DataMember()]
        public string YourReference { get; set; }

        [DataMember()]
        public string ContractNo { get; set; }

        /// <summary>
        /// IsDeliveryAddressChanged is a separate flag and is false by default. Nothing here
        /// compares DeliveryAddress with InvoiceAddress to set it.
        /// </summary>
        [DataMember()]
        public bool IsDeliveryAddressChanged { get; set; }

        [DataMember()]
        public DateTime DeliveryDate { get; set; }

        [DataMember()]
        public string SupplierName { get; set; }

        [DataMember()]
        public string SupplierNo { get; set; }

        [DataMember()]
        public string SupplierOrderNo { get; set; }

        [DataMember()]
        public string OurReference { get; set; }

        /// <summary>
        /// Items has no initializer, so it stays null until the rows are assigned.
        /// </summary>
        [DataMember()]
        public GetSingleBookingResponseRow[] Items { get; set; }
    }
}
