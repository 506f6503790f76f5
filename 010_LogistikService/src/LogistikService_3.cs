/*
 * Two search contract pairs built on the generic search base types, one for orders ready for
 * delivery and one for orders ready for picking. Both item types carry customer, delivery date,
 * way of delivery, order number, amount and dispatcher. The delivery item has Info1 and the pick
 * item has ContractNo in its place. Only the pick response fills its Items list on construction.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LogistikService
{
    [DataContract()]
    public class GetOrdersForDeliveryRequest : GenericSearchRequest
    {
    }

    [DataContract()]
    public class GetOrdersForDeliveryResponse : GenericSearchResponse
    {
        /// <summary>
        /// There is no constructor or initializer here, so on a new delivery response Items is null
        /// until assigned.
        /// </summary>
        [DataMember()]
        public List<GetOrdersForDeliveryResponseItem> Items { get; set; }
    }

    public class GetOrdersForDeliveryResponseItem
    {
        [DataMember()]
        public string Info1 { get; set; }

        [DataMember()]
        public string CustomerName { get; set; }

        [DataMember()]
        public string CustomerNo { get; set; }

        /// <summary>
        /// DeliveryDate is a non-nullable DateTime, so an item whose date is never set reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        [DataMember()]
        public DateTime DeliveryDate { get; set; }

        [DataMember()]
        public string WayOfDeliveryCode { get; set; }

        [DataMember()]
        public int OrderNo { get; set; }

        /// <summary>
        /// TotalAmount is a double. Sums of such amounts can pick up binary rounding, for example
        /// 0.1 + 0.2 gives 0.30000000000000004.
        /// </summary>
        [DataMember()]
        public double TotalAmount { get; set; }

        [DataMember()]
        public string Dispatcher { get; set; }
    }

    [DataContract()]
    public class GetOrdersForPickRequest : GenericSearchRequest
    {
    }

    [DataContract()]
    public class GetOrdersForPickResponse : GenericSearchResponse
    {
        /// <summary>
        /// The constructor gives Items an empty list, so code holding a new response can Add or
        /// enumerate without a null check. DataContractSerializer runs no constructor when it
        /// deserializes, so a received response whose payload omits Items still has null there.
        /// </summary>
        public GetOrdersForPickResponse()
        {
            Items = new List<GetOrdersForPickResponseItem>();
        }

        [DataMember()]
        public List<GetOrdersForPickResponseItem> Items { get; set; }
    }

    /// <summary>
    /// Same members as the delivery item, except ContractNo takes the place of Info1.
    /// </summary>
    [DataContract()]
    public class GetOrdersForPickResponseItem
    {
        [DataMember()]
        public string ContractNo { get; set; }

        [DataMember()]
        public string CustomerName { get; set; }

        [DataMember()]
        public string CustomerNo { get; set; }

        [DataMember()]
        public DateTime DeliveryDate { get; set; }

        [DataMember()]
        public string WayOfDeliveryCode { get; set; }

        [DataMember()]
        public int OrderNo { get; set; }

        [DataMember()]
        public double TotalAmount { get; set; }

        [DataMember()]
        public string Dispatcher { get; set; }
    }
}
