/*
 * Returns the two-letter ISO country code of the user's Windows geographic location by calling
 * kernel32 directly. GetUserGeoID gives the geo id at nation level, and GetGeoInfo writes that
 * nation's GEO_ISO2 string into a buffer. An empty string means the lookup failed.
 */
using System.Runtime.InteropServices;
using Elravo.Libraries.Common.Util;
using System.Text;


namespace Elravo.Libraries.WinDesktop.Util
{
    public class GeoInfoService : IGeoInfoService
    {
        public string GetGeoInfoISO2()
        {
            var geo = NativeMethods.GetUserGeoID(GeoClass.Nation);
            // Capacity (100) is passed as cchData, the buffer size in characters that GetGeoInfo
            // may fill; GetGeoInfo returns 0 on failure, such as an unknown geo id or a buffer too
            // small.
            var sbGeoISO2 = new StringBuilder(100);
            if (NativeMethods.GetGeoInfo(geo, (int)SYSGEOTYPE.GEO_ISO2, sbGeoISO2, sbGeoISO2.Capacity, 0) == 0)
                return string.Empty;
            return sbGeoISO2.ToString();
        }

        private static class NativeMethods
        {
            [DllImport("kernel32.dll", SetLastError = true, ExactSpelling = true, EntryPoint = "GetUserGeoID", CallingConvention = CallingConvention.StdCall)]
            public static extern int GetUserGeoID(GeoClass geoClass);

            [DllImport("kernel32.dll")]
            public static extern int GetGeoInfo(int geoid, int geoType, StringBuilder lpGeoData, int cchData, int langid);
        }


        /// <summary>
        /// These match the Windows GEOCLASS constants; Nation = 16 asks for the country-level geo
        /// id.
        /// </summary>
        enum GeoClass { Nation = 16, Region = 14, ALL = 0 };
        /// <summary>
        /// These mirror the Windows SYSGEOTYPE values; only GEO_ISO2 is used in this class.
        /// </summary>
        private enum SYSGEOTYPE
        {
            GEO_NATION = 0x0001,
            GEO_LATITUDE = 0x0002,
            GEO_LONGITUDE = 0x0003,
            GEO_ISO2 = 0x0004,
            GEO_ISO3 = 0x0005,
            GEO_RFC1766 = 0x0006,
            GEO_LCID = 0x0007,
            GEO_FRIENDLYNAME = 0x0008,
            GEO_OFFICIALNAME = 0x0009,
            GEO_TIMEZONES = 0x000A,
            GEO_OFFICIALLANGUAGES = 0x000B,
            GEO_ISO_UN_NUMBER = 0x000C,
            GEO_PARENT = 0x000D,
            GEO_DIALINGCODE = 0x000E,
            GEO_CURRENCYCODE = 0x000F,
            GEO_CURRENCYSYMBOL = 0x0010,
            GEO_NAME = 0x0011,
            GEO_ID = 0x0012
        }

    }
}
