using System;
using System.Text;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Service to provide nicely formatted time remaining text
    /// </summary>
    public class ContinuousScanningService
    {
        const string TimeRemainingMinutesKey   = "SCN_CONTINUOUS_SCANNING_TIMEREMAINING_MINUTES";
        const string TimeRemainingMinuteKey    = "SCN_CONTINUOUS_SCANNING_TIMEREMAINING_MINUTE";
        const string TimeRemainingSecondsKey   = "SCN_CONTINUOUS_SCANNING_TIMEREMAINING_SECONDS";
        const string TimeRemainingSecondKey    = "SCN_CONTINUOUS_SCANNING_TIMEREMAINING_SECOND";

        /// <summary>
        /// Compute formatted string for remaining time
        /// </summary>
        /// <param name="remainingSeconds"> remaining time in seconds </param>
        /// <param name="displayStringService"> service resolving display keys to language strings </param>
        /// <returns> Pretty version of remaining time, able to be presented directly </returns>
        public string GetRemainingTimeForDisplay(ushort remainingSeconds, IDisplayStringService displayStringService)
        {
            // Minutes are rounded down. For example, 119 seconds gives 1 and 125 seconds gives 2,
            // so the display only changes at each whole minute.
            var minutes = Math.Floor(remainingSeconds/60.0f);
            var seconds = remainingSeconds % 60.0f;

            // Anything of 120 seconds or more shows whole minutes with the plural key. For
            // example, 125 seconds shows "2" followed by the minutes text.
            if(minutes > 1 )
            {
                return minutes.ToString() + " " + displayStringService.GetString(TimeRemainingMinutesKey);
            }
            else if(minutes == 1)
            {
                // From 60 to 119 seconds the display stays at "1" with the singular minute key.
                return minutes.ToString() + " " + displayStringService.GetString(TimeRemainingMinuteKey);
            }
            else if(minutes == 0 && seconds > 1)
            {
                return remainingSeconds.ToString() + " " + displayStringService.GetString(TimeRemainingSecondsKey);
            }
            else
            {
                // This branch is reached for 1 second and for 0 seconds, and both use the singular
                // key.
                return remainingSeconds.ToString() + " " + displayStringService.GetString(TimeRemainingSecondKey);
            }
        }
    }
}
