/*
 * Builds a ReportOrderModel for a report from an order read from Visma by document number. Each
 * public CreateFrom overload calls CreateGeneralOrderModel, then attaches a signature image when
 * the job's export properties name a file that exists. CreateGeneralOrderModel opens a
 * VismaController, reads the order and Prm models, hands them to Convert and disposes them
 * afterwards. Convert makes sure the dynamic report types exist in TypeRepository, creates
 * instances of them and fills each one through Reflect by matching property names and types, then
 * adds the package data for the order.
 */
using OrderOnlineLib.Helpers;
using OrderOnlineLib.Models.Report;
using OrderOnlineLib.Models.Visma;
using System;
using System.Collections.Generic;
using System.Linq;
using OO4Service;
using System.Drawing;
using System.IO;

namespace OrderOnlineLib.Controllers
{
    public class ReportController
    {
        /// <summary>
        /// Used only to build the dynamic report classes when TypeRepository is still empty at the
        /// first Convert call.
        /// </summary>
        DynamicController dController;

        public ReportController()
        {
            dController = new DynamicController();
        }

        /// <summary>
        /// Order-acknowledgement variant. A missing signature file is only logged as a warning, and
        /// any load failure is logged and ignored. Errors from CreateGeneralOrderModel are not
        /// caught here, so a missing or unconvertible order still propagates to the caller.
        /// </summary>
        public ReportOrderModel CreateFrom(WCFJobOrderAck job)
        {
            ReportOrderModel orderModel = CreateGeneralOrderModel(job.DocNr);
            // Unlike the other overloads, the null check on ExportProperties sits inside the try.
            // The catch can still read SignaturePath because it is only reached after that check
            // has passed.
            try
            {
                if(job.ExportProperties != null && !String.IsNullOrEmpty(job.ExportProperties.SignaturePath)) 
                {
                    if (!File.Exists(job.ExportProperties.SignaturePath)) 
                    {
                        LogLog.Instance.ItemWarn(string.Format("Signatur saknas: {0}", job.ExportProperties.SignaturePath));
                    }
                    else
                    {
                        // Image.FromFile throws for unreadable or non-image files; the catch below
                        // turns that into a logged error and leaves SignatureImage unset.
                        Image signature = Image.FromFile(job.ExportProperties.SignaturePath);
                        orderModel.SignatureImage = signature;
                        LogLog.Instance.NewMessage(string.Format("Hittade signatur: {0}", job.ExportProperties.SignaturePath));
                    }
                }
            }
            catch(Exception e) {
                //ingen signatur
                LogLog.Instance.ItemError(string.Format("Kunde inte ladda signatur från sökväg: {0}. Ignorerar.", job.ExportProperties.SignaturePath), e);
            }

            return orderModel;
        }
        /// <summary>
        /// Pick-list variant: loads the signature the same way, then copies each article's
        /// Stock_goods value onto the order rows that refer to it.
        /// </summary>
        public ReportOrderModel CreateFrom(WCFJobPickList job) 
        {
            ReportOrderModel orderModel = CreateGeneralOrderModel(job.DocNr);

            if(job.ExportProperties != null && !String.IsNullOrEmpty(job.ExportProperties.SignaturePath)) 
            {

                try {

                    if (!File.Exists(job.ExportProperties.SignaturePath))
                    {
                        LogLog.Instance.ItemWarn(string.Format("Signatur saknas: {0}", job.ExportProperties.SignaturePath));
                    }
                    else
                    {
                        Image signature = Image.FromFile(job.ExportProperties.SignaturePath);
                        orderModel.SignatureImage = signature;
                    }


                } catch(Exception e) {
                    LogLog.Instance.ItemError(string.Format("Kunde inte ladda signatur från sökväg: {0}. Ignorerar.", job.ExportProperties.SignaturePath), e);
                }
            }

            // Distinct relies on the equality defined by ReportOrderArticleModel. When two
            // articles survive with the same number, the first one in list order is used below.
            List<ReportOrderModel.ReportOrderArticleModel> uniqueArticles = orderModel.OrderArticles.Distinct().ToList();

            foreach(ReportOrderModel.ReportOrderRowModel row in orderModel.OrderRows) 
            {
                // The match ignores case through ToUpper. For example, a row with Article_number
                // "ab12" takes StockGoods from the article "AB12". Rows with no matching article
                // keep their StockGoods value unchanged.
                if(uniqueArticles.Any(x => x.ArticleNumber.ToUpper().Equals(row.Article_number.ToUpper()))) 
                {
                    ReportOrderModel.ReportOrderArticleModel articleModel = uniqueArticles.Where(x => x.ArticleNumber.ToUpper().Equals(row.Article_number.ToUpper())).First();
                    row.StockGoods = articleModel.Stock_goods;
                }
            }
            
            return orderModel;

        }
        /// <summary>
        /// Generic job variant: the same signature handling as the pick list, without the
        /// stock-goods step.
        /// </summary>
        public ReportOrderModel CreateFrom(WCFJob job)
        {
            ReportOrderModel orderModel =  CreateGeneralOrderModel(job.DocNr);
            if (job.ExportProperties != null && !String.IsNullOrEmpty(job.ExportProperties.SignaturePath))
            {

                try
                {

                    if (!File.Exists(job.ExportProperties.SignaturePath))
                    {
                        LogLog.Instance.ItemWarn(string.Format("Signatur saknas: {0}", job.ExportProperties.SignaturePath));
                    }
                    else
                    {
                        Image signature = Image.FromFile(job.ExportProperties.SignaturePath);
                        orderModel.SignatureImage = signature;
                    }
                }
                catch (Exception e)
                {
                    //ingen signatur
                    LogLog.Instance.ItemError(string.Format("Kunde inte ladda signatur från sökväg: {0}. Ignorerar.", job.ExportProperties.SignaturePath),e);
                }

            }

            return orderModel;

        }
        /// <summary>
        /// Every overload goes through here. The order and Prm models come from one
        /// VismaController, which is disposed by the using block. Any read or conversion failure is
        /// logged and rethrown, so no partial model is ever returned.
        /// </summary>
        private ReportOrderModel CreateGeneralOrderModel(double docNr)
        {
            ReportOrderModel retval;
            VismaOrderModel vismaOrderModel = null;
            BELNOLIO.Adk.Models.Prm prmModel = null;
            using (VismaController vismaController = new VismaController(true))
            {
                try
                {
                    vismaOrderModel = vismaController.GetVismaOrderModel(docNr);
                    prmModel = vismaController.GetPrm();
                    // The inner catch logs a conversion failure, and its rethrow then reaches the
                    // outer catch, so such a failure is logged twice with both messages.
                    try
                    {
                        retval = Convert(vismaOrderModel, prmModel);
                        // The System prefix is needed because this class has its own Convert
                        // method. ToInt64 rounds the double, so 1234.0 becomes 1234, and it throws
                        // OverflowException for values outside the Int64 range.
                        retval.Order.Document_number = System.Convert.ToInt64(docNr);
                        // These header fields are set after Convert, so they overwrite whatever
                        // Reflect copied into them.
                        retval.Order.Document_date1 = vismaOrderModel.OrderModel.Document_date1;
                        retval.Order.Document_date2 = vismaOrderModel.OrderModel.Document_date2;
                        retval.Order.Customer_name = vismaOrderModel.OrderModel.Customer_name;
                        retval.Order.OrderDate = vismaOrderModel.OrderModel.OrderDate;

                    }
                    catch (Exception e)
                    {
                        LogLog.Instance.ItemError( string.Format("Kunde inte konvertera order {0}", docNr), e);
                        throw;
                    }
                    
                }
                catch (Exception e)
                {
                    LogLog.Instance.ItemError(string.Format("Kunde inte hitta order med nummer: {0} från Visma", docNr), e);
                    throw;
                } finally {
                    //check if they've yet to be disposed
                    bool isOk = true; string errorMsg = String.Empty;
                    // Each model is disposed in its own try so that a failure in the first still
                    // lets the second be disposed. The errors are collected in errorMsg.
                    try {
                        if(vismaOrderModel != null) 
                            vismaOrderModel.Dispose(); 
                    } catch {
                        isOk = false; errorMsg += "Failed to dispose vismaOrderModel\n";
                    }
                    try {
                        if(prmModel != null) 
                            prmModel.Dispose();
                    } catch {
                        isOk = false; errorMsg += "kunde inte disposa vismaPrmModel";
                    }
                    if(!isOk) {
                        LogLog.Instance.ItemError(string.Format("Kunde inte disposa modeller, {0}", errorMsg));
                        // An exception thrown from this finally replaces any exception that is
                        // already propagating from the catch blocks above.
                        throw new Exception(string.Format("Kunde inte disposa modeller, {0}", errorMsg));
                    }
                }
                
            }
            return retval;
        }
            
