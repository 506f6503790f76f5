/*
 * Serves booking (purchase order) requests: it creates bookings, looks up a single booking or one
 * of its rows, and lists bookings found by an ODBC search. Each public method returns a response
 * object and never lets an exception escape; any failure becomes an ErrorState.General response
 * carrying the exception message. Lookups open a controller in a using block and then run Booking
 * and Article model queries inside it. Creation has two modes. In one, a booking is built for each
 * main supplier of the requested articles. In the other, a single booking is built from the
 * request header. After each booking is stored, the printed flag is set according to
 * BOOKING_SET_PRINTED_MODE.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using LogistikService;
using static AdkNet4Wrapper.Api;
using BELNOLIO.Adk;
using BeltaVex.Helpers;


namespace LogistikLib.Controllers
{
    internal class BookingController
    {
        /// <summary>
        /// One log4net logger is shared by every instance of the class. Only GetBookings and the
        /// printed-flag steps write to it; the other methods report failures only through the
        /// response.
        /// </summary>
        private static log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #region ArticleMainSupplier
        /// <summary>
        /// Pairs an article number with the supplier number stored on its Article record.
        /// CreateBookingByArticleMainSupplier groups requested articles by this pairing.
        /// </summary>
        public class ArticleMainSupplier :IArticleCacheModel
        {
            public string ArticleNo { get; set; }
            public string SupplierNo { get; set; }

            public void CreateFrom(BELNOLIO.Adk.Models.Article a)
            {
                ArticleNo = a.ArticleNumber;
                SupplierNo = a.Supplier_number;
            }
            /// <summary>
            /// Only the Article overload fills the entry; calling this DataRow overload always
            /// throws.
            /// </summary>
            [Obsolete("This method has not been implemented yet")]
            public void CreateFrom(DataRow item)
            {
                throw new NotImplementedException();
            }
        }

        #endregion
        #region Public methods
        /// <summary>
        /// Dispatches on CreateMode and turns each (document number, supplier number) pair from the
        /// chosen builder into a response item. If creation fails partway in mode 0, bookings
        /// already stored for earlier suppliers are not listed: the catch returns only the error.
        /// </summary>
        internal CreateBookingResponse CreateBookings(CreateBookingRequest req)
        {
            CreateBookingResponse res = new CreateBookingResponse { ErrorMessage = string.Empty, State = ErrorState.OK };


            try
            {
                // The private builders run while this controller is open and do not open one
                // themselves, so it must be opened before the switch.
                using (VismaController visma = new VismaController(true))
                {

                    var _bookings = new List<Tuple<long, string>>();
                    switch (req.CreateMode)
                    {
                        case 0:
                            _bookings = CreateBookingByArticleMainSupplier(req);
                            break;
                        case 1:
                            _bookings = CreateBookingForSingleSupplier(req);
                            break;
                        // Any CreateMode other than 0 or 1 throws here, and the catch below turns
                        // it into a General error response.
                        default:
                            throw new NotImplementedException("Not implemented");
                    }

                    // A new response is built on success, so Success = true appears only on this
                    // path. The outer res object is used only for errors.
                    var _res = new CreateBookingResponse { Success = true, ErrorMessage = "", State = ErrorState.OK };
                    _res.Items = _bookings.Select(w => {
                        return new LogistikService.CreateBookingResponseItem
                        {
                            BookingNo = w.Item1,
                            SupplierNo = w.Item2
                        };
                    }).ToArray();

                    return _res;
                }
            }
            catch (Exception ex)
            {
                res.ErrorMessage = ex.Message;
                res.State = ErrorState.General;
            }
            return res;
        }

        /// <summary>
        /// Finds one row of an open booking that matches the scanned identifiers and returns its
        /// quantities plus the article's names.
        /// </summary>
        internal GetBookingRowForResponse GetBookingRowFor(GetBookingRowForRequest req)
        {
            GetBookingRowForResponse res = new GetBookingRowForResponse { ErrorMessage = string.Empty, State = ErrorState.OK };

            try
            {
                using (VismaController visma = new VismaController(true))
                {
                    using (var mBooking = new BELNOLIO.Adk.Models.Booking())
                    {
                        // The booking number is looked up on ADK_INDEX4A. The explicit Delivered
                        // and Printed checks below still reject bookings that the index lookup
                        // returns.
                        mBooking.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ADK_INDEX4A;
                        if (false == mBooking.AdkNavFind(req.BookingNo.ToString(), true, true))
                            throw new Exception(string.Format("Booking not found among printed non finished bookings: {0}", req.BookingNo));

                        if (mBooking.Delivered)
                            throw new Exception("Booking delivered");
                        if (false == mBooking.Printed)
                            throw new Exception("Booking not printed");

                        // The rows must be loaded before the searches below, which read
                        // mBooking.rows.
                        mBooking.LoadRows();

                        BELNOLIO.Adk.Models.BookingRow _bookingRow = null;

                        //Find on supplier article number
                        if (!string.IsNullOrWhiteSpace(req.SupplierArticleNo))
                        {
                            // Matching runs in a fixed order: supplier article number first, then
                            // barcode, then article number. A later key is tried only when the
                            // earlier ones found nothing or were blank. Within a key, the first
                            // row in booking order wins.
                            _bookingRow = mBooking.rows.ToList().FirstOrDefault(w => { return w.Supplier_article_number == req.SupplierArticleNo; });
                        }

                        if (_bookingRow == null && !string.IsNullOrWhiteSpace(req.Barcode))
                        {
                            _bookingRow = mBooking.rows.ToList().FirstOrDefault(w => { return w.Bar_code == req.Barcode; });
                        }

                        if (_bookingRow == null && !string.IsNullOrWhiteSpace(req.ArticleNo))
                        {
                            _bookingRow = mBooking.rows.ToList().FirstOrDefault(w => { return w.Article_number == req.ArticleNo; });
                        }

                        // If all three keys are blank or none of them matches, the request fails
                        // with this message.
                        if (_bookingRow == null)
                            throw new Exception("Article cound not be found on booking");


                        //Set Result Info
                        res.BookingNo = Convert.ToInt32(mBooking.Document_number);
                        // Quantities are converted to decimal for the response. QuantityExpected
                        // is reported as the remaining quantity; for example, ordered 10 with 4
                        // delivered reports whatever QuantityExpected holds, not a value computed
                        // here.
                        res.SupplierNo = mBooking.Supplier_number;
                        res.BookingRowNo = Convert.ToInt32(_bookingRow.Rownumber);
                        res.ArticleNo = _bookingRow.Article_number;
                        res.Barcode = _bookingRow.Bar_code;
                        res.SupplierArticleNo = _bookingRow.Supplier_article_number;
                        res.QuantityDelivered = Convert.ToDecimal(_bookingRow.QuantityDelivered);
                        res.QuantityOriginal = Convert.ToDecimal(_bookingRow.QuantityOrdered);
                        res.QuantityRemaining = Convert.ToDecimal(_bookingRow.QuantityExpected);


                        // Rows without an article number (such as text rows matched by barcode)
                        // skip the name lookup. A row whose article is missing from the register
                        // fails the whole request.
                        if (!string.IsNullOrWhiteSpace(res.ArticleNo))
                        {
                            using (var mArticle = new BELNOLIO.Adk.Models.Article())
                            {
                                if (false == mArticle.AdkNavFind(_bookingRow.Article_number, true, true))
                                    throw new Exception(string.Format("Cannot find article {0}", _bookingRow.Article_number));

                                res.ArticleShortname = mArticle.Short_name;
                                res.ArticleName = mArticle.Name;
                                res.ArticleName2 = mArticle.Name_x;


                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                res.ErrorMessage = ex.Message;
                res.State = ErrorState.General;
            }

            return res;
        }

        /// <summary>
        /// Runs the search SQL built by GetBookingsHelper and maps each result row to an item,
        /// stopping at the hit cap. TotalCount always holds the full number of rows returned.
        /// </summary>
        internal GetBookingsResponse GetBookings(GetBookingsRequest req)
        {
            var _resp = new GetBookingsResponse { ErrorMessage = string.Empty, SearchMessage = "", HitCount = 0, State = ErrorState.OK, Success = true, TotalCount = 0 };

            try
            {
                var _searchfield = (GetBookingsHelper.GetBookingsSearchFields)req.SearchField;
                // A specific search field with a blank SearchValue falls back to the All query, so
                // an empty search lists everything instead of matching an empty value.
                if (_searchfield != GetBookingsHelper.GetBookingsSearchFields.TGetBookingsSearchFields_All && string.IsNullOrWhiteSpace(req.SearchValue))
                    _searchfield = GetBookingsHelper.GetBookingsSearchFields.TGetBookingsSearchFields_All;


                var _sql = GetBookingsHelper.GetQuery(_searchfield);

                using (var dt = new System.Data.DataTable())
                {
                    using (var SQLHelper = AdkUtils.GetSQLHelper(true))
                    {
                        var param = GetBookingsHelper.GetParameters(_searchfield, req.SearchValue);

                        using (var Cmd = new OdbcCommand(_sql, SQLHelper.Connection))
                        {
                            // Parameters are added only when the helper returns some; the All
                            // query may have none.
                            if (param.Count > 0)
                                Cmd.Parameters.AddRange(param.ToArray());

                            using (OdbcDataAdapter da = new OdbcDataAdapter(Cmd))
                            {
                                dt.TableName = "Orders";
                                da.Fill(dt);
                            }
                        }
                    }

                    _resp.TotalCount = dt.Rows.Count;
                    _resp.HitCount = 0;

                    var _count = (Settings.LogistikSettings.AntalSokTraffarBestallningar == 0) ? 500 : (int)Settings.LogistikSettings.AntalSokTraffarBestallningar;

                    // With no rows, the response returns with HitCount and TotalCount both 0 and
                    // no SearchMessage.
                    if (dt.Rows.Count == 0)
                        return _resp;

                    for (var i = 0; i < dt.Rows.Count; i++)
                    {
                        var it = dt.Rows[i];


                        // The check runs before each row is added. With a cap of 500, rows 1 to
                        // 500 are added, and at row 501 (Items.Count is 500, so 1 + 500 > 500) the
                        // loop stops. It then sets SearchMessage and HitCount = 500 while
                        // TotalCount keeps the full count.
                        if (-1 != _count && (1 + _resp.Items.Count) > _count)
                        {
                            _resp.SearchMessage = "Delresultat";
                            _resp.HitCount = _count;
                            break;
                        }

                        var newItem = new GetBookingsResponseItem();

                        newItem.BookingNo = Convert.ToInt32(it["bstnr"]);
                        // Null dates become DateTime.MinValue, and null text columns become empty
                        // strings. Text values are trimmed.
                        newItem.BookingDate = it["bestdat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(it["bestdat"]);
                        newItem.DeliveryDate = it["levdat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(it["levdat"]);

                        newItem.SupplierOrderNo = it["levordnr"] == DBNull.Value ? "" : it["levordnr"].ToString();
                        newItem.SupplierName = (it["namn"] == DBNull.Value ? string.Empty : it["namn"].ToString()).Trim();
                        newItem.SupplierNo = (it["levnr"] == DBNull.Value ? string.Empty : it["levnr"].ToString()).Trim();
                        newItem.SupplierOrderNo = (it["levordnr"] == DBNull.Value ? string.Empty : it["levordnr"].ToString()).Trim();

                        _resp.Items.Add(newItem);
                    }

                    // This also covers a loop that ran to the end without reaching the cap; the
                    // early break has already set HitCount to the same value.
                    _resp.HitCount = _resp.Items.Count();
                }

                return _resp;
            }
            catch (Exception ex)
            {
                logger.Error("Failed to GetBookings", ex);
                _resp.State = ErrorState.General;
                _resp.ErrorMessage = ex.Message;
                _resp.Success = false;
            }

            return _resp;
        }

        /// <summary>
        /// Returns a booking's header and its open article rows, adding each row's article names
        /// from the Article register.
        /// </summary>
        internal GetSingleBookingResponse GetSingleBooking(GetSingleBookingRequest req)
        {
            GetSingleBookingResponse res = new GetSingleBookingResponse { ErrorMessage = string.Empty, State = ErrorState.OK };

            try
            {
                using (VismaController visma = new VismaController(true))
                {
                    using (var mBooking = new BELNOLIO.Adk.Models.Booking())
                    {
                        // Unlike GetBookingRowFor, this lookup uses ADK_INDEX5 and does not check
                        // the delivered or printed state.
                        mBooking.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ADK_INDEX5;
                        if (false == mBooking.AdkNavFind(req.BookingNo.ToString(), true, true))
                            throw new Exception(string.Format("Booking not found: {0}", req.BookingNo));

                        // The header fields are set before the rows are read. A later failure
                        // therefore returns them filled, with State General and Items left unset.
                        res.BookingNo = mBooking.Document_number;
                        res.SupplierNo = mBooking.Supplier_number;
                        res.SupplierName = mBooking.Supplier_name;
                        res.SupplierOrderNo = mBooking.Supplier_order_number;
                        res.OurReference = mBooking.Our_reference;
                        res.ContractNo = mBooking.Contractnr;
                        res.BookingDate = mBooking.Date;
                        res.DeliveryDate = mBooking.Delivery_date;

                        // Rows are loaded only after the header is copied, and they must be loaded
                        // before rows is read below.
                        mBooking.LoadRows();

                        var _items = new List<GetSingleBookingResponseRow>();

                        for (int i = 0; i < mBooking.rows.Count(); i++)
                        {
                            var _it = mBooking.rows[i];

                            // Three kinds of row are left out: rows without an article number,
                            // text rows (type "T"), and rows with nothing left to receive
                            // (QuantityExpected 0).
                            if (string.IsNullOrWhiteSpace(_it.Article_number))
                                continue;
                            if ("T" == _it.Type_of_row)
                                continue;
                            if (_it.QuantityExpected == 0)
                                continue;

                            var _x = new GetSingleBookingResponseRow();

                            using (var mArticle = new BELNOLIO.Adk.Models.Article())
                            {
                                // A single missing article aborts the whole response, so no
                                // partial row list is returned.
                                if (false == mArticle.AdkNavFind(_it.Article_number, true, true))
                                    throw new Exception(string.Format("Cannot find article {0}", _it.Article_number));

                                _x.RowNo = Convert.ToInt32( _it.Rownumber);
                                _x.ArticleNo = _it.Article_number;
                                _x.BarCode = _it.Bar_code;
                                _x.SupplierArticleNo = _it.Supplier_article_number;
                                _x.QuantityOrdered = _it.QuantityOrdered;
                                _x.QuantityExpected = _it.QuantityExpected;
                                _x.QuantityDelivered = _it.QuantityDelivered;
                                _x.UnitCode = _it.Unit;
                                _x.DeliveryDate = _it.Date2;
                                _x.Text = _it.Text;
                                _x.Shortname = mArticle.Short_name;
                                _x.ArticleName = mArticle.Name;
                                _x.ArticleName2 = mArticle.Name_x;

                                _items.Add(_x);

                            }
                        }
                        // Items is assigned only after every row has been processed.
                        res.Items = _items.ToArray();


                    }
                }
            }
            catch (Exception ex)
            {
                res.ErrorMessage = ex.Message;
                res.State = ErrorState.General;
            }

            return res;
        }
        internal SearchBookingResponse SearchBooking(SearchBookingRequest req)
        {
            throw new NotImplementedException("SearchBooking is not yet implemented (since delphi time)");
        }
        #endregion
        #region Private methods
        /// <summary>
        /// Builds one booking for each main supplier of the requested articles. For example,
        /// articles A and C from supplier S1 and B from S2 give a booking for S1 with rows A and C
        /// and a booking for S2 with row B. The method returns each booking's document number with
        /// its supplier number.
        /// </summary>
        private static List<Tuple<long, string>> CreateBookingByArticleMainSupplier(CreateBookingRequest req)
        {
            var _res = new List<Tuple<long, string>>();

            // Only distinct, non-blank article numbers are looked up. Items without an article
            // number never reach any booking, so text rows are included only if they carry an
            // article number.
            var _SupplierGroups = ArticleHelper<ArticleMainSupplier>.Get(
                req.Items.Where(w => { return !string.IsNullOrWhiteSpace(w.ArticleNo); })
                .Select(r => { return r.ArticleNo; })
                .Distinct()
                .ToArray()
                ).GroupBy(w => { return w.SupplierNo; });

            //LOOP per supplier
            foreach (var supplier in _SupplierGroups)
            {
                // ToDictionary throws if a group contains the same article number twice, and that
                // exception fails the whole request.
                var supplierlist = supplier.ToDictionary(w => { return w.ArticleNo; });

                // Rows are sorted by article number, so booking row order does not follow request
                // order. Request items that repeat an article are all kept.
                var _rows = req.Items
                    .Where(w => { return w.ArticleNo != null && supplierlist.ContainsKey(w.ArticleNo); })
                    .Select(q => { return q; })
                    .OrderBy(w => { return w.ArticleNo; })
                    .ToArray();

                using (var mBooking = new BELNOLIO.Adk.Models.Booking())
                {
                    // AddRows followed by LoadRows creates exactly one row for each element of
                    // _rows, so rows[i] below exists for every index.
                    mBooking.AddRows(_rows.Count());
                    mBooking.LoadRows();

                    // The supplier number comes from the group key, not from the request.
                    mBooking.Supplier_number = supplier.Key;
                    // Only the delivery address comes from the request; no invoice address is
                    // applied in this mode.
                    SetAlternativeDeliveryAddress(mBooking, req);

                    int i = 0;
                    foreach (var it in _rows)
                    {
                        var _row = mBooking.rows[i];

                        // RowType 1 becomes a text row. Every other value is written as an article
                        // row.
                        if (it.RowType == 1)
                        {//Text
                            _row.Type_of_row = "T";
                            _row.Text = it.Text;
                        }
                        else
                        {//RowType == 0 

                            _row.Article_number = it.ArticleNo;
                            _row.Quantity1 = it.QuantityOrdered;

                            if (!string.IsNullOrWhiteSpace(it.UnitCode))
                                _row.Unit = it.UnitCode;
                            if (!string.IsNullOrWhiteSpace(it.Text))
                                _row.Text = it.Text;
                            

                        }

                        i += 1;
                    }

                    // Document_number is read only after AddRecord has stored the booking, both
                    // for the result and for SetPrinted.
                    mBooking.AddRecord();
                    _res.Add(new Tuple<long, string>(mBooking.Document_number, supplier.Key));

                    try
                    {
                        // A failure to mark the booking printed is only logged. The booking is
                        // still returned as created.
                        switch (Settings.LogistikSettings.BOOKING_SET_PRINTED_MODE)
                        {
                            case LogistikLib.Logistik2sConfig.BookingSetPrintedModes.Never:
                                break;
                            case LogistikLib.Logistik2sConfig.BookingSetPrintedModes.Always:
                                BELNOLIO.Adk.Models.Booking.SetPrinted(mBooking.Document_number, true);
                                break;
                            // Any other stored mode throws here and lands in the catch below. The
                            // booking stays created but is not marked printed.
                            default:
                                throw new Exception("Not implemented "+Settings.LogistikSettings.BOOKING_SET_PRINTED_MODE.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Failed to set printed on booking " + mBooking.Document_number.ToString(), ex);
                    }
                }
            }

            

            return _res;
        }

        /// <summary>
        /// Copies all six delivery fields, including blank ones, but only when the request flags
        /// the address as modified and provides it. Otherwise the booking keeps its defaults.
        /// </summary>
        private static void SetAlternativeDeliveryAddress(BELNOLIO.Adk.Models.Booking b, CreateBookingRequest req)
        {
            if (req.DeliveryAddressModified && req.DeliveryAddress!=null) {
                b.Delivery_mailing_address1 = req.DeliveryAddress.Address1;
                b.Delivery_mailing_address2 = req.DeliveryAddress.Address2;
                b.Delivery_zipcode = req.DeliveryAddress.ZipCode;
                b.Delivery_city = req.DeliveryAddress.City;
                b.Delivery_code_of_country = req.DeliveryAddress.CountryCode;
                b.Delivery_country = req.DeliveryAddress.Country;
            }
        }

        /// <summary>
        /// Creates one booking from the request header and every item in request order, and returns
        /// its document number and stored supplier number.
        /// </summary>
        private List<Tuple<long, string>> CreateBookingForSingleSupplier(CreateBookingRequest req)
        {
 
            var _res = new List<Tuple<long, string>>();
            using (BELNOLIO.Adk.Models.Booking mBooking = new BELNOLIO.Adk.Models.Booking())
            {
                // One row is added for every item, text rows included, so row i corresponds to
                // item i.
                mBooking.AddRows(req.Items.Count());
                mBooking.LoadRows();
                
                if(req.SupplierNo!=string.Empty)
                    mBooking.Supplier_number = req.SupplierNo;

                mBooking.Supplier_order_number = req.SupplierOrderNo;
                mBooking.Date = req.BookingDate;
                mBooking.Our_reference = req.OurReference;
                mBooking.Supplier_reference = req.YourReference;

                // The supplier name is overwritten only when it is non-blank. The four address
                // parts are written together only when at least one of them is non-blank, and
                // blank parts then clear their fields. Country and country code are set only when
                // provided.
                if (req.InvoiceAddress != null)
                {
                    if (!string.IsNullOrWhiteSpace(req.InvoiceAddress.Name))
                        mBooking.Supplier_name = req.InvoiceAddress.Name;

                    if (!string.IsNullOrWhiteSpace(req.InvoiceAddress.Address1 + req.InvoiceAddress.Address2 + req.InvoiceAddress.ZipCode + req.InvoiceAddress.City))
                    {
                        mBooking.Mailing_address = req.InvoiceAddress.Address1;
                        mBooking.Mailing_address2 = req.InvoiceAddress.Address2;
                        mBooking.Zipcode = req.InvoiceAddress.ZipCode;
                        mBooking.City = req.InvoiceAddress.City;


                        if (!string.IsNullOrWhiteSpace(req.InvoiceAddress.Country))
                            mBooking.Country = req.InvoiceAddress.Country;

                        if (!string.IsNullOrWhiteSpace(req.InvoiceAddress.CountryCode))
                            mBooking.Code_of_country = req.InvoiceAddress.CountryCode;
                    }
                }

                // The delivery address is applied after the invoice fields, under the same
                // conditions as in the main-supplier mode.
                SetAlternativeDeliveryAddress(mBooking, req);

                int i = 0;
                foreach (var it in req.Items)
                {
                    var _row = mBooking.rows[i];

                    if (it.RowType == 1)
                    {//Text
                        _row.Type_of_row = "T";
                        _row.Text = it.Text;
                    }
                    else
                    {//RowType == 0 

                        _row.Article_number =  it.ArticleNo;
                        _row.Quantity1 = it.QuantityOrdered;

                        if (!string.IsNullOrWhiteSpace(it.UnitCode))
                            _row.Unit = it.UnitCode;
                        if (!string.IsNullOrWhiteSpace(it.Text))
                            _row.Text = it.Text;
                        

                    }

                    i += 1;
                }

                mBooking.AddRecord();
                // The supplier number is read back from the stored booking, so it reflects what
                // was saved rather than the raw request value.
                _res.Add(new Tuple<long, string>(mBooking.Document_number, mBooking.Supplier_number));

                try
                {
                    // This works the same as the main-supplier mode: an unhandled mode or a
                    // SetPrinted failure is logged, and the booking is kept.
                    switch (Settings.LogistikSettings.BOOKING_SET_PRINTED_MODE)
                    {
                        case LogistikLib.Logistik2sConfig.BookingSetPrintedModes.Never:
                            break;
                        case LogistikLib.Logistik2sConfig.BookingSetPrintedModes.Always:
                            BELNOLIO.Adk.Models.Booking.SetPrinted(mBooking.Document_number, true);
                            break;
                        default:
                            throw new Exception("Not implemented " + Settings.LogistikSettings.BOOKING_SET_PRINTED_MODE.ToString());
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("Failed to set printed on booking " + mBooking.Document_number.ToString(), ex);
                }                
            }

            return _res;
        }
        #endregion
    }
}
