namespace OrderOnlineLib.Controllers
{
    /// <summary>
    /// What UpdateOrder remembers of an order line before rewriting it: row number, article,
    /// unit and price.
    /// </summary>
    internal class OrderLineBefore<TRow, TArticle, TUnit, TPrice>
    {
        public OrderLineBefore(TRow rowNo, TArticle articleNo, TUnit unit, TPrice price)
        {
            RowNo = rowNo;
            ArticleNo = articleNo;
            Unit = unit;
            Price = price;
        }

        public TRow RowNo { get; }
        public TArticle ArticleNo { get; }
        public TUnit Unit { get; }
        public TPrice Price { get; }
    }
}
