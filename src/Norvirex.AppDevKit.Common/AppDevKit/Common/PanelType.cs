// Device kit lower layer (written from the kit's calls): the operation panel of a device.
namespace Norvirex.AppDevKit.Common
{
    public enum PanelType
    {
        NONE,
        TALC,
        K4,
        // the ADK's two directions name the same panels differently (037)
        Mfp = NONE,
        Single = TALC,
        Color = K4,
    }
}
