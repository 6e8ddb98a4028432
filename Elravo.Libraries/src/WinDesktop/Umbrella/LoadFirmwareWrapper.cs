/*
 * Runs the firmware update check and the firmware update through the LoadFirmware logic, for one
 * device or for a list of devices. Each call converts the caller's device data into DeviceData,
 * calls the logic with a no-op progress callback, the default web proxy, a new SnmpConfig and no
 * cancellation, and maps the result to ElravoCoreErrorCode or to a result list. The single-device
 * check stores the device returned by the logic in _data, and LoadFirmware uses that stored data
 * instead of a fresh conversion when the device validation ids match. So calling the single-device
 * check before LoadFirmware lets the update work on the checked data.
 */
using Elravo.Common.Descriptor.Device;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.UpdateCheck.Communication.Proxy;
using Elravo.Common.Descriptor;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Device;
using Elravo.Libraries.Common.Umbrella;
using Elravo.Libraries.WinDesktop.Util;
using Umbrella.Common.Data.Device;
using Umbrella.Common.Data.Result;
using Umbrella.Common.Data.Snmp;
using Umbrella.PF.BusinessLogic.LoadFirmware;

namespace Elravo.Libraries.WinDesktop.Umbrella
{
	/// <summary>
	/// Wraps the LoadFirmware logic for one device or a list of devices and maps its result codes
	/// to ElravoCoreErrorCode values.
	/// </summary>
	public class LoadFirmwareWrapper : ILoadFirmware
	{
		/// <summary>
		/// Set by the single-device DoCheckFirmwareUpdate from its first returned device, then
		/// reused by LoadFirmware when deviceInfo refers to the same device.
		/// </summary>
		private DeviceData _data;
		/// <summary>
		/// Created once in the constructor and shared by every call on this wrapper.
		/// </summary>
		private LoadFirmware _loadFirmware;

