/*
 * Defines two data types that travel through a RemObjects SDK service: a settings record of 29
 * options, and an order that pairs one header with an array of rows. Each type keeps its values in
 * private backing fields and exposes them through virtual properties whose setters raise a
 * property-changed notification. Each type serializes itself by overriding ReadComplex and
 * WriteComplex, and both methods branch on the serializer's RecordStrictOrder flag. The strict
 * branch visits members in declaration order, and the other branch visits them in alphabetical
 * order of their names. A paired activator class per type, named in the Remotable attribute, gives
 * the SDK a way to create empty instances.
 */
namespace NorriNia
{
    using System.Reflection;
    using RemObjects.SDK;
    using RemObjects.SDK.Types;

    /// <summary>
    /// The Remotable attribute points at TSetting_Activator as the factory for this type, so
    /// renaming or removing that class has to be reflected here.
    /// </summary>
    [Remotable(ActivatorClass=typeof(TSetting_Activator)), Obfuscation(Exclude=true)]
    public class TSetting : ComplexType
    {
        /// <summary>
        /// The backing fields are listed in declaration order, which is also the order the strict
        /// branches of ReadComplex and WriteComplex follow. On a fresh instance every bool is
        /// false, WebDefaultDiscountType is zero and DefaultBCC is null.
        /// </summary>
        bool __BusinessCheckEnabled;
        bool __AskAvailableStorage;
        bool __FaxEnabled;
        bool __EmailEnabled;
        bool __DiscountEnabled;
        bool __PriceChangeEnabled;
        bool __DisableCustomers;
        bool __AskForDelivery;
        /// <summary>
        /// This is one of three members whose value is another settings object rather than a flag;
        /// the others are EmailSettings and ServerPrintingSettting. Each stays null until assigned
        /// or read.
        /// </summary>
        TPrinterSettings __PrinterSettings;
        TOrderAutoSokMode __AutoSokOrder;
        TOrderAutoCreateNewMode __AutoCreateNewOrder;
        TOrderRequiredFields __OrderRequiredFields;
        bool __AutoFetchBookings;
        TOrderDuplicateArticleMode __OrderDuplicateArticleMode;
        TWebUseBarcodeMode __WebUseBarcodeMode;
        TArtShowInpriceMode __ArtShowInprices;
        /// <summary>
        /// DefaultBCC is the only string member, and both serialization methods move it as a wide
        /// string rather than through the generic Read and Write calls.
        /// </summary>
        string __DefaultBCC;
        TMapSalesManMode __WebMapSalesManForNewCustomer;
        TMapSalesManMode __WebMapSalesManForNewOrder;
        TMapBCCMode __MapSalesManForBCC;
        /// <summary>
        /// The field is a plain int rather than a dedicated mode type, so any Int32 value,
        /// including negatives, is stored and serialized unchanged.
        /// </summary>
        int __WebDefaultDiscountType;
        TWebDefaultSendEmailMode __WebDefaultSendEmail;
        TWebShowCustomerPrices __WebDefaultShowPrices;
        TTaxReductionMode __TaxReductionMode;
        TSignaturesMode __SignaturesMode;
        TEmailQuestionMode __EmailQuestionMode;
        TWebShowInvoiceLinkMode __WebShowInvoiceLink;
        TEmailSettings __EmailSettings;
        TServerPrintingSettings __ServerPrintingSettting;
        
        /// <summary>
        /// Every property here has the same shape. The getter returns the backing field. The setter
        /// stores the value first and then calls TriggerPropertyChanged, so listeners already see
        /// the new value. There is no equality check, so assigning the value a property already
        /// holds still raises a notification.
        /// </summary>
        public virtual bool BusinessCheckEnabled
        {
            get 
            {
                return __BusinessCheckEnabled;
            }
            set 
            {
                __BusinessCheckEnabled = value;
                // The string passed here is the only link between the notification and the
                // property. It must match the property name exactly, or listeners would be told
                // about a different or nonexistent member.
                TriggerPropertyChanged("BusinessCheckEnabled");
            }
        }

        public virtual bool AskAvailableStorage
        {
            get 
            {
                return __AskAvailableStorage;
            }
            set 
            {
                __AskAvailableStorage = value;
                TriggerPropertyChanged("AskAvailableStorage");
            }
        }

        public virtual bool FaxEnabled
        {
            get 
            {
                return __FaxEnabled;
            }
            set 
            {
                __FaxEnabled = value;
                TriggerPropertyChanged("FaxEnabled");
            }
        }

