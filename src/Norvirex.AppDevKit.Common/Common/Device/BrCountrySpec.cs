// Device kit lower layer (written from the kit's calls): the sales region a device (and its paper sizes) is set up for.
namespace Norvirex.Common.Device
{
    public enum BrCountrySpec
    {
        US_Canada_CentralAmerica,
        Europe,
        Asia_MiddleEast_Africa,
        SouthernHemisphereOCEANIA,
        China,
        EastSouthEastAsia,
        Japan,
        WorldwideEnglish
    }
}
