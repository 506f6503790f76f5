/*
 * Builds dispatch-note print data from an XML template. Load parses the header, rows and footer
 * sections of leverans.xml into response items, and each item holds template entries with a
 * dataset, a field, a format and layout attributes. GetDispatchNotePrintData then finds the
 * requested order and the first Prm record, and fills header and footer entries from them and from
 * the request parameters through ReplaceWithData. It also replaces the template body rows with one
 * filled copy per order row. Row types, data types, fonts and alignment are stored as integers
 * taken from the nested enums, so the template strings and those integer values must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.IO;
using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;
using log4net;
using LogistikLib.Properties;
using LogistikService;
using System.Xml.Linq;
using LogistikLib;

namespace LogistikLib.Controllers
{
    class PrintController
    {
        /// <summary>
        /// Shared log4net logger named after the declaring type, used by the catch blocks and by
        /// ReplaceWithData when it meets a field it does not know.
        /// </summary>
        private static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public PrintController()
        {
        }

        /// <summary>
        /// Data types as parsed by GetDataType; their integer values (String 0, Float 1, DateTime
        /// 2, Date 3, Image 4) are what template entries carry in DataType, and ReplaceWithData
        /// compares against Image.
        /// </summary>
        public enum PrintTemplateDataTypes
        {
            String,
            Float,
            DateTime,
            Date,
            Image
        }

        public enum PrintTemplateRowType
        {
            Text,
            Image,
            Artrow,
            Textrow,
            Linebreak
        }

        /// <summary>
        /// Row types produced by GetRowType and stored as integers in RowType: Text 0, Image 1,
        /// ArtRow 2, TextRow 3, LineBreak 4. GetDispatchNotePrintData also compares against the
        /// literal 1, so reordering these members changes which rows it fills.
        /// </summary>
        public enum PrintTemplateRowTypes
        {
            Text,
            Image,
            ArtRow,
            TextRow,
            LineBreak
        }

        /// <summary>
        /// Returns the template from Load with header and footer entries filled from the order, the
        /// Prm record and the request, and with body rows rebuilt from the order's rows. Any
        /// exception that escapes the inner handlers yields a fresh response with Success false,
        /// State General and the exception message.
        /// </summary>
        internal GetDispatchNotePrintDataResponse GetDispatchNotePrintData(GetDispatchNotePrintDataRequest req)
        {
            try
            {
                // This is the response that is returned; its Headers and Footers are filled in
                // place and its Rows are replaced further down.
                var response = this.Load();
                // A second, separate parse of the template supplies the body-row templates, so
                // clearing response.Rows later does not remove them.
                var ResponseRow = Load();

                // All lookups happen inside this scope, and the nested using blocks dispose the
                // order, Prm and Article objects before it closes.
                using (var vismaCtrl = new VismaController(true))
                {
                    using (Order order = new Order())
                    {
                        // The order is looked up by its number as text; if it is not found, the
                        // thrown exception reaches the outer catch and becomes an error response.
                        if (!order.AdkNavFind(req.OrderNo.ToString(), true, true))
                        {
                            throw new Exception("Could not find order" + order.ToString());
                        }

                        using (Prm prm = new Prm())
                        {
                            // Positions the Prm object on its first record, which ReplaceWithData
                            // reads for the ftg dataset.
                            prm.AdkNavFirst();

                            // One Article object is shared by every body row; ReplaceWithData
                            // repositions it for each article row.
                            using (Article article = new Article())
                            {
                                foreach (var itm in response.Headers)
                                {
                                    // Only Text (0) rows and rows of value 1, which is Image in
                                    // PrintTemplateRowTypes, are filled; other header rows keep
                                    // the Data parsed by Load. A failure in one header row is
                                    // logged and the remaining rows are still processed.
                                    if (itm.RowType == (int)PrintTemplateRowTypes.Text)
                                    {
                                        try
                                        {
                                            itm.Data = this.ReplaceWithData(itm.Items, itm.MaxWidth, req, order, prm);
                                        }
                                        catch (Exception err)
                                        {
                                            logger.Error("Failed to replace data", err);
                                        }
                                    }
                                    else if (1 == itm.RowType)
                                    {
                                        try
                                        {
                                            itm.Data = this.ReplaceWithData(itm.Items, itm.MaxWidth, req, order, prm);
                                        }
                                        catch (Exception err)
                                        {
                                            logger.Error("Failed to replace data", err);
                                        }
                                    }
                                }

                                // The first Text template row serves non-article order rows and
                                // the first ArtRow template row serves article rows; later
                                // template rows of the same type are not used.
                                var rowTpl = ResponseRow.Rows.FirstOrDefault(w => w.RowType == (int)PrintTemplateRowTypes.Text);
                                var artTpl = ResponseRow.Rows.FirstOrDefault(w => w.RowType == (int)PrintTemplateRowTypes.ArtRow);
                                LogistikService.GetDispatchNotePrintDataResponseItem artOrTextTemplate = null;
                                // Removes the template rows that Load put into response, so Rows
                                // ends up holding only rows generated from the order.
                                response.Rows.Clear();
                                // With neither template present, the order rows are not loaded and
                                // Rows stays empty.
                                if (rowTpl != null || artTpl != null)
                                {
                                    order.LoadRows();

                                    foreach (var orderRow in order.rows)
                                    {
                                        // For example, an order with one article row and one text
                                        // row, against a template that has only an ArtRow entry,
                                        // yields a single body row: the text row gets a null
                                        // template and is skipped.
                                        if (orderRow.IsArticleRow)
                                        {
                                            artOrTextTemplate = artTpl;
                                        }
                                        else
                                        {
                                            artOrTextTemplate = rowTpl;
                                        }

                                        if (artOrTextTemplate != null)
                                        {
                                            // Cloned for each order row before filling; orderRow
                                            // and the shared article are passed so the orderrad
                                            // dataset can resolve.
                                            artOrTextTemplate = (LogistikService.GetDispatchNotePrintDataResponseItem)artOrTextTemplate.Clone();
                                            // Konstruera rad
                                            artOrTextTemplate.Data = this.ReplaceWithData(artOrTextTemplate.Items, artOrTextTemplate.MaxWidth, req, order, prm, orderRow, article);
                                            response.Rows.Add(artOrTextTemplate);
                                        }
                                    }
                                }

                                // Footers are filled like headers but without a per-row catch, so
                                // a failure here reaches the outer catch and discards the whole
                                // result.
                                foreach (var itm in response.Footers)
                                {
                                    if (itm.RowType == (int)PrintTemplateRowTypes.Text)
                                    {
                                        // Konstruera raden
                                        itm.Data = this.ReplaceWithData(itm.Items, itm.MaxWidth, req, order, prm);
                                    }
                                    else if (1 == itm.RowType)
                                    {
                                        itm.Data = this.ReplaceWithData(itm.Items, itm.MaxWidth, req, order, prm);

                                    }
                                }
                            }
                        }
                    }
                }
                
                return response;
            }
            catch (Exception err)
            {
                // The response built so far is dropped; the caller receives only the error fields
                // set below.
                logger.Error("Failed to GetDispatchNotePrintData", err);
                GetDispatchNotePrintDataResponse response = new GetDispatchNotePrintDataResponse();
                response.ErrorMessage = err.Message;
                response.State = ErrorState.General;
                response.Success = false;
                return response;
            }
        }

        /// <summary>
        /// Resolves each template entry in turn and writes the value into that entry's own Data.
        /// orderrow and article are supplied only for body rows, and the orderrad branch reads
        /// orderrow directly, so that dataset can be resolved only there.
        /// </summary>
        private string ReplaceWithData(List<GetDispatchNotePrintDataResponseItemRow> items, int maxWidth, GetDispatchNotePrintDataRequest req, Order o, Prm prm, OrderRow orderrow = null, Article article = null)
        {
            string variable = string.Empty;
            foreach (var itm in items)
            {
                // Image entries are matched first, before the dataset is looked at, and the value
                // taken is the field text.
                if (itm.DataType == (int)PrintTemplateDataTypes.Image)
                {
                    variable = itm.DataField ?? string.Empty;
                }
                else if (string.IsNullOrWhiteSpace(itm.Dataset) && itm.DataField == string.Empty)
                {
                    variable = itm.Data ?? string.Empty;
                }
                else if (itm.Dataset != string.Empty)
                {


                    // Fyll på artikelobjeket
                    if (orderrow != null && orderrow.IsArticleRow && !string.IsNullOrWhiteSpace(orderrow.Article_number))
                    {
                        // Positions the shared article on the row's article number; this runs
                        // again for every data entry of the row.
                        article.AdkNavFind(orderrow.Article_number);
                    }

                    // Dataset names are compared after lower-casing, so "Order" and "ORDER" both
                    // match, but field names are compared exactly, so "Kundnr" falls through to
                    // the logged error.
                    if ((itm.Dataset ?? string.Empty).ToLower() == "order")
                    {
                        if (itm.DataField == "kundnr")
                        {
                            variable = o.Customer_number;
                        }
                        else if (itm.DataField == "doknr")
                        {
                            variable = o.Document_number.ToString();
                        }
                        else if (itm.DataField == "erref")
                        {
                            variable = o.Customer_reference_name;
                        }
                        else
                        {
                            // An unknown field only logs; no exception is raised and the loop
                            // continues.
                            logger.Error("GetVariable order är inte implementerad för " + itm.DataField);
                        }
                    }
                    else if (itm.Dataset.ToLower() == "ftg")
                    {
                        if (itm.DataField == "namn")
                        {
                            // Prm values that are null become empty strings.
                            variable = prm.Name ?? string.Empty;
                        }
                        else if (itm.DataField == "orgnr")
                        {
                            variable = prm.Organisation_number ?? string.Empty;
                        }
                        else if (itm.DataField == "tel")
                        {
                            variable = prm.Telephone ?? string.Empty;
                        }
                        else
                        {
                            logger.Error("GetVariable Ftg är inte implementerad för " + itm.DataField);
                        }
                    }
                    else if (itm.Dataset.ToLower() == "orderrad")
                    {
                        if (itm.DataField == "artnr")
                        {
                            // Reads from orderrow directly, which needs the orderrow argument;
                            // header and footer calls leave it null.
                            variable = orderrow.Article_number;
                        }
                        else if (itm.DataField == "txt")
                        {
                            variable = orderrow.Text;
                        }
                        else if (itm.DataField == "tel")
                        {
                            // Quantity1 is formatted with the Format string taken from the
                            // template entry.
                            variable = orderrow.Quantity1.ToString(itm.Format);
                        }
                        else
                        {
                            logger.Error("GetVariable orderow är inte implementerad för " + itm.DataField);
                        }
                    }
                    else
                    {
                        // Kolla parametrar
                        if (req.Parameters != null)
                        {
                            // Any other dataset looks the field up in the request parameters. The
                            // loop does not stop at a match, so with duplicate keys the last one
                            // wins.
                            foreach (var par in req.Parameters)
                            {
                                if (par.Key == itm.DataField)
                                {
                                    variable = par.Value;
                                }
                            }
                        }


                        // The field name date overrides a parameter of that name with the current
                        // local time.
                        if (itm.DataField == "date")
                        {
                            // An empty Format falls back to yyyy-MM-dd: a four-digit year, a
                            // two-digit month and a two-digit day joined by dashes.
                            if (itm.Format != string.Empty)
                            {
                                variable = DateTime.Now.ToString(itm.Format);
                            }
                            else
                            {
                                variable = DateTime.Now.ToString("yyyy-MM-dd");
                            }
                        }
                    }
                    // Only entries that reach a dataset branch get Data written here.
                    itm.Data = variable;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Parses leverans.xml from Settings.TemplatesPath into a response that starts in the OK
        /// state. The header, rows and footer sections are read with the same attribute rules; each
        /// row element becomes one item and each nested item element becomes one entry. Any failure
        /// is caught: State becomes General with the exception message, and rows parsed before the
        /// failure stay in the lists.
        /// </summary>
        public GetDispatchNotePrintDataResponse Load()
        {
            GetDispatchNotePrintDataResponse response = new GetDispatchNotePrintDataResponse()
            {
                ErrorMessage = "",
                State = ErrorState.OK,
                Success = true,
            };
            try
            {

                var xmlDoc = XDocument.Load(Path.Combine(Settings.TemplatesPath, "leverans.xml"));

                // All three sections must exist under the root. A missing one makes Element return
                // null and the next call throw, which the catch below turns into an error state.
                var headerroweles = xmlDoc.Root.Element("header").Elements("row").ToArray();
                var rowsroweles = xmlDoc.Root.Element("rows").Elements("row").ToArray();
                var footerroweles = xmlDoc.Root.Element("footer").Elements("row").ToArray();
                foreach (var hro in headerroweles)
                {
                    var newrow = new LogistikService.GetDispatchNotePrintDataResponseItem();
                    var align = hro.Attribute("align");
                    if (align != null)
                    {
                        newrow.Align = GetAlign(align.Value);
                    }
                    if (hro.Attribute("fontsize") != null)
                    {
                        // Convert.ToInt32 throws on non-numeric text such as "12px", which stops
                        // the rest of the load.
                        newrow.FontSize = Convert.ToInt32(hro.Attribute("fontsize").Value);
                    }
                    if (hro.Attribute("maxwidth") != null)
                    {
                        newrow.MaxWidth = Convert.ToInt32(hro.Attribute("maxwidth").Value);
                    }
                    if (hro.Attribute("minwidth") != null)
                    {
                        newrow.MinWidth = Convert.ToInt32(hro.Attribute("minwidth").Value);
                    }
                    if (hro.Attribute("fontstyle") != null)
                    {
                        newrow.FontStyle = GetFontStyle(hro.Attribute("fontstyle").Value);
                    }
                    if (hro.Attribute("rowtype") != null)
                    {
                        // An unknown rowtype throws in GetRowType and also stops the load; a row
                        // without the attribute keeps whatever RowType the new item starts with.
                        newrow.RowType = GetRowType(hro.Attribute("rowtype").Value);
                    }
                    newrow.Items = new List<GetDispatchNotePrintDataResponseItemRow>();

                    // XElement.Value is never null; it concatenates the text of all descendants,
                    // so the row's Data also includes the text of its item elements.
                    if (hro.Value != null)
                    {
                        newrow.Data = hro.Value;
                    }

                    foreach (var hroItem in hro.Elements("item"))
                    {
                        var roitem = new LogistikService.GetDispatchNotePrintDataResponseItemRow();

                        // Absent attributes leave each property at whatever the new entry starts
                        // with, and ReplaceWithData's empty-string and null checks then see that
                        // value.
                        if (hroItem.Attribute("field") != null)
                        {
                            roitem.DataField = hroItem.Attribute("field").Value ?? string.Empty;
                        }
                        if (hroItem.Attribute("maxwidth") != null)
                        {
                            // An empty maxwidth value makes Convert.ToInt32 throw a
                            // FormatException.
                            roitem.MaxWidth = Convert.ToInt32(hroItem.Attribute("maxwidth").Value ?? string.Empty);
                        }
                        if (hroItem.Attribute("minwidth") != null)
                        {
                            roitem.MinWidth = Convert.ToInt32(hroItem.Attribute("minwidth").Value ?? string.Empty);
                        }
                        if (hroItem.Attribute("dataset") != null)
                        {
                            roitem.Dataset = hroItem.Attribute("dataset").Value ?? string.Empty;
                        }
                        if (hroItem.Attribute("format") != null)
                        {
                            roitem.Format = hroItem.Attribute("format").Value ?? string.Empty;
                        }
                        if (hroItem.Attribute("align") != null)
                        {
                            roitem.Align = GetAlign(hroItem.Attribute("align").Value ?? string.Empty);
                        }
                        if (hroItem.Attribute("datatype") != null)
                        {
                            // An unknown datatype throws in GetDataType and stops the load.
                            roitem.DataType = GetDataType(hroItem.Attribute("datatype").Value ?? string.Empty);
                        }
                        if (hroItem.Value != null)
                        {
                            roitem.Data = hroItem.Value;
                        }
                        newrow.Items.Add(roitem);
                    }
                    response.Headers.Add(newrow);
                }
                // Body rows are parsed the same way; they become the templates that
                // GetDispatchNotePrintData copies for each order row.
                foreach (var row in rowsroweles)
                {
                    var newrow = new LogistikService.GetDispatchNotePrintDataResponseItem();
                    var align = row.Attribute("align");
                    if (align != null)
                    {
                        newrow.Align = GetAlign(align.Value);
                    }
                    if (row.Attribute("fontsize") != null)
                    {
                        newrow.FontSize = Convert.ToInt32(row.Attribute("fontsize").Value);
                    }
                    if (row.Attribute("maxwidth") != null)
                    {
                        newrow.MaxWidth = Convert.ToInt32(row.Attribute("maxwidth").Value);
                    }
                    if (row.Attribute("minwidth") != null)
                    {
                        newrow.MinWidth = Convert.ToInt32(row.Attribute("minwidth").Value);
                    }
                    if (row.Attribute("fontstyle") != null)
                    {
                        newrow.FontStyle = GetFontStyle(row.Attribute("fontstyle").Value);
                    }
                    if (row.Attribute("rowtype") != null)
                    {
                        newrow.RowType = GetRowType(row.Attribute("rowtype").Value);
                    }
                    newrow.Items = new List<GetDispatchNotePrintDataResponseItemRow>();

                    if (row.Value != null)
                    {
                        newrow.Data = row.Value;
                    }


                    foreach (var rowItem in row.Elements("item"))
                    {
                        var roitem = new LogistikService.GetDispatchNotePrintDataResponseItemRow();

                        if (rowItem.Attribute("field") != null)
                        {
                            roitem.DataField = rowItem.Attribute("field").Value ?? string.Empty;
                        }
                        if (rowItem.Attribute("maxwidth") != null)
                        {
                            roitem.MaxWidth = Convert.ToInt32(rowItem.Attribute("maxwidth").Value);
                        }
                        if (rowItem.Attribute("minwidth") != null)
                        {
                            roitem.MinWidth = Convert.ToInt32(rowItem.Attribute("minwidth").Value);
                        }
                        if (rowItem.Attribute("dataset") != null)
                        {
                            roitem.Dataset = rowItem.Attribute("dataset").Value ?? string.Empty;
                        }
                        if (rowItem.Attribute("format") != null)
                        {
                            roitem.Format = rowItem.Attribute("format").Value ?? string.Empty;
                        }
                        if (rowItem.Attribute("align") != null)
                        {
                            roitem.Align = GetAlign(rowItem.Attribute("align").Value);
                        }
                        if (rowItem.Attribute("datatype") != null)
                        {
                            roitem.DataType = GetDataType(rowItem.Attribute("datatype").Value);
                        }
                        if (rowItem.Value != null)
                        {
                            roitem.Data = rowItem.Value;
                        }
                        newrow.Items.Add(roitem);
                    }
                    response.Rows.Add(newrow);
                }
                // Footer rows follow the same rules as header rows.
                foreach (var fro in footerroweles)
                {
                    var newrow = new LogistikService.GetDispatchNotePrintDataResponseItem();
                    var align = fro.Attribute("align");
                    if (align != null)
                    {
                        newrow.Align = GetAlign(align.Value);
                    }
                    if (fro.Attribute("fontsize") != null)
                    {
                        newrow.FontSize = Convert.ToInt32(fro.Attribute("fontsize").Value);
                    }
                    if (fro.Attribute("maxwidth") != null)
                    {
                        newrow.MaxWidth = Convert.ToInt32(fro.Attribute("maxwidth").Value);
                    }
                    if (fro.Attribute("minwidth") != null)
                    {
                        newrow.MinWidth = Convert.ToInt32(fro.Attribute("minwidth").Value);
                    }
                    if (fro.Attribute("fontstyle") != null)
                    {
                        newrow.FontStyle = GetFontStyle(fro.Attribute("fontstyle").Value);
                    }
                    if (fro.Attribute("rowtype") != null)
                    {
                        newrow.RowType = GetRowType(fro.Attribute("rowtype").Value);
                    }
                    newrow.Items = new List<GetDispatchNotePrintDataResponseItemRow>();

                    if (fro.Value != null)
                    {
                        newrow.Data = fro.Value;
                    }
                    foreach (var froItem in fro.Elements("item"))
                    {
                        var roitem = new LogistikService.GetDispatchNotePrintDataResponseItemRow();

                        if (froItem.Attribute("field") != null)
                        {
                            roitem.DataField = froItem.Attribute("field").Value ?? string.Empty;
                        }
                        if (froItem.Attribute("maxwidth") != null)
                        {
                            roitem.MaxWidth = Convert.ToInt32(froItem.Attribute("maxwidth").Value);
                        }
                        if (froItem.Attribute("minwidth") != null)
                        {
                            roitem.MinWidth = Convert.ToInt32(froItem.Attribute("minwidth").Value);
                        }
                        if (froItem.Attribute("dataset") != null)
                        {
                            roitem.Dataset = froItem.Attribute("dataset").Value ?? string.Empty;
                        }
                        if (froItem.Attribute("format") != null)
                        {
                            roitem.Format = froItem.Attribute("format").Value ?? string.Empty;
                        }
                        if (froItem.Attribute("align") != null)
                        {
                            roitem.Align = GetAlign(froItem.Attribute("align").Value);
                        }
                        if (froItem.Attribute("datatype") != null)
                        {
                            roitem.DataType = GetDataType(froItem.Attribute("datatype").Value);
                        }
                        if (froItem.Value != null)
                        {
                            roitem.Data = froItem.Value;
                        }
                        newrow.Items.Add(roitem);
                    }
                    response.Footers.Add(newrow);
                }
            }
            catch (Exception err)
            {
                // State and ErrorMessage carry the failure; the lists keep whatever was parsed
                // before it.
                response.State = ErrorState.General;
                response.ErrorMessage = err.Message;
                logger.Error("Failed to load", err);
            }
            return response;
        }

        /// <summary>
        /// Maps the template's datatype text exactly and case-sensitively. Both "double" and
        /// "float" give Float (1), and anything else, such as "Date", throws.
        /// </summary>
        private int GetDataType(string value)
        {
            if ("string" == value)
            {
                return (int)PrintTemplateDataTypes.String;
            }
            else if ("double" == value)
            {
                return (int)PrintTemplateDataTypes.Float;
            }
            else if ("float" == value)
            {
                return (int)PrintTemplateDataTypes.Float;
            }
            else if ("date" == value)
            {
                return (int)PrintTemplateDataTypes.Date;
            }
            else if ("datetime" == value)
            {
                return (int)PrintTemplateDataTypes.DateTime;
            }
            else if ("image" == value)
            {
                return (int)PrintTemplateDataTypes.Image;
            }
            throw new Exception("Invalid DataType : " + value);
        }

        /// <summary>
        /// Maps rowtype text exactly and case-sensitively; for example, "artrow" gives 2 and
        /// "ArtRow" throws "Invalid rowtype".
        /// </summary>
        private int GetRowType(string value)
        {
            if ("image" == value)
            {
                return (int)PrintTemplateRowTypes.Image;
            }
            else if ("text" == value)
            {
                return (int)PrintTemplateRowTypes.Text;
            }
            else if ("artrow" == value)
            {
                return (int)PrintTemplateRowTypes.ArtRow;
            }
            else if ("textrow" == value)
            {
                return (int)PrintTemplateRowTypes.TextRow;
            }
            else if ("linebreak" == value)
            {
                return (int)PrintTemplateRowTypes.LineBreak;
            }
            throw new Exception("Invalid rowtype");
        }

        /// <summary>
        /// Integer values Center 0, Left 1 and Right 2 are what GetAlign stores in Align.
        /// </summary>
        public enum Alignment
        {
            Center,
            Left,
            Right
        }

        /// <summary>
        /// Never throws: any text other than exactly "bold" or "italic", including "Bold", gives
        /// Normal (2).
        /// </summary>
        private int GetFontStyle(string value)
        {
            if ("bold" == value)
            {
                return (int)FontStyles.Bold;
            }
            else if ("italic" == value)
            {
                return (int)FontStyles.Italic;
            }
            else
            {
                return (int)FontStyles.Normal;
            }
        }

        /// <summary>
        /// Bold 0, Italic 1 and Normal 2 are the integers stored in FontStyle.
        /// </summary>
        public enum FontStyles
        {
            Bold,
            Italic,
            Normal
        }

        /// <summary>
        /// Anything unmatched falls back to Right, not Left, so "Left" or an empty attribute gives
        /// 2.
        /// </summary>
        private int GetAlign(string value)
        {
            if ("center" == value)
            {
                return (int)Alignment.Center;
            }
            else if ("left" == value)
            {
                return (int)Alignment.Left;
            }
            else
            {
                return (int)Alignment.Right;
            }

        }




    }
}