        public virtual bool EmailEnabled
        {
            get 
            {
                return __EmailEnabled;
            }
            set 
            {
                __EmailEnabled = value;
                TriggerPropertyChanged("EmailEnabled");
            }
        }

        public virtual bool DiscountEnabled
        {
            get 
            {
                return __DiscountEnabled;
            }
            set 
            {
                __DiscountEnabled = value;
                TriggerPropertyChanged("DiscountEnabled");
            }
        }

        public virtual bool PriceChangeEnabled
        {
            get 
            {
                return __PriceChangeEnabled;
            }
            set 
            {
                __PriceChangeEnabled = value;
                TriggerPropertyChanged("PriceChangeEnabled");
            }
        }

        public virtual bool DisableCustomers
        {
            get 
            {
                return __DisableCustomers;
            }
            set 
            {
                __DisableCustomers = value;
                TriggerPropertyChanged("DisableCustomers");
            }
        }
        
        public virtual bool AskForDelivery
        {
            get 
            {
                return __AskForDelivery;
            }
            set 
            {
                __AskForDelivery = value;
                TriggerPropertyChanged("AskForDelivery");
            }
        }
        
        /// <summary>
        /// Only replacing the whole nested object passes through this setter. Changing a member
        /// inside the object already held here raises nothing from TSetting.
        /// </summary>
        public virtual TPrinterSettings PrinterSettings
        {
            get 
            {
                return __PrinterSettings;
            }
            set 
            {
                __PrinterSettings = value;
                TriggerPropertyChanged("PrinterSettings");
            }
        }

        public virtual TOrderAutoSokMode AutoSokOrder
        {
            get 
            {
                return __AutoSokOrder;
            }
            set 
            {
                __AutoSokOrder = value;
                TriggerPropertyChanged("AutoSokOrder");
            }
        }

        public virtual TOrderAutoCreateNewMode AutoCreateNewOrder
        {
            get 
            {
                return __AutoCreateNewOrder;
            }
            set 
            {
                __AutoCreateNewOrder = value;
                TriggerPropertyChanged("AutoCreateNewOrder");
            }
        }

        public virtual TOrderRequiredFields OrderRequiredFields
        {
            get 
            {
                return __OrderRequiredFields;
            }
            set 
            {
                __OrderRequiredFields = value;
                TriggerPropertyChanged("OrderRequiredFields");
            }
        }
        
        public virtual bool AutoFetchBookings
        {
            get 
            {
                return __AutoFetchBookings;
            }
            set 
            {
                __AutoFetchBookings = value;
                TriggerPropertyChanged("AutoFetchBookings");
            }
        }

        public virtual TOrderDuplicateArticleMode OrderDuplicateArticleMode
        {
            get 
            {
                return __OrderDuplicateArticleMode;
            }
            set 
            {
                __OrderDuplicateArticleMode = value;
                TriggerPropertyChanged("OrderDuplicateArticleMode");
            }
        }

        public virtual TWebUseBarcodeMode WebUseBarcodeMode
        {
            get 
            {
                return __WebUseBarcodeMode;
            }
            set 
            {
                __WebUseBarcodeMode = value;
                TriggerPropertyChanged("WebUseBarcodeMode");
            }
        }

        public virtual TArtShowInpriceMode ArtShowInprices
        {
            get 
            {
                return __ArtShowInprices;
            }
            set 
            {
                __ArtShowInprices = value;
                TriggerPropertyChanged("ArtShowInprices");
            }
        }

        /// <summary>
        /// The StreamAs attribute and the ReadWideString and WriteWideString calls in the two
        /// serialization methods all pick the wide format for this string, so a format change has
        /// to touch all three places.
        /// </summary>
        [StreamAs(StreamingFormat.WideString)]
        public virtual string DefaultBCC
        {
            get 
            {
                return __DefaultBCC;
            }
            set 
            {
                __DefaultBCC = value;
                TriggerPropertyChanged("DefaultBCC");
            }
        }

        public virtual TMapSalesManMode WebMapSalesManForNewCustomer
        {
            get 
            {
                return __WebMapSalesManForNewCustomer;
            }
            set 
            {
                __WebMapSalesManForNewCustomer = value;
                TriggerPropertyChanged("WebMapSalesManForNewCustomer");
            }
        }

