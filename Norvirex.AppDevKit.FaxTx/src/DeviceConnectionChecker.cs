/*
 * Checks whether the device described by a DeviceInfo can be reached and returns a three-way
 * status instead of throwing. The static entry points IsUsbDeviceConnected and
 * IsNetworkDeviceConnected pass the call to an instance picked by CreateDeviceConnectionChecker.
 * That instance is the one registered through InitializeDeviceConnectionChecker, or a default one
 * when none is registered. The validation methods are virtual and the constructor is protected, so
 * a subclass can be installed to replace the checks. TerminateDeviceConnectionChecker clears the
 * shared static field, and later calls fall back to the default behaviour.
 */
using System;
using System.Net.NetworkInformation;
using Norvirex.AppDevKit.Common;
using Norvirex.Connection.Network;

namespace Norvirex.AppDevKit.FaxTx
{
    class DeviceConnectionChecker
    {
        public enum DeviceValidationStatus { Validated, DeviceNotFound, UnexpectedFailure };

        /// <summary>
        /// Instance registered by InitializeDeviceConnectionChecker and shared by every static
        /// call; null means the default checks are used.
        /// </summary>
        private static DeviceConnectionChecker _checker;

        protected DeviceConnectionChecker() { }

        /// <summary>
        /// The base implementation returns UnexpectedFailure for any input, so a USB device can
        /// only be reported as Validated by an override.
        /// </summary>
        public virtual DeviceValidationStatus ValidateConnectionToUsbDevice(DeviceInfo info)
        {
            return DeviceValidationStatus.UnexpectedFailure;
        }

        public virtual DeviceValidationStatus ValidateConnectionToNetworkDevice(DeviceInfo info, out string address)
        {
            // The out value stays null on every path that does not reach the network enumerator.
            address = null;
            try
            {
                // With no network available, control skips both branches and ends in
                // UnexpectedFailure rather than DeviceNotFound.
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    // A null info, missing connection info or a non-network interface gives
                    // DeviceNotFound without any probing.
                    if (info == null || info.ConnectionInfo == null || info.ConnectionInfo.Interface != ConnectionType.Network)
                    {
                        return DeviceValidationStatus.DeviceNotFound;
                    }
                    else if (NetworkInterface.GetIsNetworkAvailable())
                    {
                        // The enumerator receives the stored IP address, node name and all NIC MAC
                        // addresses and sets the out address; true maps to Validated and false to
                        // DeviceNotFound.
                        return BrNetworkDeviceEnumerator.ValidateUniqueDeviceConnection(info.ConnectionInfo.IPAddress, info.ConnectionInfo.NodeName, info.ConnectionInfo.AllNICMACAddresses, out address) ? DeviceValidationStatus.Validated : DeviceValidationStatus.DeviceNotFound;
                    }
                }
            }
            catch (Exception)
            {
                // failure due to interface or driver, etc.
                // disregard the exception and go to catch-all statement 
            }
            // Reached when the network is unavailable, when the second availability check fails,
            // or after any exception in the probe.
            return DeviceValidationStatus.UnexpectedFailure;
        }

        private static DeviceConnectionChecker CreateDeviceConnectionChecker()
        {
            // When nothing is registered, each call builds a new default instance and does not
            // store it.
            if (_checker == null) return new DeviceConnectionChecker();
            return _checker;
        }

        /// <summary>
        /// Replaces the shared instance for all later static calls, including calls made from other
        /// callers.
        /// </summary>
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
