/*
 * Defines the data objects handed to report templates. A base model holds the template path, a
 * parameter block and an optional signature image. An invoice subclass adds nothing. An order
 * model adds a header, row lists, a customer, articles, payment terms and an OO4Service package
 * response. The order constructor creates the header, the customer and the three lists, while the
 * terms of payment and Kolli start null. Disposal runs in a chain: the order model disposes its
 * nested objects, drops its lists, then calls the base Dispose, which disposes the parameter block
 * and the image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using OO4Service;

namespace OrderOnlineLib.Models.Report
{

    /// <summary>
    /// Base report model, currently used for ReportInvoiceModel. This holds information that is resused for all reports
    /// </summary>
    public class AReportModel : IDisposable
    {
        private string reportPath;
        private ReportPrmModel reportPrmModel;
        /// <summary>
        /// Dispose disposes this image, so an image assigned here is unusable elsewhere after the
        /// model is disposed.
        /// </summary>
        private Image signatureImage;

        /// <summary>
        /// A image with a signature might be used
        /// </summary>
        public Image SignatureImage
        {
            get { return signatureImage; }
            set { signatureImage = value; }
        }

        /// <summary>
        /// The report path to the used report template, null if the default should be used
        /// </summary>
        public string ReportPath
        {
            get { return reportPath; }
            set { reportPath = value; }
        }

        /// <summary>
        /// Various datafields
        /// </summary>
        public ReportPrmModel ReportPrm
        {
            get { return reportPrmModel; }
            set { reportPrmModel = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AReportModel()
        {
            // reportPrmModel and signatureImage stay null until assigned, which is why Dispose
            // checks both.
            ReportPath = null;
        }

        /// <summary>
        /// Override Dispose
        /// </summary> 
        public void Dispose()
        {
            // This method is public and non-virtual, so a Dispose call through an AReportModel or
            // ReportOrderModel reference ends here and skips ReportOrderModel's explicit
            // IDisposable cleanup.
            reportPath = null;
            if (reportPrmModel != null)
                reportPrmModel.Dispose();
            if(signatureImage != null)
                signatureImage.Dispose();
        }

        /// <summary>
        /// Various datafields 
        /// </summary>
        public class ReportPrmModel : IDisposable
        {
            private string name;

            private string mailing_address;

            /// <summary>
            /// Constructors
            /// </summary>
            /// 
            public string Name
            {
                get { return name; }
                set { name = value; }
            }
            public string Mailing_address
            {
                get { return mailing_address; }
                set { mailing_address = value; }
            }

            /// <summary>
            /// Override Dispose
            /// </summary> 
            public void Dispose()
            {
                // This only clears the two strings; the instance stays usable afterwards with null
                // values.
                name = null;
                mailing_address = null;
            }
        }
    }

    /// <summary>
    /// invoice report model class.
    /// </summary> 
    public class ReportInvoiceModel : AReportModel, IDisposable
    {
    }

    /// <summary>
    /// Order report model class.
    /// </summary> 
    public class ReportOrderModel : AReportModel, IDisposable
    {
        private ReportTermsOfPaymentModel reportTermsOfPaymentModel;
        private ReportOrderItemModel order;
        private List<ReportOrderParcelRowModel> orderParcelRows;
        private List<ReportOrderArticleModel> orderArticles;
        private List<ReportOrderRowModel> orderRows;
        private ReportOrderCustomerModel orderCustomer;

        public bool HasDiscount
        {
            get
            {
                // False when the list is null or empty. With row discounts 0 and 5 it is true,
                // because any strictly positive Discount counts; zero and negative values do not.
                return orderRows != null && orderRows.Any(x => x.Discount > 0);
            }
        }

        public ReportTermsOfPaymentModel OrderTermsOfPaymentModel
        {
            get { return reportTermsOfPaymentModel; }
            set { reportTermsOfPaymentModel = value; }
        }

        public ReportOrderItemModel Order
        {
            get { return order; }
            set { order = value; }
        }

        public List<ReportOrderRowModel> OrderRows
        {
            get { return orderRows; }
            set { orderRows = value; }
        }

        public List<ReportOrderParcelRowModel> OrderParcelRows
        {
            get { return orderParcelRows; }
            set { orderParcelRows = value; }
        }

        public ReportOrderCustomerModel OrderCustomer
        {
            get { return orderCustomer; }
            set { orderCustomer = value; }
        }

        public List<ReportOrderArticleModel> OrderArticles
        {
            get { return orderArticles; }
            set { orderArticles = value; }
        }

        /// <summary>
        /// Package data from OO4Service; the constructor does not set it and Dispose does not touch
        /// it.
        /// </summary>
        public GetPackagesForOrderResponse Kolli { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ReportOrderModel()
        {
            // These start non-null, so Dispose calls order.Dispose and orderCustomer.Dispose
            // unchecked; a setter that stores null there makes those calls throw.
            order = new ReportOrderItemModel();
            orderRows = new List<ReportOrderRowModel>();
            orderParcelRows = new List<ReportOrderParcelRowModel>();
            orderCustomer = new ReportOrderCustomerModel();
            orderArticles = new List<ReportOrderArticleModel>();
        }
     
        /// <summary>
        /// Override Dispose
        /// </summary> 
        void IDisposable.Dispose() 
        {
            // Reached only through an IDisposable reference or a using block, because a call on a
            // ReportOrderModel-typed variable binds to the public base Dispose.
            order.Dispose();
            // The lists are dropped without being walked, so their row, parcel and article items
            // are not disposed here.
            orderArticles = null;
            orderCustomer.Dispose();
            orderParcelRows = null;
            orderRows = null;
            if (reportTermsOfPaymentModel != null)
                reportTermsOfPaymentModel.Dispose();
            // Runs last and releases the parameter block and signature image that AReportModel
            // holds.
            base.Dispose();
        }

        /// <summary>
        /// Order header; its Dispose clears only Customer_name, since the date and number members
        /// are value types.
        /// </summary>
        public class ReportOrderItemModel : IDisposable
        {
            /// <summary>
            /// Constructors
            /// </summary>
            /// 
            public long Document_number { set; get; }
            public DateTime OrderDate { set; get; }
            public DateTime Document_date1 { set; get; }
            public DateTime Document_date2 { set; get; }
            public string Customer_name { set; get; }
            public void Dispose()
            {
                this.Customer_name = null; 
            }
        }      
        
        /// <summary>
        /// A single order line; HasDiscount reads its Discount.
        /// </summary>
        public class ReportOrderRowModel : IDisposable
        {
            private double discount;
            private bool stockGoods;
            private string article_number;

            /// <summary>
            /// Constructors and properties
            /// </summary>
            public double Discount
            {
                get { return discount; }
                set { discount = value; }
            }

            public bool StockGoods
            {
                get { return stockGoods; }
                set { stockGoods = value; }
            }

            public string Article_number
            {
                get { return article_number; }
                set { article_number = value; }
            }

            /// <summary>
            /// Override Dispose
            /// </summary> 
            public void Dispose()
            {
                // Discount and StockGoods are value types, so clearing the article number is all
                // that is left to do.
                article_number = null;
            }
        }
 
        /// <summary>
        /// Has no members, and its Dispose does nothing.
        /// </summary>
        public class ReportOrderParcelRowModel : IDisposable
        {
            public void Dispose()
            {
            }
        }

        public class ReportOrderCustomerModel : IDisposable
        {
            private string name;
            private string orgNumber;
            private string number;

            /// <summary>
            /// Constructors and properties
            /// </summary>
            public string Name
            {
                get { return name; }
                set { name = value; }
            }
            public string Number
            {
                get { return number; }
                set { number = value; }
            }
            public string OrgNumber
            {
                get { return orgNumber; }
                set { orgNumber = value; }
            }

            /// <summary>
            /// Override Dispose
            /// </summary> 

            public void Dispose()
            {
                // Clears the three strings; the customer object itself stays referenced by the
                // order model.
                name = null;
                number = null;
                orgNumber = null;
            }
        }

        public class ReportOrderArticleModel : IDisposable
        {
            private string articleNumber;
            private string articleName;
            private bool stock_goods;

            /// <summary>
            /// Constructors and properties
            /// </summary>
            public string ArticleNumber
            {
                get { return articleNumber; }
                set { articleNumber = value; }
            }

            public string ArticleName
            {
                get { return articleName; }
                set { articleName = value; }
            }

            public bool Stock_goods
            {
                get { return stock_goods; }
                set { stock_goods = value; }
            }
      
            /// <summary>
            /// Override Dispose
            /// </summary>
 
            public void Dispose()
            {
                // Stock_goods is a bool and is left unchanged.
                articleNumber = null;
                articleName = null;
            }
        }
        
        /// <summary>
        /// Has no data. It starts null in the order model, so Dispose checks it before disposing.
        /// </summary>
        public class ReportTermsOfPaymentModel : IDisposable
        {
            public void Dispose()
            {
            }
        }
    }
}