        public virtual TMapSalesManMode WebMapSalesManForNewOrder
        {
            get 
            {
                return __WebMapSalesManForNewOrder;
            }
            set 
            {
                __WebMapSalesManForNewOrder = value;
                TriggerPropertyChanged("WebMapSalesManForNewOrder");
            }
        }

        public virtual TMapBCCMode MapSalesManForBCC
        {
            get 
            {
                return __MapSalesManForBCC;
            }
            set 
            {
                __MapSalesManForBCC = value;
                TriggerPropertyChanged("MapSalesManForBCC");
            }
        }

        /// <summary>
        /// Unlike the neighbouring members, this one has no mode type to limit its values. The
        /// setter accepts any integer, and callers have to know what each number means.
        /// </summary>
        public virtual int WebDefaultDiscountType
        {
            get 
            {
                return __WebDefaultDiscountType;
            }
            set 
            {
                __WebDefaultDiscountType = value;
                TriggerPropertyChanged("WebDefaultDiscountType");
            }
        }

        public virtual TWebDefaultSendEmailMode WebDefaultSendEmail
        {
            get 
            {
                return __WebDefaultSendEmail;
            }
            set 
            {
                __WebDefaultSendEmail = value;
                TriggerPropertyChanged("WebDefaultSendEmail");
            }
        }

        public virtual TWebShowCustomerPrices WebDefaultShowPrices
        {
            get 
            {
                return __WebDefaultShowPrices;
            }
            set 
            {
                __WebDefaultShowPrices = value;
                TriggerPropertyChanged("WebDefaultShowPrices");
            }
        }

        public virtual TTaxReductionMode TaxReductionMode
        {
            get 
            {
                return __TaxReductionMode;
            }
            set 
            {
                __TaxReductionMode = value;
                TriggerPropertyChanged("TaxReductionMode");
            }
        }

        public virtual TSignaturesMode SignaturesMode
        {
            get 
            {
                return __SignaturesMode;
            }
            set 
            {
                __SignaturesMode = value;
                TriggerPropertyChanged("SignaturesMode");
            }
        }

        public virtual TEmailQuestionMode EmailQuestionMode
        {
            get 
            {
                return __EmailQuestionMode;
            }
            set 
            {
                __EmailQuestionMode = value;
                TriggerPropertyChanged("EmailQuestionMode");
            }
        }

        public virtual TWebShowInvoiceLinkMode WebShowInvoiceLink
        {
            get 
            {
                return __WebShowInvoiceLink;
            }
            set 
            {
                __WebShowInvoiceLink = value;
                TriggerPropertyChanged("WebShowInvoiceLink");
            }
        }

        /// <summary>
        /// As with PrinterSettings, this setter fires only when the whole EmailSettings object is
        /// replaced, not when one of its own members changes.
        /// </summary>
        public virtual TEmailSettings EmailSettings
        {
            get 
            {
                return __EmailSettings;
            }
            set 
            {
                __EmailSettings = value;
                TriggerPropertyChanged("EmailSettings");
            }
        }

        /// <summary>
        /// This is the last member in declaration order, so it is the last value the strict
        /// branches read and write.
        /// </summary>
        public virtual TServerPrintingSettings ServerPrintingSettting
        {
            get 
            {
                return __ServerPrintingSettting;
            }
            set 
            {
                __ServerPrintingSettting = value;
                TriggerPropertyChanged("ServerPrintingSettting");
            }
        }

