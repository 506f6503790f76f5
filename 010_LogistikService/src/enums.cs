using System.Runtime.Serialization;
using System.ComponentModel;

namespace LogistikService
{
    /// <summary>
    /// Enums without a DataContract are serialized by member name, so renaming a member breaks
    /// clients.
    /// </summary>
    public enum CreateBestMode
    {
        /// <summary>
        /// Beställ mot huvudleverantör
        /// </summary>
        ByMainSupplier,
        /// <summary>
        /// Beställ mot angiven leverantör
        /// </summary>
        BySupplier,
    }

    /// <summary>
    /// Values are fixed explicitly, so adding a member elsewhere does not shift them.
    /// </summary>
    public enum CreateBookingsRequestItemRowType
    {
        ArticleRow = 0,
        TextRow = 1,
    }

    /// <summary>
    /// 0 is the default for a field that was never set.
    /// </summary>
    public enum GetDeliveryOrderResponseItemArtikelRadTyp {
        Undefined = 0,
        PackageHead = 1,
        PackageRow = 2,
    }

    /// <summary>
    /// The Description texts are display labels. On the wire the member names are used through
    /// EnumMember.
    /// </summary>
    [DataContract]
    public enum GetOrdersForPickSearchFields {

        [EnumMember]
        [Description("Alla")]
        All,
        [EnumMember]
        [Description("Speditör")]
        Dispatcher,
        [EnumMember]
        [Description("Ordernr")]
        OrderNo,
        [EnumMember]
        [Description("Kundnr")]
        CustomerNo,
        [EnumMember]
        [Description("Namn")]
        CustomerName,
        /// <summary>
        /// Added last, so the implicit values of the earlier members stay the same.
        /// </summary>
        [EnumMember]
        [Description("Ordernr börjar med")]
        OrderNoStartsWith
    }

    [DataContract]
    public enum GetOrdersForDeliverySearchField {
        [EnumMember]
        [Description("Speditör")]
        Dispatcher
    }
}

namespace LogistikService
{
    /// <summary>
    /// Values for GenericResponse.State, which is a plain int: 0 ok, -1 failed.
    /// </summary>
    public static class ErrorState
    {
        public const int OK = 0;
        public const int General = -1;
    }

    /// <summary>
    /// The same State values under the names the manual delivery and lookup replies use.
    /// </summary>
    public static class ResponseResult
    {
        public const int Ok = ErrorState.OK;
        public const int Error = ErrorState.General;
    }

    /// <summary>
    /// Values for GetDeliveryOrderResponseItem.RowType (an int).
    /// </summary>
    public static class DeliveryRowTypes
    {
        public const int Article = 0;
        public const int text = 1;
    }

    /// <summary>
    /// Values for GetSinglePicklistResponseItem.RowType (an int): 0 a plain article, 1 a package
    /// row, 2 a structure row.
    /// </summary>
    public static class ArticleRowTypeTypes
    {
        public const int Article = 0;
        public const int PackageArticle = 1;
        public const int StructureArticle = 2;
    }
}
