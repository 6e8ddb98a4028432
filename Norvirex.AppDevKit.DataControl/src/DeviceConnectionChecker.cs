/*
 * Checks whether a device described by DeviceInfo can be reached, through static entry points that
 * forward to a replaceable checker instance. InitializeDeviceConnectionChecker installs an
 * instance, which can be a subclass overriding the virtual validate methods, and
 * TerminateDeviceConnectionChecker removes it. With none installed, each static call builds a new
 * default checker. The default USB check always answers UnexpectedFailure. The network check asks
 * BrNetworkDeviceEnumerator to confirm a unique match for the stored IP address, node name and MAC
 * addresses.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;

using Norvirex.AppDevKit.Common;
using Norvirex.Common.Device;
using Norvirex.Connection.Network;

namespace Norvirex.AppDevKit.DataControl
{
    internal class DeviceConnectionChecker
    {
        /// <summary>
        /// Installed checker; while it is null, every static call creates a fresh default instance.
        /// </summary>
        private static DeviceConnectionChecker _checker;

        public enum DeviceValidationStatus : int
        {
            Validated       = 0,

            DeviceNotFound  = 1,
            UnexpectedFailure      = 2
        }

        protected DeviceConnectionChecker()
        {
            
        }

        public virtual DeviceValidationStatus ValidateConnectionToUsbDevice(DeviceInfo info)
        {
            return DeviceValidationStatus.UnexpectedFailure;
        }

        /// <summary>
        /// address stays null unless the enumerator sets it. Missing info, missing connection info
        /// or a non-network interface gives DeviceNotFound. No available network or any thrown
        /// exception ends in UnexpectedFailure.
        /// </summary>
        public virtual DeviceValidationStatus ValidateConnectionToNetworkDevice(DeviceInfo info, out string address)
        {
            address = null;

            try
            {
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    if (info == null || info.ConnectionInfo == null || info.ConnectionInfo.Interface != ConnectionType.NETWORK)
                    {
                        return DeviceValidationStatus.DeviceNotFound;
                    }

                    if (NetworkInterface.GetIsNetworkAvailable())
                    {
                        return BrNetworkDeviceEnumerator.ValidateUniqueDeviceConnection(info.ConnectionInfo.IPAddress, info.ConnectionInfo.NodeName, info.ConnectionInfo.AllNICMACAddresses, out address) ? DeviceValidationStatus.Validated : DeviceValidationStatus.DeviceNotFound;
                    }
                }
            }

            catch (Exception)
            {
                // do nothing
            }

            return DeviceValidationStatus.UnexpectedFailure;
        }

        /// <summary>
        /// The new default instance is not stored in _checker, so it is never reused.
        /// </summary>
        private static DeviceConnectionChecker CreateDeviceConnectionChecker()
        {
            if (_checker != null)
            {
                return _checker;
            }

            return new DeviceConnectionChecker();
        }

        public static void InitializeDeviceConnectionChecker(DeviceConnectionChecker checker)
        {
            _checker = checker;
        }

        // Call from libraryControlService only once;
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
