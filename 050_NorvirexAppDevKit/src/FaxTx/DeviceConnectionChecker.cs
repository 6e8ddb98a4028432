using Norvirex.AppDevKit.Common;
using Norvirex.Connection.Network;
using System;
using System.Net.Sockets;

namespace Norvirex.AppDevKit.FaxTx
{
    /// <summary>
    /// The class validates connection to NetworkInterface to make sure whether one device is
    /// connected to the machine correctly or not.
    /// </summary>
    internal class DeviceConnectionChecker
    {
        /// <summary>
        /// Holds the replacement set through InitializeDeviceConnectionChecker. While it is null, a
        /// new default checker is created on every call rather than cached.
        /// </summary>
        private static DeviceConnectionChecker _checker;

        // The status of device connection validation
        public enum DeviceValidationStatus
        {
            Validated,
            DeviceNotFound,
            UnexpectedFailure,
        };

        /// <summary>
        /// Default constructor
        /// </summary>
        protected DeviceConnectionChecker() { ;; }

        /// <summary>
        /// This function validates connection to one USB device.
        /// </summary>
        /// <param name="info">Device connection information</param>
        /// <returns></returns>
        public virtual DeviceValidationStatus ValidateConnectionToUsbDevice(DeviceInfo info)
        {
            // The base checker never validates a USB device; only a derived checker can return
            // anything else.
            return DeviceValidationStatus.UnexpectedFailure;
        }

        /// <summary>
        /// This function validates connection to one network device.  /// </summary>
        /// <param name="info">Device connection information</param>
        /// <param name="address">IPAddress for connected device</param>
        /// <returns></returns>
        public virtual DeviceValidationStatus ValidateConnectionToNetworkDevice(DeviceInfo info,
            out string address)
        {
            // Stays null unless the device enumerator validates the device and fills it in.
            address = null;

            // Check the interface is alive or not.
            try
            {
                // Network availability is checked before the argument, so with no network even a
                // null info gives UnexpectedFailure rather than DeviceNotFound.
                if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
                {
                    if (info == null ||
                        info.ConnectionInfo == null ||
                        info.ConnectionInfo.Interface != ConnectionType.Network)
                    {
                        return DeviceValidationStatus.DeviceNotFound;
                    }

                    if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
                    {
                        // Networkでコネクションをチェック
                        return BrNetworkDeviceEnumerator.ValidateUniqueDeviceConnection(info.ConnectionInfo.IPAddress,
                            info.ConnectionInfo.NodeName, info.ConnectionInfo.AllNICMACAddresses, ref address)
                            ? DeviceValidationStatus.Validated
                            : DeviceValidationStatus.DeviceNotFound;
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }

            // Reached when no network is available or when an exception was swallowed above.
            return DeviceValidationStatus.UnexpectedFailure;
        }

        /// <summary>
        /// This function returns an instance of the singleton object.
        /// </summary>
        private static DeviceConnectionChecker CreateDeviceConnectionChecker()
        {
            if (_checker != null)
            {
                return _checker;
            }

            // If any derived class hasn't been created, return 
            // the instance of this default class
            return new DeviceConnectionChecker();
        }

        /// <summary>
        /// Please call this function first if you want to operate the singleton object. 
        /// </summary>
        /// <param name="checker">
        /// The instance of derived class of DeviceConnectionChecker. 
        /// </param>
        public static void InitializeDeviceConnectionChecker(DeviceConnectionChecker checker)
        {
            // Passing null brings back the default checker, the same as
            // TerminateDeviceConnectionChecker.
            _checker = checker;
        }

        /// <summary>
        /// Please call this function to reset singleton object to its default value for unit test
        /// </summary>
        public static void TerminateDeviceConnectionChecker()
        {
            _checker = null;
        }

        /// <summary>
        ///  USBの接続
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static DeviceValidationStatus IsUsbDeviceConnected(DeviceInfo info)
        {
            return CreateDeviceConnectionChecker().ValidateConnectionToUsbDevice(info);
        }

        /// <summary>
        ///  Networkの接続
        /// </summary>
        /// <param name="info"></param>
        /// <param name="address"></param>
        /// <returns></returns>
        public static DeviceValidationStatus IsNetworkDeviceConnected(DeviceInfo info, out string address)
        {
            return CreateDeviceConnectionChecker().ValidateConnectionToNetworkDevice(info, out address);
        }
    }
}
