/*
 * Holds a bundle of settings sent by the server as a RemObjects SDK complex type, and moves it to
 * and from the wire. Each of the 31 private fields backs one public virtual property. Each setter
 * stores the value and then raises the base type's change notification under the property's name.
 * ReadComplex and WriteComplex stream every property through the serializer they are given. When
 * that serializer reports RecordStrictOrder they use the field declaration order, and otherwise an
 * alphabetical order by name. Reading assigns through the setters, so a read raises one change
 * notification per property.
 */
using System;
using System.Reflection;
using RemObjects.SDK;
using RemObjects.SDK.Types;

namespace NorriNia
{
  /// <summary>
  /// Marked remotable with TServerDefinedSettings_Activator as its activator class, which the SDK
  /// uses to create instances of this type. No constructor is declared, so a fresh instance holds
  /// each field's type default until the setters or ReadComplex assign it.
  /// </summary>
  [System.Reflection.ObfuscationAttribute(Exclude = true)]
  [RemotableAttribute(ActivatorClass = typeof(NorriNia.TServerDefinedSettings_Activator))]
  public class TServerDefinedSettings : RemObjects.SDK.Types.ComplexType
  {
    /// <summary>
    /// The fields are declared in the same sequence that the RecordStrictOrder branches of
    /// ReadComplex and WriteComplex use. Reordering or inserting a field here does not change the
    /// wire order. That order exists only in those two methods and must be edited there.
    /// </summary>
    private String __aicode_gtinprefix;
    private TCreateBestMode __default_createbest_mode;
    private TLogArtikelsokFalt __default_search_article;
    private TLevSokFalt __default_search_supplier;
    private TKolliSettings __kollidefaultvalues;
    private TGenericFeatureMode __orderallownewrows;
    private TGenericFeatureMode __orderbastforeenabled;
    private TGenericFeatureMode __orderbatchnrenabled;
    private TLogPrinterSettings __orderdelivery_printersettings;
    private TGenericFeatureMode __orderdelivery_requiresignature;
    private TOrderDetailOnGenericBarcode __orderdetailongenericbarcode;
    private TSearchOrderForPick __orderforpick_default_searchfield;
    private TOrderPackagesPickMethod __orderpackagespickmode;
    private TGenericFeatureMode __orderserienrenabled;
    private TOrderTextRowsMethod __ordertextrowsmode;
    private TGenericFeatureMode __order_show_commandbar;
    private TGenericFeatureMode __order_show_change_dispatcher;
    /// <summary>
    /// Declared eighteenth, after the order flags rather than beside aicode_gtinprefix. The strict
    /// stream order follows this position, so moving it next to its namesake would also mean
    /// changing both strict branches.
    /// </summary>
    private TAiCodeSettings __aicode_properties;
    private TScannerBarcodeType __scanner_barcodetype;
    private TManualDeliveryInPriceMode __manualdeliveryin_pricemode;
    private TOrderDetailQuantityMode __orderdetailquantitymode;
    private TOrderBackOrderMode __orderbackordermode;
    private TDelimitedBarcodeSettings __barcode_delimited_settings;
    private TManualDeliveryInSettings __manual_delivery_in_settings;
    private TManualDeliveryOutSettings __manual_delivery_out_settings;
    private TInventorySettings __inventory_settings;
    private TOrderSettings __order_settings;
    private TBookingSettings __booking_settings;
    private TDeliverySettings __delivery_settings;
    private TTestSettings __test_settings;
    private TArtInfoSettings __artinfo_settings;


    /// <summary>
    /// First in both the strict and the alphabetical sequence, and the only String-typed property.
    /// ReadComplex and WriteComplex move it with the wide-string calls instead of the generic typed
    /// Read and Write.
    /// </summary>
    [StreamAs(StreamingFormat.AnsiString)]
    public virtual String aicode_gtinprefix
    {
      get{return __aicode_gtinprefix;}
      // The notification fires even when the new value equals the old one. The literal passed must
      // stay identical to the property name, or listeners that filter by name miss the change.
      // Every setter below follows this same pattern.
      set{__aicode_gtinprefix = value; TriggerPropertyChanged("aicode_gtinprefix");}
    }

    /// <summary>
    /// Second in the strict stream order and sixth in the alphabetical one.
    /// </summary>
    public virtual TCreateBestMode default_createbest_mode
    {
      get{return __default_createbest_mode;}
      set{__default_createbest_mode = value; TriggerPropertyChanged("default_createbest_mode");}
    }

