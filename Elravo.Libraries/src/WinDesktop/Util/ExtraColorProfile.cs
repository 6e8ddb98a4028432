/*
 * Pairs a mono profile and a color profile byte array, storing the given references in public
 * fields.
 */
namespace Elravo.Libraries.WinDesktop.Util;

public class ExtraColorProfile
{
    public byte[] monoColorProfile;
    public byte[] colorColorProfile;

    public ExtraColorProfile(byte[] mono, byte[] color)
    {
        monoColorProfile = mono;
        colorColorProfile = color;
    }
}