        /// <summary>
        /// Every member is assigned through its property setter rather than its field, so
        /// deserializing one TSetting raises 29 property-changed notifications. The reads in each
        /// branch must line up one-for-one with the writes in the matching branch of WriteComplex,
        /// or values end up under the wrong members.
        /// </summary>
        public override void ReadComplex(Serializer aSerializer)
        {
            // The strict branch follows declaration order, starting with BusinessCheckEnabled and
            // ending with ServerPrintingSettting. Its sequence must stay identical to the strict
            // branch of WriteComplex.
            if (aSerializer.RecordStrictOrder)
            {
                BusinessCheckEnabled = aSerializer.ReadBoolean("BusinessCheckEnabled");
                AskAvailableStorage = aSerializer.ReadBoolean("AskAvailableStorage");
                FaxEnabled = aSerializer.ReadBoolean("FaxEnabled");
                EmailEnabled = aSerializer.ReadBoolean("EmailEnabled");
                DiscountEnabled = aSerializer.ReadBoolean("DiscountEnabled");
                PriceChangeEnabled = aSerializer.ReadBoolean("PriceChangeEnabled");
                DisableCustomers = aSerializer.ReadBoolean("DisableCustomers");
                AskForDelivery = aSerializer.ReadBoolean("AskForDelivery");
                // The generic Read returns an object, and the cast brings it back to the declared
                // type. If the serializer yields another type, the cast throws
                // InvalidCastException. The members assigned before that point keep their new
                // values and have already raised notifications, while the rest keep their old
                // values.
                PrinterSettings = (TPrinterSettings)(aSerializer.Read("PrinterSettings", typeof(TPrinterSettings), StreamingFormat.Default));
                AutoSokOrder = (TOrderAutoSokMode)(aSerializer.Read("AutoSokOrder", typeof(TOrderAutoSokMode), StreamingFormat.Default));
                AutoCreateNewOrder = (TOrderAutoCreateNewMode)(aSerializer.Read("AutoCreateNewOrder", typeof(TOrderAutoCreateNewMode), StreamingFormat.Default));
                OrderRequiredFields = (TOrderRequiredFields)(aSerializer.Read("OrderRequiredFields", typeof(TOrderRequiredFields), StreamingFormat.Default));
                AutoFetchBookings = aSerializer.ReadBoolean("AutoFetchBookings");
                OrderDuplicateArticleMode = (TOrderDuplicateArticleMode)(aSerializer.Read("OrderDuplicateArticleMode", typeof(TOrderDuplicateArticleMode), StreamingFormat.Default));
                WebUseBarcodeMode = (TWebUseBarcodeMode)(aSerializer.Read("WebUseBarcodeMode", typeof(TWebUseBarcodeMode), StreamingFormat.Default));
                ArtShowInprices = (TArtShowInpriceMode)(aSerializer.Read("ArtShowInprices", typeof(TArtShowInpriceMode), StreamingFormat.Default));
                // The string is read with the wide-string call, matching the StreamAs attribute on
                // DefaultBCC and the WriteWideString call in WriteComplex.
                DefaultBCC = aSerializer.ReadWideString("DefaultBCC");
                WebMapSalesManForNewCustomer = (TMapSalesManMode)(aSerializer.Read("WebMapSalesManForNewCustomer", typeof(TMapSalesManMode), StreamingFormat.Default));
                WebMapSalesManForNewOrder = (TMapSalesManMode)(aSerializer.Read("WebMapSalesManForNewOrder", typeof(TMapSalesManMode), StreamingFormat.Default));
                MapSalesManForBCC = (TMapBCCMode)(aSerializer.Read("MapSalesManForBCC", typeof(TMapBCCMode), StreamingFormat.Default));
                // The int is read directly with ReadInt32. The key and type must match WriteInt32
                // in WriteComplex.
                WebDefaultDiscountType = aSerializer.ReadInt32("WebDefaultDiscountType");
                WebDefaultSendEmail = (TWebDefaultSendEmailMode)(aSerializer.Read("WebDefaultSendEmail", typeof(TWebDefaultSendEmailMode), StreamingFormat.Default));
                WebDefaultShowPrices = (TWebShowCustomerPrices)(aSerializer.Read("WebDefaultShowPrices", typeof(TWebShowCustomerPrices), StreamingFormat.Default));
                TaxReductionMode = (TTaxReductionMode)(aSerializer.Read("TaxReductionMode", typeof(TTaxReductionMode), StreamingFormat.Default));
                SignaturesMode = (TSignaturesMode)(aSerializer.Read("SignaturesMode", typeof(TSignaturesMode), StreamingFormat.Default));
                EmailQuestionMode = (TEmailQuestionMode)(aSerializer.Read("EmailQuestionMode", typeof(TEmailQuestionMode), StreamingFormat.Default));
                WebShowInvoiceLink = (TWebShowInvoiceLinkMode)(aSerializer.Read("WebShowInvoiceLink", typeof(TWebShowInvoiceLinkMode), StreamingFormat.Default));
                EmailSettings = (TEmailSettings)(aSerializer.Read("EmailSettings", typeof(TEmailSettings), StreamingFormat.Default));
                ServerPrintingSettting = (TServerPrintingSettings)(aSerializer.Read("ServerPrintingSettting", typeof(TServerPrintingSettings), StreamingFormat.Default));
            }
            else
            {
                // The non-strict branch sorts members by name. For example, ArtShowInprices comes
                // before AskAvailableStorage because r precedes s, and AutoSokOrder follows
                // AutoFetchBookings because S follows F. A new member belongs at its sorted
                // position here and in the non-strict branch of WriteComplex.
                ArtShowInprices = (TArtShowInpriceMode)(aSerializer.Read("ArtShowInprices", typeof(TArtShowInpriceMode), StreamingFormat.Default));
                AskAvailableStorage = aSerializer.ReadBoolean("AskAvailableStorage");
                AskForDelivery = aSerializer.ReadBoolean("AskForDelivery");
                AutoCreateNewOrder = (TOrderAutoCreateNewMode)(aSerializer.Read("AutoCreateNewOrder", typeof(TOrderAutoCreateNewMode), StreamingFormat.Default));
                AutoFetchBookings = aSerializer.ReadBoolean("AutoFetchBookings");
                AutoSokOrder = (TOrderAutoSokMode)(aSerializer.Read("AutoSokOrder", typeof(TOrderAutoSokMode), StreamingFormat.Default));
                BusinessCheckEnabled = aSerializer.ReadBoolean("BusinessCheckEnabled");
                DefaultBCC = aSerializer.ReadWideString("DefaultBCC");
                DisableCustomers = aSerializer.ReadBoolean("DisableCustomers");
                DiscountEnabled = aSerializer.ReadBoolean("DiscountEnabled");
                EmailEnabled = aSerializer.ReadBoolean("EmailEnabled");
                EmailQuestionMode = (TEmailQuestionMode)(aSerializer.Read("EmailQuestionMode", typeof(TEmailQuestionMode), StreamingFormat.Default));
                EmailSettings = (TEmailSettings)(aSerializer.Read("EmailSettings", typeof(TEmailSettings), StreamingFormat.Default));
                FaxEnabled = aSerializer.ReadBoolean("FaxEnabled");
                MapSalesManForBCC = (TMapBCCMode)(aSerializer.Read("MapSalesManForBCC", typeof(TMapBCCMode), StreamingFormat.Default));
                OrderDuplicateArticleMode = (TOrderDuplicateArticleMode)(aSerializer.Read("OrderDuplicateArticleMode", typeof(TOrderDuplicateArticleMode), StreamingFormat.Default));
                OrderRequiredFields = (TOrderRequiredFields)(aSerializer.Read("OrderRequiredFields", typeof(TOrderRequiredFields), StreamingFormat.Default));
                PriceChangeEnabled = aSerializer.ReadBoolean("PriceChangeEnabled");
                PrinterSettings = (TPrinterSettings)(aSerializer.Read("PrinterSettings", typeof(TPrinterSettings), StreamingFormat.Default));
                // ServerPrintingSettting sorts after PrinterSettings and before SignaturesMode,
                // because Se precedes Si.
                ServerPrintingSettting = (TServerPrintingSettings)(aSerializer.Read("ServerPrintingSettting", typeof(TServerPrintingSettings), StreamingFormat.Default));
                SignaturesMode = (TSignaturesMode)(aSerializer.Read("SignaturesMode", typeof(TSignaturesMode), StreamingFormat.Default));
                TaxReductionMode = (TTaxReductionMode)(aSerializer.Read("TaxReductionMode", typeof(TTaxReductionMode), StreamingFormat.Default));
                // The three WebDefault members sort by the letters after that prefix:
                // DiscountType, then SendEmail, then ShowPrices. After them come WebMap, WebShow
                // and WebUse.
                WebDefaultDiscountType = aSerializer.ReadInt32("WebDefaultDiscountType");
                WebDefaultSendEmail = (TWebDefaultSendEmailMode)(aSerializer.Read("WebDefaultSendEmail", typeof(TWebDefaultSendEmailMode), StreamingFormat.Default));
                WebDefaultShowPrices = (TWebShowCustomerPrices)(aSerializer.Read("WebDefaultShowPrices", typeof(TWebShowCustomerPrices), StreamingFormat.Default));
                WebMapSalesManForNewCustomer = (TMapSalesManMode)(aSerializer.Read("WebMapSalesManForNewCustomer", typeof(TMapSalesManMode), StreamingFormat.Default));
                WebMapSalesManForNewOrder = (TMapSalesManMode)(aSerializer.Read("WebMapSalesManForNewOrder", typeof(TMapSalesManMode), StreamingFormat.Default));
                WebShowInvoiceLink = (TWebShowInvoiceLinkMode)(aSerializer.Read("WebShowInvoiceLink", typeof(TWebShowInvoiceLinkMode), StreamingFormat.Default));
                WebUseBarcodeMode = (TWebUseBarcodeMode)(aSerializer.Read("WebUseBarcodeMode", typeof(TWebUseBarcodeMode), StreamingFormat.Default));
            }
        }