    /// <summary>
    /// Strict position 3, alphabetical position 7. It stays adjacent to default_search_supplier in
    /// both sequences.
    /// </summary>
    public virtual TLogArtikelsokFalt default_search_article
    {
      get{return __default_search_article;}
      set{__default_search_article = value; TriggerPropertyChanged("default_search_article");}
    }

    /// <summary>
    /// Strict position 4, alphabetical position 8. Last of the three default_ properties in either
    /// order.
    /// </summary>
    public virtual TLevSokFalt default_search_supplier
    {
      get{return __default_search_supplier;}
      set{__default_search_supplier = value; TriggerPropertyChanged("default_search_supplier");}
    }

    /// <summary>
    /// Strict position 5, but alphabetical position 11, after inventory_settings. In that order
    /// underscored and plain names compete letter by letter.
    /// </summary>
    public virtual NorriNia.TKolliSettings kollidefaultvalues
    {
      get{return __kollidefaultvalues;}
      set{__kollidefaultvalues = value; TriggerPropertyChanged("kollidefaultvalues");}
    }

    /// <summary>
    /// One of seven TGenericFeatureMode properties; the other six are orderbastforeenabled,
    /// orderbatchnrenabled, orderdelivery_requiresignature, orderserienrenabled,
    /// order_show_commandbar and order_show_change_dispatcher. Strict position 6, alphabetical
    /// position 15.
    /// </summary>
    public virtual TGenericFeatureMode orderallownewrows
    {
      get{return __orderallownewrows;}
      set{__orderallownewrows = value; TriggerPropertyChanged("orderallownewrows");}
    }

    /// <summary>
    /// Strict position 7, alphabetical position 17. In the alphabetical sequence orderbackordermode
    /// falls between this and orderallownewrows.
    /// </summary>
    public virtual TGenericFeatureMode orderbastforeenabled
    {
      get{return __orderbastforeenabled;}
      set{__orderbastforeenabled = value; TriggerPropertyChanged("orderbastforeenabled");}
    }

    /// <summary>
    /// Strict position 8, alphabetical position 18.
    /// </summary>
    public virtual TGenericFeatureMode orderbatchnrenabled
    {
      get{return __orderbatchnrenabled;}
      set{__orderbatchnrenabled = value; TriggerPropertyChanged("orderbatchnrenabled");}
    }

    /// <summary>
    /// Strict position 9, alphabetical position 19. It sits between two TGenericFeatureMode
    /// properties in both sequences.
    /// </summary>
    public virtual TLogPrinterSettings orderdelivery_printersettings
    {
      get{return __orderdelivery_printersettings;}
      set{__orderdelivery_printersettings = value; TriggerPropertyChanged("orderdelivery_printersettings");}
    }

    /// <summary>
    /// Strict position 10, alphabetical position 20.
    /// </summary>
    public virtual TGenericFeatureMode orderdelivery_requiresignature
    {
      get{return __orderdelivery_requiresignature;}
      set{__orderdelivery_requiresignature = value; TriggerPropertyChanged("orderdelivery_requiresignature");}
    }

    /// <summary>
    /// Strict position 11, alphabetical position 21. In the alphabetical sequence
    /// orderdetailquantitymode follows it directly, though the two are ten places apart in the
    /// strict one.
    /// </summary>
    public virtual TOrderDetailOnGenericBarcode orderdetailongenericbarcode
    {
      get{return __orderdetailongenericbarcode;}
      set{__orderdetailongenericbarcode = value; TriggerPropertyChanged("orderdetailongenericbarcode");}
    }

    /// <summary>
    /// Strict position 12, alphabetical position 23.
    /// </summary>
    public virtual TSearchOrderForPick orderforpick_default_searchfield
    {
      get{return __orderforpick_default_searchfield;}
      set{__orderforpick_default_searchfield = value; TriggerPropertyChanged("orderforpick_default_searchfield");}
    }

    /// <summary>
    /// Strict position 13, alphabetical position 24.
    /// </summary>
    public virtual TOrderPackagesPickMethod orderpackagespickmode
    {
      get{return __orderpackagespickmode;}
      set{__orderpackagespickmode = value; TriggerPropertyChanged("orderpackagespickmode");}
    }

    /// <summary>
    /// Strict position 14, alphabetical position 25.
    /// </summary>
    public virtual TGenericFeatureMode orderserienrenabled
    {
      get{return __orderserienrenabled;}
      set{__orderserienrenabled = value; TriggerPropertyChanged("orderserienrenabled");}
    }

    /// <summary>
    /// Strict position 15, alphabetical position 26. It is the last order-prefixed name without an
    /// underscore after "order".
    /// </summary>
    public virtual TOrderTextRowsMethod ordertextrowsmode
    {
      get{return __ordertextrowsmode;}
      set{__ordertextrowsmode = value; TriggerPropertyChanged("ordertextrowsmode");}
    }

