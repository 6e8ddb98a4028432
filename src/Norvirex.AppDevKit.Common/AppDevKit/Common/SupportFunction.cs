// Device kit lower layer (written from the kit's calls): Functions a device supports.
namespace Norvirex.AppDevKit.Common
{
    /// <summary>
    /// Functions a device supports. The members are the names the kit's callers use.
    /// </summary>
    public enum SupportFunction
    {
        EstablishFromBrYNSvc,
        HttpOverUSBBridge,
        Scanner,
        Common,
        Discovery,
        CopyTx,
        ScanTx,
        ScanRx,
        SaveTx,
        SaveRx,
        SecurePrint,
        PrintTx,
        PrintRx,
        FaxTx,
        FaxRx,
        Ews,
        DataControl,
        ButtonRegistrationForCenterUi,
        Fax,
        PUSH_SCAN,
        Display,
        PressButton,
        StartJob,
        StopJob,
        // The kit's services check Print/Scan/Copy; the ADK names them by direction (037's converter tables)
        Print = PrintTx,
        Scan = ScanTx,
        Copy = CopyTx,
        OutputFax = FaxTx,
        // Named by Elravo.ADK (037/048) and not held above
        CheckLogo = 24,
        FaxDeliveryOld = 25,
        Nfc = 26,
        PrintCore = 27,
        ScanAlwaysView = 28,
        ScanCore = 29,

    }
}
