/*
 * Reads payment terms through ADK TermsOfPayment records and turns each into a PaymentTermModel
 * holding a code and a text. A shared instance is created lazily. Its constructor calls Init,
 * which opens one TermsOfPayment cursor sorted on ADK_INDEX_30, and Get searches with that cursor.
 * GetAll opens and disposes its own cursor, so it never moves the shared one. Dispose releases the
 * cursor held by the controller.
 */
using System;
using System.Collections.Generic;
using BELNOLIO.Adk.Models;
using OrderOnlineLib.Models;

namespace OrderOnlineLib.Controllers {
    public class TermsOfPaymentController : IDisposable {
        static TermsOfPaymentController instance;
        TermsOfPayment adkpaymentterm;

        public TermsOfPaymentController() {
            Init();
        }

        /// <summary>
        /// The controller is created on first access and reused after that.
        /// </summary>
        public static TermsOfPaymentController Instance{
            get {
                if (instance == null) {
                    instance = new TermsOfPaymentController();
                }
                return instance;
            }
        }

        public PaymentTermModel Get(string code) {
            PaymentTermModel model = null;

            // Returns null when the code is not found, so callers must check for null.
            if (adkpaymentterm.AdkNavFind(code, true, true)) {
                model = CreateModel(adkpaymentterm);
            }

            return model;
        }

        public IEnumerable<PaymentTermModel> GetAll() {
            // A separate cursor is used for the full scan so the position of the shared cursor
            // used by Get stays unchanged.
            using (var term = new TermsOfPayment()) {
                term.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ADK_INDEX_30;
                List<PaymentTermModel> list = new List<PaymentTermModel>();
                // Reads the first record, then each next one, until navigation returns false. An
                // empty table gives an empty array.
                bool isRead = term.AdkNavFirst();
                while (isRead) {
                    var model = CreateModel(term);
                    list.Add(model);
                    isRead = term.AdkNavNext();
                }

                return list.ToArray();
            }
        }

        /// <summary>
        /// Text starts empty. The overload that takes a TermsOfPayment fills it from the record.
        /// </summary>
        public PaymentTermModel CreateModel(string code) {           
            return new PaymentTermModel {
                Code = code,
                Text = string.Empty,
            };
        }

        public void Dispose() {
            Dispose(true);
        }

        protected virtual void Dispose(bool dispose) {
            if (adkpaymentterm != null) {
                adkpaymentterm.Dispose();
            }
        }

        /// <summary>
        /// Copies the code and text of the record the cursor currently points at.
        /// </summary>
        PaymentTermModel CreateModel(TermsOfPayment helper) {
            string code = helper.Code;
            PaymentTermModel term = CreateModel(code);
            term.Text = helper.Text;
            return term;
        }

        void Init() {
            adkpaymentterm = new TermsOfPayment(); ;
            adkpaymentterm.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ADK_INDEX_30;
        }
    }
}
