// Written from its callers (the notifier's GetMonthlyAvgCountService, which the notifier's Setup hands it as
// IGetMonthlyAvgCountService, and the apps' offering page): the reader of the page counts that GetMonthlyAvgCountService records.
using System;
using Elravo.Common.Descriptor.Device;
using Microsoft.Win32;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Reads, per device, the start time and the first and latest total page counts under the current user's settings
    /// key (the value names GetMonthlyAvgCountService.SetTotalPageInfo writes). GetMonthlyAvgCountService runs the timers
    /// that record them, so the timer calls do nothing here. Nothing recorded (or no registry, as on the Mac): empty and 0.
    /// </summary>
    public class GetMonthlyAvgCntService : IGetMonthlyAvgCountService
    {
        public const string REG_KEY_SETTINGS = @"SOFTWARE\Brother\Browny03\Brother\Settings";

        public void StartGetTotalPageTimer() { }

        public void SetGetTotalPageTimer() { }

        public string GetTotalPageInfo(DeviceInfoCapability deviceInfo, MonthlyAvgCntParam param)
        {
            string suffix = param == MonthlyAvgCntParam.InitialPages ? " Initial Pages" : param == MonthlyAvgCntParam.StartTime ? " Start Time" : " Current Pages";
            using var key = Registry.CurrentUser?.OpenSubKey(REG_KEY_SETTINGS);
            return key?.GetValue(deviceInfo.ModelName + " with UniqueId " + deviceInfo.UniqueId + suffix) as string ?? string.Empty;
        }

        /// <summary>Whole days since the counts began.</summary>
        public int GetTotalUpTime(DeviceInfoCapability deviceInfo)
        {
            return DateTime.TryParse(GetTotalPageInfo(deviceInfo, MonthlyAvgCntParam.StartTime), out var start)
                ? Math.Max(0, (int)(DateTime.UtcNow - start).TotalDays) : 0;
        }

        /// <summary>Pages printed since the counts began, per 30 days (the first day counts as one).</summary>
        public int GetMonthlyAvgPageCount(DeviceInfoCapability deviceInfo)
        {
            if (!int.TryParse(GetTotalPageInfo(deviceInfo, MonthlyAvgCntParam.InitialPages), out int initial)
                || !int.TryParse(GetTotalPageInfo(deviceInfo, MonthlyAvgCntParam.CurrentPages), out int current))
            {
                return 0;
            }
            return (current - initial) * 30 / Math.Max(1, GetTotalUpTime(deviceInfo));
        }
    }
}
