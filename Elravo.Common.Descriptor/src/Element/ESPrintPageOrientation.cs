/*
 * Two orientations; PORTRAIT is 0 and so the default value.
 */
namespace Elravo.Common.Descriptor.Element
{
    public enum ESPrintPageOrientation
    {
        PORTRAIT,
        LANDSCAPE
    }
}
