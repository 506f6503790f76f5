using System;
using OrderOnlineLib.Models.Document.Properties;
using OrderOnlineLib.Models.Report;

namespace OrderOnlineLib.Models.Document
{
    /// <summary>
    /// The base class for document models used in OrderOnline Pro, holds properties and methods needed for every document.
    /// </summary>
    public abstract class ADocumentModel : IDisposable
    {
        private MailProperties mailProps;
        private PrintProperties printProps;
        private ExportProperties exportProps;
        private AReportModel report;
        private string reportTemplatePath;

        private double dokNr;

        /// <summary>
        /// Mail, print and export properties start as new objects; Report and ReportTemplatePath
        /// start null.
        /// </summary>
        public ADocumentModel()
        {
            mailProps = new MailProperties();
            printProps = new PrintProperties();
            exportProps = new ExportProperties();

            report = null;
            reportTemplatePath = null;
        }

        #region  Public Properties     

        /// <summary>
        /// The doucment number. 
        /// </summary>
        public double DokNr
        {
            get { return dokNr; }
            set { dokNr = value; }
        }

        /// <summary>
        /// The used report. 
        /// </summary>
        public AReportModel Report
        {
            get { return report; }
            set { report = value; }
        }

        /// <summary>
        /// Properties used when mailing.
        /// </summary>
        public MailProperties MailProps
        {
            get { return mailProps; }
            set { mailProps = value; }
        }

        /// <summary>
        /// Properties used when printing.
        /// </summary>
        public PrintProperties PrintProps
        {
            get { return printProps; }
            set { printProps = value; }
        }

        /// <summary>
        /// Properties used when exportin the document.
        /// </summary>
        public ExportProperties ExportProps
        {
            get { return exportProps; }
            set { exportProps = value; }
        }

        /// <summary>
        /// If the user for some reason, for instance bad documentsettings, wants a custom templatepath.
        /// </summary>
        public string ReportTemplatePath
        {
            get { return reportTemplatePath; }
            set { reportTemplatePath = value; }
        }

        #endregion

        /// <summary>
        /// Disposes the export, mail and print properties, then the report, which the document
        /// model owns once it is assigned. Each one is null-checked, so a property may be cleared
        /// before disposal.
        /// </summary>
        protected virtual void Dispose(bool nested)
        {
            if (exportProps != null)
                exportProps.Dispose();

            if (mailProps != null)
                mailProps.Dispose();

            if (printProps != null)
                printProps.Dispose();

            // Through the AReportModel reference, this calls AReportModel.Dispose even for a
            // ReportOrderModel.
            if (report != null)
                report.Dispose();

            reportTemplatePath = null;
        }
        public void Dispose()
        {
            Dispose(true);
        }
    }

    public class DocumentDeliveryNoteModel : ADocumentModel, IDisposable
    {
    }

    public class DocumentDeliveryClaimModel : ADocumentModel, IDisposable
    {
    }

    public class DocumentInvoiceModel : ADocumentModel, IDisposable
    {
    }

    public class DocumentOrderAckModel : ADocumentModel, IDisposable
    {
        protected override void Dispose(bool nested)
        {
            base.Dispose(nested);
        }
    }

    public class DocumentPickListModel : ADocumentModel, IDisposable
    {

    }
}
