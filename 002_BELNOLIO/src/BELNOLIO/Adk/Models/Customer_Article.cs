/*
 * Links an article number (field 0) and a customer number (field 1) to the customer's own article
 * number (field 2), with lookups using the ADK_KUNDARTIKEL_1 sort order.
 */
using System;
using AdkNet4Wrapper;

namespace BELNOLIO.Adk.Models
{
    public class Customer_Article : AdkModel
    {
        public Customer_Article()
            : base(AdkTables.Customer_Article)
        {
            AdkSortOrder = Api.ADK_SORT_ORDER.ADK_KUNDARTIKEL_1;
        }

        public string CustomerNumber 
        {
            get { return this.AsString(1); }
            set { 
                // A null or empty value is ignored, so the field keeps its previous content.
                // ArticleNumber behaves the same way, while Customers_ArticleNumber writes
                // whatever it gets.
                if (!String.IsNullOrEmpty(value))
                    this.SetAsString(1, value); 
            }
        }

        public string ArticleNumber 
        {
            get { return this.AsString(0); }
            set
            {
                if (!String.IsNullOrEmpty(value))
                    this.SetAsString(0, value);
            }
        }

        public string Customers_ArticleNumber
        {
            get { return this.AsString(2); }
            set { this.SetAsString(2, value); }
        }
    }
}
