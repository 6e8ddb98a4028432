/*
 * Returns geographic info as an ISO2 string.
 */
namespace Elravo.Libraries.Common.Util
{
    public interface IGeoInfoService
    {
        string GetGeoInfoISO2();
    }
}
