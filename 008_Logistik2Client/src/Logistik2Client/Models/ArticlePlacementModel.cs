namespace Logistik2Client.Models
{
    /// <summary>
    /// An article and the stock place (and barcode) it is to get.
    /// </summary>
    public class ArticlePlacementModel
    {
        public string ArticleNo { get; set; }
        public string StockPlace { get; set; }
        public string BarCode { get; set; }
    }
}
