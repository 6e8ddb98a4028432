/*
 * Keeps the latest status of each watched device, keyed by unique id, and decides from each newly
 * fetched status whether the tray icon should change, a device error or warning popup should show,
 * and logging is wanted. Refresh keeps the dictionary in step with the watched devices of the
 * app's device management service and seeds new devices with a shared offline placeholder status.
 * Analyze takes each fetched status, clears Windows global atoms named after the device, merges
 * stored supplies and stores the status. GetRecentDeviceShouldBeDisplayed picks one device for the
 * tray by priority, and warning reminders keep a last-warned date in per-device files.
 */
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Log;
using Elravo.Functions.Device;
using Elravo.Notifier.Services.DeviceManagement;
using Elravo.Notifier.Wpf.Model;
using Elravo.Notifier.Wpf.Utils;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using static Elravo.Common.Log.LogOutput;
using static Elravo.Notifier.Wpf.Utils.NativeMethods;
using static Elravo.UI.Core.Services.DeviceStatusService;
using static Elravo.UI.Wpf.Utils.DeviceInfoExtensions;

namespace Elravo.Notifier.Wpf.Service
{
    public class DeviceStatusManager
    {
        private IDataStoreService dataStoreService;
        internal GetMonthlyAvgCountService getMonthlyAvgCountService = new GetMonthlyAvgCountService();

        /// <summary>
        /// Constructor
        /// </summary>
        public DeviceStatusManager()
        {
            // Refresh needs Application.Current to be the App type; if it is not, Refresh catches
            // and logs the error, and the dictionary stays empty until a later call succeeds.
            dataStoreService = Mvx.Resolve<IDataStoreService>();
            Refresh();
        }

        /// <summary>
        /// Maps unique id to the device and its last status. Refresh adds and removes entries to
        /// match the watched devices, and Analyze replaces the status of an entry.
        /// </summary>
        private Dictionary<string, (DeviceContextContainer, DeviceStatus)> RecentDeviceStatusDictonary = new Dictionary<string, (DeviceContextContainer, DeviceStatus)>();
        /// <summary>
        /// Filled only by UpdateSupplyInfo; nothing in this class removes entries, so supplies
        /// persist even after a device stops being watched.
        /// </summary>
        private Dictionary<string, DeviceStatus.SuppliesClass> RecentDeviceSuppliesDictonary = new Dictionary<string, DeviceStatus.SuppliesClass>();

        /// <summary>
        /// MinValue means no print atom has been seen yet, so the three-minute window in Analyze is
        /// never met before the first print.
        /// </summary>
        private DateTime lastPrintStartDateTime = DateTime.MinValue;

        /// <summary>
        /// Gets any the latest fetched DeviceStatus of the device specified by the unique id.
        /// </summary>
        /// <returns>
        /// null if any data is not found.
        /// </returns>
        public (DeviceContextContainer Device, DeviceStatus Status)? GetRecentDeviceAndStatus(string device_uniqueID)
        {
            try
            {
                // An unknown id makes the indexer throw, and a null id throws as well; both are
                // caught, logged as errors and returned as null.
                return RecentDeviceStatusDictonary[device_uniqueID];
            }
            catch (Exception ex)
            {
                LogWriteAsync(Event.ERROR_GetDeviceStatus, "Exception in GetRecentDeviceAndStatus.", ERROR, null, ObjectContainer(ex));
                return null;
            }
        }

        /// <summary>
        /// Gets the status code of the latest fetched DeviceStatus of all the registered devices.
        /// </summary>
        /// <returns>
        /// Empty if any data is not register.
        /// </returns>
        public Dictionary<string, DeviceStatus> GetRecentDeviceStatuses()
        {
            try
            {
                // Builds a new dictionary on each call, so adding or removing keys in the result
                // does not change the stored entries.
                return RecentDeviceStatusDictonary.ToDictionary(x => x.Key, x => x.Value.Item2);
            }
            catch (Exception ex)
            {
                LogWriteAsync(Event.ERROR_GetDeviceStatus, "Exception in GetRecentDeviceStatuses.", ERROR, null, ObjectContainer(ex));
                return new Dictionary<string, DeviceStatus>();
            }
        }

