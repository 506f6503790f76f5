/*
 * Holds one customer delivery address as strings plus a timestamp and an id. It is filled either
 * by copying every property of an Adk DeliveryAddress model, or by reading a DataRow through the
 * column names given in each summary. A null source leaves every property at its default: null
 * strings and DateTime.MinValue. The two paths differ: the row path turns database nulls into
 * empty strings and never sets Timestamp, while the model path copies values as they are.
 */
using System;
using System.Data;

namespace BELNOLIO.Helpers
{
    public class DeliveryAddressLM
    {
        /// <summary>
        /// kundnr
        /// </summary>
        public string Customer_number { get; set; }
        /// <summary>
        /// levnamn
        /// </summary>
        public string Delivery_name { get; set; }
        /// <summary>
        /// levadr
        /// </summary>
        public string Delivery_address { get; set; }
        /// <summary>
        /// levadr2
        /// </summary>
        public string Delivery_address2 { get; set; }
        /// <summary>
        /// leveanloc
        /// </summary>
        public string Eanloc { get; set; }
        /// <summary>
        /// levbesoek
        /// </summary>
        public string Visiting_address { get; set; }
        /// <summary>
        /// levpostnr
        /// </summary>
        public string Zipcode { get; set; }
        /// <summary>
        /// levort
        /// </summary>
        public string City { get; set; }
        /// <summary>
        /// levlandkod
        /// </summary>
        public string Code_of_country { get; set; }
        /// <summary>
        /// levland
        /// </summary>
        public string Country { get; set; }
        /// <summary>
        /// levtel
        /// </summary>
        public string Telephone1 { get; set; }
        /// <summary>
        /// levtel2
        /// </summary>
        public string Telephone2 { get; set; }
        /// <summary>
        /// levtel3
        /// </summary>
        public string Telephone3 { get; set; }
        /// <summary>
        /// levfax
        /// </summary>
        public string Fax { get; set; }
        /// <summary>
        /// update_timestamp
        /// </summary>
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// levadrid
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// The cast selects the model overload, because a bare null would match both constructors
        /// and not compile. The result is an object with every property left at its default.
        /// </summary>
        public DeliveryAddressLM() :
            this((BELNOLIO.Adk.Models.DeliveryAddress)null)
        {

        }

        public DeliveryAddressLM(BELNOLIO.Adk.Models.DeliveryAddress model)
        {
            // Returning here gives an unset object instead of throwing, so callers must expect
            // null strings.
            if (model == null)
            {
                return;
            }
            // Values are copied unchanged, with no trimming and no replacement of nulls, unlike
            // the DataRow path.
            this.Customer_number = model.Customer_number;
            this.Delivery_name = model.Delivery_name;
            this.Delivery_address = model.Delivery_address;
            this.Delivery_address2 = model.Delivery_address2;
            this.Eanloc = model.Eanloc;
            this.Visiting_address = model.Visiting_address;
            this.Zipcode = model.Zipcode;
            this.City = model.City;
            this.Code_of_country = model.Code_of_country;
            this.Country = model.Country;
            this.Telephone1 = model.Telephone1;
            this.Telephone2 = model.Telephone2;
            this.Telephone3 = model.Telephone3;
            this.Fax = model.Fax;
            this.Timestamp = model.Timestamp;
            this.Id = model.Id;
        }

        /// <summary>
        /// Each named column must exist in the row's table, or the indexer throws
        /// ArgumentException. No timestamp column is read, so Timestamp keeps its default.
        /// </summary>
        public DeliveryAddressLM(DataRow model)
        {
            if (model == null)
            {
                return;
            }
            // DBNull becomes "" and trailing spaces are removed, so fixed-width padding such as
            // "Stockholm   " comes back as "Stockholm"; leading spaces are kept.
            this.Customer_number = (model["kundnr"] == DBNull.Value ? "" : model["kundnr"]).ToString().TrimEnd(); ;
            this.Delivery_name = (model["levnamn"] == DBNull.Value ? "" : model["levnamn"]).ToString().TrimEnd(); ;
            this.Delivery_address = (model["levadr"] == DBNull.Value ? "" : model["levadr"]).ToString().TrimEnd(); ;
            this.Delivery_address2 = (model["levadr2"] == DBNull.Value ? "" : model["levadr2"]).ToString().TrimEnd(); ;
            this.Eanloc = (model["leveanloc"] == DBNull.Value ? "" : model["leveanloc"]).ToString().TrimEnd(); ;
            this.Visiting_address = (model["levbesoek"] == DBNull.Value ? "" : model["levbesoek"]).ToString().TrimEnd(); ;
            this.Zipcode = (model["levpostnr"] == DBNull.Value ? "" : model["levpostnr"]).ToString().TrimEnd(); ;
            this.City = (model["levort"] == DBNull.Value ? "" : model["levort"]).ToString().TrimEnd(); ;
            this.Code_of_country = (model["levlandkod"] == DBNull.Value ? "" : model["levlandkod"]).ToString().TrimEnd(); ;
            this.Country = (model["levland"] == DBNull.Value ? "" : model["levland"]).ToString().TrimEnd(); ;
            this.Telephone1 = (model["levtel"] == DBNull.Value ? "" : model["levtel"]).ToString().TrimEnd(); ;
            this.Telephone2 = (model["levtel2"] == DBNull.Value ? "" : model["levtel2"]).ToString().TrimEnd(); ;
            this.Telephone3 = (model["levtel3"] == DBNull.Value ? "" : model["levtel3"]).ToString().TrimEnd(); ;
            this.Fax = (model["levfax"] == DBNull.Value ? "" : model["levfax"]).ToString().TrimEnd(); ;
            // levadrid has no DBNull check, but DBNull.Value.ToString() returns an empty string,
            // so a null id still yields "" like the other columns.
            this.Id = model["levadrid"].ToString().TrimEnd();
        }
    }
}
