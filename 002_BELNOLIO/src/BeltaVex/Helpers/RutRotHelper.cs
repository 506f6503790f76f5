using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    /// <summary>
    /// A person applying for tax reduction (ROT/RUT) on a document.
    /// </summary>
    public class RutRotCache : IRutRotCache
    {
        public long DocumentNo { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Personal identity number, without hyphen.
        /// </summary>
        public string OrgNo { get; set; }

        public void CreateFrom(TaxReductionOrder c)
        {
            DocumentNo = c.Document_connection_number;
            Name = c.Name;
            OrgNo = c.Personal_identity_number;
        }
    }

    /// <summary>
    /// Keeps the tax reduction persons of an order.
    /// </summary>
    public class RutRotHelper
    {
        /// <summary>
        /// Order documents are stored with document type "O", as in oof.doktyp.
        /// </summary>
        private const string DocTypeOrder = "O";

        /// <summary>
        /// Replaces the persons of the order: the ones stored for it are deleted, then one record
        /// is added per item.
        /// </summary>
        public void Set(long documentno, RutRotCache[] items)
        {
            using (TaxReductionOrder model = new TaxReductionOrder())
            {
                while (FindFor(model, documentno))
                {
                    model.DeleteAndForget();
                    model.Reset();
                }

                foreach (RutRotCache item in items)
                {
                    model.Reset2();
                    model.Document_connection_number = documentno;
                    model.Doc_type = DocTypeOrder;
                    model.Personal_identity_number = item.OrgNo;
                    model.Name = item.Name;
                    model.AddRecord();
                }
            }
        }

        /// <summary>
        /// Positions the model on the first record of the order; false when there is none.
        /// </summary>
        private static bool FindFor(TaxReductionOrder model, long documentno)
        {
            bool success = model.AdkNavFirst();
            while (success)
            {
                if (model.Document_connection_number == documentno
                    && (model.Doc_type ?? string.Empty).Trim() == DocTypeOrder)
                    return true;
                success = model.AdkNavNext(1);
            }
            return false;
        }
    }
}
