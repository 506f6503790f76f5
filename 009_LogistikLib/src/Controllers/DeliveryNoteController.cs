/*
 * Turns a delivery-note request into an ADK DeliveryNote record and reports the outcome in a
 * response object instead of throwing. CreateDeliveryNote copies the header fields, fills one note
 * row per request item by position, saves the note and reads back its document number. On non-SQL
 * installations it then calls TouchBookingToMakeItDelivered, which re-saves each referenced
 * booking. Every exception raised on the way, validation failures included, becomes
 * ErrorState.General carrying the exception's message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;

namespace LogistikLib.Controllers {
    internal class DeliveryNoteController {
        internal LogistikService.CreateDeliveryNoteResponse CreateDeliveryNote(LogistikService.CreateDeliveryNoteRequest req) {
            LogistikService.CreateDeliveryNoteResponse resp = new LogistikService.CreateDeliveryNoteResponse();
            // The response starts as success, and only the outer catch below changes it, so any
            // run that finishes without throwing reports OK.
            resp.ErrorMessage = string.Empty;
            resp.State = LogistikService.ErrorState.OK;

            try {
                //Denna kontroll måste göras innan vi skapar följesedeln
                if (req.Items.Count() == 0) {
                    throw new Exception("No items on booking");
                }

                // The VismaController instance lives through both the note creation and the
                // booking step, and is disposed only after both have finished.
                using(new VismaController(true)) {
                 using (var adk = new DeliveryNote()) {
                        // Optional header fields are written only when the request holds non-blank
                        // text; blank values leave the ADK object's own values in place.
                        if (!string.IsNullOrWhiteSpace(req.SupplierNo)) {
                            adk.Supplier_number = req.SupplierNo;
                        }
                        adk.Delivery_number = (req.DeliveryNumber);

                        if (!string.IsNullOrWhiteSpace(req.Project)) {
                            adk.Project_code = (req.Project);
                        }
                        if (!string.IsNullOrWhiteSpace(req.ProfitCentre)) {
                            adk.Profit_centre = (req.ProfitCentre);
                        }
                        if (!string.IsNullOrWhiteSpace(req.Remark1)) {
                            adk.Note1 = (req.Remark1);
                        }
                        if (!string.IsNullOrWhiteSpace(req.Remark2)) {
                            adk.Note2 = (req.Remark2);
                        }
                        if (!string.IsNullOrWhiteSpace(req.Remark3)) {
                            adk.Note3 = req.Remark3;
                        }

                        // Rows are allocated for every item, text rows included, and loaded before
                        // indexing, so adk.rows[n] always pairs with req.Items[n] by position.
                        adk.AddRows(req.Items.Count());
                        adk.LoadRows();
                        for (int n = 0; n < req.Items.Count(); n++) {
                            var row = adk.rows[n];
                            var item = req.Items[n];

                            // A text row carries only its text, so it is neither linked to a
                            // booking nor required to have an article identity.
                            if (item.IsTextRow) {
                                row.Text = item.Text;
                                continue;
                            }

                            // A null or zero BookingNo leaves the row unlinked; otherwise the row
                            // records the booking number, source type "B" and the booking's
                            // original row number.
                            if (item.BookingNo.GetValueOrDefault() != 0) {
                                row.From_document = item.BookingNo.GetValueOrDefault();
                                row.From_type = "B";
                                row.From_docrow = (double)item.OriginalRowNo;
                            }

                            // One article identity is written, in priority order ArticleNo,
                            // Barcode, SupplierArticleNo. ArticleNo is tested with IsNullOrEmpty,
                            // so a whitespace-only article number still wins. If none is present,
                            // the whole request fails before anything is saved.
                            if (!string.IsNullOrEmpty(item.ArticleNo)) {
                                {
                                    row.Article_number = (item.ArticleNo);
                                }
                            }
                            else if (!string.IsNullOrWhiteSpace(item.Barcode)) {
                                row.Bar_code = (item.Barcode);
                            }
                            else if (!string.IsNullOrWhiteSpace(item.SupplierArticleNo)) {
                                row.Supplier_article_number = (item.SupplierArticleNo);
                            }
                            else {
                                throw new Exception("Saknar artikelnummer, streckkod, och/eller leverantörens artikelnummer");
                            }

                            row.Quantity1 = (item.QuantityDelivered);
                            row.Quantity2 = (item.QuantityBackOrder);

                            if (!string.IsNullOrWhiteSpace(item.Project)) {
                                row.Project = (item.Project);
                            }
                            if (!string.IsNullOrWhiteSpace(item.ProfitCentre)) {
                                row.Profit_centre = (item.ProfitCentre);
                            }
                        }

                        // The caller's ErrorMessage then reads only this outer text, while the
                        // ADK's own message stays in InnerException.
                        try {
                            adk.AddRecord();
                        }
                        catch (Exception ex) {
                            throw new Exception("Failed to create deliverynote", ex);
                        }
                        resp.DocumentNo = Convert.ToInt64(adk.Document_number);

                        /* NAV t know of the deliverynote, so we must touch the booking to deliver it */
                        if (!AdkUtils.IsSqlVersion) {
                            // Runs only after a successful save; its failures are swallowed
                            // inside, so they never change the response.
                            TouchBookingToMakeItDelivered(req);
                        }
                    }

                }
                
            }
            catch (Exception ex) {
                resp.ErrorMessage = ex.Message;
                resp.State = LogistikService.ErrorState.General;
            }
            return (resp);
        }


        /// <summary>
        /// For each distinct non-zero booking number, finds the booking and re-saves it with its
        /// values unchanged, but only when it is found, not delivered, not cancelled, has rows, and
        /// every row with an empty Type_of_row has a Quantity2 of zero. Any exception is discarded,
        /// which also skips the bookings not yet processed.
        /// </summary>
        private static void TouchBookingToMakeItDelivered(LogistikService.CreateDeliveryNoteRequest req) {
            try {
                //Loopa alla bookings vi använt
                foreach (var bookingno in (req.Items.Select(w => w.BookingNo.GetValueOrDefault()).Distinct().Where(q => q != 0)).ToArray()) {
                    using (var b = new Booking()) {
                        if (!b.AdkNavFind(bookingno.ToString(), true, true)) {
                            continue;
                        }
                        if (b.Delivered) {
                            continue;
                        }
                        if (b.Cancelled) {
                            continue;
                        }

                        //Loadrows
                        b.LoadRows();

                        //Kolla att vi inte har alla rows delade
                        if (b.rows.Count() == 0) {
                            continue;
                        }
                        // A normal row that still has a non-zero Quantity2 leaves the booking
                        // untouched.
                        if (b.rows.Any(w => string.IsNullOrEmpty(w.Type_of_row) && w.Quantity2 != 0)) {
                            continue;
                        }

                        //Trigga retur/differens
                        var row = b.rows.FirstOrDefault(w => string.IsNullOrEmpty(w.Type_of_row));

                        if (row == null) {
                            continue;
                        }

                        row.Quantity2 = row.Quantity2;

                        //save
                        b.UpdateRecord();
                    }
                }
            }
            catch {
            }
        }

    }
}
