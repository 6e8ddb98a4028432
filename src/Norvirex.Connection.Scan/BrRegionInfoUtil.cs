// Device kit (written from the kit's calls): the region of the user's culture, for the region a scan job is made for.
using System;
using System.Globalization;

namespace Norvirex.Common.Device
{
    public static class BrRegionInfoUtil
    {
        /// <summary>
        /// The two-letter region of the culture ("US" for en-US); empty when the culture names no region.
        /// </summary>
        public static string GetCurrentRegionTwoLetterISORegionName(CultureInfo culture)
        {
            try
            {
                return new RegionInfo(culture.Name).TwoLetterISORegionName;
            }
            catch (ArgumentException)
            {
                return string.Empty;
            }
        }
    }
}
