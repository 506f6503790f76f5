/*
 * Wraps the server's inventory, manual delivery-in and manual delivery-out setting objects in
 * classes whose properties have private setters, so their values are fixed once constructed. Each
 * constructor copies fields from its server object only when that object is non-null.
 */
namespace Logistik2Client.Models
{
    /// <summary>
    /// Inventory settings from the server (TServerDefinedSettings.inventory_settings); defaults
    /// when the server sends none.
    /// </summary>
    public class InventorySettings
    {
        public InventorySettings(TInventorySettings settings)
        {
            // A null argument leaves ScannerMode at 0 and the other two properties at their type
            // defaults, so readers of these properties must allow for that.
            if (settings != null)
            {
                BarcodeTypesAllowed = settings.BarcodeTypesAllowed;
                ScannerMode = settings.ScannerMode;
                DialogStartValue = settings.DialogStartValue;
            }
        }

        public TBarcodeTypesAllowed BarcodeTypesAllowed { get; private set; }
        public int ScannerMode { get; private set; }
        public string DialogStartValue { get; private set; }
    }

    public class ManualDeliveryInSettings
    {
        public ManualDeliveryInSettings(TManualDeliveryInSettings settings)
        {
            // With no server object, BarcodeTypesAllowed keeps its type default, as in
            // InventorySettings.
            if (settings != null)
            {
                BarcodeTypesAllowed = settings.BarcodeTypesAllowed;
            }
        }

        public TBarcodeTypesAllowed BarcodeTypesAllowed { get; private set; }
    }

    public class ManualDeliveryOutSettings
    {
        public ManualDeliveryOutSettings(TManualDeliveryOutSettings settings)
        {
            if (settings != null)
            {
                BarcodeTypesAllowed = settings.BarcodeTypesAllowed;
            }
        }

        public TBarcodeTypesAllowed BarcodeTypesAllowed { get; private set; }
    }
}