        internal void UpdateSupplyInfo(DeviceContextContainer device, DeviceStatus.SuppliesClass supplies)
        {
            try
            {
                // Overwrites any earlier supplies; Analyze copies them onto the next status it
                // receives for that device.
                RecentDeviceSuppliesDictonary[device.DeviceInfo.UniqueId] = supplies;
            }
            catch (Exception ex)
            {
                LogWriteAsync(Event.ERROR_GetDeviceStatus, "Exception in UpdateSupplyInfo.", ERROR, null, ObjectContainer(ex));
            }
        }

        /// <summary>
        /// One instance is shared by every device that Refresh seeds, so it must not be changed
        /// through any dictionary entry.
        /// </summary>
        private DeviceStatus offline_status = new DeviceStatus() { StatusType = new DeviceStatus.StatusTypeClass() { ID = "0" } };

        /// <summary>
        /// Analyze the DeviceStatus and determines if any action is necessary.
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="deviceStatus"></param>
        /// <returns></returns>
        public (bool shouldUpdateIcon, bool isDeviceError, bool isLoggingRequested, bool shouldLoggingCounter) Analyze(DeviceContextContainer dc, DeviceStatus deviceStatus)
        {
            try
            {
                // Reads the id first so that a null container or DeviceInfo throws before any atom
                // is deleted, and the catch returns all flags false.
                _ = dc.DeviceInfo.UniqueId;
                bool isLoggingRequested = false;
                var deviceStatusType = GetDeviceStatusType(deviceStatus);

                // A print atom counts as a print start: its atoms are cleared, the print time is
                // recorded, an offline check runs, logging is requested and the monthly average
                // timer starts.
                if (GetPopupPrintAtom(dc) != 0)
                {
                    DeletePopupAtom(() => GetPopupPrintAtom(dc));
                    lastPrintStartDateTime = DateTime.Now;
                    new OfflineCheckerCtrl(dc.DeviceInfo, OfflineCheckerCtrl.Trigger.Printer).RunIfNecessary(deviceStatusType);
                    isLoggingRequested = true;
                    getMonthlyAvgCountService.StartGetTotalPageTimer();//For monthly average count
                }

                if (GetPopupScanAtom(dc) != 0)
                {
                    DeletePopupAtom(() => GetPopupScanAtom(dc));
                    new OfflineCheckerCtrl(dc.DeviceInfo, OfflineCheckerCtrl.Trigger.Scanner).RunIfNecessary(deviceStatusType);
                }

                var needTaskTrayIconUpdate = true;
                var needDeviceWarningPopup = false;
                var shouldLoggingCounter = false;
                var deviceId = dc.DeviceInfo.UniqueId;
                // Subscription mode is true when InSubscriptionMode contains "On"; a null at any
                // step gives false.
                bool newIsSubscriptMode = deviceStatus.SubscInformation?.InSubscriptionMode?.Contains("On") ?? false;
                bool oldIsSubscriptMode = RecentDeviceStatusDictonary.ContainsKey(deviceId) && (RecentDeviceStatusDictonary[deviceId].Item2.SubscInformation?.InSubscriptionMode?.Contains("On") ?? false);
                // The incoming status carries the stored supplies from here on, so the stored
                // status and the status returned to callers share them.
                if (RecentDeviceSuppliesDictonary.ContainsKey(deviceId))
                {
                    deviceStatus.Supplies = RecentDeviceSuppliesDictonary[deviceId];
                }
                // Refresh seeds every watched device, so this branch usually compares against the
                // stored status, which is offline_status for a device that has had no real status
                // yet.
                if (RecentDeviceStatusDictonary.ContainsKey(deviceId))
                {
                    // The icon stays as it is only when both the status code and the subscription
                    // mode are unchanged. When either changes, the counter flag is set only if the
                    // new code is in the ink-empty list.
                    if (RecentDeviceStatusDictonary[deviceId].Item2.StatusCode == deviceStatus.StatusCode
                        && newIsSubscriptMode == oldIsSubscriptMode)
                    {
                        needTaskTrayIconUpdate = false;
                    }
                    else
                    {
                        shouldLoggingCounter = IsInkEmptyStatusCode(deviceStatus.StatusCode);
                    }
                    RecentDeviceStatusDictonary[deviceId] = (dc, deviceStatus);
                }
                else
                {
                    RecentDeviceStatusDictonary.Add(deviceId, (dc, deviceStatus));
                }

                // Settings are loaded again on every call, so changes take effect without a
                // restart.
                var setting = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());
                var notificationSetting = setting.AppSetting.NotificationSetting;
                // With error notification turned off, no popup is requested, but the icon and
                // logging flags are still returned.
                if (notificationSetting.IsNotifyDeviceError == false)
                {
                    return (needTaskTrayIconUpdate, false, isLoggingRequested, shouldLoggingCounter);
                }

                if (notificationSetting.DeviceErrorDisplayCondition == NotificationSetting.DisplayConditions.Only_when_printing_from_this_PC)
                {
                    // Example: a print atom seen at 10:00 allows popups for a status at 10:02 (2
                    // minutes) but not at 10:04 (4 > 3). With no print seen, the gap from MinValue
                    // is huge and popups are always suppressed.
                    if (DateTime.Now.Subtract(lastPrintStartDateTime).TotalMinutes > (3d))
                    {
                        return (needTaskTrayIconUpdate, false, isLoggingRequested, shouldLoggingCounter);
                    }
                }

                // An error gives a popup only when the status changed, while a warning is checked
                // against the reminder each time. The reminder check writes a file, and it runs
                // only for warnings because of short-circuit evaluation.
                var isNewError = needTaskTrayIconUpdate && deviceStatusType == DeviceStatusType.Error;
                needDeviceWarningPopup = isNewError || (deviceStatusType == DeviceStatusType.Warning && CheckIfWarningShouldBeReminded(dc, deviceStatus.StatusCode));

                return (needTaskTrayIconUpdate, needDeviceWarningPopup, isLoggingRequested, shouldLoggingCounter);
            }
            catch (Exception ex)
            {
                LogWriteAsync(Event.ERROR_GetDeviceStatus, "Exception in Analyze.", ERROR, null, ObjectContainer(ex));
                // The status may already be stored when the exception happens, so the dictionary
                // can be updated even though all flags are false.
                return (false, false, false, false);
            }
        }

