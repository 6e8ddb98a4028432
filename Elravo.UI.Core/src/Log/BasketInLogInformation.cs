/*
 * Builds one log record for a supply-status event and writes it in the background. A boolean picks
 * the event text, the starting screen picks the screen name, and the most severe supply status
 * picks the status word. JalveVikUtil.CreateBasketInDictionary turns these three values and the
 * capability into the record. LogOutput.LogWriteAsync then writes the record without the caller
 * waiting for it.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Log;
using static Elravo.Functions.Device.DeviceStatus;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Elravo.UI.Core.Log {
    /// <summary>
    /// 消耗品検査ログ出力クラス
    /// </summary>
    public static class BasketInLogInformation {
        private static readonly string AddEvent = "add";
        private static readonly string CloseEvent = "close";

        private static readonly string HomeIcon = "home_icon";
        private static readonly string SupplySetting = "status_app";
        private static readonly string IPSMonitor = "status_monitor";
        private static readonly string Offering = "offer";

        private static readonly string StatusEmpty = "empty";
        private static readonly string StatusLow = "low";
        private static readonly string StatusFull = "full";
        private static readonly string StatusUnknown = "unknown";

        /// <summary>
        /// 消耗品検査ログ出力
        /// </summary>
        /// <param name="capability"></param>
        /// <param name="isAddToBasketIn"></param>
        /// <param name="startFrom"></param>
        /// <param name="supplyStatuses"></param>
        public static void UploadBasketInLogIfNeeded(DeviceInfoCapability capability, bool isAddToBasketIn, StartFrom startFrom, SupplyStatus[] supplyStatuses) {

            // True gives "add" and false gives "close"; no other event text is produced.
            string eventText = isAddToBasketIn ? AddEvent : CloseEvent;

            string screenName;
            switch (startFrom) {
                case StartFrom.Offering:
                    screenName = Offering;
                    break;
                case StartFrom.IPSMonitor:
                    screenName = IPSMonitor;
                    break;
                case StartFrom.SupplySetting:
                    screenName = SupplySetting;
                    break;
                case StartFrom.Home:
                    screenName = HomeIcon;
                    break;
                // A StartFrom value not listed above leaves screenName null, and that null is
                // passed unchanged to the dictionary builder.
                default:
                    screenName = null;
                    break;
            }

            // This is a lazy query, so each Contains below enumerates it again and may call
            // GetSupplyStatusType once more for every status.
            var st = supplyStatuses.Select(s => DeviceStatusService.GetSupplyStatusType(s.SupplyStatusType.ID));
            // The checks run from most to least severe, so the worst status wins. For example,
            // {NoError, NearEmptyOrWarning} gives "low", and an empty array gives "unknown".
            string statusText = st.Contains(SupplyStatusType.EmptyOrError) ? StatusEmpty :
                                st.Contains(SupplyStatusType.NearEmptyOrWarning) ? StatusLow :
                                st.Contains(SupplyStatusType.NoError) ? StatusFull :
                                StatusUnknown;
            
            var log = JalveVikUtil.CreateBasketInDictionary(capability, eventText, screenName, statusText);

            // The write is started and not awaited, so this method returns before the log is
            // written and does not see the write's outcome.
            Task.Run(async () => {
                await LogOutput.LogWriteAsync(log);
            });
        }
    }
}