        /// <summary>
        /// Every value is read through its virtual getter rather than from its backing field, so a
        /// subclass that overrides a getter changes what is written. The branch condition must be
        /// the same as in ReadComplex so that reader and writer choose the same ordering.
        /// </summary>
        public override void WriteComplex(Serializer aSerializer)
        {
            // This is the strict branch, written in declaration order. Each line mirrors the line
            // at the same position in the strict branch of ReadComplex.
            if (aSerializer.RecordStrictOrder)
            {
                aSerializer.WriteBoolean("BusinessCheckEnabled", BusinessCheckEnabled);
                aSerializer.WriteBoolean("AskAvailableStorage", AskAvailableStorage);
                aSerializer.WriteBoolean("FaxEnabled", FaxEnabled);
                aSerializer.WriteBoolean("EmailEnabled", EmailEnabled);
                aSerializer.WriteBoolean("DiscountEnabled", DiscountEnabled);
                aSerializer.WriteBoolean("PriceChangeEnabled", PriceChangeEnabled);
                aSerializer.WriteBoolean("DisableCustomers", DisableCustomers);
                aSerializer.WriteBoolean("AskForDelivery", AskForDelivery);
                // The declared type is passed alongside the value. It is the same type that
                // ReadComplex hands to Read under this key, so the two sides agree on how the
                // nested object is encoded.
                aSerializer.Write("PrinterSettings", PrinterSettings, typeof(TPrinterSettings), StreamingFormat.Default);
                aSerializer.Write("AutoSokOrder", AutoSokOrder, typeof(TOrderAutoSokMode), StreamingFormat.Default);
                aSerializer.Write("AutoCreateNewOrder", AutoCreateNewOrder, typeof(TOrderAutoCreateNewMode), StreamingFormat.Default);
                aSerializer.Write("OrderRequiredFields", OrderRequiredFields, typeof(TOrderRequiredFields), StreamingFormat.Default);
                aSerializer.WriteBoolean("AutoFetchBookings", AutoFetchBookings);
                aSerializer.Write("OrderDuplicateArticleMode", OrderDuplicateArticleMode, typeof(TOrderDuplicateArticleMode), StreamingFormat.Default);
                aSerializer.Write("WebUseBarcodeMode", WebUseBarcodeMode, typeof(TWebUseBarcodeMode), StreamingFormat.Default);
                aSerializer.Write("ArtShowInprices", ArtShowInprices, typeof(TArtShowInpriceMode), StreamingFormat.Default);
                // DefaultBCC goes out with WriteWideString under the same key that ReadComplex
                // reads with ReadWideString.
                aSerializer.WriteWideString("DefaultBCC", DefaultBCC);
                aSerializer.Write("WebMapSalesManForNewCustomer", WebMapSalesManForNewCustomer, typeof(TMapSalesManMode), StreamingFormat.Default);
                aSerializer.Write("WebMapSalesManForNewOrder", WebMapSalesManForNewOrder, typeof(TMapSalesManMode), StreamingFormat.Default);
                aSerializer.Write("MapSalesManForBCC", MapSalesManForBCC, typeof(TMapBCCMode), StreamingFormat.Default);
                // The plain integer member is written with WriteInt32, matching the ReadInt32 call
                // in ReadComplex.
                aSerializer.WriteInt32("WebDefaultDiscountType", WebDefaultDiscountType);
                aSerializer.Write("WebDefaultSendEmail", WebDefaultSendEmail, typeof(TWebDefaultSendEmailMode), StreamingFormat.Default);
                aSerializer.Write("WebDefaultShowPrices", WebDefaultShowPrices, typeof(TWebShowCustomerPrices), StreamingFormat.Default);
                aSerializer.Write("TaxReductionMode", TaxReductionMode, typeof(TTaxReductionMode), StreamingFormat.Default);
                aSerializer.Write("SignaturesMode", SignaturesMode, typeof(TSignaturesMode), StreamingFormat.Default);
                aSerializer.Write("EmailQuestionMode", EmailQuestionMode, typeof(TEmailQuestionMode), StreamingFormat.Default);
                aSerializer.Write("WebShowInvoiceLink", WebShowInvoiceLink, typeof(TWebShowInvoiceLinkMode), StreamingFormat.Default);
                aSerializer.Write("EmailSettings", EmailSettings, typeof(TEmailSettings), StreamingFormat.Default);
                aSerializer.Write("ServerPrintingSettting", ServerPrintingSettting, typeof(TServerPrintingSettings), StreamingFormat.Default);
            }
            else
            {
                // This is the non-strict branch, in the same alphabetical order as the non-strict
                // branch of ReadComplex. Moving a line here without moving its counterpart there
                // breaks the pairing.
                aSerializer.Write("ArtShowInprices", ArtShowInprices, typeof(TArtShowInpriceMode), StreamingFormat.Default);
                aSerializer.WriteBoolean("AskAvailableStorage", AskAvailableStorage);
                aSerializer.WriteBoolean("AskForDelivery", AskForDelivery);
                aSerializer.Write("AutoCreateNewOrder", AutoCreateNewOrder, typeof(TOrderAutoCreateNewMode), StreamingFormat.Default);
                aSerializer.WriteBoolean("AutoFetchBookings", AutoFetchBookings);
                aSerializer.Write("AutoSokOrder", AutoSokOrder, typeof(TOrderAutoSokMode), StreamingFormat.Default);
                aSerializer.WriteBoolean("BusinessCheckEnabled", BusinessCheckEnabled);
                aSerializer.WriteWideString("DefaultBCC", DefaultBCC);
                aSerializer.WriteBoolean("DisableCustomers", DisableCustomers);
                aSerializer.WriteBoolean("DiscountEnabled", DiscountEnabled);
                aSerializer.WriteBoolean("EmailEnabled", EmailEnabled);
                aSerializer.Write("EmailQuestionMode", EmailQuestionMode, typeof(TEmailQuestionMode), StreamingFormat.Default);
                aSerializer.Write("EmailSettings", EmailSettings, typeof(TEmailSettings), StreamingFormat.Default);
                aSerializer.WriteBoolean("FaxEnabled", FaxEnabled);
                aSerializer.Write("MapSalesManForBCC", MapSalesManForBCC, typeof(TMapBCCMode), StreamingFormat.Default);
                aSerializer.Write("OrderDuplicateArticleMode", OrderDuplicateArticleMode, typeof(TOrderDuplicateArticleMode), StreamingFormat.Default);
                aSerializer.Write("OrderRequiredFields", OrderRequiredFields, typeof(TOrderRequiredFields), StreamingFormat.Default);
                aSerializer.WriteBoolean("PriceChangeEnabled", PriceChangeEnabled);
                aSerializer.Write("PrinterSettings", PrinterSettings, typeof(TPrinterSettings), StreamingFormat.Default);
                // As in ReadComplex, ServerPrintingSettting sits between PrinterSettings and
                // SignaturesMode in the sorted order.
                aSerializer.Write("ServerPrintingSettting", ServerPrintingSettting, typeof(TServerPrintingSettings), StreamingFormat.Default);
                aSerializer.Write("SignaturesMode", SignaturesMode, typeof(TSignaturesMode), StreamingFormat.Default);
                aSerializer.Write("TaxReductionMode", TaxReductionMode, typeof(TTaxReductionMode), StreamingFormat.Default);
                aSerializer.WriteInt32("WebDefaultDiscountType", WebDefaultDiscountType);
                aSerializer.Write("WebDefaultSendEmail", WebDefaultSendEmail, typeof(TWebDefaultSendEmailMode), StreamingFormat.Default);
                aSerializer.Write("WebDefaultShowPrices", WebDefaultShowPrices, typeof(TWebShowCustomerPrices), StreamingFormat.Default);
                aSerializer.Write("WebMapSalesManForNewCustomer", WebMapSalesManForNewCustomer, typeof(TMapSalesManMode), StreamingFormat.Default);
                aSerializer.Write("WebMapSalesManForNewOrder", WebMapSalesManForNewOrder, typeof(TMapSalesManMode), StreamingFormat.Default);
                aSerializer.Write("WebShowInvoiceLink", WebShowInvoiceLink, typeof(TWebShowInvoiceLinkMode), StreamingFormat.Default);
                aSerializer.Write("WebUseBarcodeMode", WebUseBarcodeMode, typeof(TWebUseBarcodeMode), StreamingFormat.Default);
            }
        }
    }
    
