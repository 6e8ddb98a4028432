/*
 * Decides which discovered devices count as usable. A device passes only when its category is one
 * of the supported ones and its vendor name equals one fixed name, ignoring case. FilterDevice
 * applies this test to a sequence, and IsAvailableDevice applies it to a single device.
 */
using System.Collections.Generic;
using System.Linq;
using Elravo.Common.Descriptor.Device;
using static Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types;

namespace Elravo.UI.Core.Services
{
	public class SearchDeviceFilteringService
	{
		public IEnumerable<DeviceInfoCapability> FilterDevice(IEnumerable<DeviceInfoCapability> deviceList)
		{
			// Where is deferred, so the checks run each time the result is enumerated, not when
			// this method returns.
			return deviceList.Where(e => IsSupportedCategory(e) && IsTargetVendorDevice(e));
		}

		public bool IsAvailableDevice(DeviceInfoCapability deviceInfoCapability)
		{
			return IsSupportedCategory(deviceInfoCapability) && IsTargetVendorDevice(deviceInfoCapability);
		}

		private bool IsSupportedCategory(DeviceInfoCapability deviceInfoCapability)
		{
			// Starts false so any category not named in the switch is rejected.
			bool result = false;
			var category = deviceInfoCapability.Category;

			switch(category)
			{
			case DeviceCategory.ScanDevice:
			case DeviceCategory.MultiFunctionalPeripheral:
			case DeviceCategory.Driverless:
				result = true;
				break;
			case DeviceCategory.ElravoFine:
				// A device in this category counts only while its state is Connected.
				result = deviceInfoCapability.DeviceState == DeviceState.Connected;
				break;
			}

			return result;
		}

		private bool IsTargetVendorDevice(DeviceInfoCapability deviceInfoCapability)
		{
			// Uses an ordinal case-insensitive comparison; a null VendorName would throw here
			// rather than return false.
			return deviceInfoCapability.VendorName.Equals("Brother",System.StringComparison.OrdinalIgnoreCase);
		}
	}
}
