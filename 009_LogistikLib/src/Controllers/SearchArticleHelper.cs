/*
 * Builds the ODBC article search for a SearchArticleRequest: GetQuery produces the SQL text for
 * the requested search field, and GetParameters produces the matching positional values. The two
 * switch on the same field and must stay aligned, since each query holds exactly one ? marker,
 * filled by the single parameter. A settings flag can limit results to rows with lagervara = 1.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Linq;
using System.Text;
using LogistikService;
using LogistikLib.Properties;

namespace LogistikLib.Controllers
{
    class SearchArticleHelper
    {
        /// <summary>
        /// Column list and table used by every search. It already ends in the from clause, so the
        /// where text follows it directly, and the ilager-resant expression is returned under the
        /// alias disp.
        /// </summary>
        private const string SQL_SELECT = " artnr,benaemn,benaemn_x,enhkod,streckkod,anm1,anm2, "
            + "ilager,ilager-resant disp,inkbest,lagerpl,tmpinvant,seninkpris, "
            + "levnr1, bestpkt, minbestal, maxniva, klk_frakt, klk_oevr, klk_inpris, lagervara from art ";

        /// <summary>
        /// Each condition compares an upper-cased column with LIKE, so matching ignores case once
        /// GetParameters upper-cases the value.
        /// </summary>
        private const string SQL_WHERE_ARTNR = " ( upper(artnr) like ? ) ";
        private const string SQL_WHERE_ARTNR_EXAKT = " ( artnr = ? ) ";
        private const string SQL_WHERE_STRECKKOD = " ( upper(streckkod) like ? ) ";
        private const string SQL_WHERE_BEN = " ( upper(benaemn) like ? ) ";

        private const string SQL_ORDER_BASE = " order by artnr ";
        private const string SQL_ORDER_ARTNR = " order by artnr ";
        private const string SQL_ORDER_STRECKKOD = " order by streckkod, artnr ";
        private const string SQL_ORDER_BEN = " order by benaemn ";

        /// <summary>
        /// Returns the select, one condition, the optional stock-item filter and an ordering. For
        /// example, ArticleName with the filter on gives "... from art where ( upper(benaemn) like
        /// ? ) and lagervara = 1 order by benaemn". Beftrad and StockPlace give an empty string,
        /// and undefined field values throw.
        /// </summary>
        internal static string GetQuery(SearchArticleRequest req)
        {

            System.Text.StringBuilder qry = new StringBuilder();

            var onlyLagerVaror = "";
            // The filter is read from settings on each call and is placed between the condition
            // and the order by clause.
            if (Settings.LogistikSettings.ArtikelSokEndastLagerVaror == Logistik2sConfig.ArtikelSokEndastLagervaror.Yes)
            {
                onlyLagerVaror = " and lagervara = 1 ";
            }

            qry.Append(string.Format(" select {0} where ", SQL_SELECT));

            SearchArticleFields searchField = (SearchArticleFields)req.SearchField;

            // Sök på vad i fältet - bara de som är giltiga kan göras
            switch (searchField)
            {
                case SearchArticleFields.Barcode:
                    {
                        qry.Append(SQL_WHERE_STRECKKOD);
                        qry.Append(onlyLagerVaror);
                        qry.Append(SQL_ORDER_STRECKKOD);
                        break;
                    }
                // ArticleExact uses the same LIKE condition as FuzzyArticle; the difference lies
                // in GetParameters, which adds no trailing % for it.
                case SearchArticleFields.ArticleExact:
                    {
                        qry.Append(SQL_WHERE_ARTNR);
                        qry.Append(onlyLagerVaror);
                        qry.Append(SQL_ORDER_ARTNR);
                        break;
                    }
                case SearchArticleFields.FuzzyArticle:
                    {
                        qry.Append(SQL_WHERE_ARTNR);
                        qry.Append(onlyLagerVaror);
                        qry.Append(SQL_ORDER_ARTNR);
                        break;
                    }
                case SearchArticleFields.ArticleName:
                    {
                        qry.Append(SQL_WHERE_BEN);
                        qry.Append(onlyLagerVaror);
                        qry.Append(SQL_ORDER_BEN);
                        break;
                    }
                case SearchArticleFields.Beftrad:
                    {
                        // Inte implementerad än
                        return string.Empty;
                    }
                case SearchArticleFields.StockPlace:
                    {
                        // Inte implementerad än
                        return string.Empty;
                    }
                default:
                    throw new Exception("Not implemented for " + searchField.ToString());
            }

            return qry.ToString();
        }

        /// <summary>
        /// Returns exactly one parameter for each of the four handled fields, treating a null
        /// SearchValue as empty. Other fields, including Beftrad and StockPlace, for which GetQuery
        /// returns an empty string, reach the default and throw.
        /// </summary>
        internal static List<OdbcParameter> GetParameters(SearchArticleRequest req)
        {
            string val = req.SearchValue ?? string.Empty;
            // ODBC binds ? markers by position, so the name p1 does not matter, only the order in
            // this list.
            List<OdbcParameter> p = new List<OdbcParameter>();

            SearchArticleFields searchField = (SearchArticleFields)req.SearchField;

            // Sök på vad i fältet - bara de som är giltiga kan göras
            switch (searchField)
            {
                case SearchArticleFields.Barcode:
                    {
                        // Without a wildcard, the whole upper-cased barcode must match.
                        p.Add(new OdbcParameter("p1", val.ToUpper()));

                        break;
                    }
                case SearchArticleFields.ArticleExact:
                    {
                        p.Add(new OdbcParameter("p1", val.ToUpper()));

                        break;
                    }
                case SearchArticleFields.FuzzyArticle:
                    {
                        // For example, "ab1" becomes "AB1%", which matches every article number
                        // starting with AB1 in any case.
                        p.Add(new OdbcParameter("p1", val.ToUpper() + "%"));
                        break;
                    }
                case SearchArticleFields.ArticleName:
                    {
                        p.Add(new OdbcParameter("p1", val.ToUpper() + "%"));
                        break;
                    }
                default:
                    throw new Exception("Not implemented for " + searchField.ToString());
            }

            return p;
        }
    }
}