        private static ushort GetPopupPrintAtom(DeviceContextContainer device)
        {
            // The atom name is a fixed prefix plus the device's friendly name; the scan variant
            // uses the scan form of the friendly name.
            return GlobalFindAtom($"BRSTSWIN-POPUPONPRINT {device.DeviceInfo.GetFriendlyName()}");
        }

        private static ushort GetPopupScanAtom(DeviceContextContainer device)
        {
            return GlobalFindAtom($"BRSTSWIN-POPUPONSCAN {device.DeviceInfo.GetFriendlyName(GetFriendlyDeviceType.ForScan)}");
        }

        private static void DeletePopupAtom(Func<ushort> getPopoupAtom)
        {
            // Global atoms are reference counted, and each GlobalDeleteAtom only lowers the count.
            // The loop deletes until the lookup returns 0, with at most 255 tries.
            for (int i = 0; i < 255; ++i)
            {
                var atom = getPopoupAtom.Invoke();
                if (atom == 0)
                {
                    break;
                }

                _ = GlobalDeleteAtom(atom);
            }
        }

        private bool CheckIfWarningShouldBeReminded(DeviceContextContainer dc, string statusCode)
        {
            // This warning code always reminds and writes no date file.
            if (statusCode == StatusCodes.CheckInkLed) { return true; }

            var setting = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());
            var notificationSetting = setting.AppSetting.NotificationSetting;
            // Each device and status code has its own file at the warning directory, then the
            // friendly name, then the status code, which holds the last date the warning was
            // shown.
            var warningNotificationDirectory = dataStoreService.GetWarningNotificationDirectory().Path;
            var deviceDir = Path.Combine(warningNotificationDirectory, dc.DeviceInfo.GetFriendlyName());
            var statusFile = Path.Combine(deviceDir, statusCode);