    /// <summary>
    /// Strict position 16, but alphabetical position 29, after order_show_change_dispatcher. The
    /// two swap places between the sequences because "ch" sorts before "co".
    /// </summary>
    public virtual NorriNia.TGenericFeatureMode order_show_commandbar
    {
      get{return __order_show_commandbar;}
      set{__order_show_commandbar = value; TriggerPropertyChanged("order_show_commandbar");}
    }

    /// <summary>
    /// Strict position 17, alphabetical position 28.
    /// </summary>
    public virtual NorriNia.TGenericFeatureMode order_show_change_dispatcher
    {
      get{return __order_show_change_dispatcher;}
      set{__order_show_change_dispatcher = value; TriggerPropertyChanged("order_show_change_dispatcher");}
    }

    /// <summary>
    /// Strict position 18, alphabetical position 2, directly after aicode_gtinprefix.
    /// </summary>
    public virtual NorriNia.TAiCodeSettings aicode_properties
    {
      get{return __aicode_properties;}
      set{__aicode_properties = value; TriggerPropertyChanged("aicode_properties");}
    }

    /// <summary>
    /// Strict position 19, alphabetical position 30.
    /// </summary>
    public virtual NorriNia.TScannerBarcodeType scanner_barcodetype
    {
      get{return __scanner_barcodetype;}
      set{__scanner_barcodetype = value; TriggerPropertyChanged("scanner_barcodetype");}
    }

    /// <summary>
    /// Strict position 20, alphabetical position 12. It precedes manual_delivery_in_settings
    /// alphabetically because underscore sorts after letters in that sequence.
    /// </summary>
    public virtual NorriNia.TManualDeliveryInPriceMode manualdeliveryin_pricemode
    {
      get{return __manualdeliveryin_pricemode;}
      set{__manualdeliveryin_pricemode = value; TriggerPropertyChanged("manualdeliveryin_pricemode");}
    }

    /// <summary>
    /// Strict position 21, alphabetical position 22.
    /// </summary>
    public virtual NorriNia.TOrderDetailQuantityMode orderdetailquantitymode
    {
      get{return __orderdetailquantitymode;}
      set{__orderdetailquantitymode = value; TriggerPropertyChanged("orderdetailquantitymode");}
    }

    /// <summary>
    /// Strict position 22, alphabetical position 16.
    /// </summary>
    public virtual NorriNia.TOrderBackOrderMode orderbackordermode
    {
      get{return __orderbackordermode;}
      set{__orderbackordermode = value; TriggerPropertyChanged("orderbackordermode");}
    }

    /// <summary>
    /// Strict position 23, alphabetical position 4.
    /// </summary>
    public virtual NorriNia.TDelimitedBarcodeSettings barcode_delimited_settings
    {
      get{return __barcode_delimited_settings;}
      set{__barcode_delimited_settings = value; TriggerPropertyChanged("barcode_delimited_settings");}
    }

    /// <summary>
    /// Strict position 24, alphabetical position 13. It is paired with manual_delivery_out_settings
    /// in both sequences.
    /// </summary>
    public virtual NorriNia.TManualDeliveryInSettings manual_delivery_in_settings
    {
      get{return __manual_delivery_in_settings;}
      set{__manual_delivery_in_settings = value; TriggerPropertyChanged("manual_delivery_in_settings");}
    }

    /// <summary>
    /// Strict position 25, alphabetical position 14.
    /// </summary>
    public virtual NorriNia.TManualDeliveryOutSettings manual_delivery_out_settings
    {
      get{return __manual_delivery_out_settings;}
      set{__manual_delivery_out_settings = value; TriggerPropertyChanged("manual_delivery_out_settings");}
    }

    /// <summary>
    /// Strict position 26, alphabetical position 10.
    /// </summary>
    public virtual NorriNia.TInventorySettings inventory_settings
    {
      get{return __inventory_settings;}
      set{__inventory_settings = value; TriggerPropertyChanged("inventory_settings");}
    }

    /// <summary>
    /// Position 27 in both the strict and the alphabetical sequence, the only property besides
    /// aicode_gtinprefix that keeps the same slot in both.
    /// </summary>
    public virtual NorriNia.TOrderSettings order_settings
    {
      get{return __order_settings;}
      set{__order_settings = value; TriggerPropertyChanged("order_settings");}
    }

