/*
 * Two bool converters share one test of whether a device capability list has entries, and they
 * return opposite results. The first is true for a null or empty list; the second is true for a
 * list with at least one entry.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Mac.Views.Converters
{
    public class DeviceListVisibleConverter : DeviceListVisibilityConverterBase
    {
        protected override bool Convert(IEnumerable<DeviceInfoCapability> value, Type targetType, object parameter, CultureInfo culture)
        {
            return !CanUseDeviceList(value);
        }
    }

    public class DeviceListHiddenConverter : DeviceListVisibilityConverterBase
    {
        protected override bool Convert(IEnumerable<DeviceInfoCapability> value, Type targetType, object parameter, CultureInfo culture)
        {
            return CanUseDeviceList(value);
        }
    }

    public abstract class DeviceListVisibilityConverterBase : MvvmCross.Platform.Converters.MvxValueConverter<IEnumerable<DeviceInfoCapability>, bool>
    {
        protected bool CanUseDeviceList(IEnumerable<DeviceInfoCapability> deviceList)
        {
            // Null and empty count alike; ToList builds a new list only to count it.
            if (deviceList == null || deviceList.ToList().Count == 0)
            {
                return false;
            }
            return true;
        }
    }
}
