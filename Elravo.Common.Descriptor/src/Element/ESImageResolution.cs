/*
 * Two resolutions: dpi_150 is 0 and dpi_300 is 1.
 */
namespace Elravo.Common.Descriptor.Element
{
    public enum ESImageResolution
    {
        dpi_150,
        dpi_300
    }
}
