/*
 * Periodically reads the lifetime page counter of each watched, supported device and stores it as
 * named values under a current-user registry key, keeping a start time, a baseline count and a
 * latest count per device. StartGetTotalPageTimer triggers one read 15 seconds after it is called,
 * and SetGetTotalPageTimer repeats the read daily. Both timers call GetTotalPageAsync, which
 * filters devices, queries each one through a query wrapper and writes the results through
 * SetTotalPageInfo. The timers are static fields, so every instance shares them and each start
 * call assigns a new timer.
 */
using Norvirex.AppDevKit.Query2.LibraryInterface;
using Elravo.ADK;
using Elravo.ADK.Connector;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Log;
using Elravo.Functions.Device;
using Elravo.UI.Core.Services;
using Microsoft.Win32;
using MvvmCross.Platform;
using System;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace Elravo.Notifier.Wpf.Service
{
    class GetMonthlyAvgCountService
    {
        /// <summary>
        /// The key path is shared with GetMonthlyAvgCntService, so this class writes under the same
        /// key name.
        /// </summary>
        internal const string REG_KEY_SETTINGS = GetMonthlyAvgCntService.REG_KEY_SETTINGS;

        /// <summary>
        /// Resolved from the MvvmCross container when the instance is constructed, so the service
        /// must already be registered by then; here it is used only to read stored values.
        /// </summary>
        private readonly IGetMonthlyAvgCountService getMonthlyAvgCntService = Mvx.Resolve<IGetMonthlyAvgCountService>();
        private static System.Timers.Timer _timer;
        private static System.Timers.Timer _longtimer;

        public void StartGetTotalPageTimer()
        {
            _timer = new System.Timers.Timer(TimeSpan.FromSeconds(15).TotalMilliseconds);
            _timer.Enabled = true;
            // With AutoReset false the timer fires once, giving a single read 15 seconds after
            // start.
            _timer.AutoReset = false;
            _timer.Elapsed += (s, ev) =>
            {
                // The task is discarded; GetTotalPageAsync catches and logs its own exceptions.
                _ = GetTotalPageAsync();
            };
            _timer.Start();

            LogOutput.LogWriteAsync(LogOutput.Event.Info, "Start GetTotalPage", LogOutput.TypeAnalysis);
        }

        public void SetGetTotalPageTimer()
        {
            // One day is 86,400,000 ms, and AutoReset true makes this fire again every day.
            _longtimer = new System.Timers.Timer(TimeSpan.FromDays(1).TotalMilliseconds);
            _longtimer.Enabled = true;
            _longtimer.AutoReset = true;
            _longtimer.Elapsed += (s, ev) =>
            {
                _ = GetTotalPageAsync();
            };
            _longtimer.Start();

            LogOutput.LogWriteAsync(LogOutput.Event.Info, "Set GetTotalPage Timer", LogOutput.TypeAnalysis);
        }

        public async System.Threading.Tasks.Task GetTotalPageAsync()
        {
            try
            {
                // Nothing is done unless the running application is this App.
                if (System.Windows.Application.Current is not App app)
                {
                    return;
                }

                // The Where is lazy and is evaluated again by Any and by the Select below.
                var devices = app.deviceManagementService.GetAll().Where(d => d.IsWatching);
                if (!devices.Any())
                {
                    return;
                }

                var offeringCapability = Mvx.Resolve<IOfferingCapability>();

                var deviceInfoCapabilities = devices
                    .Select(d => d.DeviceInfo)
                    .Where(d => offeringCapability.IsSupportedModel(d.ModelName))
                    .ToList();

                if (deviceInfoCapabilities.Count <= 0)
                {
                    LogOutput.LogWriteAsync(LogOutput.Event.Verbose, "GetMonthlyAvgCountService Offering Device Not Support", LogOutput.TypeAnalysis);
                    return;
                }

                foreach (var device in deviceInfoCapabilities)
                {
                    var deviceAndStatus = app.deviceStatusManager.GetRecentDeviceAndStatus(device.UniqueId);
                    // Devices with no recent status, an empty status code or a code of "0" are
                    // skipped.
                    if (deviceAndStatus == null || string.IsNullOrEmpty(deviceAndStatus.Value.Item2.StatusCode) || deviceAndStatus.Value.Item2.StatusCode == "0")
                    {
                        continue;
                    }

                    // A new wrapper is created per device and disposed at the end of the block,
                    // including on continue.
                    using (ADKQueryServiceExWrapper adkQuery = new())
                    {
                        var convertDevce = new ElravoDeviceInfoCapabilityToADKDeviceInfo(device);
                        if (await adkQuery.CreateServiceAsync(convertDevce.GetDeviceInfo(), CultureInfo.CurrentCulture) != QueryState.Success)
                        {
                            continue;
                        }
                        var totalPage = await adkQuery.QueryDeviceInformationAsync(QueryParam.GetTotalPageCount, 5000);
                        if (string.IsNullOrEmpty(totalPage))
                        {
                            LogOutput.LogWriteAsync(LogOutput.Event.Verbose, "Cannot get value by QueryParam.GetTotalPageCount", LogOutput.TypeAnalysis);
                            continue;
                        }

                        // No stored baseline means this is the first reading. StartTime is written
                        // only if absent, as a UTC time in current-culture format. Initial and
                        // current are then both set to the reading, for example 1200 and 1200.
                        var initTotalPge = getMonthlyAvgCntService.GetTotalPageInfo(device, MonthlyAvgCntParam.InitialPages);
                        if (string.IsNullOrEmpty(initTotalPge))
                        {
                            if (string.IsNullOrEmpty(getMonthlyAvgCntService.GetTotalPageInfo(device, MonthlyAvgCntParam.StartTime)))
                            {
                                SetTotalPageInfo(device, DateTime.UtcNow.ToString(), MonthlyAvgCntParam.StartTime);
                            }
                            SetTotalPageInfo(device, totalPage, MonthlyAvgCntParam.InitialPages);
                            SetTotalPageInfo(device, totalPage, MonthlyAvgCntParam.CurrentPages);
                            continue;
                        }

                        // A non-numeric stored or queried value makes Convert.ToInt32 throw, and
                        // the outer catch then stops the whole pass.
                        var initTotalPageVal = Convert.ToInt32(initTotalPge);
                        // A reading below the baseline (stored 1200, now 300) resets both values
                        // to 300. Otherwise only the current count changes (1500 leaves the
                        // baseline at 1200).
                        if (Convert.ToInt32(totalPage) < initTotalPageVal)
                        {
                            SetTotalPageInfo(device, totalPage, MonthlyAvgCntParam.InitialPages);
                            SetTotalPageInfo(device, totalPage, MonthlyAvgCntParam.CurrentPages);
                        }                        
                        else
                        {
                            SetTotalPageInfo(device, totalPage, MonthlyAvgCntParam.CurrentPages); 
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the pass for all remaining devices.
                LogOutput.LogWriteAsync(LogOutput.Event.Error, "Exception in GetTotalPageAsync.", LogOutput.TypeCritical, objects: LogOutput.ObjectContainer(ex));
            }
        }

        public void SetTotalPageInfo(Elravo.Common.Descriptor.Device.DeviceInfoCapability deviceInfo, string value, MonthlyAvgCntParam param)
        {
            try
            {
                using (RegistryKey? oldKey = Registry.CurrentUser.OpenSubKey(REG_KEY_SETTINGS))
                {
                    // CreateSubKey opens the key if it exists or creates it, giving a writable
                    // handle.
                    RegistryKey newKey = Registry.CurrentUser.CreateSubKey(REG_KEY_SETTINGS);
                    if (newKey != null)
                    {
                        // Produces value names such as "<model> with UniqueId <id> Initial Pages".
                        // Any param other than InitialPages or StartTime is stored under " Current
                        // Pages".
                        string keyStr = deviceInfo.ModelName + " with UniqueId " + deviceInfo.UniqueId + ((param == MonthlyAvgCntParam.InitialPages) ? " Initial Pages" : (param == MonthlyAvgCntParam.StartTime) ? " Start Time" : " Current Pages");
                        newKey.SetValue(keyStr, value);
                        newKey.Close();
                    }
                    oldKey?.Close();
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so GetTotalPageAsync carries on as if the
                // write succeeded.
                LogOutput.LogWriteAsync(LogOutput.Event.Error, "Exception in SetTotalPageInfo.", LogOutput.TypeCritical, objects: LogOutput.ObjectContainer(ex));
            }
        }
    }
}
