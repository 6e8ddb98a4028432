/*
 * Checks whether a device is reachable and returns true only for a Validated status. The device's
 * interface type decides whether the network check or the USB check is used. The nested
 * DeviceConnectionChecker supplies both checks through a replaceable static instance. Without an
 * installed subclass, the built-in checker reports UnexpectedFailure, so ConnectionCheck returns
 * false.
 */
using Elravo.Common.DI;
using Elravo.Common.Error;
using Norvirex.AppDevKit.Common;

namespace Elravo.ADK
{
    public class ADKDeviceServiceWrapper : IADKDeviceServiceWrapper
    {
        public bool ConnectionCheck(DeviceInfo deviceInfo, out string newAddress)
        {
            // Only NetworkTcpIp goes to the network check, which can report a new address. Every
            // other interface type is treated as USB.
            if (deviceInfo.ConnectionInfo.Interface == ConnectionType.NetworkTcpIp)
            {
                return DeviceConnectionChecker.IsNetworkDeviceConnected(deviceInfo, out newAddress) == DeviceConnectionChecker.DeviceValidationStatus.Validated;
            }
            else
            {
                var result = DeviceConnectionChecker.IsUsbDeviceConnected(deviceInfo);
                // The USB path yields no address, so newAddress is set to an empty string. On the
                // network path, newAddress is whatever the checker wrote, which is null for the
                // built-in checker.
                newAddress = string.Empty;
                return result == DeviceConnectionChecker.DeviceValidationStatus.Validated;
            }
        }

        internal class DeviceConnectionChecker
        {
            private static DeviceConnectionChecker _checker = null;
            /// <summary>
            /// The constructor is protected, so the checks can only be customized by deriving from
            /// this class and overriding the two Validate methods.
            /// </summary>
            protected DeviceConnectionChecker()
            {
            }
            public enum DeviceValidationStatus
            {
                Validated = 0,
                DeviceNotFound,
                UnexpectedFailure
            };
            public virtual DeviceValidationStatus ValidateConnectionToUsbDevice(DeviceInfo info)
            {
                return DeviceValidationStatus.UnexpectedFailure;
            }
            public virtual DeviceValidationStatus ValidateConnectionToNetworkDevice(DeviceInfo info, out string address)
            {
                address = null;
                return DeviceValidationStatus.UnexpectedFailure;
            }
            /// <summary>
            /// Returns the checker installed by InitializeDeviceConnectionChecker. When none is
            /// installed, it creates a fresh default instance on each call and never stores it in
            /// _checker.
            /// </summary>
            private static DeviceConnectionChecker CreateDeviceConnectionChecker()
            {
                if (_checker != null)
                {
                    return _checker;
                }
                else
                {
                    return new DeviceConnectionChecker();
                }
            }
            public static void InitializeDeviceConnectionChecker(DeviceConnectionChecker checker)
            {
                _checker = checker;
            }
            public static void TerminateDeviceConnectionChecker()
            {
                _checker = null;
            }
            public static DeviceValidationStatus IsUsbDeviceConnected(DeviceInfo info)
            {
                return CreateDeviceConnectionChecker().ValidateConnectionToUsbDevice(info);
            }
            public static DeviceValidationStatus IsNetworkDeviceConnected(DeviceInfo info, out string address)
            {
                return CreateDeviceConnectionChecker().ValidateConnectionToNetworkDevice(info, out address);
            }
        }
    }
}
