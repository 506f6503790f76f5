/*
 * Records manual stock movements into and out of an article. Each method fills a ManualDeliveryIn
 * or ManualDeliveryOut record and calls AddRecord, inside a VismaController that stays open for
 * the whole call. Both methods copy only the optional request fields that carry a value, and they
 * take the date from a setting or from the request. Neither method throws: any exception becomes
 * an Error state, with its message placed in the response.
 */
using System;
using BELNOLIO.Adk.Models;
using LogistikService;
using static LogistikLib.Settings;

namespace LogistikLib.Controllers
{
    internal class ManualDeliveryController
    {
        #region Ctor

        #endregion

        #region Methods

        /// <summary>
        /// Article and quantity are always copied. Price and cargo are copied only when the
        /// nullable request values hold one; otherwise the record keeps its own values. On success
        /// the response keeps State Ok and an empty ErrorMessage.
        /// </summary>
        internal CreateManualDeliveryInResponse CreateManualDeliveryIn(CreateManualDeliveryInRequest req)
        {
            var rsAsyncRes = new CreateManualDeliveryInResponse()
            {
                ErrorMessage = string.Empty,
                State = ResponseResult.Ok
            };

            try
            {
                // The record is created and disposed inside the controller's using block, so the
                // record is released before the controller.
                using (VismaController c = new VismaController(true))
                {
                    using (ManualDeliveryIn mdin = new ManualDeliveryIn())
                    {
                        mdin.Article_number = req.ArticleNo;
                        mdin.Quantity = req.Quantity;
                        if (req.Price.HasValue)
                        {
                            mdin.PriceEach = req.Price.Value;
                        }
                        if (req.Cargo.HasValue)
                        {
                            mdin.Cargo_each = req.Cargo.Value;
                        }
                        // Comment uses IsNullOrEmpty, so a whitespace-only comment is still
                        // written. The account, profit centre and project checks below use
                        // IsNullOrWhiteSpace and skip whitespace-only values.
                        if (!String.IsNullOrEmpty(req.Comment))
                        {
                            mdin.Text = req.Comment;
                        }
                        if (!String.IsNullOrWhiteSpace(req.Account))
                        {
                            mdin.Account = req.Account;
                        }
                        if (!String.IsNullOrWhiteSpace(req.ProfitCentre))
                        {
                            mdin.Profit_centre = req.ProfitCentre;
                        }
                        if (!String.IsNullOrWhiteSpace(req.Project))
                        {
                            mdin.Project = req.Project;
                        }
                        // When the setting is Always, today's date wins even if the request
                        // carries a date. Otherwise the request date is used, and with neither,
                        // the record's date is left unset.
                        if (Settings.LogistikSettings.AlltidDagensDatumInlev == Logistik2sConfig.AllwaysTodaysDateLev.Always)
                        {
                            mdin.Date = DateTime.Now;
                        }
                        else if (req.Date.HasValue)
                        {
                            mdin.Date = req.Date.Value;
                        }
                        // AddRecord stores the record. An exception from it or from any setter
                        // above is reported in the response and is not logged.
                        mdin.AddRecord();
                    }
                }
            }
            catch (Exception ex)
            {
                rsAsyncRes.ErrorMessage = ex.Message;
                rsAsyncRes.State = ResponseResult.Error;
            }
            return rsAsyncRes;
        }

        /// <summary>
        /// Follows the same flow as CreateManualDeliveryIn, without price and cargo, and returns Ok
        /// or Error in the same way.
        /// </summary>
        internal CreateManualDeliveryOutResponse CreateManualDeliveryOut(CreateManualDeliveryOutRequest req)
        {
            var rsAsyncRes = new CreateManualDeliveryOutResponse()
            {
                ErrorMessage = string.Empty,
                State = ResponseResult.Ok
            };

            try
            {
                using (VismaController c = new VismaController(true))
                {
                    using (ManualDeliveryOut mdout = new ManualDeliveryOut())
                    {
                        mdout.Article_number = req.ArticleNo;
                        mdout.Quantity = req.Quantity;
                        if (!String.IsNullOrEmpty(req.Comment))
                        {
                            mdout.Text = req.Comment;
                        }
                        if (!String.IsNullOrWhiteSpace(req.Account))
                        {
                            mdout.Account = req.Account;
                        }
                        if (!String.IsNullOrWhiteSpace(req.ProfitCentre))
                        {
                            mdout.Profit_centre = req.ProfitCentre;
                        }
                        if (!String.IsNullOrWhiteSpace(req.Project))
                        {
                            mdout.Project = req.Project;
                        }
                        // The date rule reads the same setting as the delivery-in path, so one
                        // setting governs both directions.
                        if (Settings.LogistikSettings.AlltidDagensDatumInlev == Logistik2sConfig.AllwaysTodaysDateLev.Always)
                        {
                            mdout.Date = DateTime.Now;
                        }
                        else if (req.Date.HasValue)
                        {
                            mdout.Date = req.Date.Value;
                        }
                        // As on the delivery-in path, any failure here ends up in ErrorMessage
                        // with State Error.
                        mdout.AddRecord();
                    }
                }
            }
            catch (Exception ex)
            {
                rsAsyncRes.ErrorMessage = ex.Message;
                rsAsyncRes.State = ResponseResult.Error;
            }
            return rsAsyncRes;
        }
        #endregion
    }
}
