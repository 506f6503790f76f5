/*
 * Holds the latest result of an article search, a supplier search and an order list for delivery.
 * Each model keeps one BindingList for its whole life plus a metadata object. SetResult empties
 * the list, refills it from the hits, replaces the metadata and then raises ModelUpdated. Because
 * the list instance never changes, controls bound to Items keep their binding across searches.
 * MetaData, by contrast, returns a different object after each call, so it should be read again
 * rather than kept.
 */
using System;
using System.ComponentModel;

namespace Logistik2Client.Models
{
    /// <summary>
    /// The latest article search: hits and the server's search metadata. ModelUpdated is raised
    /// after each search.
    /// </summary>
    public class SearchArticleModel
    {
        public delegate void DataChangedHandler(SearchArticleModel model, EventArgs e);
        public event DataChangedHandler ModelUpdated;

        /// <summary>
        /// Readonly because bound controls hold this instance, so results are swapped in by Clear
        /// and Add instead of by a new list.
        /// </summary>
        private readonly BindingList<TLogArtikel> items = new BindingList<TLogArtikel>();
        /// <summary>
        /// Starts as an empty TSearchResult so MetaData is not null even before the first search.
        /// </summary>
        private TSearchResult metadata = new TSearchResult();

        public BindingList<TLogArtikel> Items { get { return items; } }
        public TSearchResult MetaData { get { return metadata; } }

        public void SetResult(TLogArtikel[] hits, TSearchResult result)
        {
            items.Clear();
            // A null hits array leaves the list empty, the same as a search with zero hits.
            if (hits != null)
                foreach (TLogArtikel a in hits)
                    items.Add(a);
            // A null result is replaced by a fresh TSearchResult, keeping MetaData non-null.
            metadata = result ?? new TSearchResult();
            // Raised last, so handlers see both Items and MetaData of the new search.
            if (ModelUpdated != null)
                ModelUpdated(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The latest supplier search.
    /// </summary>
    public class SearchSupplierModel
    {
        public delegate void DataChangedHandler(SearchSupplierModel model, EventArgs e);
        public event DataChangedHandler ModelUpdated;

        private readonly BindingList<TLeverantor> items = new BindingList<TLeverantor>();
        private TSearchResult metadata = new TSearchResult();

        public BindingList<TLeverantor> Items { get { return items; } }
        public TSearchResult MetaData { get { return metadata; } }

        public void SetResult(TLeverantor[] hits, TSearchResult result)
        {
            // Same steps as the article model: empty the list, refill it, set non-null metadata,
            // then raise the event.
            items.Clear();
            if (hits != null)
                foreach (TLeverantor l in hits)
                    items.Add(l);
            metadata = result ?? new TSearchResult();
            if (ModelUpdated != null)
                ModelUpdated(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The latest list of orders for delivery.
    /// </summary>
    public class DeliveryOrderListModel
    {
        public delegate void DataChangedHandler(DeliveryOrderListModel model, EventArgs e);
        public event DataChangedHandler ModelUpdated;

        private readonly BindingList<TLogOrderinfo> items = new BindingList<TLogOrderinfo>();
        private TSearchResult metadata = new TSearchResult();

        public BindingList<TLogOrderinfo> Items { get { return items; } }
        public TSearchResult MetaData { get { return metadata; } }

        public void SetResult(TLogOrderinfo[] hits, TSearchResult result)
        {
            // Same order as the other models, so ModelUpdated handlers see a complete order list.
            items.Clear();
            if (hits != null)
                foreach (TLogOrderinfo o in hits)
                    items.Add(o);
            metadata = result ?? new TSearchResult();
            if (ModelUpdated != null)
                ModelUpdated(this, EventArgs.Empty);
        }
    }
}
