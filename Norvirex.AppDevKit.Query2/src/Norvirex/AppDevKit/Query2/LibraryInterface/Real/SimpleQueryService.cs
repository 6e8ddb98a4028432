/*
 * Offers a narrow query service over a network device, a USB print queue or a WinUSB scanner:
 * firmware information, diagnosis data and setting the device clock. The static factories build
 * the ISimpleDevice, and the instance forwards each call to it unchanged. There is no QueryState
 * mapping, so device exceptions and faulted tasks reach the caller directly.
 */
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.Real;
using Norvirex.AppDevKit.Query2.Device;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.Device.Network;
using Norvirex.AppDevKit.Query2.Device.USB;
using Norvirex.AppDevKit.Query2.LibraryInterface.ETC.Diagnosis;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.Real
{
    public class SimpleQueryService : ISimpleQueryService
    {
        public static ISimpleQueryService CreateService(string destination, TimeSpan? connectionTimeout = null)
        {
            // The device is built synchronously from a client factory carrying connectionTimeout
            // and from the parsed destination address.
            var factory = new BrNetworkClientFactory(connectionTimeout);
            var addr = BrIPAddress.Create(destination);
            return new SimpleQueryService(NetworkDeviceCreater.CreateSimpleDeviceAsync(factory, addr));
        }

        public static ISimpleQueryService CreateServiceForUsbDevice(string printerName, TimeSpan? connectionTimeout = null)
        {
            return new SimpleQueryService(USBDeviceCreater.CreateSimplePrinterDevice(printerName, connectionTimeout));
        }

        /// <summary>
        /// The interface GUID comes from the caller and may be null; it is passed to the scanner
        /// creator as given.
        /// </summary>
        public static ISimpleQueryService CreateServiceForWinUsbDevice(int vid, int pid, Guid? guid = null, TimeSpan? connectionTimeout = null)
        {
            return new SimpleQueryService(USBDeviceCreater.CreateSimpleScannerDevice(vid, pid, guid, connectionTimeout));
        }

        internal SimpleQueryService(ISimpleDevice device)
        {
            this.Device = device;
        }

        public Task<FirmwareInformation> QueryFirmwareInformation(CancellationToken? token = null)
        {
            return this.Device.QueryFirmwareInformation(token);
        }
        
        public Task<DiagnosisData> QueryDiagnosisInformation(CancellationToken? token = null)
        {
            return this.Device.QueryDiagnosisInformation(token);
        }

        public void Dispose()
        {
            // There is no disposed flag here, so each call reaches the device's Dispose.
            this.Device.Dispose();
        }

        public Task<bool> SetCurrentTime(CancellationToken? token = null)
        {
            return this.Device.SetCurrentTime(token);
        }

        private ISimpleDevice Device { get; }
    }
}
