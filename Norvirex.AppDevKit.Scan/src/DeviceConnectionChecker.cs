/*
 * Checks whether the device described by a DeviceInfo can be reached over USB or the network, and
 * reports one of three statuses. The static IsUsbDeviceConnected and IsNetworkDeviceConnected get
 * an instance from CreateDeviceConnectionChecker and call its virtual validator. That instance is
 * the one stored by InitializeDeviceConnectionChecker if set, otherwise a new default instance.
 * The stored instance is static and is shared by all callers until
 * TerminateDeviceConnectionChecker clears it.
 */
using System;
using System.Net.NetworkInformation;
using Norvirex.AppDevKit.Common;
using Norvirex.Connection.Network;
using Norvirex.Platform.Win32;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Validator class that detects device connection
    /// (Validation includes detecting the target device and examining if it is busy by another instance)
    /// </summary>
    internal class DeviceConnectionChecker
    {        
        public enum DeviceValidationStatus
        {
            Validated,
            DeviceNotFound,
            UnexpectedFailure,
        }

        /// <summary>
        /// Null means the static entry points build a new default checker on each call.
        /// </summary>
        private static DeviceConnectionChecker _checker = null;

        /// <summary>
        /// Protected, so instances come only from the factory or from subclasses that override the
        /// virtual validators.
        /// </summary>
        protected DeviceConnectionChecker()
        {
        }

        public virtual DeviceValidationStatus ValidateConnectionToUsbDevice(DeviceInfo info)
        {
            try
            {
                // A null info, a null ConnectionInfo or a non-USB interface gives DeviceNotFound,
                // not UnexpectedFailure.
                if (info != null &&
                    info.ConnectionInfo != null &&
                    info.ConnectionInfo.Interface == ConnectionType.USB)
                {
                    return (BrUsb.ValidateDeviceConnection(info.ConnectionInfo.VendorID, info.ConnectionInfo.ProductID, info.SerialNumber) == true) ?
                        DeviceValidationStatus.Validated : DeviceValidationStatus.DeviceNotFound;
                }
                else
                {
                    return DeviceValidationStatus.DeviceNotFound;
                }
            }
            catch (Exception)
            {}
            // Reached only when the try block threw, because both branches above return.
            return DeviceValidationStatus.UnexpectedFailure;
        }

        public virtual DeviceValidationStatus ValidateConnectionToNetworkDevice(DeviceInfo info, out string address)
        {
            // Set before the try so the out parameter has a value even when an exception is
            // swallowed.
            address = null;
            try
            {
                // If no network is available, control skips this block and the method returns
                // UnexpectedFailure, not DeviceNotFound.
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    if (info != null &&
                        info.ConnectionInfo != null &&
                        info.ConnectionInfo.Interface == ConnectionType.Network)
                    {
                        // The enumerator fills address through its own out parameter, so the
                        // caller receives whatever it wrote.
                        return (BrNetworkDeviceEnumerator.ValidateUniqueDeviceConnection(info.ConnectionInfo.IPAddress, info.ConnectionInfo.NodeName,
                            info.ConnectionInfo.AllNICMACAddresses, out address) == true) ?
                            DeviceValidationStatus.Validated : DeviceValidationStatus.DeviceNotFound;
                    }
                    else
                    {
                        return DeviceValidationStatus.DeviceNotFound;
                    }
                }
            }
            catch(Exception)
            { }
            return DeviceValidationStatus.UnexpectedFailure;
        }

        /// <summary>
        /// Factory method to create a DeviceConnectionChecker instance
        /// </summary>
        /// <returns></returns>
        private static DeviceConnectionChecker CreateDeviceConnectionChecker()
        {
            // An injected checker is reused; otherwise a fresh instance is created and not cached.
            if (_checker != null)
            {
                return _checker;
            }
            return new DeviceConnectionChecker();
        }

        /// <summary>
        /// (Just for test)
        /// Inject an implementation of this class here for a test case of validation
        /// </summary>
        /// <param name="checker"></param>
        public static void InitializeDeviceConnectionChecker(DeviceConnectionChecker checker)
        {
            _checker = checker;
        }

        /// <summary>
        /// (Just for test)
        /// Restore to default implementation
        /// </summary>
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