    /// <summary>
    /// The activator gives the SDK a parameterless way to obtain a TSetting. The type it builds
    /// must match the Remotable attribute on TSetting that names this class.
    /// </summary>
    [ActivatorAttribute, Obfuscation(Exclude = true, ApplyToMembers = false)]
    public class TSetting_Activator : TypeActivator
    {
        public TSetting_Activator() 
        {
        }
        
        /// <summary>
        /// Each call returns a new, separate instance holding only default values: false flags, a
        /// zero integer and null references. Nothing is cached or shared between calls.
        /// </summary>
        public override object CreateInstance()
        {
            return new TSetting();
        }
    }

	#region bokade order+ordrad

    /// <summary>
    /// The Remotable attribute names TOrder_Activator as the factory for orders, just as TSetting
    /// names its own activator.
    /// </summary>
    [Remotable(ActivatorClass=typeof(TOrder_Activator)), Obfuscation(Exclude=true)]
    public class TOrder : ComplexType
    {
        /// <summary>
        /// The header object is null on a fresh instance until it is assigned or deserialized.
        /// </summary>
        TOrderhuvud __Orderhuvud;
        /// <summary>
        /// The row array is also null on a fresh instance. An empty order can therefore have either
        /// a null array or a zero-length one, and code reading Orderrader should allow for both.
        /// </summary>
        TOrderrad[] __Orderrader;
        
