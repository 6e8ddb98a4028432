// Written from its callers (the offering information page, the offering logs) and the notifier's
// GetMonthlyAvgCountService (019), which records each device's page counts under the current user's settings key.
using System;
using Elravo.Common.Descriptor.Device;
using Microsoft.Win32;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Reads what the notifier records: per device, the start time and the first and latest total page counts (values
    /// "&lt;model&gt; with UniqueId &lt;id&gt; Start Time / Initial Pages / Current Pages"). The notifier's own service runs the
    /// timers that record them, so the timer calls do nothing here. Nothing recorded (or no registry): empty and 0.
    /// </summary>
    public class GetMonthlyAvgCntService : IGetMonthlyAvgCountService
    {
        private const string SettingsKey = @"SOFTWARE\Brother\Browny03\Brother\Settings";

        public void StartGetTotalPageTimer() { }

        public void SetGetTotalPageTimer() { }

        public string GetTotalPageInfo(DeviceInfoCapability deviceInfo, MonthlyAvgCntParam param)
        {
            try
            {
                string suffix = param == MonthlyAvgCntParam.InitialPages ? " Initial Pages" : param == MonthlyAvgCntParam.StartTime ? " Start Time" : " Current Pages";
                using var key = Registry.CurrentUser.OpenSubKey(SettingsKey);
                return key?.GetValue(deviceInfo.ModelName + " with UniqueId " + deviceInfo.UniqueId + suffix) as string ?? string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>Whole days since the counts began.</summary>
        public int GetTotalUpTime(DeviceInfoCapability deviceInfo)
        {
            return DateTime.TryParse(GetTotalPageInfo(deviceInfo, MonthlyAvgCntParam.StartTime), out var start)
                ? Math.Max(0, (int)(DateTime.UtcNow - start).TotalDays) : 0;
        }

        /// <summary>Pages printed since the counts began, per 30 days (the first days count as one).</summary>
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