        /// <summary>
        /// Maps the Visma order, rows, articles, customer, terms of payment and the optional Prm
        /// model onto instances of the dynamically created report types, then attaches the packages
        /// for the order.
        /// </summary>
        private ReportOrderModel Convert(VismaOrderModel vismaModel, BELNOLIO.Adk.Models.Prm vismaPrmModel)
        {
            ReportOrderModel retval = new ReportOrderModel();
            // The dynamic classes are built lazily on the first conversion. The integrity check
            // that follows still fails if any defined type is missing afterwards.
            if (TypeRepository.TypeRepos.Count == 0)
                dController.CreateDynamicClasses();

            if (!checkTypeIntegrity())
            {
                throw new ArgumentException("Types are not initliased, aborting");
            }
            // Each local receives the type stored under the Defs key named in its own call. For
            // example, the instances for articles below come from the variable customerType, which
            // holds the type looked up with the Article key.
            Type orderType;
            TypeRepository.TypeRepos.TryGetValue(Defs.GetTypeName(Defs.MyDefinedType.Order), out orderType);
            Type orderRowType;
            TypeRepository.TypeRepos.TryGetValue(Defs.GetTypeName(Defs.MyDefinedType.OrderRow), out orderRowType);
            Type prmType;
            TypeRepository.TypeRepos.TryGetValue(Defs.GetTypeName(Defs.MyDefinedType.Customer), out prmType);
            Type customerType;
            TypeRepository.TypeRepos.TryGetValue(Defs.GetTypeName(Defs.MyDefinedType.Article), out customerType);
            Type articleType;
            TypeRepository.TypeRepos.TryGetValue(Defs.GetTypeName(Defs.MyDefinedType.Prm), out articleType);
            Type termsOfPaymentType;
            TypeRepository.TypeRepos.TryGetValue(Defs.GetTypeName(Defs.MyDefinedType.TermsOfPayment), out termsOfPaymentType);

            BELNOLIO.Adk.Models.Order vismaOrderModel = vismaModel.OrderModel;
            BELNOLIO.Adk.Models.Article[] vismaArticleModels = vismaModel.OrderArticleModels;
            BELNOLIO.Adk.Models.Customer vismaCustomerModel = vismaModel.OrderCustomer;
            BELNOLIO.Adk.Models.TermsOfPayment vismaTermsOfPaymentModel = vismaModel.OrderTermsOfPaymentModel;

            // The casts require each dynamic type to derive from the matching report model class,
            // or they throw InvalidCastException.
            ReportOrderModel.ReportOrderItemModel retOrder = (ReportOrderModel.ReportOrderItemModel)Activator.CreateInstance(orderType);
            Reflect(vismaOrderModel, retOrder);

            List<ReportOrderModel.ReportOrderRowModel> retOrderRows = new List<ReportOrderModel.ReportOrderRowModel>();
            // One report row is created for each Visma row, in the same order as the source rows.
            foreach (BELNOLIO.Adk.Models.OrderRow vismaOrderRow in vismaOrderModel.rows)
            {
                ReportOrderModel.ReportOrderRowModel retOrderRow = (ReportOrderModel.ReportOrderRowModel)Activator.CreateInstance(orderRowType);
                Reflect(vismaOrderRow, retOrderRow);
                retOrderRows.Add(retOrderRow);
            }
            List<ReportOrderModel.ReportOrderArticleModel> retArticles = new List<ReportOrderModel.ReportOrderArticleModel>();
            foreach (BELNOLIO.Adk.Models.Article vismaArticle in vismaArticleModels)
            {
                ReportOrderModel.ReportOrderArticleModel retVismaArticle = (ReportOrderModel.ReportOrderArticleModel)Activator.CreateInstance(customerType);
                Reflect(vismaArticle, retVismaArticle);
                retArticles.Add(retVismaArticle);
            }
            ReportOrderModel.ReportOrderCustomerModel retCustomer = (ReportOrderModel.ReportOrderCustomerModel)Activator.CreateInstance(prmType);
            Reflect(vismaCustomerModel, retCustomer);


            // When the Prm model is null, ReportPrm stays null instead of being an empty instance.
            AReportModel.ReportPrmModel retPrm = null;
            if (vismaPrmModel != null)
            {
                retPrm = (AReportModel.ReportPrmModel)Activator.CreateInstance(articleType);
                Reflect(vismaPrmModel, retPrm);
            }
            ReportOrderModel.ReportTermsOfPaymentModel retTermsOfPayment = (ReportOrderModel.ReportTermsOfPaymentModel)Activator.CreateInstance(termsOfPaymentType);
            Reflect(vismaTermsOfPaymentModel, retTermsOfPayment);


            //packages
            PackageController packController = new PackageController();
            // GetPackagesForKolliInternal fills the response object passed in, keyed by the
            // order's document number as a string.
            var Packages = new GetPackagesForOrderResponse();
            var packReq = new GetPackageForOrderRequest() { Ordernr = vismaOrderModel.Document_number.ToString() };
            packController.GetPackagesForKolliInternal(packReq, Packages);



            retval.Order = retOrder;
            retval.OrderRows = retOrderRows;
            retval.OrderArticles = retArticles;
            retval.OrderCustomer = retCustomer;
            retval.ReportPrm = retPrm;
            retval.OrderTermsOfPaymentModel = retTermsOfPayment;
            retval.Kolli = Packages;


            return retval;
        }
        // Reflect over properties of src and grab the value
        // if property name exist in dst with the same type, insert value
        // if property name dont exist in dst, but property name
        // prefixed with "D" exists with the same type, insert value
        private void Reflect(object src, object dst)
        {
            // Only public instance properties of the source are visited. Source properties that
            // have no counterpart in dst are skipped.
            foreach (System.Reflection.PropertyInfo pi in src.GetType().GetProperties())
            {
                object value = null;
                // The source value is read before the match is known, so every public getter on
                // the source runs even when nothing is copied.
                object test = pi.GetValue(src, null);
                System.Reflection.PropertyInfo realInfo = dst.GetType().GetProperty(pi.Name);
                System.Reflection.PropertyInfo dynamicInfo = dst.GetType().GetProperty("D" + pi.Name);
                // The types must be identical, so for example an int source does not match an int?
                // target. The exact name is tried first, and the "D"-prefixed name only when the
                // exact one does not match.
                if (null != realInfo && pi.PropertyType == realInfo.PropertyType)
                {
                    // A null source value is replaced by what TypeHelper.GetDefaultValue returns
                    // for the source property, not left as null.
                    if (test == null)
                    {
                        value= TypeHelper.GetDefaultValue(pi);
                    }
                    else
                        value = test;
                    realInfo.SetValue(dst, value, null);
                }
                else if (null != dynamicInfo && pi.PropertyType == dynamicInfo.PropertyType)
                {
                    // The same null rule applies to the "D"-prefixed fallback target.
                    if (test == null)
                    {
                        value = TypeHelper.GetDefaultValue(pi);
                    }
                    else
                        value = test;
                    dynamicInfo.SetValue(dst, value, null);
                }
            }
        }

        /// <summary>
        /// Returns true only when TypeRepository holds a type for every value of
        /// Defs.MyDefinedType. Convert depends on this before it creates any instances.
        /// </summary>
        private bool checkTypeIntegrity()
        {
            foreach (Defs.MyDefinedType type in Enum.GetValues(typeof(Defs.MyDefinedType)))
            {
                // Stops at the first enum value whose type name is missing.
                if (!TypeRepository.TypeRepos.ContainsKey(Defs.GetTypeName(type)))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
