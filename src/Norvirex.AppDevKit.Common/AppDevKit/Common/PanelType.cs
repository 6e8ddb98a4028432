// Device kit lower layer (written from the kit's calls): the operation panel of a device.
namespace Norvirex.AppDevKit.Common
{
    public enum PanelType
    {
        NONE,
        TALC,
        K4,
        Mfp,
        Single,
        Color
    }
}
