/*
 * Holds the order form's state for data binding: each property setter stores its value and raises
 * PropertyChanged with the property's name. It covers the order's origin, the customer e-mail and
 * references, the project, the tax reduction flags and the estate details. For each of the order
 * acknowledgement, picklist and dispatch note it also holds a print flag, a printer, a send-mail
 * flag, a recipient and a BCC, beside the server's e-mail and printer preference objects. The tax
 * reduction list is a fixed BindingList. Items added to it or removed from it are reported by the
 * list's own ListChanged events, not by PropertyChanged.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace NorriNia.Models
{
    /// <summary>
    /// The order form's print, e-mail, project and tax reduction choices, bound to its widgets.
    /// Every setter raises PropertyChanged so the bound widgets and OrderFrm follow the model.
    /// </summary>
    public class OrderModel : INotifyPropertyChanged
    {
        /// <summary>
        /// First entry of each printer list: print on the server's default printer.
        /// </summary>
        public const string NoPrinterSelected = "Ingen vald";

        public enum OrderStates
        {
            New,
            FromTemp,
            FromExisting
        }

        /// <summary>
        /// Defaults to New, the enum's first member, until a caller sets it.
        /// </summary>
        private OrderStates orderState;
        /// <summary>
        /// The string fields start empty rather than null, so bound widgets read an empty string
        /// before the first set.
        /// </summary>
        private string customerEmail = string.Empty;
        private string electronicReferenceNo = string.Empty;
        private string projectNo = string.Empty;
        private int resultingDocumentNo;
        /// <summary>
        /// Nullable flags: null stays distinct from false and is the value until a caller sets one.
        /// </summary>
        private bool? hasRut;
        private bool? hasRot;
        private string estateNo = string.Empty;
        private string estateAssociationNo = string.Empty;
        /// <summary>
        /// Readonly, so the list object is never replaced and a binding made to it once stays
        /// valid; only its items change.
        /// </summary>
        private readonly BindingList<TaxReductionItemModel> taxReductionItemModels = new BindingList<TaxReductionItemModel>();

        /// <summary>
        /// These preference objects start null and are filled only through their setters.
        /// </summary>
        private TEmailPreferences orderAckEmailPrefs;
        private TEmailPreferences emailPicklistSettings;
        private TEmailPreferences emailInvoiceSettings;
        private TEmailPreferences emailDispatchNoteSettings;
        private TPrinterPreferences orderAckPrintingPrefs;
        private TPrinterPreferences picklistPrintingPrefs;
        private TPrinterPreferences dispatchNotePrintingPrefs;

        /// <summary>
        /// Each of the next five groups has one field per document: order acknowledgement, picklist
        /// and dispatch note. The invoice has e-mail preferences above but no fields here.
        /// </summary>
        private bool? orderAckPrint, picklistPrint, dispatchNotePrint;
        private string orderAckPrinter = string.Empty, picklistPrinter = string.Empty, dispatchNotePrinter = string.Empty;
        private bool? orderAckSendMail, picklistSendMail, dispatchNoteSendMail;
        private string orderAckEmailRecipient = string.Empty, picklistEmailRecipient = string.Empty, dispatchNoteEmailRecipient = string.Empty;
        private string orderAckEmailBCC = string.Empty, picklistEmailBCC = string.Empty, dispatchNoteEmailBCC = string.Empty;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Assigns and notifies without comparing, so setting a property to its current value still
        /// raises PropertyChanged. The name must match the property exactly, or listeners bound to
        /// that property miss the change. Example: OrderAckPrint = true stores true in
        /// orderAckPrint and raises PropertyChanged with "OrderAckPrint".
        /// </summary>
        private void Set<T>(ref T field, T value, string name)
        {
            field = value;
            // Without a subscriber the value is still stored and no event is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Setting OrderState to FromTemp raises PropertyChanged for "OrderState" only; no other
        /// property changes with it.
        /// </summary>
        public OrderStates OrderState { get { return orderState; } set { Set(ref orderState, value, "OrderState"); } }
        public string CustomerEmail { get { return customerEmail; } set { Set(ref customerEmail, value, "CustomerEmail"); } }
        public string ElectronicReferenceNo { get { return electronicReferenceNo; } set { Set(ref electronicReferenceNo, value, "ElectronicReferenceNo"); } }
        public string ProjectNo { get { return projectNo; } set { Set(ref projectNo, value, "ProjectNo"); } }

        /// <summary>
        /// Number of the order or offer the server created on save.
        /// </summary>
        public int ResultingDocumentNo { get { return resultingDocumentNo; } set { Set(ref resultingDocumentNo, value, "ResultingDocumentNo"); } }

        /// <summary>
        /// Both flags can be true at once; nothing here makes them exclusive.
        /// </summary>
        public bool? HasRut { get { return hasRut; } set { Set(ref hasRut, value, "HasRut"); } }
        public bool? HasRot { get { return hasRot; } set { Set(ref hasRot, value, "HasRot"); } }
        public string EstateNo { get { return estateNo; } set { Set(ref estateNo, value, "EstateNo"); } }
        public string EstateAssociationNo { get { return estateAssociationNo; } set { Set(ref estateAssociationNo, value, "EstateAssociationNo"); } }

        /// <summary>
        /// The people the tax reduction is split on; the tax reduction grid shows this list.
        /// </summary>
        public BindingList<TaxReductionItemModel> TaxReductionItemModels { get { return taxReductionItemModels; } }

        /// <summary>
        /// Replacing a preference object raises the change for that property. Edits made inside the
        /// existing object raise nothing here.
        /// </summary>
        public TEmailPreferences OrderAckEmailPrefs { get { return orderAckEmailPrefs; } set { Set(ref orderAckEmailPrefs, value, "OrderAckEmailPrefs"); } }
        public TEmailPreferences EmailPicklistSettings { get { return emailPicklistSettings; } set { Set(ref emailPicklistSettings, value, "EmailPicklistSettings"); } }
        public TEmailPreferences EmailInvoiceSettings { get { return emailInvoiceSettings; } set { Set(ref emailInvoiceSettings, value, "EmailInvoiceSettings"); } }
        public TEmailPreferences EmailDispatchNoteSettings { get { return emailDispatchNoteSettings; } set { Set(ref emailDispatchNoteSettings, value, "EmailDispatchNoteSettings"); } }
        public TPrinterPreferences OrderAckPrintingPrefs { get { return orderAckPrintingPrefs; } set { Set(ref orderAckPrintingPrefs, value, "OrderAckPrintingPrefs"); } }
        public TPrinterPreferences PicklistPrintingPrefs { get { return picklistPrintingPrefs; } set { Set(ref picklistPrintingPrefs, value, "PicklistPrintingPrefs"); } }
        public TPrinterPreferences DispatchNotePrintingPrefs { get { return dispatchNotePrintingPrefs; } set { Set(ref dispatchNotePrintingPrefs, value, "DispatchNotePrintingPrefs"); } }

        /// <summary>
        /// These are separate fields from the printer preference objects above, and they stay null
        /// until the form or a caller sets them.
        /// </summary>
        public bool? OrderAckPrint { get { return orderAckPrint; } set { Set(ref orderAckPrint, value, "OrderAckPrint"); } }
        public bool? PicklistPrint { get { return picklistPrint; } set { Set(ref picklistPrint, value, "PicklistPrint"); } }
        public bool? DispatchNotePrint { get { return dispatchNotePrint; } set { Set(ref dispatchNotePrint, value, "DispatchNotePrint"); } }
        /// <summary>
        /// No printer name is checked here; NoPrinterSelected is only a constant for callers to
        /// compare against.
        /// </summary>
        public string OrderAckPrinter { get { return orderAckPrinter; } set { Set(ref orderAckPrinter, value, "OrderAckPrinter"); } }
        public string PicklistPrinter { get { return picklistPrinter; } set { Set(ref picklistPrinter, value, "PicklistPrinter"); } }
        public string DispatchNotePrinter { get { return dispatchNotePrinter; } set { Set(ref dispatchNotePrinter, value, "DispatchNotePrinter"); } }
        public bool? OrderAckSendMail { get { return orderAckSendMail; } set { Set(ref orderAckSendMail, value, "OrderAckSendMail"); } }
        public bool? PicklistSendMail { get { return picklistSendMail; } set { Set(ref picklistSendMail, value, "PicklistSendMail"); } }
        public bool? DispatchNoteSendMail { get { return dispatchNoteSendMail; } set { Set(ref dispatchNoteSendMail, value, "DispatchNoteSendMail"); } }
        /// <summary>
        /// Recipient and BCC are plain strings; no address format or list separator is checked
        /// here.
        /// </summary>
        public string OrderAckEmailRecipient { get { return orderAckEmailRecipient; } set { Set(ref orderAckEmailRecipient, value, "OrderAckEmailRecipient"); } }
        public string PicklistEmailRecipient { get { return picklistEmailRecipient; } set { Set(ref picklistEmailRecipient, value, "PicklistEmailRecipient"); } }
        public string DispatchNoteEmailRecipient { get { return dispatchNoteEmailRecipient; } set { Set(ref dispatchNoteEmailRecipient, value, "DispatchNoteEmailRecipient"); } }
        public string OrderAckEmailBCC { get { return orderAckEmailBCC; } set { Set(ref orderAckEmailBCC, value, "OrderAckEmailBCC"); } }
        public string PicklistEmailBCC { get { return picklistEmailBCC; } set { Set(ref picklistEmailBCC, value, "PicklistEmailBCC"); } }
        public string DispatchNoteEmailBCC { get { return dispatchNoteEmailBCC; } set { Set(ref dispatchNoteEmailBCC, value, "DispatchNoteEmailBCC"); } }
    }
}