		public LoadFirmwareWrapper()
		{
			_loadFirmware = new LoadFirmware();
		}
		public async Task<ElravoCoreErrorCode> LoadFirmware(DeviceInfoCapability deviceInfo, string password)
		{
			LogOutput.LogWriteAsync(LogOutput.Event.START, "Method Start");
			// The data from an earlier single-device check is used only when it is for the same
			// device as deviceInfo; otherwise deviceInfo is converted and used.
			var converted = UmbrellaUtil.ExchangeDeviceInfoCapability2DeviceData(deviceInfo);
			var dev = _data != null && _data.DeviceValidationId == converted.DeviceValidationId ? _data : converted;
			var deviceDataList = new List<DeviceData> { dev };
			// Only one device is sent, so only the first result is read and mapped.
			var ret = await _loadFirmware.DoFirmwareUpdate(action => { }, deviceDataList, password, WebProxyCreater.CreateDefault(), new SnmpConfig(), default(CancellationToken), false, 1, null);
			LogOutput.LogWriteAsync(LogOutput.Event.END, "Method End");
			return UmbrellaUtil.FirmwareUpdateCodeUmbrellaToElravoCore(ret[0].Result);
		}
		public async Task<ElravoCoreErrorCode> DoCheckFirmwareUpdate(DeviceInfoCapability deviceInfo)
		{
			LogOutput.LogWriteAsync(LogOutput.Event.START, "Method Start");
			var dev = UmbrellaUtil.ExchangeDeviceInfoCapability2DeviceData(deviceInfo);
			var devList = new List<DeviceData> { dev };
			// Firmware information is refreshed before the check; if this step fails, the check is
			// skipped and _data keeps its earlier value.
			var firmInfoResult = await global::Umbrella.PF.BusinessLogic.LoadFirmware.LoadFirmware.UpdateFirmInfo(dev, WebProxyCreater.CreateDefault(), new SnmpConfig(), false);
			if (firmInfoResult.Item1 != CallbackResult.SUCCESS)
			{
				LogOutput.LogWriteAsync(LogOutput.Event.ERROR, "Method Error",objects:LogOutput.ObjectContainer(firmInfoResult));
				return UmbrellaUtil.FirmwareUpdateCodeUmbrellaToElravoCore(firmInfoResult.Item1);
			}
			var ret = await _loadFirmware.DoCheckFirmwareUpdate(action => { }, devList, WebProxyCreater.CreateDefault(), new SnmpConfig(), default(CancellationToken), false, 1, null);
			if (ret.Item2.Any())
			{
				// Only the first returned device is kept; if none is returned, _data keeps its
				// earlier value.
				_data = ret.Item2[0];
			}
			LogOutput.LogWriteAsync(LogOutput.Event.END, "Method End");
			// The mapped code comes from the first check result, whether or not a device was
			// stored.
			return UmbrellaUtil.FirmwareUpdateCodeUmbrellaToElravoCore(ret.Item1[0].Result);
		}
		public async Task<List<CheckFirmwareUpdateResult>> DoCheckFirmwareUpdate(List<DeviceContextContainer> deviceList)
		{
			LogOutput.LogWriteAsync(LogOutput.Event.START, "Method Start");
			var isNewFirmList = new List<CheckFirmwareUpdateResult>();
			var devList = UmbrellaUtil.ExchangeDeviceInfoCapability2DeviceData(deviceList);
			// Returns null, not an empty list, when refreshing firmware information fails, so
			// callers must handle null.
			var firmInfoResult = await global::Umbrella.PF.BusinessLogic.LoadFirmware.LoadFirmware.UpdateFirmInfoForiPs(devList, WebProxyCreater.CreateDefault(), new SnmpConfig(), false, 1);
			if (!firmInfoResult.Item1)
			{
				LogOutput.LogWriteAsync(LogOutput.Event.ERROR, "Method Error ", objects: LogOutput.ObjectContainer(firmInfoResult));
				return null;
			}
			var ret = await _loadFirmware.DoCheckFirmwareUpdate(action => { }, devList, WebProxyCreater.CreateDefault(), new SnmpConfig(), default(CancellationToken), false, 1, null);
			// A null NewFirmwareIsAvailableFlag counts as no new firmware.
			var newFirmDevs = ret.Item2.Where(dev => dev.NewFirmwareIsAvailableFlag ?? false).ToList();
			var errorResults = ret.Item1.Where(res => res.Result == CallbackResult.CONTACTFAIL).ToList();


			// A device is reported as having new firmware only if some input container's UniqueId
			// equals its DeviceValidationId.
			newFirmDevs.ForEach(x =>
			                    {
				                    var matchDevice = deviceList.FirstOrDefault(y => y.DeviceInfo.UniqueId == x.DeviceValidationId);

				                    if (matchDevice == null)
				                    {
					                    return;
				                    }

				                    var deviceRes = new CheckFirmwareUpdateResult
				                                    {
					                                    UniqueId       = x.DeviceValidationId
				                                      , IsNewFirmware = true
				                                    };

				                    isNewFirmList.Add(deviceRes);
			                    });
			// Contact failures are matched to returned devices by MachineId, and their ids are
			// reported with IsNewFirmware false.
			errorResults.ForEach(x =>
			                     {
				                     var matchDevice = ret.Item2.FirstOrDefault(y => y.MachineId == x.MachineId);
				                     if (matchDevice == null)
				                     {
					                     return;
				                     }


				                     var deviceRes = new CheckFirmwareUpdateResult
				                                     {
					                                     UniqueId       = matchDevice.DeviceValidationId
				                                       , IsNewFirmware = false
				                                     };
				                     isNewFirmList.Add(deviceRes);
			                     });
			LogOutput.LogWriteAsync(LogOutput.Event.END, "Method End");
			// Up-to-date devices that did not fail contact get no entry. Example: A has new
			// firmware, B is up to date and C cannot be reached, giving [A true, C false], with
			// new-firmware entries listed first.
			return isNewFirmList;
		}
	}
}
