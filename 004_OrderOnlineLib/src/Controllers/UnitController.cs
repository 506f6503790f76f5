/*
 * Reads units of measure from the unit table, ordered by unit code. Get searches a model that is
 * opened once in the constructor and kept until Dispose. GetAll opens, walks and disposes a
 * separate model, so listing does not move the shared one. Instance returns one lazily created
 * controller shared by all callers.
 */
using BELNOLIO.Adk;
using OrderOnlineLib.Models;
using System;
using System.Collections.Generic;
using Translators;

namespace OrderOnlineLib.Controllers
{
    public class UnitController : IDisposable
    {
        private static UnitController instance;
        private BELNOLIO.Adk.Models.AdkModel adkpaymentterm;

        public UnitController()
        {
            Init();
        }

        public static UnitController Instance
        {
            get
            {
                if (instance == null) { instance = new UnitController(); }
                return instance;
            }
        }

        public UnitModel Get(string code)
        {
            UnitModel result = null;

            // A miss returns null; a hit returns the code and the text from field 3 of the found
            // record.
            if (adkpaymentterm.AdkNavFind(code, true, true))
            {
                result = CreateModel(adkpaymentterm);
            }

            return result;
        }

        public IEnumerable<UnitModel> GetAll()
        {
            using (var model = new BELNOLIO.Adk.Models.AdkModel(AdkTables.ADK_M_TABLE_UOM))
            {
                model.AdkSortOrder = AdkSortorder.ADK_SORT_ORDER_UNIT_OF_MEASURE_CODE;
                var result = new List<UnitModel>();
                var next = model.AdkNavFirst();
                // An empty table makes AdkNavFirst return false at once, and the method returns an
                // empty array.
                while (next)
                {
                    var payment = CreateModel(model);
                    result.Add(payment);
                    next = model.AdkNavNext(1);
                }

                return result.ToArray();
            }
        }

        public UnitModel CreateModel(string code)
        {
            // Text starts empty, so a model built from a code alone has no null text.
            return new UnitModel() { Code = code, Text = string.Empty };
        }

        #region IDisposable Support
        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool dispose)
        {
            if (adkpaymentterm != null)
            {
                adkpaymentterm.Dispose();
            }
        }

        private UnitModel CreateModel(AdkHelper helper)
        {
            var code = helper.AsString(0);
            var model = CreateModel(code);
            model.Text = helper.AsString(3);
            return model;
        }

        private void Init()
        {
            // The sort order is set once here, so every Get searches by unit code.
            adkpaymentterm = new BELNOLIO.Adk.Models.AdkModel(AdkTables.ADK_M_TABLE_UOM);
            adkpaymentterm.AdkSortOrder = AdkSortorder.ADK_SORT_ORDER_UNIT_OF_MEASURE_CODE;
        }
        #endregion
    }

}
