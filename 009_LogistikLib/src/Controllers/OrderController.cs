/*
 * Answers order requests for picking and delivery. It lists candidate orders with an ODBC query,
 * loads one order as a picklist or delivery view, writes picked or delivered quantities back
 * through the Adk order model, changes dispatcher and way of delivery, and reads or stores
 * signature files. Each order method opens its own AdkUtils session, finds the order by number,
 * and turns any exception into a response with State General and the message; StoreSignature
 * rethrows instead. GetSinglePicklist and GetDeliveryOrder can write a lock text into
 * Local_remark, which ReportPicklist and CancelPicklistOrder clear. Writes to an order clear its
 * printed flags first and set them back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonsLib.Helpers;
using LogistikService;
using static LogistikLib.Logistik2sConfig;
using systemPaths = System.IO.Path;

using LogistikLib.Helpers;
using BELNOLIO.Adk.Models;
using System.Data;
using BELNOLIO.Adk;
using LogistikLib.Models;
using System.Data.Odbc;

using VismaController = BELNOLIO.Adk.AdkUtils;
using LogistikLib.Models.Settings;

namespace LogistikLib.Controllers
{
    /// <summary>
    /// Has no instance state: the only field is the static logger and the constructor does nothing,
    /// so an instance serves only to reach the instance methods.
    /// </summary>
    internal class OrderController
    {
        public OrderController()
        { }

        /// <summary>
        /// Returns the stored signature bytes for a document. It returns null both when no file
        /// exists at the path SignatureHelper builds from DocumentNo and when reading fails, so a
        /// caller cannot tell the two apart from the result; read errors show only in the log.
        /// </summary>
        internal static byte[] GetSignature(GetSignatureRequest req)
        {
            String p = SignatureHelper.GetPath(req.DocumentNo);
            if (!System.IO.File.Exists(p))
                return null;
            try
            {
                return System.IO.File.ReadAllBytes(p);
            }
            catch (Exception e)
            {
                logger.Error(String.Format("Failed to read data from file {0} ", p), e);
                return null;
            }
        }

        /// <summary>
        /// Writes the request's signature bytes to the file for its DocumentNo. A null request
        /// throws before the try and is not logged. A null or empty Data array returns without
        /// touching any file. Any other failure is logged and rethrown, so unlike the order methods
        /// the caller gets the exception rather than an error response.
        /// </summary>
        internal static void StoreSignature(StoreSignatureRequest req)
        {
            if (req == null)
                throw new ArgumentNullException("req");
            try
            {
                if ((req.Data?.Length ?? 0) == 0)
                    return;

                // The bytes are wrapped in a stream for SignatureHelper.StoreSignature, and the
                // using disposes the stream once that call returns.
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(req.Data))
                {
                    var path = CommonsLib.Helpers.SignatureHelper.GetPath(req.DocumentNo);

                    SignatureHelper.StoreSignature(path, ms);
                }
            }
            catch (Exception e)
            {
                logger.Error("Failed to store signature", e);
                throw;
            }
        }

        /// <summary>
        /// Releases the picking lock by blanking the order's Local_remark, which also loses
        /// anything else the remark held. Every mode except LockDisabled clears it, while
        /// GetDeliveryOrder and GetSinglePicklist write the lock only under LockEnabled.
        /// </summary>
        internal CancelPicklistOrderResponse CancelPicklistOrder(CancelPicklistOrderRequest req)
        {
            CancelPicklistOrderResponse res = new CancelPicklistOrderResponse()
            {
                ErrorMessage = string.Empty,
                State = ErrorState.OK
            };
            try
            {
                // With locking off nothing is read or written and the response stays OK, even for
                // an order number that does not exist.
                if (Settings.LogistikSettings.DISABLE_LOCK_USING_REMARK == DisableUseLocalRemarModes.LockDisabled)
                    return res;
                using (var controller = new VismaController(true))
                using (BELNOLIO.Adk.Models.Order order = new BELNOLIO.Adk.Models.Order())
                {
                    // The order number is looked up as text. A miss is raised as an exception so
                    // the catch below reports it with the number in ErrorMessage.
                    if (!order.AdkNavFind(req.OrderNo.ToString(), true, true))
                        throw new Exception(String.Format("Order not found: {0}", req.OrderNo));

                    order.Local_remark = string.Empty;
                    order.UpdateRecord();
                }
            }
            catch (Exception e)
            {
                logger.Error("Failed to cancel order", e);
                res.ErrorMessage = e.Message;
                res.State = ErrorState.General;
            }
            return res;
        }

        /// <summary>
        /// Builds the delivery view of one order: header fields, a suggested email address, one
        /// item per row that passes the filters, and optionally Header and Footer text. It refuses
        /// orders that fail the configured print-flag filter or are already delivered. Under
        /// LockEnabled it writes the lock text onto the order without first checking for an
        /// existing lock, as GetSinglePicklist does.
        /// </summary>
        internal GetDeliveryOrderResponse GetDeliveryOrder(GetDeliveryOrderRequest req)
        {
            GetDeliveryOrderResponse res = new GetDeliveryOrderResponse()
            {
                ErrorMessage = string.Empty,
                State = ErrorState.OK,
                Success = true
            };
            try
            {
                using (var controller = new VismaController(true))
                using (BELNOLIO.Adk.Models.Order cur = new BELNOLIO.Adk.Models.Order())
                {
                    if (!cur.AdkNavFind(req.OrderNo.ToString(), true, true))
                        throw new Exception(String.Format("Order not found: {0}", req.OrderNo));

                    //Filter
                    #region [order filters]
                    if (new Logistik2sConfig.DeliveryListFilterMode[] {
                        Logistik2sConfig.DeliveryListFilterMode.DeliveryNote,
                        Logistik2sConfig.DeliveryListFilterMode.DeliveryNotAndExtraDoc }.Contains(Settings.LogistikSettings.DELIVERY_LIST_FILTER))
                    {
                        //Order must have delivery note printed to be allowed for deliver.

                        if (!cur.Order_delivery_note_printed)
                            throw new Exception("Order has not delivery note printed set");

                    }
                    // DeliveryNotAndExtraDoc appears in both lists, so in that mode both flags
                    // must be set. DeliveryNote needs only the delivery note flag, Extradocument
                    // only the extra document flag, and any other mode skips both checks.
                    if (
                       new Logistik2sConfig.DeliveryListFilterMode[] {
                           Logistik2sConfig.DeliveryListFilterMode.Extradocument,
                           Logistik2sConfig.DeliveryListFilterMode.DeliveryNotAndExtraDoc
                       }.Contains(Settings.LogistikSettings.DELIVERY_LIST_FILTER))
                    {
                        // Order must have extra document printed to be allowed for deliver
                        if (!cur.Extra_document_printed)
                            throw new Exception("Order has not extra document printed set");
                    }

                    // Delivered orders are refused in every filter mode.
                    if (cur.Order_delivered)
                        throw new Exception("Order is delivered");
                    #endregion

                    res.OrderNo = cur.Document_number;
                    res.DeliveryDate = cur.DeliveryDate;
                    res.CustomerNo = cur.Customer_number;
                    res.Name = cur.Customer_name;
                    res.TotalAmount = cur.Total_amount;
                    res.Currency = cur.Currency_code;
                    res.Dispatcher = cur.Dispatcher;
                    res.YourRef = cur.Customer_reference_name;
                    res.WayOfDelivery = cur.Code_of_way_of_delivery;

                    // Rows are loaded after the header fields are copied; cur.rows is read only
                    // after this call.
                    cur.LoadRows();

                    using (BELNOLIO.Adk.Models.Customer kund = new BELNOLIO.Adk.Models.Customer())
                    {
                        // Läs kund för mailadr
                        if (!kund.AdkNavFind(cur.Customer_number, true, true))
                            throw new Exception("Ingen kund på order");

                        res.CustomerEmail = kund.Email;  // Suggest

                        // RefFlj_typ chooses where the suggested address comes from. An empty type
                        // takes the customer's own email. K looks for a contact whose Sign equals
                        // the customer's RefFlj_id, and E for one whose Sign equals the order's
                        // Customer_reference_sign; both compare after upper-casing, with null read
                        // as empty. With no matching contact, or with any other type,
                        // SuggestedEmail is not assigned here, while CustomerEmail still holds the
                        // customer's email.
                        switch (kund.RefFlj_typ)
                        {
                            case "":
                                res.SuggestedEmail = kund.Email;
                                break;

                            case "K":   // Vi ska email kundsign i flaggan
                                // FirstOrDefault takes the first matching contact, so when two
                                // contacts share a sign, the order returned by GetContactsFor
                                // decides which email is used.
                                var k = BeltaVex.Helpers.ContactHelper<BeltaVex.Helpers.ContactLMFull>.GetContactsFor(kund.Number).FirstOrDefault(w => (w.Sign ?? string.Empty).ToUpper() == (kund.RefFlj_id ?? string.Empty).ToUpper());

                                if (k != null)
                                    res.SuggestedEmail = k.Email ?? string.Empty;

                                break;

                            case "E":  // Kundsign på order
                                var s = BeltaVex.Helpers.ContactHelper<BeltaVex.Helpers.ContactLMFull>.GetContactsFor(kund.Number).FirstOrDefault(w => (w.Sign ?? string.Empty).ToUpper() == (cur.Customer_reference_sign ?? string.Empty).ToUpper()); // Samma
                                if (s != null)
                                    res.SuggestedEmail = s.Email ?? string.Empty;
                                break;
                        }

                    }

                    // Rows are walked in their stored order, so res.Items follows the order's row
                    // sequence, and BuildTextRows later walks the same sequence.
                    for (int i = 0; i < cur.rows.Count(); i++)
                    {
                        var row = cur.rows[i];
                        // In Always mode text rows are left out of the item list; BuildTextRows attaches them below.
                        if (row.Type_of_row == "T" && Settings.LogistikSettings.GUI_ORDER_TEXTROWS_METHOD == TextrowsModes.Always)
                            continue;

                        GetDeliveryOrderResponseItem item = new GetDeliveryOrderResponseItem();
                        // A row counts as text either by type T or by having a blank article
                        // number, and only RowType, Text and RowNo are filled for it. Type T rows
                        // reach this point only outside Always mode; rows with a blank article
                        // number reach it in every mode.
                        if (@"T" == row.Type_of_row)
                        {
                            item.RowType = DeliveryRowTypes.text;
                        }
                        else if (String.IsNullOrWhiteSpace(row.Article_number))
                        {
                            item.RowType = DeliveryRowTypes.text;
                        }
                        else
                        {
                            // Under DISABLE_ORDER_SKIP_NO_QUANT Yes, article rows with nothing
                            // delivered are dropped. With the setting No they are listed with
                            // QuantityDelivered 0. The comparison is exact, so a row with 0.001
                            // delivered is kept.
                            if (row.QuantityDelivered == 0 && Settings.LogistikSettings.DISABLE_ORDER_SKIP_NO_QUANT == DisableOrderRowsWhenNoQty.Yes)
                                continue;

                            item.RowType = DeliveryRowTypes.Article;
                            item.ArticleNo = row.Article_number;
                            item.Barcode = row.Bar_code;
                            item.QuantityDelivered = row.QuantityDelivered;
                            item.QuantityOrdered = row.QuantityOrdered;
                            item.Unit = row.Unit;

                            // StructureArticleMode is 0 for a plain article, 1 when the row is a
                            // package and 2 when it is a structure row. Package is tested first,
                            // so a row flagged as both gets 1.
                            item.StructureArticleMode = 0;
                            using (Article a = new Article())
                            {
                                // Each article row costs one article lookup. An article number
                                // missing from the register aborts the whole response, not only
                                // that row.
                                if (!a.AdkNavFind(row.Article_number, true, true))
                                    throw new Exception("Failed to find article: " + row.Article_number);

                                item.StockPlace = a.Place_in_stock;
                                item.Remark1 = a.Remark1;
                                item.Remark2 = a.Remark2;
                                item.Weight = a.Weight;
                                item.Volume = a.Volume;

                                if (row.Package)
                                {
                                    item.StructureArticleMode = 1;
                                }
                                else if (row.Structure)
                                {
                                    item.StructureArticleMode = 2;
                                }
                            }
                        }

                        item.Text = row.Text;
                        item.RowNo = row.Rownumber;
                        res.Items.Add(item);
                    }

                    // In Memo mode a non-blank Local_remark becomes the first Header line, added
                    // before BuildTextRows appends any leading text rows. Once the lock below has
                    // been written, the remark holds the lock text, and a later call of this
                    // method shows that text here instead.
                    if (Settings.LogistikSettings.ORDER_INSTRUCTION_FIELD == Logistik2sConfig.OrderInstructionFields.Memo && !String.IsNullOrWhiteSpace(cur.Local_remark))
                        res.Header.Add(cur.Local_remark);

                    // Always mode moves text rows out of the item list into Header, per-item
                    // ConnectedTextLines and Footer. The first article row number marks where
                    // footer text may begin.
                    if (Settings.LogistikSettings.GUI_ORDER_TEXTROWS_METHOD == Logistik2sConfig.TextrowsModes.Always)
                    {
                        int firstRowIndex = FindFirstArticleRowIndex(cur);
                        this.BuildTextRows(res, cur, firstRowIndex);
                    }

                    //Lock order
                    if (Settings.LogistikSettings.DISABLE_LOCK_USING_REMARK == Logistik2sConfig.DisableUseLocalRemarModes.LockEnabled)
                    {
                        // The order is found again by its own document number before the remark is
                        // changed and saved.
                        cur.AdkNavFind(cur.Document_number.ToString(), true, true);
                        cur.Local_remark = "Plockas av handdator";
                        cur.UpdateRecord();
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("Failed to GetOrdersForPickRequest", e);
                res.State = ErrorState.General;
                res.ErrorMessage = e.Message;
            }
            return res;
        }

        /// <summary>
        /// Lists orders for delivery from one ODBC query whose text and parameters
        /// GetOrdersForDeliveryHelper builds from the request. TotalCount is the number of rows the
        /// query returned. HitCount is the number of items sent back, which is smaller when the
        /// read limit cuts the list.
        /// </summary>
        internal GetOrdersForDeliveryResponse GetOrdersForDelivery(GetOrdersForDeliveryRequest req)
        {
            GetOrdersForDeliveryResponse res = new GetOrdersForDeliveryResponse()
            {
                ErrorMessage = string.Empty,
                Items = new List<GetOrdersForDeliveryResponseItem>(),
                SearchMessage = "",
                HitCount = 0,
                State = ErrorState.OK,
                Success = true,
                TotalCount = 0
            };
            try
            {
                //Filter
                var querystring = GetOrdersForDeliveryHelper.GetQuery(req);
                DataTable dt = new DataTable();
                // The connection comes from AdkUtils.GetSQLHelper and is disposed once the table
                // is filled. Rows are then read from the in-memory DataTable, so the whole result
                // is held in memory even when only the read limit is returned.
                using (var connection = BELNOLIO.Adk.AdkUtils.GetSQLHelper(true))
                {
                    var sqlparams = GetOrdersForDeliveryHelper.GetParameters(req);
                    using (var cmd = new OdbcCommand(querystring, connection.Connection))
                    {
                        // Parameters are added only when the helper returned some. ODBC parameters
                        // are positional, so the query text and the parameter list must agree in
                        // count and order.
                        if (sqlparams.Count > 0)
                            cmd.Parameters.AddRange(sqlparams.ToArray());

                        using (var adapter = new OdbcDataAdapter(cmd))
                        {
                            dt.TableName = "Orders";
                            adapter.Fill(dt);
                        }
                    }
                }

                res.TotalCount = dt.Rows.Count;
                res.HitCount = 0;


                // An ORDER_MAX_COUNT of 0 means the default of 500, and -1 means no limit; any
                // other value is the cap. For a negative value other than -1 the first test below
                // already fails, so no items are returned and the result is marked as partial.
                var readLimit = Settings.LogistikSettings.ORDER_MAX_COUNT == 0 ? 500 : Settings.LogistikSettings.ORDER_MAX_COUNT;

                // An empty result returns here with zero counts and the OK state.
                if (dt.Rows.Count == 0)
                    return res;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    // The check runs before each add. With a limit of 500 and 620 rows the result
                    // has 500 items: the 501st row triggers the break with SearchMessage set. With
                    // exactly 500 rows the loop ends normally and no message is set.
                    if (readLimit != -1 && (1 + res.Items.Count) > readLimit)
                    {
                        res.SearchMessage = "Delresultat";
                        res.HitCount = readLimit;
                        break;
                    }

                    GetOrdersForDeliveryResponseItem l = new GetOrdersForDeliveryResponseItem();
                    // doknr is converted without a DBNull check, so every row must carry it; a row
                    // without it throws and the whole list fails with State General. The other
                    // columns fall back to empty text, DateTime.MinValue or 0.0, and text values
                    // are trimmed.
                    l.OrderNo = Convert.ToInt32(row["doknr"]);
                    l.CustomerNo = (row["kundnr"] == DBNull.Value ? string.Empty : row["kundnr"].ToString()).Trim();
                    l.CustomerName = (row["namn"] == DBNull.Value ? string.Empty : row["namn"].ToString()).Trim();
                    l.DeliveryDate = row["datum2"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["datum2"]);
                    l.TotalAmount = (row["totalt"] == DBNull.Value ? 0.0d : Convert.ToDouble(row["totalt"]));
                    l.Dispatcher = (row["speditor"] == DBNull.Value ? string.Empty : row["speditor"].ToString()).Trim();
                    l.WayOfDeliveryCode = (row["levsaett"] == DBNull.Value ? string.Empty : row["levsaett"].ToString()).Trim();

                    res.Items.Add(l);
                }

                // HitCount is set to the item count on both paths, overwriting the readLimit
                // written at the break. For a positive limit the two values are equal.
                res.HitCount = res.Items.Count();
            }
            catch (Exception e)
            {
                logger.Error("Failed to GetOrdersForDelivery", e);
                res.State = ErrorState.General;
                res.ErrorMessage = e.Message;
            }

            if (res == null || res.Items == null)
            {
                logger.Debug("Inget resultat för...");
            }
            return res;
        }

        /// <summary>
        /// Uses the same query, limit and mapping steps as GetOrdersForDelivery, but through
        /// GetOrdersForPickHelper, and each item also carries kontraktnr.
        /// </summary>
        internal GetOrdersForPickResponse GetOrdersForPick(GetOrdersForPickRequest req)
        {
            GetOrdersForPickResponse res = new GetOrdersForPickResponse()
            {
                ErrorMessage = string.Empty,
                Items = new List<GetOrdersForPickResponseItem>(),
                SearchMessage = "",
                HitCount = 0,
                State = ErrorState.OK,
                Success = true,
                TotalCount = 0
            };
            try
            {
                //Filter
                var querystring = GetOrdersForPickHelper.GetQuery(req);
                System.Data.DataTable dt = new System.Data.DataTable();
                using (var connection = BELNOLIO.Adk.AdkUtils.GetSQLHelper(true))
                {
                    var sqlparams = GetOrdersForPickHelper.GetParameters(req);
                    using (var cmd = new OdbcCommand(querystring, connection.Connection))
                    {
                        if (sqlparams.Count > 0)
                            cmd.Parameters.AddRange(sqlparams.ToArray());

                        using (var adapter = new OdbcDataAdapter(cmd))
                        {
                            dt.TableName = "Orders";
                            adapter.Fill(dt);
                        }
                    }
                }

                res.TotalCount = dt.Rows.Count;
                res.HitCount = 0;


                // The limit rule matches the delivery list: 0 means 500 and -1 means no limit.
                var readLimit = Settings.LogistikSettings.ORDER_MAX_COUNT == 0 ? 500 : Settings.LogistikSettings.ORDER_MAX_COUNT;

                if (dt.Rows.Count == 0)
                    return res;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    if (readLimit != -1 && (1 + res.Items.Count) > readLimit)
                    {
                        res.SearchMessage = "Delresultat";
                        res.HitCount = readLimit;
                        break;
                    }

                    GetOrdersForPickResponseItem l = new GetOrdersForPickResponseItem();
                    l.OrderNo = Convert.ToInt32(row["doknr"]);
                    l.CustomerNo = (row["kundnr"] == DBNull.Value ? string.Empty : row["kundnr"].ToString()).Trim();
                    l.CustomerName = (row["namn"] == DBNull.Value ? string.Empty : row["namn"].ToString()).Trim();
                    l.DeliveryDate = row["datum2"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["datum2"]);
                    l.TotalAmount = (row["totalt"] == DBNull.Value ? 0.0d : Convert.ToDouble(row["totalt"]));
                    l.Dispatcher = (row["speditor"] == DBNull.Value ? string.Empty : row["speditor"].ToString()).Trim();
                    l.WayOfDeliveryCode = (row["levsaett"] == DBNull.Value ? string.Empty : row["levsaett"].ToString()).Trim();
                    // ContractNo is the one field this list adds over the delivery list; a null
                    // kontraktnr becomes an empty string.
                    l.ContractNo = (row["kontraktnr"] == DBNull.Value ? string.Empty : row["kontraktnr"].ToString()).Trim();

                    res.Items.Add(l);
                }

                res.HitCount = res.Items.Count();
            }
            catch (Exception e)
            {
                logger.Error("Failed to GetOrdersForPickRequest", e);
                res.State = ErrorState.General;
                res.ErrorMessage = e.Message;
            }
            return res;
        }

        /// <summary>
        /// Loads one order as a picklist and, under LockEnabled, marks it as taken by writing the
        /// lock text into Local_remark. The order must have its pick flag set and must not be
        /// delivered; under LockEnabled it must not already carry the lock text. Each refusal comes
        /// back as State General with the message. ReportPicklist or CancelPicklistOrder clears the
        /// lock afterwards.
        /// </summary>
        internal GetSinglePicklistResponse GetSinglePicklist(GetSinglePicklistRequest req)
        {
            GetSinglePicklistResponse res = new GetSinglePicklistResponse()
            {
                ErrorMessage = string.Empty,
                State = ErrorState.OK,
            };
            try
            {
                using (var controller = new VismaController(true))
                {
                    List<GetSinglePicklistResponseItem> items = new List<GetSinglePicklistResponseItem>();
                    using (BELNOLIO.Adk.Models.Order cur = new BELNOLIO.Adk.Models.Order())
                    {
                        if (!cur.AdkNavFind(req.OrderNo.ToString(), true, true))
                            throw new Exception(String.Format("Order not found: {0}", req.OrderNo));

                        if (!cur.Order_pick_printed)
                            throw new Exception(String.Format("Plocklista är inte markerad"));

                        if (cur.Order_delivered)
                            throw new Exception(String.Format("Order is delivered {0}", req.OrderNo));

                        // The lock test is a substring match, so a remark that holds the lock text
                        // among other words also blocks the order.
                        if (Settings.LogistikSettings.DISABLE_LOCK_USING_REMARK == DisableUseLocalRemarModes.LockEnabled &&
                            cur.Local_remark.Contains("Plockas av handdator"))
                            throw new Exception(String.Format("Order is being picked by someone else {0}", req.OrderNo));

                        // Orderrad
                        res.OrderNo = cur.Document_number;
                        res.DeliveryDate = cur.DeliveryDate;
                        res.OrderDate = cur.OrderDate;
                        res.CustomerName = cur.Customer_name;
                        res.CustomerNo = cur.Customer_number;
                        res.Total = cur.Total_amount;
                        res.Dispatcher = cur.Dispatcher;
                        res.YourOrderNo = cur.Customer_order_number;
                        res.YourReference = cur.Customer_reference_name;
                        res.WayOfDeliveryCode = cur.Code_of_way_of_delivery;
                        //Rader

                        var textrowmethod = Settings.LogistikSettings.GUI_ORDER_TEXTROWS_METHOD;
                        // Rows are loaded only after every refusal check has passed.
                        cur.LoadRows();
                        for (int i = 0; i < cur.rows.Length; i++)
                        {
                            BELNOLIO.Adk.Models.OrderRow row = cur.rows[i];
                            // Non-article rows and rows without an article number count as text
                            // rows and are dropped in Always mode.
                            if (!row.IsArticleRow || string.IsNullOrWhiteSpace(row.Article_number))
                            {
                                //Text rows
                                if (textrowmethod == TextrowsModes.Always) continue;
                            }

                            // Article rows whose number is in Settings.NoPick, compared
                            // case-insensitively, are left out of the picklist. The null and count
                            // guards let a missing or empty NoPick list skip this filter.
                            if (Settings.NoPick != null && Settings.NoPick.Items != null &&
                                Settings.NoPick.Items.Count() > 0 && row.IsArticleRow && !string.IsNullOrWhiteSpace(row.Article_number) &&
                                Settings.NoPick.Items.Any(w => (w.ArticleNo ?? string.Empty).ToUpper() == (row.Article_number ?? string.Empty).ToUpper()))
                            {
                                continue;
                            }

                            // Here the setting value No drops article rows whose Quantity1 is
                            // exactly 0, while GetDeliveryOrder drops zero-delivered rows under
                            // Yes. The two methods read the same setting with opposite values.
                            if (Settings.LogistikSettings.DISABLE_ORDER_SKIP_NO_QUANT == DisableOrderRowsWhenNoQty.No && row.IsArticleRow && !string.IsNullOrWhiteSpace(row.Article_number) && 0 == row.Quantity1)
                                continue;

                            GetSinglePicklistResponseItem f = new GetSinglePicklistResponseItem();
                            if (row.IsArticleRow && !string.IsNullOrWhiteSpace(row.Article_number))
                            {
                                f.ArticleNo = row.Article_number;
                                f.Barcode = row.Bar_code;
                                // QuantityOrdered and QuantityDelivered are converted to decimal.
                                // Quantity is filled from QuantityDelivered as well, so it starts
                                // out equal to it.
                                f.QuantityOrdered = Convert.ToDecimal(row.QuantityOrdered);
                                f.QuantityDelivered = Convert.ToDecimal(row.QuantityDelivered);
                                f.Quantity = row.QuantityDelivered;
                                f.RowType = ArticleRowTypeTypes.Article;
                                f.UnitCode = row.Unit;
                                f.RowNo = row.Rownumber;
                                f.PriceEach = row.Price_each_current_currency;
                                f.Text = row.Text;
                                using (BELNOLIO.Adk.Models.Article article = new BELNOLIO.Adk.Models.Article())
                                {
                                    if (!article.AdkNavFind(row.Article_number, true, true))
                                        throw new Exception(string.Format("Article {0} is missing", row.Article_number));

                                    f.ArticleVolume = Convert.ToDecimal(article.Volume);
                                    f.ArticleWeight = Convert.ToDecimal(article.Weight);
                                    f.StockPlace = article.Place_in_stock;
                                    f.Remark1 = article.Remark1;
                                    f.Remark2 = article.Remark2;
                                    f.ArticleName = article.Name;
                                    f.ArticleName2 = article.Name_x;
                                    f.IsTextRow = false;
                                    // An article of type P marks the item as a package. A non-zero
                                    // Structure_order on the row overrides that afterwards, so an
                                    // article of type P on a structure row ends up as
                                    // StructureArticle.
                                    if (article.Type_of_article == "P")

                                        f.RowType = ArticleRowTypeTypes.PackageArticle;
                                }
                                if (row.Structure_order != 0)
                                    f.RowType = ArticleRowTypeTypes.StructureArticle;
                                // Only rows in this branch are added to items.
                                items.Add(f);
                            }
                            else
                            {
                                //Text row
                                f.IsTextRow = true;
                                f.RowNo = row.Rownumber;
                                f.Text = row.Text;
                            }
                        }
                        // BuildTextRows below finds items in this array by their position.
                        res.Items = items.ToArray();

                        // In Memo mode the remark is copied to Header before the lock text
                        // replaces it below, so this response still shows the remark as it was.
                        if (Settings.LogistikSettings.ORDER_INSTRUCTION_FIELD == Logistik2sConfig.OrderInstructionFields.Memo && !String.IsNullOrWhiteSpace(cur.Local_remark))
                            res.Header.Add(cur.Local_remark);

                        if (Settings.LogistikSettings.GUI_ORDER_TEXTROWS_METHOD == Logistik2sConfig.TextrowsModes.Always)
                        {
                            int firstRowIndex = FindFirstArticleRowIndex(cur);
                            BuildTextRows(res, cur, firstRowIndex);
                        }

                        // The lock is written last, after the response is complete, so if any step
                        // above throws, the order is left unlocked.
                        if (Settings.LogistikSettings.DISABLE_LOCK_USING_REMARK == Logistik2sConfig.DisableUseLocalRemarModes.LockEnabled)
                        {
                            cur.AdkNavFind(cur.Document_number.ToString(), true, true);
                            cur.Local_remark = "Plockas av handdator";
                            cur.UpdateRecord();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("Failed to get single picklist", e);
                res.ErrorMessage = e.Message;
                res.State = ErrorState.General;
            }

            return res;
        }

        /// <summary>
        /// Writes the delivery result for an order. For each request item it updates the existing
        /// row named by RowNo, or fills a newly added row when RowNo is 0. It then saves, appends
        /// an empty text row when no row is a text row or has anything delivered, and marks the
        /// order delivered. Cancelled orders are refused. The printed, picklist and delivery note
        /// flags are cleared for the edit and restored in a finally block.
        /// </summary>
        internal ReportBackDeliveryResponse ReportBackDelivery(ReportBackDeliveryRequest req)
        {
            ReportBackDeliveryResponse res = new ReportBackDeliveryResponse()
            {
                ErrorMessage = "",
                State = ErrorState.OK,
                Success = true
            };

            try
            {
                String sordno = req.OrderNo.ToString();


                using (var controller = new VismaController(true))
                using (BELNOLIO.Adk.Models.Order cur = new BELNOLIO.Adk.Models.Order())
                {

                    if (!cur.AdkNavFind(sordno))
                        throw new Exception("No such order " + sordno);

                    if (cur.Document_cancelled)
                        throw new Exception("Ordern är makulerad");

                    if (Settings.LogistikSettings.DELIVERY_ALWAYS_POSITIVE == DeliveryAlwaysPositive.On)
                    {
                        // With DELIVERY_ALWAYS_POSITIVE On, each item in a list built from
                        // req.Items gets its ordered and delivered quantities replaced by their
                        // absolute values; for example, -3 becomes 3.
                        req.Items.ToList().ForEach(w =>
                        {
                            w.QuantityOrdered = Math.Abs(w.QuantityOrdered);
                            w.QuantityDelivered = Math.Abs(w.QuantityDelivered);
                        });
                    }

                    // The printed flags are captured before they are cleared, so the same set can
                    // be turned back on afterwards.
                    bool bpicklist = cur.Order_pick_printed;
                    bool bdelnote = cur.Order_delivery_note_printed;
                    bool bdelivery = cur.Document_printed;

                    if (bdelivery)
                        BELNOLIO.Adk.Models.Order.SetPrinted(req.OrderNo, false);

                    if (bpicklist)
                        BELNOLIO.Adk.Models.Order.SetPicklist(req.OrderNo, false);

                    if (bdelnote)
                        BELNOLIO.Adk.Models.Order.SetDeliveryNote(req.OrderNo, false);

                    try
                    {
                        // Rows are loaded once to take each row's price and unit, keyed by row
                        // number, before the order is found again and rows are added. ToDictionary
                        // throws if two rows share a row number, and an item whose RowNo is not in
                        // this snapshot throws when its price is looked up.
                        cur.LoadRows(); //Efterfrågan

                        // Create cache
                        var cache = cur.rows.Select(w => new
                        {
                            Price = w.Price_each_current_currency,
                            RowNo = w.Rownumber,
                            Unit = w.Unit,
                        }).ToDictionary(w => w.RowNo);

                        //Efterfrågan
                        if (!cur.AdkNavFind(sordno))
                            throw new Exception("No such order " + sordno);

                        // nRows is the row count before any rows are added, so the first new row
                        // sits at index nRows. With 5 rows and two items whose RowNo is 0,
                        // AddRows(2) gives indexes 5 and 6, filled in request order through ia.
                        int nRows = cur.Nrows;

                        //Add new rows if needed
                        var appendrows = req.Items.Where(w => w.RowNo == 0).ToList();
                        Int32 ia = 0;
                        if (appendrows.Count() > 0)
                            cur.AddRows(appendrows.Count()); //Lägga till nya		

                        // Rows must be reloaded after AddRows so that cur.rows contains the new
                        // empty rows before they are indexed.
                        cur.LoadRows();

                        //Step through the row and assign them
                        foreach (var wantedRow in req.Items)
                        {
                            //If we have a RowNo start at index 1, if we have 0 there is a new row
                            if (wantedRow.RowNo > 0)
                            {
                                // RowNo is one-based and used directly as a position, so RowNo 3
                                // edits cur.rows[2]; row numbers must therefore match positions.
                                // Quantity2 takes the ordered quantity and Quantity1 the delivered
                                // one, and the price is set back to the value in the snapshot.
                                BELNOLIO.Adk.Models.OrderRow cRow = cur.rows[wantedRow.RowNo - 1];
                                cRow.Quantity2 = wantedRow.QuantityOrdered;
                                cRow.Quantity1 = wantedRow.QuantityDelivered;
                                cRow.Price_each_current_currency = cache[wantedRow.RowNo].Price;
                            }
                            else
                            {
                                // A new row gets its article number and both quantities from the
                                // request. Its price is set here only when the delivered quantity
                                // is negative.
                                BELNOLIO.Adk.Models.OrderRow cRow = cur.rows[nRows + ia];
                                ia++;
                                cRow.Article_number = wantedRow.ArticleNo;
                                cRow.QuantityOrdered = wantedRow.QuantityOrdered;
                                cRow.QuantityDelivered = wantedRow.QuantityDelivered;
                                // For a negative delivered quantity the price comes from
                                // AdkUtils.GetPrice for the article and req.CustomerNo at the
                                // absolute quantity, rounded to two decimals, so -2 is priced as a
                                // quantity of 2.
                                if (wantedRow.QuantityDelivered < 0.0)
                                {
                                    //ta rätt pris
                                    double dPrice = BELNOLIO.Adk.AdkUtils.GetPrice(wantedRow.ArticleNo, req.CustomerNo, Math.Abs(wantedRow.QuantityDelivered));
                                    cRow.Price_each_current_currency = Math.Round(dPrice, 2);
                                }
                            }
                        }

                        // All row changes are saved in one UpdateRecord. The order is then found
                        // and its rows loaded again, so the check below sees the saved state.
                        cur.UpdateRecord();

                        cur.AdkNavFind(cur.Document_number.ToString());

                        cur.LoadRows();
                        // When no saved row is of type T and no row has more than 0 delivered, an
                        // empty text row is appended and saved. A single row of type T, or a
                        // single row with 0.5 delivered, is enough to skip this.
                        if (!cur.rows.Any(w => w.Type_of_row == "T" || w.QuantityDelivered > 0.0))
                        {
                            if (!cur.AdkNavFind(sordno, true, true))
                                throw new Exception("Failed to find order" + sordno);

                            cur.AddRows(1); //Lägga till nya		
                            cur.LoadRows();
                            BELNOLIO.Adk.Models.OrderRow cRow = cur.rows.Last();
                            cRow.Type_of_row = "T";
                            cRow.Text = "";
                            try
                            {
                                cur.UpdateRecord();
                            }
                            catch (Exception e)
                            {
                                logger.Error("Failed ot add textline", e);
                                // The inner exception is kept here, while the outer handler
                                // reports only the new message.
                                throw new Exception("Misslyckades att lägga till textrad", e);
                            }
                        }
                    }
                    finally
                    {
                        // The flags come back whether or not the rows were written. Delivered is
                        // set only after they are restored, and only when the rows were written.
                        if (bpicklist)
                            BELNOLIO.Adk.Models.Order.SetPicklist(req.OrderNo, true);

                        if (bdelnote)
                            BELNOLIO.Adk.Models.Order.SetDeliveryNote(req.OrderNo, true);

                        if (bdelivery)
                            BELNOLIO.Adk.Models.Order.SetPrinted(req.OrderNo, true);
                    }

                    try
                    {
                        // SetDelivered runs after the finally, so it is reached only when the row
                        // writes succeeded. Its own failure is logged in detail and replaced by a
                        // fixed message that does not carry the original exception.
                        BELNOLIO.Adk.Models.Order.SetDelivered(req.OrderNo, true);
                    }
                    catch (Exception e)
                    {
                        logger.Error("Failed to set delivered", e);
                        throw new Exception("Misslyckades att sätta levererad på order");
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("Failed to ReportBackDelivery", e);
                res.State = ErrorState.General;
                res.ErrorMessage = e.Message;
                res.Success = false;
            }
            return res;
        }

        /// <summary>
        /// Reports one picklist row according to Mode. Edit writes the picked quantity and tracking
        /// fields onto an existing row. Add appends a new row, either split from an existing row
        /// (RowNo above 0) or standalone. Number in the response is the row number written, or -1
        /// on failure. A set Document_printed flag is cleared for the write and restored in the
        /// finally block.
        /// </summary>
        internal ReportPicklistRowResponse ReportPicklistRow(ReportPicklistRowRequest req)
        {
            ReportPicklistRowResponse res = new ReportPicklistRowResponse()
            {
                ErrorMessage = "",
                Number = -1,
                State = ErrorState.OK,
                Success = true
            };

            try
            {
                using (var o = new VismaController(true))
                {
                    bool setprint = false;

                    using (BELNOLIO.Adk.Models.Order order = new BELNOLIO.Adk.Models.Order())
                    {
                        // tmp and the Debug lines only time the steps for the log; they do not
                        // affect the result.
                        var tmp = DateTime.Now;
                        if (!order.AdkNavFind(req.OrderNo.ToString(), true, true))
                            throw new Exception("Order hittades inte");

                        logger.Debug($"Find order : {(DateTime.Now - tmp).TotalMilliseconds}");

                        try
                        {
                            if (order.Document_printed)
                            {
                                setprint = true;
                                tmp = DateTime.Now;
                                BELNOLIO.Adk.Models.Order.SetPrinted(order.Document_number, false);
                                logger.Debug($"Find order : {(DateTime.Now - tmp).TotalMilliseconds}");

                            }

                            order.LoadRows();

                            // Row numbers are one-based: a RowNo equal to the row count is the
                            // last row, and anything above it is refused.
                            if (req.RowNo > order.rows.Count())
                                throw new Exception("Row does not exist");

                            switch ((ReportPicklistRowRequestModes)req.Mode)
                            {
                                case ReportPicklistRowRequestModes.Edit:
                                    {
                                        BELNOLIO.Adk.Models.OrderRow cur = order.rows[req.RowNo - 1];
                                        string unit = cur.Unit;

                                        // ConvertUnit is applied to the row's own unit, and the
                                        // row's unit is replaced only when the converted value is
                                        // not blank.
                                        unit = LogistikLib.Helpers.UnitHelper.ConvertUnit(unit);
                                        
                                        // The picked quantity goes to Quantity1, rounded to two
                                        // decimals. Batch and serial are written as given, so an
                                        // empty value clears them, while BestBefore is written
                                        // only when supplied.
                                        cur.Quantity1 = Math.Round(req.Quantity, 2);
                                        cur.Batch_number = req.BatchNo;
                                        cur.Serial_number = req.SerialNo;
                                        if (req.BestBefore.HasValue)
                                            cur.Best_before = req.BestBefore.Value;

                                        if (!string.IsNullOrWhiteSpace(unit))
                                            cur.Unit = unit;
                                        try
                                        {
                                            var _stats2 = DateTime.Now;

                                            order.UpdateRecord();
                                            // Number is set only after the save succeeds, so a
                                            // failed save leaves it at -1.
                                            res.Number = req.RowNo;
                                            logger.Debug($"Time for save: {(DateTime.Now - _stats2).TotalMilliseconds}");

                                        }
                                        catch (Exception e)
                                        {
                                            logger.Error("Failed to update orderline", e);
                                            throw new Exception("Failed to update orderline", e);
                                        }

                                    }
                                    break;
                                case ReportPicklistRowRequestModes.Add:
                                    {
                                        // The order is found again before AddRows. After LoadRows,
                                        // the added row is the last one in order.rows.
                                        order.AdkNavFind(req.OrderNo.ToString());
                                        order.AddRows(1);
                                        order.LoadRows();
                                        BELNOLIO.Adk.Models.OrderRow cur_new = order.rows.Last();

                                        // A second instance reads the rows as they were before
                                        // this split. cur takes its text, price, discount and
                                        // serial from here, while savedRow is the row in the instance
                                        // that actually gets saved.
                                        using (BELNOLIO.Adk.Models.Order order2 = new BELNOLIO.Adk.Models.Order())
                                        {
                                            if (!order2.AdkNavFind(req.OrderNo.ToString()))
                                                throw new Exception(string.Format("Failed to locate orderno {0}", req.OrderNo));

                                            order2.LoadRows();

                                            // The snapshot keeps only rows whose Type_of_row is
                                            // empty, keyed by row number. The split below looks up
                                            // the source row in it, so the source must be such a
                                            // row; ToDictionary also throws on a duplicate row
                                            // number.
                                            var ccache_new = order2.rows.Where(w => w.Type_of_row == "").Select(w => new LineCache()
                                            {
                                                RowNo = w.Rownumber,
                                                ArtNo = w.Article_number,
                                                Qty2 = w.Quantity2,
                                                Qty1 = w.Quantity1,
                                                SerialNo = w.Serial_number,
                                                BatchNo = w.Batch_number,
                                                Text = w.Text,
                                                Unit = w.Unit
                                            }).ToDictionary(w => w.RowNo);

                                            //New артикел
                                            var unit = string.Empty;
                                            using (BELNOLIO.Adk.Models.Article article_new = new BELNOLIO.Adk.Models.Article())
                                            {
                                                if (!article_new.AdkNavFind(req.ArticleNo, true, true))
                                                    throw new Exception(string.Format("Failed to locate article {0}", req.ArticleNo));

                                                // The new row's unit comes from the article register
                                                // for the picked article, converted by UnitHelper,
                                                // not from the row it is split from.
                                                unit = article_new.Unit_code;
                                            }

                                            //Remove druf if set
                                            unit = LogistikLib.Helpers.UnitHelper.ConvertUnit(unit);

                                            //New
                                            BELNOLIO.Adk.Models.OrderRow cur = null;
                                            BELNOLIO.Adk.Models.OrderRow savedRow = null;
                                            // With RowNo above 0, the new row copies text, price,
                                            // discount, discount flag and
                                            // Note_of_outstanding_orders from the source row, and
                                            // gets the picked quantity as both Quantity1 and
                                            // Quantity2.
                                            if (req.RowNo > 0)
                                            {
                                                cur = order2.rows[req.RowNo - 1];
                                                savedRow = order.rows[req.RowNo - 1];
                                                var plat = cur.Serial_number;
                                                var text = cur.Text;
                                                var pris = cur.Price_each_current_currency;
                                                var dprocent = cur.Discount;
                                                var procentprisflagga = cur.Amount_discount_flag;


                                                var archive = cur.Note_of_outstanding_orders;



                                                cur_new.Article_number = req.ArticleNo;
                                                cur_new.Text = text;
                                                if (!string.IsNullOrWhiteSpace(unit))
                                                    cur_new.Unit = unit;


                                                cur_new.Price_each_current_currency = pris;
                                                cur_new.Discount = dprocent;
                                                cur_new.Amount_discount_flag = procentprisflagga;
                                                cur_new.Note_of_outstanding_orders = archive;
                                                cur_new.Quantity1 = Math.Round(req.Quantity, 2); //Снимаем количество
                                                cur_new.Quantity2 = Math.Round(req.Quantity, 2); //Заказано снимаем количество
                                                // The batch is taken only when non-blank. For the
                                                // serial, PICKLIST_REMEMBER_SERIAL_ON_SPLIT set to 1
                                                // copies the source row's serial even when the
                                                // request has one. Any other value uses the
                                                // request's serial when it is non-blank and
                                                // otherwise leaves the serial unset.
                                                if (!string.IsNullOrWhiteSpace(req.BatchNo))
                                                    cur_new.Batch_number = req.BatchNo ?? string.Empty;


                                                //Serial from original line maybe 
                                                if (Settings.LogistikSettings.PICKLIST_REMEMBER_SERIAL_ON_SPLIT == @"1")
                                                    cur_new.Serial_number = plat;
                                                //otherwise override with entered
                                                else if (!string.IsNullOrWhiteSpace(req.SerialNo))
                                                    cur_new.Serial_number = req.SerialNo;


                                                if (req.BestBefore.HasValue)
                                                    cur_new.Best_before = req.BestBefore.Value;

                                                // The remaining order quantity is the source row's
                                                // Quantity2 in the snapshot minus the picked
                                                // quantity, rounded. With Quantity2 10, Quantity1 4
                                                // and 3 picked, 7 remains, and savedRow gets
                                                // Quantity2 7 and Quantity1 4. With 10 or more
                                                // picked nothing remains, and both quantities on
                                                // savedRow are set to the snapshot Quantity1 of 4.
                                                // In both cases the price is copied from the source
                                                // row.
                                                var cached = ccache_new[req.RowNo];
                                                cached.Qty2 = Math.Round(cached.Qty2 - cur_new.Quantity2, 2);
                                                if (cached.Qty2 > 0.0)
                                                {
                                                    savedRow.Quantity2 = cached.Qty2; //reduce with what we plocked
                                                    savedRow.Quantity1 = cached.Qty1; //Delivered is what it is supposed to be
                                                    savedRow.Price_each_current_currency = cur.Price_each_current_currency;
                                                }
                                                else
                                                {
                                                    savedRow.Quantity1 = cached.Qty1;  //Delivered is what it is supposed to be
                                                    savedRow.Quantity2 = cached.Qty1; //Order will have 0 because we complete the transaction
                                                    savedRow.Price_each_current_currency = cur.Price_each_current_currency;
                                                }
                                            }
                                            else
                                            {
                                                // With RowNo 0 or below the row stands alone: no
                                                // text, price or discount is copied, and the serial
                                                // comes only from the request.
                                                cur_new.Article_number = req.ArticleNo;
                                                cur_new.Quantity1 = Math.Round(req.Quantity, 2); //Снимаем количество
                                                cur_new.Quantity2 = Math.Round(req.Quantity, 2); //Заказано снимаем количество
                                                if (!string.IsNullOrWhiteSpace(unit))
                                                    cur_new.Unit = unit;

                                                if (!string.IsNullOrWhiteSpace(req.BatchNo))
                                                    cur_new.Batch_number = req.BatchNo ?? string.Empty;

                                                if (!string.IsNullOrWhiteSpace(req.SerialNo))
                                                    cur_new.Serial_number = req.SerialNo;


                                                if (req.BestBefore.HasValue)
                                                    cur_new.Best_before = req.BestBefore.Value;
                                            }

                                            var _stats2 = DateTime.Now;

                                            try
                                            {
                                                // cnt is read after AddRows, so it includes the new
                                                // row and equals its one-based position; an order
                                                // that had 8 rows reports Number 9.
                                                var cnt = order.rows.Count();
                                                order.UpdateRecord();
                                                res.Number = cnt;
                                                logger.Debug($"Time for save: {(DateTime.Now - _stats2).TotalMilliseconds}");
                                            }
                                            catch (Exception e)
                                            {
                                                // Unlike Edit, a failed save here is wrapped without
                                                // being logged first; the outer catch logs it.
                                                throw new Exception("Failed to add row", e);
                                            }
                                        }
                                    }
                                    break;
                                // A Mode with no case above throws here, and the outer catch turns
                                // that into State General with Success false.
                                default:
                                    throw new NotImplementedException("ReportPicklistRow row is not implemented for " + req.Mode.ToString());
                            }
                        }
                        finally
                        {
                            // The printed flag is restored whether the row write succeeded or
                            // threw, using the document number of the order found above.
                            var _stats = DateTime.Now;

                            if (setprint)
                                BELNOLIO.Adk.Models.Order.SetPrinted(order.Document_number, true);
                            logger.Debug($"Time for save: {(DateTime.Now - _stats).TotalMilliseconds}");

                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("Failed to report back picklistrow", e);
                res.ErrorMessage = e.Message;
                res.State = ErrorState.General;
                res.Success = false;
            }

            return res;
        }

        /// <summary>
        /// Reports a whole picklist: the picked rows as ReportPicklistRow does, the kolli as
        /// SERVER_KOLLI_MODE says, the order flags, the lock remark, the order database and the
        /// program to run after save.
        /// </summary>
        internal ReportPicklistResponse ReportPicklist(ReportPicklistRequest req)
        {
            // The response starts as OK with Success true, and any failure below sets both State
            // and Success to show the error.
            ReportPicklistResponse res = new ReportPicklistResponse()
            {
                ErrorMessage = "",
                State = ErrorState.OK,
                Success = true
            };

            try
            {
                // Each row opens its own connection, so this runs before the order is opened here.
                foreach (var item in req.Items ?? new ReportPicklistItem[0])
                {
                    // Each row goes through ReportPicklistRow as a separate request and is saved
                    // on its own. The first failing row stops the loop with its message, and rows
                    // reported before it stay saved.
                    var rowres = this.ReportPicklistRow(new ReportPicklistRowRequest()
                    {
                        OrderNo = req.DocumentNo,
                        Mode = item.Mode,
                        ArticleNo = item.ArticleNo,
                        Quantity = item.Quantity,
                        RowNo = item.RowNo,
                        BatchNo = item.BatchNo,
                        SerialNo = item.SerialNo,
                        BestBefore = item.BestBefore
                    });
                    if (rowres.State != ErrorState.OK)
                        throw new Exception(rowres.ErrorMessage);
                }

                // customerNo is taken while the order is open, and RunAfterSave uses it after the
                // session has been closed.
                string customerNo;
                using (var controller = new VismaController(true))
                using (BELNOLIO.Adk.Models.Order order = new BELNOLIO.Adk.Models.Order())
                {
                    if (!order.AdkNavFind(req.DocumentNo.ToString(), true, true))
                        throw new Exception(String.Format("Order not found: {0}", req.DocumentNo));
                    customerNo = order.Customer_number;

                    // With no kolli data nothing is deleted or written, so kolli stored by an
                    // earlier report stay as they are.
                    if (req.KolliData != null && req.KolliData.Length > 0)
                    {
                        // WriteToAdmin deletes the order's kolli through KolliHelper and recreates
                        // them, mapping each kolli and its lines; a null Lines array gives no
                        // rows, and a false result from CreateManyKolli fails the report.
                        // WriteToDb replaces them through LogistikDBHelper, using the request data
                        // unchanged. Any other mode writes no kolli.
                        switch (Settings.LogistikSettings.SERVER_KOLLI_MODE)
                        {
                            case ServerKolliModes.WriteToAdmin:
                                KolliHelper.DeleteKolliForOrder(req.DocumentNo);
                                var kolli = req.KolliData.Select(k => new KolliHead()
                                {
                                    BatchNo = k.BatchNo,
                                    BestBefore = k.BestBefore,
                                    GrossVolume = k.GrossVolume,
                                    GrossWeight = k.GrossWeight,
                                    Height = k.Height,
                                    Identity = k.Identity,
                                    Length = k.Length,
                                    NetVolume = k.NetVolume,
                                    NetWeight = k.NetWeight,
                                    Number = k.Number,
                                    PackageCode = k.PackageCode,
                                    PackageText = k.Packagetext,
                                    Quantity = k.Quantity,
                                    SquareMeter = k.SquareMeter,
                                    Width = k.Width,
                                    Rows = (k.Lines ?? new ReportPicklistRequestKolliItemLine[0]).Select(l => new KolliRow()
                                    {
                                        ArticleNo = l.ArticleNo,
                                        BatchNo = l.BatchNo,
                                        DueDate = l.DueDate,
                                        Name = l.Name,
                                        Quantity = l.Quantity,
                                        RowNo = l.RowNo,
                                        SerialNo = l.Serial
                                    }).ToList()
                                }).ToList();
                                if (!KolliHelper.CreateManyKolli(req.DocumentNo, kolli))
                                    throw new Exception("Failed to create kolli");
                                break;
                            case ServerKolliModes.WriteToDb:
                                LogistikDBHelper.RemoveKolli(req.DocumentNo);
                                LogistikDBHelper.CreateManyKolli(req.DocumentNo, req.KolliData);
                                break;
                        }
                    }

                    // These flags are set only when the settings ask for it, and they are written
                    // by order number through the static setters, not through the open order
                    // object.
                    if (Settings.LogistikSettings.ORDER_SET_FLAG_FS_ON_COMPLETE == OrderSetFSFlagOnComplete.Yes)
                        BELNOLIO.Adk.Models.Order.SetDeliveryNote(req.DocumentNo, true);
                    if (Settings.LogistikSettings.ORDER_SET_FLAG_ED_ON_COMPLETE == OrderSetFlagEdOnCompleteModes.Always)
                        BELNOLIO.Adk.Models.Order.SetExtraDocument(req.DocumentNo, true);

                    // Releases the lock GetSinglePicklist wrote, as CancelPicklistOrder does.
                    if (Settings.LogistikSettings.DISABLE_LOCK_USING_REMARK == DisableUseLocalRemarModes.LockEnabled)
                    {
                        // Only LockEnabled clears the remark here, unlike CancelPicklistOrder,
                        // which clears it in every mode except LockDisabled.
                        order.AdkNavFind(req.DocumentNo.ToString(), true, true);
                        order.Local_remark = string.Empty;
                        order.UpdateRecord();
                    }
                }

                // With the order database enabled, the order's entry is removed and then added
                // again with req.SendDate.
                if (Settings.LogistikSettings.SERVER_ORDER_DB_MODE == ServerOrderDbModes.Enabled)
                {
                    LogistikDBHelper.RemoveOrder(req.DocumentNo);
                    LogistikDBHelper.AddOrder(req.DocumentNo, req.SendDate);
                }

                // The after-save program runs last and only when everything before it succeeded.
                // If it throws, the report is answered as failed, even though all the writes above
                // are already done.
                ScriptHelper.RunAfterSave(req.DocumentNo, customerNo);
            }
            catch (Exception e)
            {
                logger.Error("Failed to report picklist", e);
                res.State = ErrorState.General;
                res.ErrorMessage = e.Message;
                res.Success = false;
            }
            return res;
        }

        /// <summary>
        /// Sets the order's dispatcher. Document_printed and Order_pick_printed are cleared for the
        /// save and restored in the finally block even when the save fails. The delivery note flag
        /// is not touched here, unlike in ReportBackDelivery.
        /// </summary>
        internal SetDispatcherForOrderResponse SetDispatcherForOrder(SetDispatcherForOrderRequest req)
        {
            SetDispatcherForOrderResponse res = new SetDispatcherForOrderResponse()
            {
                ErrorMessage = string.Empty,
                State = ErrorState.OK,
            };

            try
            {
                using (var o = new VismaController(true))
                using (BELNOLIO.Adk.Models.Order cur = new BELNOLIO.Adk.Models.Order())
                {
                    if (!cur.AdkNavFind(req.OrderNo.ToString(), true, true))
                        throw new Exception(String.Format("Order not found: {0}", req.OrderNo));

                    bool bpicklist = cur.Order_pick_printed;
                    bool bdelnote = cur.Document_printed;

                    if (bdelnote)
                        BELNOLIO.Adk.Models.Order.SetPrinted(req.OrderNo, false);

                    if (bpicklist)
                        BELNOLIO.Adk.Models.Order.SetPicklist(req.OrderNo, false);

                    try
                    {
                        // The order is found again after the flags are cleared, so the record
                        // saved below is read after those changes.
                        if (!cur.AdkNavFind(req.OrderNo.ToString(), true, true))
                            throw new Exception(String.Format("Failed to find order {0}", req.OrderNo));

                        cur.Dispatcher = req.DispatcherCode;
                        cur.UpdateRecord();
                    }
                    finally
                    {
                        if (bpicklist)
                            BELNOLIO.Adk.Models.Order.SetPicklist(req.OrderNo, true);

                        if (bdelnote)
                            BELNOLIO.Adk.Models.Order.SetPrinted(req.OrderNo, true);
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("Failed to set dispatcher for order", e);
                res.ErrorMessage = e.Message;
                res.State = ErrorState.General;
            }

            return res;
        }


        /// <summary>
        /// Follows the same steps as SetDispatcherForOrder but writes Code_of_way_of_delivery
        /// instead of Dispatcher.
        /// </summary>
        internal SetOrderWayOfDeliveryResponse SetOrderWayOfDelivery(SetOrderWayOfDeliveryRequest req)
        {
            SetOrderWayOfDeliveryResponse res = new SetOrderWayOfDeliveryResponse()
            {
                ErrorMessage = string.Empty,
                State = ErrorState.OK,
            };

            try
            {
                using (var o = new VismaController(true))
                using (BELNOLIO.Adk.Models.Order cur = new BELNOLIO.Adk.Models.Order())
                {
                    if (!cur.AdkNavFind(req.OrderNo.ToString(), true, true))
                        throw new Exception(String.Format("Order not found: {0}", req.OrderNo));

                    bool bpicklist = cur.Order_pick_printed;
                    bool bdelnote = cur.Document_printed;

                    if (bdelnote)
                        BELNOLIO.Adk.Models.Order.SetPrinted(req.OrderNo, false);

                    if (bpicklist)
                        BELNOLIO.Adk.Models.Order.SetPicklist(req.OrderNo, false);

                    try
                    {
                        if (!cur.AdkNavFind(req.OrderNo.ToString(), true, true))
                            throw new Exception(String.Format("Failed to find order {0}", req.OrderNo));

                        cur.Code_of_way_of_delivery = req.WayOfDeliveryCode;
                        cur.UpdateRecord();
                    }
                    finally
                    {
                        if (bpicklist)
                            BELNOLIO.Adk.Models.Order.SetPicklist(req.OrderNo, true);

                        if (bdelnote)
                            BELNOLIO.Adk.Models.Order.SetPrinted(req.OrderNo, true);
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("Failed to set way of delivery for order", e);
                res.ErrorMessage = e.Message;
                res.State = ErrorState.General;
            }

            return res;
        }





        /// <summary>
        /// Holds a snapshot of one order row for the Add mode of ReportPicklistRow, keyed there by
        /// RowNo. The split reads back only Qty1 and Qty2, and overwrites Qty2 with the remaining
        /// order quantity after the pick.
        /// </summary>
        private class LineCache
        {
            public int LineNo { get; set; }
            public Int32 RowNo { get; internal set; }
            public String Unit { get; set; }
            public String ArtNo { get; set; }


            public String SerialNo { get; internal set; }
            public String BatchNo { get; internal set; }
            public DateTime BestBefore { get; internal set; }
            public double Price { get; internal set; }
            public double Qty1 { get; internal set; }
            public double Qty2 { get; internal set; }
            public string Text { get; internal set; }
        }

        /// <summary>
        /// Distributes an order's text rows around the picklist items. Text before any listed item
        /// goes to Header, and text after a listed item is appended to that item's
        /// ConnectedTextLines with ### between lines. Once a blank text row appears after the first
        /// article row, every later non-blank text goes to Footer. Text rows are rows not marked as
        /// article rows, plus article rows with a blank article number.
        /// </summary>
        private static void BuildTextRows(GetSinglePicklistResponse res, Order cur, int foundArticleIndex)
        {
            bool found = false;
            int index = -1;
            for (int i = 0; i < cur.rows.Length; i++)
            {
                bool dotextrow = false;

                var row = cur.rows[i];
                var rowtext = row.Text;

                if (row.IsArticleRow)
                {
                    dotextrow = false;
                    if (String.IsNullOrWhiteSpace(row.Article_number)) dotextrow = true;
                }
                else
                {
                    dotextrow = true;
                }

                //Text row treatment
                if (!dotextrow)
                {
                    // index follows the last article row that has an item in res.Items. An article
                    // row left out of the list, such as a NoPick row, keeps the previous index, so
                    // the text after it attaches to the item before it.
                    var curItem = res.Items.Where(w => w.RowNo == row.Rownumber).FirstOrDefault();
                    if (curItem != null)
                        index = res.Items.ToList().IndexOf(curItem);
                }

                if (dotextrow)
                {
                    // Example with the first article at row 2: text A in row 1 goes to Header, row
                    // 2 is item 0, rows 3 and 4 with B and C give ConnectedTextLines B###C, blank
                    // row 5 switches to footer mode, and text D in row 6 goes to Footer. A blank
                    // row before the first article does not switch; with no article rows at all
                    // (-1), the first blank text row does.
                    if (String.IsNullOrWhiteSpace(rowtext) && row.Rownumber > foundArticleIndex)
                        found = true;

                    // found is never reset, so after the switch even text that follows a later
                    // article goes to Footer.
                    if (found)
                    {
                        if (!String.IsNullOrWhiteSpace(rowtext))
                            res.Footer.Add(rowtext);
                    }
                    else
                    {
                        if (!String.IsNullOrWhiteSpace(rowtext))
                        {
                            if (index == -1)
                                res.Header.Add(rowtext);
                            else
                            {
                                if (String.IsNullOrWhiteSpace(res.Items[index].ConnectedTextLines))
                                    res.Items[index].ConnectedTextLines = rowtext;
                                else
                                    res.Items[index].ConnectedTextLines = res.Items[index].ConnectedTextLines + "###" + rowtext;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the Rownumber, not the array index, of the first row that is an article row with
        /// a non-blank article number, or -1 when there is none. BuildTextRows compares this value
        /// with Rownumber values.
        /// </summary>
        private static int FindFirstArticleRowIndex(Order cur)
        {
            int foundArticleIndex = -1;
            //Search for texts before the first actual article row
            for (int i = 0; i < cur.rows.Length; i++)
            {
                var row = cur.rows[i];

                if (!row.IsArticleRow)
                    continue;

                if (String.IsNullOrWhiteSpace(row.Article_number))
                    continue;

                foundArticleIndex = row.Rownumber;
                break;
            }

            return foundArticleIndex;
        }

        /// <summary>
        /// Applies the same distribution as the picklist overload to the delivery response;
        /// res.Items is indexed by position here as well.
        /// </summary>
        private void BuildTextRows(GetDeliveryOrderResponse res, Order cur, int foundArticleIndex)
        {
            bool found = false;
            int index = -1;
            for (int i = 0; i < cur.rows.Length; i++)
            {
                bool dotextrow = false;

                var row = cur.rows[i];
                var rowtext = row.Text;

                if (row.IsArticleRow)
                {
                    dotextrow = false;
                    if (String.IsNullOrWhiteSpace(row.Article_number)) dotextrow = true;
                }
                else
                {
                    dotextrow = true;
                }

                //Text row treatment
                if (!dotextrow)
                {
                    var curItem = res.Items.Where(w => w.RowNo == row.Rownumber).FirstOrDefault();
                    if (curItem != null)
                        index = res.Items.ToList().IndexOf(curItem);
                }

                if (dotextrow)
                {
                    if (String.IsNullOrWhiteSpace(rowtext) && row.Rownumber > foundArticleIndex)
                        found = true;

                    if (found)
                    {
                        if (!String.IsNullOrWhiteSpace(rowtext))
                            res.Footer.Add(rowtext);
                    }
                    else
                    {
                        if (!String.IsNullOrWhiteSpace(rowtext))
                        {
                            if (index == -1)
                                res.Header.Add(rowtext);
                            else
                            {
                                if (String.IsNullOrWhiteSpace(res.Items[index].ConnectedTextLines))
                                    res.Items[index].ConnectedTextLines = rowtext;
                                else
                                    res.Items[index].ConnectedTextLines = res.Items[index].ConnectedTextLines + "###" + rowtext;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A single log4net logger named after OrderController, shared by the static and the
        /// instance methods.
        /// </summary>
        static log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
