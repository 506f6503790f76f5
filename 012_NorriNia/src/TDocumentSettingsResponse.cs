/*
 * Bundles the document settings returned for a request: one array each of pick-list, invoice,
 * order-acknowledgement and delivery-note settings, plus a single default setting object. The SDK
 * creates an empty instance through the activator and fills it through ReadComplex. WriteComplex
 * streams the same five members back out. Both methods choose the member order from the
 * serializer's RecordStrictOrder flag, so a reader and a writer that use the same flag see the
 * fields in the same sequence.
 */
using System.Reflection;
using RemObjects.SDK.Types;

namespace NorriNia
{
  [System.Reflection.ObfuscationAttribute(
    Exclude=true,
    ApplyToMembers=false)]
  [RemObjects.SDK.ActivatorAttribute()]
  public class TDocumentSettingsResponse_Activator : RemObjects.SDK.TypeActivator
    {
    public override object CreateInstance()
    {
      return new TDocumentSettingsResponse();
    }
  }
  [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TDocumentSettingsResponse_Activator))]
  [System.Reflection.ObfuscationAttribute(
    Exclude=true)]
  public class TDocumentSettingsResponse : RemObjects.SDK.Types.ComplexType

  {

    /// <summary>
    /// Any of the arrays may be null or empty. The class assigns and streams whatever it holds,
    /// without checking length or content.
    /// </summary>
    private TDocumentSettingPickList[] __PickListSettings;
    public virtual TDocumentSettingPickList[] PickListSettings {
      get {
        return __PickListSettings;
      }
      set {
        // The setter stores the array reference itself, not a copy. Changing the array's elements
        // later therefore raises no property-changed notification; only assigning a new array
        // does.
        __PickListSettings = value;
        TriggerPropertyChanged("PickListSettings");
      }
    }

    private TDocumentSettingInvoice[] __InvoiceSettings;
    public virtual TDocumentSettingInvoice[] InvoiceSettings {
      get {
        return __InvoiceSettings;
      }
      set {
        __InvoiceSettings = value;
        TriggerPropertyChanged("InvoiceSettings");
      }
    }

    private TDocumentSettingOrderAck[] __OrderAckSettings;
    public virtual TDocumentSettingOrderAck[] OrderAckSettings {
      get {
        return __OrderAckSettings;
      }
      set {
        __OrderAckSettings = value;
        TriggerPropertyChanged("OrderAckSettings");
      }
    }

    private TDocumentSettingDeliveryNote[] __DeliveryNoteSettings;
    public virtual TDocumentSettingDeliveryNote[] DeliveryNoteSettings {
      get {
        return __DeliveryNoteSettings;
      }
      set {
        __DeliveryNoteSettings = value;
        TriggerPropertyChanged("DeliveryNoteSettings");
      }
    }

    /// <summary>
    /// A single object rather than an array. It is streamed first under name order and last under
    /// strict order.
    /// </summary>
    private TDocumentSetting __DefaultSettings;
    public virtual TDocumentSetting DefaultSettings {
      get {
        return __DefaultSettings;
      }
      set {
        __DefaultSettings = value;
        TriggerPropertyChanged("DefaultSettings");
      }
    }
    #region Serialization
    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
    {
      // Strict order follows declaration order: PickListSettings, InvoiceSettings,
      // OrderAckSettings, DeliveryNoteSettings, then DefaultSettings.
      if (aSerializer.RecordStrictOrder)
      {
        // Read returns object, so each cast must name the same type that is passed as the second
        // argument. Otherwise the assignment throws an invalid cast at run time.
        PickListSettings = (TDocumentSettingPickList[])aSerializer.Read("PickListSettings", typeof(TDocumentSettingPickList[]), RemObjects.SDK.StreamingFormat.Default);
        InvoiceSettings = (TDocumentSettingInvoice[])aSerializer.Read("InvoiceSettings", typeof(TDocumentSettingInvoice[]), RemObjects.SDK.StreamingFormat.Default);
        OrderAckSettings = (TDocumentSettingOrderAck[])aSerializer.Read("OrderAckSettings", typeof(TDocumentSettingOrderAck[]), RemObjects.SDK.StreamingFormat.Default);
        DeliveryNoteSettings = (TDocumentSettingDeliveryNote[])aSerializer.Read("DeliveryNoteSettings", typeof(TDocumentSettingDeliveryNote[]), RemObjects.SDK.StreamingFormat.Default);
        DefaultSettings = (TDocumentSetting)aSerializer.Read("DefaultSettings", typeof(TDocumentSetting), RemObjects.SDK.StreamingFormat.Default);
      }
      else
      {
        // Without strict order, members go by name: DefaultSettings, DeliveryNoteSettings,
        // InvoiceSettings, OrderAckSettings, PickListSettings. A new member has to be inserted at
        // its sorted place, both here and in WriteComplex.
        DefaultSettings = (TDocumentSetting)aSerializer.Read("DefaultSettings", typeof(TDocumentSetting), RemObjects.SDK.StreamingFormat.Default);
        DeliveryNoteSettings = (TDocumentSettingDeliveryNote[])aSerializer.Read("DeliveryNoteSettings", typeof(TDocumentSettingDeliveryNote[]), RemObjects.SDK.StreamingFormat.Default);
        InvoiceSettings = (TDocumentSettingInvoice[])aSerializer.Read("InvoiceSettings", typeof(TDocumentSettingInvoice[]), RemObjects.SDK.StreamingFormat.Default);
        OrderAckSettings = (TDocumentSettingOrderAck[])aSerializer.Read("OrderAckSettings", typeof(TDocumentSettingOrderAck[]), RemObjects.SDK.StreamingFormat.Default);
        PickListSettings = (TDocumentSettingPickList[])aSerializer.Read("PickListSettings", typeof(TDocumentSettingPickList[]), RemObjects.SDK.StreamingFormat.Default);
      }
    }

    /// <summary>
    /// Mirrors ReadComplex branch by branch. Changing the order in one branch without changing the
    /// other would pair values with the wrong members on a reader that goes by position.
    /// </summary>
    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        aSerializer.Write("PickListSettings", PickListSettings, typeof(TDocumentSettingPickList[]), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.Write("InvoiceSettings", InvoiceSettings, typeof(TDocumentSettingInvoice[]), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.Write("OrderAckSettings", OrderAckSettings, typeof(TDocumentSettingOrderAck[]), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.Write("DeliveryNoteSettings", DeliveryNoteSettings, typeof(TDocumentSettingDeliveryNote[]), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.Write("DefaultSettings", DefaultSettings, typeof(TDocumentSetting), RemObjects.SDK.StreamingFormat.Default);
      }
      else
      {
        aSerializer.Write("DefaultSettings", DefaultSettings, typeof(TDocumentSetting), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.Write("DeliveryNoteSettings", DeliveryNoteSettings, typeof(TDocumentSettingDeliveryNote[]), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.Write("InvoiceSettings", InvoiceSettings, typeof(TDocumentSettingInvoice[]), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.Write("OrderAckSettings", OrderAckSettings, typeof(TDocumentSettingOrderAck[]), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.Write("PickListSettings", PickListSettings, typeof(TDocumentSettingPickList[]), RemObjects.SDK.StreamingFormat.Default);
      }
    }
    #endregion
  }
}
