// Device kit lower layer (written from the kit's calls): the authentication panel of a device.
namespace Norvirex.AppDevKit.Common
{
    public enum BolAuthPanelType
    {
        NONE,
        GAD,
        NAMEPLATEFE,
        NAMEPLATEFW_5LINES,
        NAMEPLATEFW_16LINES,
        NAMEPLATEFW_32LINES,
        AXX,
        BolAuthPanelTypeNone,
        BolAuthPanelTypeCopyNegLogout,
        BolAuthPanelTypeCopyLogout,
        BolAuthPanelTypeScanNegLogout,
        BolAuthPanelTypeScanLogout,
        BolAuthPanelTypeFaxNegLogout,
        BolAuthPanelTypeFaxLogout
    }
}
