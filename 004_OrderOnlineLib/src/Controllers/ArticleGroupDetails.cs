/*
 * Plain data holders. ArticlesAndGroups carries one article and its group from
 * GetArticlesAndGroups, and the two cache models copy a few fields from an Article or Customer
 * model or, for articles, from a database row.
 */
using BeltaVex.Helpers;

namespace OrderOnlineLib.Controllers
{
    public class ArticlesAndGroups
    {
        public string ArticleNo { get; set; }
        
        public string ArticleName { get; set; }
        
        public string GroupNo { get; set; }
        
        public string GroupName { get; set; }
    }

    internal class CreateOrderArticleCachekModel : IArticleCacheModel
    {
        public string ArticleNo { get; private set; }

        public string ArticleName { get; private set; }
        public string Unit { get; set; }

        public void CreateFrom(BELNOLIO.Adk.Models.Article a)
        {
            this.ArticleNo = a.ArticleNumber;
            this.ArticleName = a.ArticleName;
            this.Unit = a.Unit_code;
        }

        /// <summary>
        /// Reads by column name, so artnr, benaemn and enhkod must exist in the row; a DB null
        /// becomes an empty string, and both ends are trimmed.
        /// </summary>
        public void CreateFrom(System.Data.DataRow item)
        {
            this.ArticleNo = item["artnr"].ToString().Trim();
            this.ArticleName = item["benaemn"].ToString().Trim();
            this.Unit = item["enhkod"].ToString().Trim();
        }
    }


    internal class CreateOrderCustomerModel : ICustomerCacheModel
    {

        public string CustomerName { get; private set; }

        public double Rating { get; private set; }

        public void CreateFrom(BELNOLIO.Adk.Models.Customer c)
        {
            CustomerName = c.Name;
            // Rating holds the customer's credit limit.
            Rating = c.Credit_Limit;
        }
    }
}
