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
        BolAuthPanelTypeCopyNegLogout,
        BolAuthPanelTypeCopyLogout,
        BolAuthPanelTypeScanNegLogout,
        BolAuthPanelTypeScanLogout,
        BolAuthPanelTypeFaxNegLogout,
        BolAuthPanelTypeFaxLogout,
        // the ADK's Elravo-to-kit table (037) names NONE so
        BolAuthPanelTypeNone = NONE,
    }
}
