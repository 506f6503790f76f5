namespace Logistik2Client
{
    /// <summary>
    /// Scanner behaviour in goods receipt and picking (GUI_FS_SCANNER_MODE, GUI_ORDER_SCANNER_MODE).
    /// Incremental and IncrementalQuick are tested as flags.
    /// </summary>
    public enum ScannerModes
    {
        Undefined = -1,
        /// <summary>A scan opens the row's details.</summary>
        Details = 0,
        /// <summary>A scan adds the quantity (AI code or 1) without details.</summary>
        IncrementalQuick = 1,
        /// <summary>A scan adds the quantity and shows the details.</summary>
        Incremental = 2
    }

    /// <summary>
    /// What happens to a picked order row (GUI_ORDER_AUTOMATIC_PICK).
    /// </summary>
    public enum OrderRowPickModes
    {
        Undefined = -1,
        ReportToVisma = 0,
        RemainVisible = 1,
        Ask = 2
    }

    /// <summary>
    /// Backorder of rows not fully delivered in goods receipt (GUI_FS_AUTO_REST).
    /// </summary>
    public enum BackorderMode
    {
        Undefined = -1,
        Always = 0,
        Never = 1,
        Ask = 2,
        Autoincomplete = 3
    }
}
