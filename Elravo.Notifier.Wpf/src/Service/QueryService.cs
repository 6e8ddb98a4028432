/*
 * Polls every watched device for status on a timer and passes the results to subscribers. On each
 * tick the timer handler starts at most one query task per device UniqueId. Each task opens an ADK
 * query service, parses the device-information XML into a DeviceStatus and stores a gRPC
 * DeviceStatusResult per device. It then notifies the Subscribe callbacks from a device's second
 * successful poll onward, and notifies the Injector callbacks only for the currently selected
 * device. Drum-life details are then read and copied onto matching toner supplies.
 * GetDeviceStatusViaAdkCoreAsync runs the same status query once, on demand.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Log;
using Elravo.Functions.Device;
using Elravo.Notifier.Wpf.ViewModel.DataCollection;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Grpc.PB;
using Elravo.ADK.Connector;
using Elravo.ADK;
using System.Collections.Generic;
using System.Timers;
using System.Globalization;
using System.Text;
using MvvmCross.Platform;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit;

namespace Elravo.Notifier.Wpf.Service
{
    public class QueryService
    {
        /// <summary>
        /// The timer is static, so it is shared by all instances; constructing another QueryService
        /// replaces it, and Start, Stop and ChangePollingInterval act on the newest one.
        /// </summary>
        static private Timer _timer;
        private Action<DeviceStatusResult> _resultDelegate;
        private Action<DeviceContextContainer, DeviceStatus> action;

        private const int SingleDrumLifeId = 65;
        private const int CyanDrumLifeId = 121;
        private const int MagentaDrumLifeId = 122;
        private const int YellowDrumLifeId = 123;
        private const int BlackDrumLifeId = 128;

        /// <summary>
        /// The status ID is the numeric value of noDeviceDriver written as a decimal string. Field
        /// initializers run before the constructor, so IDisplayStringService must already be
        /// registered with Mvx when an instance is created.
        /// </summary>
        private DeviceStatus no_driver_status = new DeviceStatus()
        {
            StatusType = new DeviceStatus.StatusTypeClass()
            {
                ID = $"{(int)Elravo.UI.Core.ValueObjects.DeviceStatusType.noDeviceDriver:D}"
            },
            StatusMessage = Mvx.Resolve<IDisplayStringService>().GetString("DEV_SETUP_DEVICE_CONFIRMATION_TITLE")
        };

        public void Injector(Action<DeviceStatusResult> resultdelegate)
        {
            // Delegates are combined, so each call adds one more receiver instead of replacing the
            // earlier ones.
            _resultDelegate += resultdelegate;
        }

        public void ChangePollingInterval(int pollingInterval)
        {
            // Zero and negative values are ignored, because System.Timers.Timer rejects an
            // Interval that is not positive.
            if (null != _timer && 0 < pollingInterval)
                _timer.Interval = pollingInterval;
        }

        private StatusCollection deviceStatusList = new StatusCollection();

        public QueryService(int pollingInterval)
        {
            _timer = new Timer(pollingInterval);
            // Setting Enabled starts the timer at once, even before Elapsed is attached; AutoReset
            // makes it fire again every interval until Stop is called.
            _timer.Enabled = true;
            _timer.AutoReset = true;
            // The map is captured by the handler and keeps the running poll per device, so a slow
            // device is not queried twice at the same time.
            var queryTasks = new Dictionary<string, Task>();
            var currentApp = System.Windows.Application.Current as App;
            _timer.Elapsed += (s, e) =>
            {
                try
                {
                    foreach (var dc in currentApp.deviceManagementService.GetAll().Where(d => d.IsWatching))
                    {
                        // TryAdd leaves an existing entry in place, so a device whose previous
                        // query is still running gets no new query on this tick.
                        queryTasks.TryAdd(dc.DeviceInfo.UniqueId, QueryProcedureAsync(dc));
                    }
                    // Finished tasks are dropped after the adds, so a device whose query has
                    // completed is queried again on the next tick.
                    foreach (var finish in queryTasks.Where(kv => kv.Value.IsCompleted))
                    {
                        queryTasks.Remove(finish.Key);
                    }
                }
                catch (Exception ex)
                {
                    LogOutput.LogWriteAsync(LogOutput.Event.Error, "Exception in QueryService timer Elapsed.", LogOutput.ObjectContainer(ex));
                }
            };
        }

        public void Subscribe(Action<DeviceContextContainer, DeviceStatus> action)
        {
            this.action += action;
        }
        async private Task QueryProcedureAsync(DeviceContextContainer dc)
        {
            try
            {
                using(var adkQuery = new ADKQueryServiceExWrapper())
                {
                    var converter = new ElravoDeviceInfoCapabilityToADKDeviceInfo(dc.DeviceInfo);
                    // If the query service cannot be created, subscribers receive the shared
                    // no-driver status instead of a parsed one.
                    if (await adkQuery.CreateServiceAsync(converter.GetDeviceInfo(), CultureInfo.CurrentCulture, null, null, true) == QueryState.Success)
                    {
                        var result = await adkQuery.QueryDeviceInformationXmlAsync(QueryParam.DeviceInformation); // infomation

                        if (result.Result == QueryState.Success)
                        {
                            var deviceStatus = DeviceStatusProvider2.ParseXml<DeviceStatus>(result.Value);
                            // Subscribers are called only when this device already has a stored
                            // result, so the first successful poll stores a result without
                            // notifying them.
                            if (deviceStatusList.TryGetValue(dc, out var status))
                            {
                                deviceStatusList.Remove(dc, out var oldStatus);
                                action?.Invoke(dc, deviceStatus);
                            }
                            // int.Parse throws if StatusCode or the type ID is not numeric. The
                            // exception is logged by the outer catch, and because the old entry
                            // has already been removed, the device is left with no stored result.
                            var deviceStatusResult = new Elravo.UI.Grpc.PB.DeviceStatusResult
                            {
                                Deviceaddress = dc.DeviceInfo.ConnectionInfo.IpAddress,
                                Modelname = dc.DeviceInfo.ModelName,
                                SerialNumber = dc.DeviceInfo.SerialNumber,
                                StatusInformationXML = result.Value,
                                StatusCode = int.Parse(deviceStatus.StatusCode),
                                StatusMessage = deviceStatus.StatusMessage,
                                TypeId = int.Parse(deviceStatus.StatusType.ID),
                                TypeStrData = deviceStatus.StatusType.StrData
                            };
                            deviceStatusList.TryAdd(dc, deviceStatusResult);
                            var currentApp = System.Windows.Application.Current as App;
                            // Only the device that is currently selected reaches the Injector
                            // callbacks; results for other devices are only stored.
                            if (dc.DeviceInfo.UniqueId == currentApp.currentDeviceService.CurrentDevice?.DeviceInfo?.UniqueId)
                                _resultDelegate?.Invoke(deviceStatusResult);

                            var resultDrum = await adkQuery.QueryDeviceInformationXmlAsync(QueryParam.DrumLifeDetail);
                            RequestHelp requestHelp = new RequestHelp();
                            var infoItemTwo = requestHelp.GetInfoItemTwo(resultDrum.Value);
                            int c = 0;
                            int m = 0;
                            int y = 0;
                            int k = 0;
                            int single = 0;
                            if (infoItemTwo != null)
                            {
                                foreach (var item in infoItemTwo)
                                {
                                    // The cast to int runs before the division, so the integer
                                    // division drops the remainder, for example a data value of
                                    // 8750 gives 87.
                                    int t = (int)item.data / 100;
                                    switch (item.nID)
                                    {
                                        case SingleDrumLifeId:
                                            single = t;
                                            break;
                                        case CyanDrumLifeId:
                                            c = t;
                                            break;
                                        case MagentaDrumLifeId:
                                            m = t;
                                            break;
                                        case YellowDrumLifeId:
                                            y = t;
                                            break;
                                        case BlackDrumLifeId:
                                            k = t;
                                            break;
                                    };
                                }
                            }
                            // If no drum items were returned, every drum value stays 0 and the
                            // supplies receive "0".
                            List<DeviceStatus.SupplyStatus> supplies = new List<DeviceStatus.SupplyStatus>();
                            if (deviceStatus?.Supplies != null)
                            {
                                supplies = deviceStatus.Supplies.SupplyStatus.ToList();
                            }

                            // Drum lives are matched to supplies by short name. Only the BK supply
                            // also receives the single-drum value, and supplies with other short
                            // names are left unchanged.
                            foreach (var ss in supplies)
                            {
                                switch (Elravo.UI.Core.Services.DeviceStatusService.GetInkTonnerSupplyShortName(ss.SupplyType))
                                {
                                    case "C":
                                        ss.DrumLife = c.ToString(); break;
                                    case "M":
                                        ss.DrumLife = m.ToString(); break;
                                    case "Y":
                                        ss.DrumLife = y.ToString(); break;
                                    case "BK":
                                        ss.DrumLife = k.ToString();
                                        ss.SingleDrumLife = single.ToString();
                                        break;
                                }
                            }
                        }
                    }
                    else action?.Invoke(dc, no_driver_status);
                }
            }
            catch (Exception e)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.Error, "Exception in QueryProcedureAsync.", LogOutput.ObjectContainer(e));
            }
        }

        /// <summary>
        /// Performs the same status query once, without touching the stored results or callbacks;
        /// it returns null if service creation fails, if the query fails or if any exception is
        /// thrown.
        /// </summary>
        internal async Task<DeviceStatus> GetDeviceStatusViaAdkCoreAsync(DeviceContextContainer dc)
        {
            try
            {
                using (var adkQuery = new ADKQueryServiceExWrapper())
                {
                    var converter = new ElravoDeviceInfoCapabilityToADKDeviceInfo(dc.DeviceInfo);
                    var createResult = await adkQuery.CreateServiceAsync(converter.GetDeviceInfo(), CultureInfo.CurrentCulture, null, null, false);
                    if (createResult != QueryState.Success)
                        return null;

                    var result = await adkQuery.QueryDeviceInformationXmlAsync(QueryParam.DeviceInformation);
                    if (result.Result != QueryState.Success)
                        return null;

                    return DeviceStatusProvider2.ParseXml<DeviceStatus>(result.Value);
                }
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.Error, "Exception in GetDeviceStatusViaAdkCoreAsync.", LogOutput.ObjectContainer(ex));
                return null;
            }
        }
        /// <summary>
        /// Both Start and Stop always return true, whether a timer exists or not.
        /// </summary>
        public bool Start()
        {
            _timer?.Start();
            return true;
        }
        public bool Stop()
        {
            _timer?.Stop();
            return true;
        }
    }
}