        public virtual TOrderhuvud Orderhuvud
        {
            get 
            {
                return __Orderhuvud;
            }
            set 
            {
                __Orderhuvud = value;
                TriggerPropertyChanged("Orderhuvud");
            }
        }

        /// <summary>
        /// The getter hands out the stored array itself, and the setter keeps the caller's array
        /// reference. Replacing an element in place changes this order without raising a
        /// notification; only assigning a whole new array does.
        /// </summary>
        public virtual TOrderrad[] Orderrader
        {
            get 
            {
                return __Orderrader;
            }
            set 
            {
                __Orderrader = value;
                TriggerPropertyChanged("Orderrader");
            }
        }

        /// <summary>
        /// Both branches read the same sequence because declaration order and alphabetical order
        /// coincide here: Orderhuvud sorts before Orderrader since h precedes r. Adding a member
        /// whose name sorts differently would make the branches diverge, as they do in TSetting.
        /// </summary>
        public override void ReadComplex(Serializer aSerializer)
        {
            if (aSerializer.RecordStrictOrder)
            {
                Orderhuvud = (TOrderhuvud)(aSerializer.Read("Orderhuvud", typeof(TOrderhuvud), StreamingFormat.Default));
                // The rows are read as one value of array type and cast back. A mismatched type
                // throws InvalidCastException after the header has already been assigned.
                Orderrader = (TOrderrad[])(aSerializer.Read("Orderrader", typeof(TOrderrad[]), StreamingFormat.Default));
            }
            else
            {
                Orderhuvud = (TOrderhuvud)(aSerializer.Read("Orderhuvud", typeof(TOrderhuvud), StreamingFormat.Default));
                Orderrader = (TOrderrad[])(aSerializer.Read("Orderrader", typeof(TOrderrad[]), StreamingFormat.Default));
            }
        }

