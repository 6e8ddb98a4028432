// Device kit lower layer (written from the kit's calls): label formats a printer takes (items of OID_PrintLabelPrintFormat).
namespace Norvirex.Common.Device
{
    public enum BrLabelFormat
    {
        None,
        Filed
    }
}