            var lastWarnedDate = DateOnly.MinValue;
            try
            {
                using (var sr = new StreamReader(statusFile))
                {
                    // A missing, unreadable or unparsable file leaves MinValue, so the reminder is
                    // due at once.
                    lastWarnedDate = DateOnly.FromDateTime(DateTime.Parse(sr.ReadLine() ?? string.Empty));
                }
            }
            catch { }

            // Any setting not listed falls back to ten days. Example: last warned on the 5th with
            // After_3_days gives the 8th, so the check returns false on the 7th and true on the
            // 8th, when the date is written again.
            var alertingDate = notificationSetting.WarningReminder switch
            {
                NotificationSetting.WarningReminders.After_1_day => lastWarnedDate.AddDays(1),
                NotificationSetting.WarningReminders.After_3_days => lastWarnedDate.AddDays(3),
                NotificationSetting.WarningReminders.After_5_days => lastWarnedDate.AddDays(5),
                NotificationSetting.WarningReminders.After_10_days or _ => lastWarnedDate.AddDays(10),
            };
            var today = DateOnly.FromDateTime(DateTime.Now);

            if (alertingDate.CompareTo(today) > 0)
            {
                return false;
            }

            try
            {
                Directory.CreateDirectory(deviceDir);
                using (StreamWriter w = new StreamWriter(statusFile, false))
                {
                    // The date is written with the current culture and read back with
                    // DateTime.Parse in the same culture.
                    w.WriteLine(today.ToString());
                }
            }
            catch (Exception ex)
            {
                LogWriteAsync(Event.ERROR_GetDeviceStatus, "Failed to write the WarningNotification's file.", ERROR, null, ObjectContainer(ex));
            }
            // The result is true even if the write failed; then the file keeps its old date, so
            // the next check reminds again.
            return true;
        }

        internal (DeviceContextContainer Device, DeviceStatus Status) GetRecentDeviceShouldBeDisplayed(out TaskTrayIconType taskTrayIconType, bool isErrorOrWarningOnly = false)
        {
            taskTrayIconType = TaskTrayIconType.NoDevice;
            (DeviceContextContainer device, DeviceStatus status) ret = (null, null);
            try
            {
                // Refreshing first drops devices that are no longer watched and adds new ones with
                // the placeholder status before a device is chosen.
                Refresh();
                // Sorting by unique id means that among devices of the same priority, the smallest
                // id wins. The query is lazy and runs again for each FirstOrDefault below.
                var orderedArray = RecentDeviceStatusDictonary.Select(
                    item => (GetDeviceStatusType(item.Value.Item2), item.Value)).OrderBy(item => item.Item2.Item1.DeviceInfo.UniqueId);

                // get the one having the highest priority
                ret = orderedArray.FirstOrDefault(item => item.Item1 == DeviceStatusType.Error).Item2;
                if (ret.Item1 != null || ret.Item2 != null)
                {
                    taskTrayIconType = TaskTrayIconType.Error;
                    return ret;
                }

                ret = orderedArray.FirstOrDefault(item => item.Item1 == DeviceStatusType.Warning).Item2;
                if (ret.Item1 != null || ret.Item2 != null)
                {
                    taskTrayIconType = TaskTrayIconType.Warning;
                    return ret;
                }
                else if (isErrorOrWarningOnly)
                {
                    return ret;
                }

                var app = System.Windows.Application.Current as App;
                var offeringUpdateService = app?.offeringUpdateService;
                // If the App or its offering service is null, the whole chain gives null, which
                // counts as no offering, so the search goes on to Ready devices.
                ret = orderedArray.FirstOrDefault(item => string.IsNullOrEmpty(offeringUpdateService?.GetOfferingByStatus(item.Item2.Item1.DeviceInfo).Id) == false).Item2;
                if (ret.Item1 != null || ret.Item2 != null)
                {
                    taskTrayIconType = TaskTrayIconType.UnreadOffering;
                    return ret;
                }

                ret = orderedArray.FirstOrDefault(item => item.Item1 == DeviceStatusType.Ready).Item2;
                if (ret.Item1 != null || ret.Item2 != null)
                {
                    taskTrayIconType = TaskTrayIconType.Ready;
                    return ret;
                }

                ret = orderedArray.FirstOrDefault(item => item.Item1 == DeviceStatusType.Offline).Item2;
                if (ret.Item1 != null || ret.Item2 != null)
                {
                    taskTrayIconType = TaskTrayIconType.Offline;
                    return ret;
                }
            }
            catch (Exception ex)
            {
                LogWriteAsync(Event.ERROR_GetDeviceStatus, "Exception in GetRecentDeviceShouldBeDisplayed.", ERROR, null, ObjectContainer(ex));
            }
            // Reached with two nulls and NoDevice when no device matches or when an exception is
            // thrown, because the icon type is set only just before a successful return.
            return ret;
        }

        /// <summary>
        /// The members follow the order in which GetRecentDeviceShouldBeDisplayed checks
        /// priorities.
        /// </summary>
        internal enum TaskTrayIconType
        {
            Error,
            Warning,
            UnreadOffering,
            Ready,
            Offline,
            NoDevice,
        }

        /// <summary>
        /// Refreshes the candidate device dictionary, gathering from the device management.
        /// </summary>
        internal void Refresh()
        {
            try
            {
                // If the app is not the App type, this throws; the error is caught and logged, and
                // the dictionary is left unchanged.
                var deviceService = (Application.Current as App).deviceManagementService;
                deviceService.Refresh();
                // Only devices marked as watching are kept. This lazy query is run again by each
                // loop below.
                var devices = deviceService.GetAll().Where(d => d.IsWatching);

                // remove unregistered devices
                foreach (var uid in RecentDeviceStatusDictonary.Keys.Except(devices.Select(d => d.DeviceInfo.UniqueId)))
                {
                    _ = RecentDeviceStatusDictonary.Remove(uid);
                }

                // Adds newly registered devices
                foreach (var d in devices)
                {
                    var uniqueId = d.DeviceInfo.UniqueId;
                    if (RecentDeviceStatusDictonary.ContainsKey(uniqueId) == false)
                    {
                        // New devices start with the shared offline placeholder until Analyze
                        // stores a real status.
                        RecentDeviceStatusDictonary.Add(uniqueId, (d, offline_status));
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriteAsync(Event.ERROR_GetDeviceStatus, "Exception in Refresh.", ERROR, null, ObjectContainer(ex));
            }
        }

        internal class StatusCodes
        {
            public static readonly string OnlineSleep = "40000";

            public StatusCodes()
            {
            }

            public static readonly string CheckInkLed = "70068";
        }

        /// <summary>
        /// Compares the code one by one against a fixed list; null or any code not in the list
        /// gives false.
        /// </summary>
        private static bool IsInkEmptyStatusCode(string statusCode)
        {
            var inkEmptyStatus = new string[]
            {
                "40038",
                "40309",
                "40310",
                "40311",
                "40312",

                "70064",
                "70065",
                "70066",
                "70067",
            };
            foreach (var st in inkEmptyStatus)
            {
                if (statusCode == st) { return true; }
            }
            return false;
        }
    }
}