        /// <summary>
        /// Writes mirror ReadComplex exactly. In both branches the header goes first and the row
        /// array second, with the same keys and declared types used on the read side.
        /// </summary>
        public override void WriteComplex(Serializer aSerializer)
        {
            if (aSerializer.RecordStrictOrder)
            {
                aSerializer.Write("Orderhuvud", Orderhuvud, typeof(TOrderhuvud), StreamingFormat.Default);
                aSerializer.Write("Orderrader", Orderrader, typeof(TOrderrad[]), StreamingFormat.Default);
            }
            else
            {
                aSerializer.Write("Orderhuvud", Orderhuvud, typeof(TOrderhuvud), StreamingFormat.Default);
                // The array is passed through as the single value of this key, so its length and
                // elements are encoded by the serializer rather than by this class.
                aSerializer.Write("Orderrader", Orderrader, typeof(TOrderrad[]), StreamingFormat.Default);
            }
        }
    }
    
    /// <summary>
    /// This factory serves TOrder in the same way TSetting_Activator serves TSetting, and it is
    /// linked through the Remotable attribute on TOrder.
    /// </summary>
    [ActivatorAttribute, Obfuscation(Exclude = true, ApplyToMembers = false)]
    public class TOrder_Activator : TypeActivator
    {
        public TOrder_Activator() 
        {
        }
        
        /// <summary>
        /// Each call returns a new order whose header and row array are both null.
        /// </summary>
        public override object CreateInstance()
        {
            return new TOrder();
        }
    }

	#endregion bokade order+ordrad
}
