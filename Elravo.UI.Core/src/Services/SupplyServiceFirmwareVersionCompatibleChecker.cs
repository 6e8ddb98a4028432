/*
 * Decides whether the current device should be asked to update its firmware, based on the user's
 * area and a per-model minimum firmware table. The public ShouldUpdateFirmware picks the European
 * table or the US/Canada table. The private overload then looks up the model, reads the MAIN
 * firmware version from the cached device status (fetching it from the device when needed), and
 * compares it with the minimum after stripping non-numeric characters. The cached firmware info
 * and the IsNeedToUpdateFirmwareInfo flag live on ApplicationService.Instance and are shared with
 * other code. IsConnectionAlive separately fetches device status with the same six-second provider
 * setup.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Device;
using Elravo.Functions.Device;
using Elravo.UI.Core.Util;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
    public class SupplyServiceFirmwareVersionCompatibleChecker
    {
        /// <summary>
        /// Minimum MAIN firmware per model for European users, keyed by model name without the
        /// company name; letter prefixes are stripped before comparison, so "X2110261314" is
        /// compared as "2110261314".
        /// </summary>
        private static readonly Dictionary<string, string> compatibleFirmwareInfoForEcoPro = new Dictionary<string, string>
        {
            {"HL-L2350DW series", "1.69"},
            {"HL-L2375DW series", "1.69"},
            {"HL-L2370DN series", "1.69"},
            {"HL-L2357DW", "1.69"},
            {"MFC-L2710DW series", "X2110261314"},
            {"MFC-L2730DW series", "X2110251955"},
            {"MFC-L2750DW series", "X2110251955"},
            {"MFC-L2710DN series", "X2110261314"},
            {"DCP-L2550DN series", "X2110261314"},
            {"DCP-L2537DW", "X2110261314"},
            {"DCP-L2530DW series", "X2110261314"},
            {"MFC-J4335DW", "1.27"},
            {"MFC-J4535DW", "1.27"},
            {"MFC-J4340DW", "1.27"},
            {"MFC-J4540DW", "1.27"},
            {"DCP-J1200W", "1.06"},
        };

        /// <summary>
        /// Minimum firmware per model for US and Canada users; some models also appear in the
        /// European table with a different minimum, and the area check decides which table applies.
        /// </summary>
        private static readonly Dictionary<string, string> compatibleFirmwareInfoForB1 = new Dictionary<string, string>
        {
            {"MFC-J1010DW", "1.07"},
            {"MFC-J1012DW", "1.07"},
            {"MFC-J1170DW", "1.07"},
            {"HL-L2350DW series", "1.60"},
            {"HL-L2370DW series", "1.60"},
            {"HL-L2325DW", "1.60"},
            {"DCP-L2550DW series", "V2106151824"},
            {"HL-L2390DW", "V2106151824"},
            {"HL-L2395DW series", "U2106151821"},
            {"MFC-L2690DW", "V2106151824"},
            {"MFC-L2710DW series", "V2106151824"},
            {"MFC-L2717DW", "V2106151824"},
            {"MFC-L2730DW series", "U2106151821"},
            {"MFC-L2750DW series", "U2106151821"},
            {"MFC-J4335DW", "1.27"},
            {"MFC-J4345DW", "1.27"},
            {"MFC-J4535DW", "1.27"},
            {"MFC-J1205W", "1.06"},
            {"MFC-J1215W", "1.06"},
        };

        /// <summary>
        /// The European check runs first, so it wins if both area checks match; users in neither
        /// area never get an update prompt.
        /// </summary>
        public static async Task<bool> ShouldUpdateFirmware(ILocalizeService localizeService, DeviceInfoCapability deviceInfoCapability)
        {
            if (IsEcoProFirmCheckCountry(localizeService))
            {
                return await ShouldUpdateFirmware(deviceInfoCapability, compatibleFirmwareInfoForEcoPro);
            }

            if (IsB1FirmCheckCountry(localizeService))
            {
                return await ShouldUpdateFirmware(deviceInfoCapability, compatibleFirmwareInfoForB1);
            }

            return false;
        }

        public static async Task<GetDeviceStatusResult> IsConnectionAlive(DeviceInfoCapability deviceInfoCapability)
        {
            var useBrYnSvcService = Mvx.Resolve<ICheckUseBrYnSvcService>();
            var needUseBrYnSvc = useBrYnSvcService.CheckNeedUseBrYnSvc(deviceInfoCapability);

            // Check Connection
            var checker = DeviceStatusProvider2.Create(
                          deviceInfoCapability: deviceInfoCapability,
                          cultureInfo: System.Globalization.CultureInfo.CurrentCulture,
                          timeSpan: TimeSpan.FromMilliseconds(6000d),
                          useBrYNSvc: needUseBrYnSvc).Result
                      .Item2;
            // Returns null without querying when provider creation yields no checker in Item2.
            return checker != null ? await checker.GetDeviceStatus(true) : null;
        }

        private static bool IsEcoProFirmCheckCountry(ILocalizeService localizeService)
        {
            return localizeService.IsEuropeanArea();
        }

        private static bool IsB1FirmCheckCountry(ILocalizeService localizeService)
        {
            // US or Canada are firmware check countries
            var region = localizeService.GetCurrentRegion();
            return string.Equals(region, Region.US, StringComparison.OrdinalIgnoreCase) ||
                   string.Equals(region, Region.Canada, StringComparison.OrdinalIgnoreCase);
        }

        private static async Task<bool> ShouldUpdateFirmware(DeviceInfoCapability deviceInfoCapability, IReadOnlyDictionary<string, string> compatibleFirmwareInfo)
        {
            try
            {
                // filter no compatible device
                var modelName = CompanyUtil.RemoveCompanyNameIfNeeded(deviceInfoCapability.ModelName);
                // Models missing from the table are never prompted, and the device is not
                // contacted for them.
                if (!compatibleFirmwareInfo.ContainsKey(modelName))
                {
                    return false;
                }

                // First get firmware info from cache (may be refreshed in printing function)
                var firmwareInfo = ApplicationService.Instance.DeviceStatusService?.FirmwareInfo;

                // If firmware info does not exist, get firmware info
                if (firmwareInfo == null || ApplicationService.Instance.IsNeedToUpdateFirmwareInfo ||
                    ApplicationService.Instance.DeviceStatusService.DeviceInfo.UniqueId != deviceInfoCapability.UniqueId)
                {
                    // Clear current firmware info and refresh
                    ApplicationService.Instance.DeviceStatusService?.ClearFirmwareInfo();

                    // Reached when nothing is cached, the flag requests a refresh, or the cache
                    // belongs to another device (UniqueId mismatch); the cache was just cleared,
                    // so if the fetch below throws, no other device's info remains.
                    var useBrYnSvcService = Mvx.Resolve<ICheckUseBrYnSvcService>();
                    var needUseBrYnSvc = useBrYnSvcService.CheckNeedUseBrYnSvc(deviceInfoCapability);

                    // Get firmware info 
                    firmwareInfo = (await DeviceStatusProvider2.Create(
                                   deviceInfoCapability: deviceInfoCapability,
                                   cultureInfo: System.Globalization.CultureInfo.CurrentCulture,
                                   timeSpan: TimeSpan.FromMilliseconds(6000d),
                                   useBrYNSvc: needUseBrYnSvc)
            .Result.Item2.GetFirmwareInformation(true))?.FirmwareInfo;
                    // The flag is reset only after a fetch succeeds; if the fetch throws, the
                    // catch returns false and the flag stays set for the next call.
                    ApplicationService.Instance.IsNeedToUpdateFirmwareInfo = false;
                }

                // Only the component with FirmID "MAIN" is compared; a missing list or no MAIN
                // entry yields null and no prompt.
                var firmware =
                        firmwareInfo?.FirmVersions?.FirmVersion.FirstOrDefault(f => f.FirmID == "MAIN");
        
                if (firmware == null)
                {
                    return false;
                }

                return !IsFirmwareVersionCompatible(modelName, firmware.Version, compatibleFirmwareInfo);
            }
            catch (Exception)
            {
                // Any failure, such as a timeout or a null checker, means no update prompt.
                return false;
            }
        }

        private static bool IsFirmwareVersionCompatible(string modelName, string mainVersion, IReadOnlyDictionary<string, string> compatibleFirmwareInfo)
        {
            try
            {
                compatibleFirmwareInfo.TryGetValue(modelName, out var reqVersion);
                // A missing or empty minimum counts as compatible.
                if (string.IsNullOrEmpty(reqVersion)) return true;

                // Only the part before the first colon is compared, e.g. "1.65:xyz" becomes
                // "1.65"; a colon at index 0 leaves the string unchanged.
                var splitVersion = mainVersion.IndexOf(":");
                var version = mainVersion;
                if (splitVersion > 0)
                {
                    version = mainVersion.Substring(0, splitVersion);
                }

                // When firmware version has alphabet, it affects the compare result like "a902" > "1102".
                // That is why delete the alphabet.
                var deviceVersion = FormatFirmVersion(version);
                var reqFirmVersion = FormatFirmVersion(reqVersion);

                // This is a string comparison, not a numeric one: device "1.72" against minimum
                // "1.69" first differs at '7' versus '6', so the result is positive and the
                // firmware counts as compatible.
                return deviceVersion.CompareTo(reqFirmVersion) >= 0;
            }
            catch
            {
                // Parsing failures, such as a null version, count as compatible, so no prompt is
                // shown.
                return true;
            }
        }

        private static string FormatFirmVersion(string version)
        {
            // Keeps only digits and dots, e.g. "U2106151821" becomes "2106151821".
            var reg = new Regex("[^0-9.]");
            return reg.Replace(version, "");
        }
    }
}