    /// <summary>
    /// Strict position 28, alphabetical position 5.
    /// </summary>
    public virtual NorriNia.TBookingSettings booking_settings
    {
      get{return __booking_settings;}
      set{__booking_settings = value; TriggerPropertyChanged("booking_settings");}
    }

    /// <summary>
    /// Strict position 29, alphabetical position 9.
    /// </summary>
    public virtual NorriNia.TDeliverySettings delivery_settings
    {
      get{return __delivery_settings;}
      set{__delivery_settings = value; TriggerPropertyChanged("delivery_settings");}
    }

    /// <summary>
    /// Strict position 30, alphabetical position 31, last in the alphabetical sequence.
    /// </summary>
    public virtual TTestSettings test_settings
    {
      get{return __test_settings;}
      set{__test_settings = value; TriggerPropertyChanged("test_settings");}
    }

    /// <summary>
    /// Last in the strict sequence at position 31, but third alphabetically. A property added at
    /// the end of the field list goes after this one in both strict branches.
    /// </summary>
    public virtual TArtInfoSettings artinfo_settings
    {
      get{return __artinfo_settings;}
      set{__artinfo_settings = value; TriggerPropertyChanged("artinfo_settings");}
    }




    /// <summary>
    /// Fills every property from the serializer in one of two fixed sequences. Each branch here
    /// mirrors the branch with the same flag in WriteComplex, name for name and type for type.
    /// Values pass through the virtual setters, so subclass overrides and change listeners see each
    /// assignment as it is read.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer)
    {
      // With RecordStrictOrder set, the fields are read in declaration order and the method
      // returns early. The alphabetical block below therefore runs only when the flag is false.
      if (aSerializer.RecordStrictOrder)
      {
        // Read with ReadWideString, matching WriteWideString in WriteComplex. Every other property
        // uses the typed Read with StreamingFormat.Default and a cast back to its declared type.
        aicode_gtinprefix = aSerializer.ReadWideString("aicode_gtinprefix");
        default_createbest_mode = (NorriNia.TCreateBestMode)aSerializer.Read("default_createbest_mode", typeof(NorriNia.TCreateBestMode), StreamingFormat.Default);
        default_search_article = (NorriNia.TLogArtikelsokFalt)aSerializer.Read("default_search_article", typeof(NorriNia.TLogArtikelsokFalt), StreamingFormat.Default);
        default_search_supplier = (NorriNia.TLevSokFalt)aSerializer.Read("default_search_supplier", typeof(NorriNia.TLevSokFalt), StreamingFormat.Default);
        kollidefaultvalues = (NorriNia.TKolliSettings)aSerializer.Read("kollidefaultvalues", typeof(NorriNia.TKolliSettings), StreamingFormat.Default);
        orderallownewrows = (NorriNia.TGenericFeatureMode)aSerializer.Read("orderallownewrows", typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
        orderbastforeenabled = (NorriNia.TGenericFeatureMode)aSerializer.Read("orderbastforeenabled", typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
        orderbatchnrenabled = (NorriNia.TGenericFeatureMode)aSerializer.Read("orderbatchnrenabled", typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
        orderdelivery_printersettings = (NorriNia.TLogPrinterSettings)aSerializer.Read("orderdelivery_printersettings", typeof(NorriNia.TLogPrinterSettings), StreamingFormat.Default);
        orderdelivery_requiresignature = (NorriNia.TGenericFeatureMode)aSerializer.Read("orderdelivery_requiresignature", typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
        orderdetailongenericbarcode = (NorriNia.TOrderDetailOnGenericBarcode)aSerializer.Read("orderdetailongenericbarcode", typeof(NorriNia.TOrderDetailOnGenericBarcode), StreamingFormat.Default);
        orderforpick_default_searchfield = (NorriNia.TSearchOrderForPick)aSerializer.Read("orderforpick_default_searchfield", typeof(NorriNia.TSearchOrderForPick), StreamingFormat.Default);
        orderpackagespickmode = (NorriNia.TOrderPackagesPickMethod)aSerializer.Read("orderpackagespickmode", typeof(NorriNia.TOrderPackagesPickMethod), StreamingFormat.Default);
        orderserienrenabled = (NorriNia.TGenericFeatureMode)aSerializer.Read("orderserienrenabled", typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
        ordertextrowsmode = (NorriNia.TOrderTextRowsMethod)aSerializer.Read("ordertextrowsmode", typeof(NorriNia.TOrderTextRowsMethod), StreamingFormat.Default);
        order_show_commandbar = (NorriNia.TGenericFeatureMode)aSerializer.Read("order_show_commandbar", typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
        order_show_change_dispatcher = (NorriNia.TGenericFeatureMode)aSerializer.Read("order_show_change_dispatcher", typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
        aicode_properties = (NorriNia.TAiCodeSettings)aSerializer.Read("aicode_properties", typeof(NorriNia.TAiCodeSettings), StreamingFormat.Default);
        scanner_barcodetype = (NorriNia.TScannerBarcodeType)aSerializer.Read("scanner_barcodetype", typeof(NorriNia.TScannerBarcodeType), StreamingFormat.Default);
        manualdeliveryin_pricemode = (NorriNia.TManualDeliveryInPriceMode)aSerializer.Read("manualdeliveryin_pricemode", typeof(NorriNia.TManualDeliveryInPriceMode), StreamingFormat.Default);
        orderdetailquantitymode = (NorriNia.TOrderDetailQuantityMode)aSerializer.Read("orderdetailquantitymode", typeof(NorriNia.TOrderDetailQuantityMode), StreamingFormat.Default);
        orderbackordermode = (NorriNia.TOrderBackOrderMode)aSerializer.Read("orderbackordermode", typeof(NorriNia.TOrderBackOrderMode), StreamingFormat.Default);
        barcode_delimited_settings = (NorriNia.TDelimitedBarcodeSettings)aSerializer.Read("barcode_delimited_settings", typeof(NorriNia.TDelimitedBarcodeSettings), StreamingFormat.Default);
        manual_delivery_in_settings = (NorriNia.TManualDeliveryInSettings)aSerializer.Read("manual_delivery_in_settings", typeof(NorriNia.TManualDeliveryInSettings), StreamingFormat.Default);
        manual_delivery_out_settings = (NorriNia.TManualDeliveryOutSettings)aSerializer.Read("manual_delivery_out_settings", typeof(NorriNia.TManualDeliveryOutSettings), StreamingFormat.Default);
        inventory_settings = (NorriNia.TInventorySettings)aSerializer.Read("inventory_settings", typeof(NorriNia.TInventorySettings), StreamingFormat.Default);
        order_settings = (NorriNia.TOrderSettings)aSerializer.Read("order_settings", typeof(NorriNia.TOrderSettings), StreamingFormat.Default);
        booking_settings = (NorriNia.TBookingSettings)aSerializer.Read("booking_settings", typeof(NorriNia.TBookingSettings), StreamingFormat.Default);
        delivery_settings = (NorriNia.TDeliverySettings)aSerializer.Read("delivery_settings", typeof(NorriNia.TDeliverySettings), StreamingFormat.Default);
        test_settings = (NorriNia.TTestSettings)aSerializer.Read("test_settings", typeof(NorriNia.TTestSettings), StreamingFormat.Default);
        artinfo_settings = (NorriNia.TArtInfoSettings)aSerializer.Read("artinfo_settings", typeof(NorriNia.TArtInfoSettings), StreamingFormat.Default);
        // Without this return the alphabetical block would read the same 31 names a second time.
        return;
      }
        
      // Names here run alphabetically, with underscore sorting after letters. For example,
      // manualdeliveryin_pricemode comes before manual_delivery_in_settings, and orderallownewrows
      // before order_settings. A new property must be slotted by the same rule here and in
      // WriteComplex.
      aicode_gtinprefix = aSerializer.ReadWideString("aicode_gtinprefix");
      aicode_properties = (NorriNia.TAiCodeSettings)aSerializer.Read("aicode_properties", typeof(NorriNia.TAiCodeSettings), StreamingFormat.Default);
      artinfo_settings = (NorriNia.TArtInfoSettings)aSerializer.Read("artinfo_settings", typeof(NorriNia.TArtInfoSettings), StreamingFormat.Default);
      barcode_delimited_settings = (NorriNia.TDelimitedBarcodeSettings)aSerializer.Read("barcode_delimited_settings", typeof(NorriNia.TDelimitedBarcodeSettings), StreamingFormat.Default);
      booking_settings = (NorriNia.TBookingSettings)aSerializer.Read("booking_settings", typeof(NorriNia.TBookingSettings), StreamingFormat.Default);
      default_createbest_mode = (NorriNia.TCreateBestMode)aSerializer.Read("default_createbest_mode", typeof(NorriNia.TCreateBestMode), StreamingFormat.Default);
      default_search_article = (NorriNia.TLogArtikelsokFalt)aSerializer.Read("default_search_article", typeof(NorriNia.TLogArtikelsokFalt), StreamingFormat.Default);
      default_search_supplier = (NorriNia.TLevSokFalt)aSerializer.Read("default_search_supplier", typeof(NorriNia.TLevSokFalt), StreamingFormat.Default);
      delivery_settings = (NorriNia.TDeliverySettings)aSerializer.Read("delivery_settings", typeof(NorriNia.TDeliverySettings), StreamingFormat.Default);
      inventory_settings = (NorriNia.TInventorySettings)aSerializer.Read("inventory_settings", typeof(NorriNia.TInventorySettings), StreamingFormat.Default);
      kollidefaultvalues = (NorriNia.TKolliSettings)aSerializer.Read("kollidefaultvalues", typeof(NorriNia.TKolliSettings), StreamingFormat.Default);
      manualdeliveryin_pricemode = (NorriNia.TManualDeliveryInPriceMode)aSerializer.Read("manualdeliveryin_pricemode", typeof(NorriNia.TManualDeliveryInPriceMode), StreamingFormat.Default);
      manual_delivery_in_settings = (NorriNia.TManualDeliveryInSettings)aSerializer.Read("manual_delivery_in_settings", typeof(NorriNia.TManualDeliveryInSettings), StreamingFormat.Default);
      manual_delivery_out_settings = (NorriNia.TManualDeliveryOutSettings)aSerializer.Read("manual_delivery_out_settings", typeof(NorriNia.TManualDeliveryOutSettings), StreamingFormat.Default);
      orderallownewrows = (NorriNia.TGenericFeatureMode)aSerializer.Read("orderallownewrows", typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
      orderbackordermode = (NorriNia.TOrderBackOrderMode)aSerializer.Read("orderbackordermode", typeof(NorriNia.TOrderBackOrderMode), StreamingFormat.Default);
      orderbastforeenabled = (NorriNia.TGenericFeatureMode)aSerializer.Read("orderbastforeenabled", typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
      orderbatchnrenabled = (NorriNia.TGenericFeatureMode)aSerializer.Read("orderbatchnrenabled", typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
      orderdelivery_printersettings = (NorriNia.TLogPrinterSettings)aSerializer.Read("orderdelivery_printersettings", typeof(NorriNia.TLogPrinterSettings), StreamingFormat.Default);
      orderdelivery_requiresignature = (NorriNia.TGenericFeatureMode)aSerializer.Read("orderdelivery_requiresignature", typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
      orderdetailongenericbarcode = (NorriNia.TOrderDetailOnGenericBarcode)aSerializer.Read("orderdetailongenericbarcode", typeof(NorriNia.TOrderDetailOnGenericBarcode), StreamingFormat.Default);
      orderdetailquantitymode = (NorriNia.TOrderDetailQuantityMode)aSerializer.Read("orderdetailquantitymode", typeof(NorriNia.TOrderDetailQuantityMode), StreamingFormat.Default);
      orderforpick_default_searchfield = (NorriNia.TSearchOrderForPick)aSerializer.Read("orderforpick_default_searchfield", typeof(NorriNia.TSearchOrderForPick), StreamingFormat.Default);
      orderpackagespickmode = (NorriNia.TOrderPackagesPickMethod)aSerializer.Read("orderpackagespickmode", typeof(NorriNia.TOrderPackagesPickMethod), StreamingFormat.Default);
      orderserienrenabled = (NorriNia.TGenericFeatureMode)aSerializer.Read("orderserienrenabled", typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
      ordertextrowsmode = (NorriNia.TOrderTextRowsMethod)aSerializer.Read("ordertextrowsmode", typeof(NorriNia.TOrderTextRowsMethod), StreamingFormat.Default);
      order_settings = (NorriNia.TOrderSettings)aSerializer.Read("order_settings", typeof(NorriNia.TOrderSettings), StreamingFormat.Default);
      order_show_change_dispatcher = (NorriNia.TGenericFeatureMode)aSerializer.Read("order_show_change_dispatcher", typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
      order_show_commandbar = (NorriNia.TGenericFeatureMode)aSerializer.Read("order_show_commandbar", typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
      scanner_barcodetype = (NorriNia.TScannerBarcodeType)aSerializer.Read("scanner_barcodetype", typeof(NorriNia.TScannerBarcodeType), StreamingFormat.Default);
      // Last alphabetically, while in the strict block test_settings is thirtieth and
      // artinfo_settings comes last.
      test_settings = (NorriNia.TTestSettings)aSerializer.Read("test_settings", typeof(NorriNia.TTestSettings), StreamingFormat.Default);

    }

    /// <summary>
    /// Writes all 31 properties to the serializer, in declaration order when RecordStrictOrder is
    /// set and alphabetical order otherwise. Whichever branch runs, the same-flag branch of
    /// ReadComplex has to consume the identical sequence.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer)
    {
      // Same flag test as in ReadComplex. When it is set, the block writes the declaration order
      // and returns before reaching the alphabetical block.
      if (aSerializer.RecordStrictOrder)
      {
        // The string goes out through WriteWideString, and the property value is passed on exactly
        // as it stands.
        aSerializer.WriteWideString("aicode_gtinprefix", aicode_gtinprefix);
        aSerializer.Write("default_createbest_mode", default_createbest_mode, typeof(NorriNia.TCreateBestMode), StreamingFormat.Default);
        aSerializer.Write("default_search_article", default_search_article, typeof(NorriNia.TLogArtikelsokFalt), StreamingFormat.Default);
        aSerializer.Write("default_search_supplier", default_search_supplier, typeof(NorriNia.TLevSokFalt), StreamingFormat.Default);
        aSerializer.Write("kollidefaultvalues", kollidefaultvalues, typeof(NorriNia.TKolliSettings), StreamingFormat.Default);
        aSerializer.Write("orderallownewrows", orderallownewrows, typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
        aSerializer.Write("orderbastforeenabled", orderbastforeenabled, typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
        aSerializer.Write("orderbatchnrenabled", orderbatchnrenabled, typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
        aSerializer.Write("orderdelivery_printersettings", orderdelivery_printersettings, typeof(NorriNia.TLogPrinterSettings), StreamingFormat.Default);
        aSerializer.Write("orderdelivery_requiresignature", orderdelivery_requiresignature, typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
        aSerializer.Write("orderdetailongenericbarcode", orderdetailongenericbarcode, typeof(NorriNia.TOrderDetailOnGenericBarcode), StreamingFormat.Default);
        aSerializer.Write("orderforpick_default_searchfield", orderforpick_default_searchfield, typeof(NorriNia.TSearchOrderForPick), StreamingFormat.Default);
        aSerializer.Write("orderpackagespickmode", orderpackagespickmode, typeof(NorriNia.TOrderPackagesPickMethod), StreamingFormat.Default);
        aSerializer.Write("orderserienrenabled", orderserienrenabled, typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
        aSerializer.Write("ordertextrowsmode", ordertextrowsmode, typeof(NorriNia.TOrderTextRowsMethod), StreamingFormat.Default);
        aSerializer.Write("order_show_commandbar", order_show_commandbar, typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
        aSerializer.Write("order_show_change_dispatcher", order_show_change_dispatcher, typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
        aSerializer.Write("aicode_properties", aicode_properties, typeof(NorriNia.TAiCodeSettings), StreamingFormat.Default);
        aSerializer.Write("scanner_barcodetype", scanner_barcodetype, typeof(NorriNia.TScannerBarcodeType), StreamingFormat.Default);
        aSerializer.Write("manualdeliveryin_pricemode", manualdeliveryin_pricemode, typeof(NorriNia.TManualDeliveryInPriceMode), StreamingFormat.Default);
        aSerializer.Write("orderdetailquantitymode", orderdetailquantitymode, typeof(NorriNia.TOrderDetailQuantityMode), StreamingFormat.Default);
        aSerializer.Write("orderbackordermode", orderbackordermode, typeof(NorriNia.TOrderBackOrderMode), StreamingFormat.Default);
        aSerializer.Write("barcode_delimited_settings", barcode_delimited_settings, typeof(NorriNia.TDelimitedBarcodeSettings), StreamingFormat.Default);
        aSerializer.Write("manual_delivery_in_settings", manual_delivery_in_settings, typeof(NorriNia.TManualDeliveryInSettings), StreamingFormat.Default);
        aSerializer.Write("manual_delivery_out_settings", manual_delivery_out_settings, typeof(NorriNia.TManualDeliveryOutSettings), StreamingFormat.Default);
        aSerializer.Write("inventory_settings", inventory_settings, typeof(NorriNia.TInventorySettings), StreamingFormat.Default);
        aSerializer.Write("order_settings", order_settings, typeof(NorriNia.TOrderSettings), StreamingFormat.Default);
        aSerializer.Write("booking_settings", booking_settings, typeof(NorriNia.TBookingSettings), StreamingFormat.Default);
        aSerializer.Write("delivery_settings", delivery_settings, typeof(NorriNia.TDeliverySettings), StreamingFormat.Default);
        aSerializer.Write("test_settings", test_settings, typeof(NorriNia.TTestSettings), StreamingFormat.Default);
        aSerializer.Write("artinfo_settings", artinfo_settings, typeof(NorriNia.TArtInfoSettings), StreamingFormat.Default);
        // Without this return every property would be written twice, once per ordering.
        return;
      }
        
      // This alphabetical sequence matches the non-strict block of ReadComplex name for name.
      aSerializer.WriteWideString("aicode_gtinprefix", aicode_gtinprefix);
      aSerializer.Write("aicode_properties", aicode_properties, typeof(NorriNia.TAiCodeSettings), StreamingFormat.Default);
      aSerializer.Write("artinfo_settings", artinfo_settings, typeof(NorriNia.TArtInfoSettings), StreamingFormat.Default);
      aSerializer.Write("barcode_delimited_settings", barcode_delimited_settings, typeof(NorriNia.TDelimitedBarcodeSettings), StreamingFormat.Default);
      aSerializer.Write("booking_settings", booking_settings, typeof(NorriNia.TBookingSettings), StreamingFormat.Default);
      aSerializer.Write("default_createbest_mode", default_createbest_mode, typeof(NorriNia.TCreateBestMode), StreamingFormat.Default);
      aSerializer.Write("default_search_article", default_search_article, typeof(NorriNia.TLogArtikelsokFalt), StreamingFormat.Default);
      aSerializer.Write("default_search_supplier", default_search_supplier, typeof(NorriNia.TLevSokFalt), StreamingFormat.Default);
      aSerializer.Write("delivery_settings", delivery_settings, typeof(NorriNia.TDeliverySettings), StreamingFormat.Default);
      aSerializer.Write("inventory_settings", inventory_settings, typeof(NorriNia.TInventorySettings), StreamingFormat.Default);
      aSerializer.Write("kollidefaultvalues", kollidefaultvalues, typeof(NorriNia.TKolliSettings), StreamingFormat.Default);
      aSerializer.Write("manualdeliveryin_pricemode", manualdeliveryin_pricemode, typeof(NorriNia.TManualDeliveryInPriceMode), StreamingFormat.Default);
      aSerializer.Write("manual_delivery_in_settings", manual_delivery_in_settings, typeof(NorriNia.TManualDeliveryInSettings), StreamingFormat.Default);
      aSerializer.Write("manual_delivery_out_settings", manual_delivery_out_settings, typeof(NorriNia.TManualDeliveryOutSettings), StreamingFormat.Default);
      aSerializer.Write("orderallownewrows", orderallownewrows, typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
      aSerializer.Write("orderbackordermode", orderbackordermode, typeof(NorriNia.TOrderBackOrderMode), StreamingFormat.Default);
      aSerializer.Write("orderbastforeenabled", orderbastforeenabled, typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
      aSerializer.Write("orderbatchnrenabled", orderbatchnrenabled, typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
      aSerializer.Write("orderdelivery_printersettings", orderdelivery_printersettings, typeof(NorriNia.TLogPrinterSettings), StreamingFormat.Default);
      aSerializer.Write("orderdelivery_requiresignature", orderdelivery_requiresignature, typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
      aSerializer.Write("orderdetailongenericbarcode", orderdetailongenericbarcode, typeof(NorriNia.TOrderDetailOnGenericBarcode), StreamingFormat.Default);
      aSerializer.Write("orderdetailquantitymode", orderdetailquantitymode, typeof(NorriNia.TOrderDetailQuantityMode), StreamingFormat.Default);
      aSerializer.Write("orderforpick_default_searchfield", orderforpick_default_searchfield, typeof(NorriNia.TSearchOrderForPick), StreamingFormat.Default);
      aSerializer.Write("orderpackagespickmode", orderpackagespickmode, typeof(NorriNia.TOrderPackagesPickMethod), StreamingFormat.Default);
      aSerializer.Write("orderserienrenabled", orderserienrenabled, typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
      aSerializer.Write("ordertextrowsmode", ordertextrowsmode, typeof(NorriNia.TOrderTextRowsMethod), StreamingFormat.Default);
      aSerializer.Write("order_settings", order_settings, typeof(NorriNia.TOrderSettings), StreamingFormat.Default);
      aSerializer.Write("order_show_change_dispatcher", order_show_change_dispatcher, typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
      aSerializer.Write("order_show_commandbar", order_show_commandbar, typeof(NorriNia.TGenericFeatureMode), StreamingFormat.Default);
      aSerializer.Write("scanner_barcodetype", scanner_barcodetype, typeof(NorriNia.TScannerBarcodeType), StreamingFormat.Default);
      // Final entry of the alphabetical sequence. artinfo_settings, last in the strict block,
      // appears third here.
      aSerializer.Write("test_settings", test_settings, typeof(NorriNia.TTestSettings), StreamingFormat.Default);
    }

  }

}
