/*
 * Request and response contracts for the device's lookup calls: registers, company info, price
 * lists, projects, settings, server version, login and favourite lists. Each pair derives from
 * GenericRequest/GenericResponse and is serialized as a data contract. List responses create their
 * Items list in the constructor, so a response the server builds starts with an empty list rather
 * than null. The register call returns the base Code/Name item or one of its subtypes, and the
 * KnownType attributes let the serializer write and read back the subtype through the base-typed
 * list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using OO4Service.Settings;

namespace OO4Service
{
    [DataContract]
    public class GetRegisterRequest : GenericRequest
    {
        [DataMember] public GetRegisterType Register { get; set; }
        /// <summary>
        /// Only for the customer's references.
        /// </summary>
        [DataMember] public String CustomerNo { get; set; }
    }

    [DataContract]
    public class GetRegisterResponse : GenericResponse
    {
        /// <summary>
        /// The list is made here so a response with no matching rows serializes as an empty list.
        /// DataContractSerializer does not run this constructor when it reads a message, so on the
        /// receiving side Items holds whatever the message carried.
        /// </summary>
        public GetRegisterResponse()
        {
            Items = new List<GetRegisterResponseItem>();
        }

        [DataMember] public List<GetRegisterResponseItem> Items { get; set; }
    }

    /// <summary>
    /// Some registers send a subtype with more fields.
    /// </summary>
    [DataContract]
    [KnownType(typeof(GetRegisterResponseItemCountry))]
    [KnownType(typeof(GetRegisterResponseItemCurrency))]
    [KnownType(typeof(GetRegisterResponseItemDispatcher))]
    [KnownType(typeof(GetRegisterResponseItemProfitCentre))]
    [KnownType(typeof(GetRegisterResponseItemProject))]
    [KnownType(typeof(GetRegistterResponseItemSeller))]
    public class GetRegisterResponseItem
    {
        /// <summary>
        /// Code and Name are shared by every register item; each subtype adds one field at most,
        /// and ProfitCentre and Project add none, so they differ only by type.
        /// </summary>
        [DataMember] public String Code { get; set; }
        [DataMember] public String Name { get; set; }
    }

    [DataContract]
    public class GetRegisterResponseItemCountry : GetRegisterResponseItem
    {
        [DataMember] public String ISO { get; set; }
    }

    [DataContract]
    public class GetRegisterResponseItemCurrency : GetRegisterResponseItem
    {
        [DataMember] public Boolean Active { get; set; }
    }

    [DataContract]
    public class GetRegisterResponseItemDispatcher : GetRegisterResponseItem
    {
        [DataMember] public String OurCustomerNo { get; set; }
    }

    [DataContract]
    public class GetRegisterResponseItemProfitCentre : GetRegisterResponseItem
    {
    }

    [DataContract]
    public class GetRegisterResponseItemProject : GetRegisterResponseItem
    {
    }

    /// <summary>
    /// This class's data contract name comes from its class name, so renaming it changes the type
    /// name written on the wire for seller items.
    /// </summary>
    [DataContract]
    public class GetRegistterResponseItemSeller : GetRegisterResponseItem
    {
        [DataMember] public Boolean IsReference { get; set; }
    }

    /// <summary>
    /// Requests with no members of their own, like this one, carry only what GenericRequest adds.
    /// </summary>
    [DataContract]
    public class GetCompanyInfoRequest : GenericRequest
    {
    }

    [DataContract]
    public class GetCompanyInfoResponse : GenericResponse
    {
        [DataMember] public String CompanyName { get; set; }
        [DataMember] public String Orgnr { get; set; }
        [DataMember] public String TelephoneNr { get; set; }
    }

    [DataContract]
    public class GetPricelistsRequest : GenericRequest
    {
    }

    [DataContract]
    public class GetPricelistsResponse : GenericResponse
    {
        /// <summary>
        /// As with GetRegisterResponse, an empty list is ready for the server to add rows to.
        /// </summary>
        public GetPricelistsResponse()
        {
            Items = new List<GetPricelistsResponseItem>();
        }

        [DataMember] public List<GetPricelistsResponseItem> Items { get; set; }
    }

    [DataContract]
    public class GetPricelistsResponseItem
    {
        [DataMember] public String PricelistCode { get; set; }
        [DataMember] public String Text { get; set; }
        [DataMember] public String CurrencyCode { get; set; }
        [DataMember] public String LanguageCode { get; set; }
        [DataMember] public Boolean IncludingVat { get; set; }
        [DataMember] public String Note { get; set; }
    }

    [DataContract]
    public class GetProjectsRequest : GenericRequest
    {
        [DataMember] public GetProjectsRequestSelectionMode SelectionMode { get; set; }
    }

    [DataContract]
    public class GetProjectsResponse : GenericResponse
    {
        public GetProjectsResponse()
        {
            Items = new List<GetProjectsResponseItem>();
        }

        [DataMember] public List<GetProjectsResponseItem> Items { get; set; }
    }

    /// <summary>
    /// This item and GetProjectResponse carry the same seventeen members under the same names, so
    /// the list call and the single-project call return the same project shape; a change to one
    /// class is not picked up by the other.
    /// </summary>
    [DataContract]
    public class GetProjectsResponseItem
    {
        [DataMember] public String ProjectNo { get; set; }
        [DataMember] public String Name { get; set; }
        [DataMember] public String CustomerNo { get; set; }
        [DataMember] public String CustomerOrderNo { get; set; }
        [DataMember] public String OurOrderNo { get; set; }
        [DataMember] public String ContactPerson { get; set; }
        [DataMember] public String Responsible { get; set; }
        [DataMember] public String Document { get; set; }
        /// <summary>
        /// StartDate and EndDate are nullable, so a project without a date sends null rather than
        /// DateTime.MinValue.
        /// </summary>
        [DataMember] public DateTime? StartDate { get; set; }
        [DataMember] public DateTime? EndDate { get; set; }
        [DataMember] public Boolean Finished { get; set; }
        [DataMember] public String Remark1 { get; set; }
        [DataMember] public String Remark2 { get; set; }
        [DataMember] public String Remark3 { get; set; }
        [DataMember] public String Remark4 { get; set; }
        [DataMember] public String Workplace1 { get; set; }
        [DataMember] public String Workplace2 { get; set; }
    }

    [DataContract]
    public class GetProjectRequest : GenericRequest
    {
        [DataMember] public String ProjectNo { get; set; }
    }

    [DataContract]
    public class GetProjectResponse : GenericResponse
    {
        [DataMember] public String ProjectNo { get; set; }
        [DataMember] public String Name { get; set; }
        [DataMember] public String CustomerNo { get; set; }
        [DataMember] public String CustomerOrderNo { get; set; }
        [DataMember] public String OurOrderNo { get; set; }
        [DataMember] public String ContactPerson { get; set; }
        [DataMember] public String Responsible { get; set; }
        [DataMember] public String Document { get; set; }
        [DataMember] public DateTime? StartDate { get; set; }
        [DataMember] public DateTime? EndDate { get; set; }
        [DataMember] public Boolean Finished { get; set; }
        [DataMember] public String Remark1 { get; set; }
        [DataMember] public String Remark2 { get; set; }
        [DataMember] public String Remark3 { get; set; }
        [DataMember] public String Remark4 { get; set; }
        [DataMember] public String Workplace1 { get; set; }
        [DataMember] public String Workplace2 { get; set; }
    }

    [DataContract]
    public class GetSettingsRequest : GenericRequest
    {
    }

    /// <summary>
    /// The groups the device reads its settings from; the document groups start empty for the
    /// server to fill.
    /// </summary>
    [DataContract]
    public class GetSettingsResponse : GenericResponse
    {
        /// <summary>
        /// Common, DeliveryIn, DeliveryOut and KnownPrinters are not created here, so they stay
        /// null unless the server sets them.
        /// </summary>
        public GetSettingsResponse()
        {
            Order = new OrderSettings();
            OrderAck = new OrderAckSettings();
            Picklist = new PicklistSettings();
            DispatchNote = new DispatchNoteSettings();
        }

        [DataMember] public OrderSettings Order { get; set; }
        [DataMember] public OrderAckSettings OrderAck { get; set; }
        [DataMember] public PicklistSettings Picklist { get; set; }
        [DataMember] public DispatchNoteSettings DispatchNote { get; set; }
        [DataMember] public CommonSettings Common { get; set; }
        [DataMember] public DeliveryInSettings DeliveryIn { get; set; }
        [DataMember] public DeliveryOutSettings DeliveryOut { get; set; }
        [DataMember] public String[] KnownPrinters { get; set; }
    }

    [DataContract]
    public class GetServerVersionResponse : GenericResponse
    {
        [DataMember] public Int32 Major { get; set; }
        [DataMember] public Int32 Minor { get; set; }
        [DataMember] public Int32 Release { get; set; }
        [DataMember] public Int32 Build { get; set; }
    }

    /// <summary>
    /// Username is the only member here; the reply's UserData returns it along with the user's
    /// e-mail, Ourref and Salesman values.
    /// </summary>
    [DataContract]
    public class LoginRequest : GenericRequest
    {
        [DataMember] public String Username { get; set; }
    }

    [DataContract]
    public class LoginResponse : GenericResponse
    {
        /// <summary>
        /// As a DataMember with no Name, this property is sent under its exact lower-case name
        /// userData.
        /// </summary>
        [DataMember] public UserData userData { get; set; }
    }

    [DataContract]
    public class UserData
    {
        [DataMember] public String Username { get; set; }
        [DataMember] public String Email { get; set; }
        [DataMember] public String Ourref { get; set; }
        [DataMember] public String Salesman { get; set; }
    }

    /// <summary>
    /// favoritesTemplate picks the list: 1 favourites, 2 and 3 the top lists.
    /// </summary>
    [DataContract]
    public class SaveFavoritesRequest : GenericRequest
    {
        [DataMember] public Int32 favoritesTemplate { get; set; }
        /// <summary>
        /// The list member is FavoritesItems here but FavoriteItems in GetFavoritesResponse, so the
        /// two calls use different keys for it.
        /// </summary>
        [DataMember] public List<FavoritesItem> FavoritesItems { get; set; }
    }

    [DataContract]
    public class SaveFavoritesResponse : GenericResponse
    {
        /// <summary>
        /// FilePath and FileSavedSuccesfully report where the list was written and whether the
        /// write worked.
        /// </summary>
        [DataMember] public String FilePath { get; set; }
        [DataMember] public Boolean FileSavedSuccesfully { get; set; }
    }

    [DataContract]
    public class GetFavoritesRequest : GenericRequest
    {
        [DataMember] public Int32 favoritesTemplate { get; set; }
    }

    [DataContract]
    public class GetFavoritesResponse : GenericResponse
    {
        [DataMember] public Int32 templateNr { get; set; }
        [DataMember] public List<FavoritesItem> FavoriteItems { get; set; }
    }

    /// <summary>
    /// One entry of a favourites list; the server stores the list as it gets it.
    /// </summary>
    [DataContract]
    public class FavoritesItem
    {
    }
}
