// Missing class: the Mac's IGeoInfoService (the Windows one, 046's GeoInfoService, asks kernel32), which the core's
// LocalizeService resolves for the current region: the region of the user's locale.
using Elravo.Libraries.Common.Util;
using Foundation;

namespace Elravo.Libraries.Mac.Util
{
    public class GeoInfoService : IGeoInfoService
    {
        /// <summary>The two-letter code of the user's region, or an empty string when the locale names none.</summary>
        public string GetGeoInfoISO2() => NSLocale.CurrentLocale.CountryCode ?? string.Empty;
    }
}
