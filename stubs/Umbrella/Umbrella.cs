// Plain stand-in for the vendor's firmware-update library "Umbrella" (not installed here): every operation answers NOT_INSTALLED.
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Umbrella.Common.Data.Result
{
    public enum CallbackResult
    {
        SUCCESS,
        CONTACTFAIL,
        ERROR_NOT_CONNECT,
        ERROR_INVALID_PASSWORD,
        ERROR_PERMISSION,
        ERROR_DEVICE_SERVICE,
        ERRC_SSL_DCRT_INVALID_DEVICE,
        ERRC_SSL_DCRT_NG,
        ERRC_SSL_DCRT_INVALID_SIGN,
        ERRC_MHTTP_CONNECT_ERROR,
        ERRC_FUX_NO_UPDATE_NEEDED,
        ERRC_FUX_NEWER_FIRMWARE_VERSION,
        ERRC_FUX_NOT_COMPATIBLE_SETUPDATA,
        ERRC_DR_INVALID_SETUPDATA,
        /// <summary>The stand-in's answer: the firmware-update library is not installed.</summary>
        NOT_INSTALLED,
    }

    public class DeviceResult
    {
        public string MachineId { get; set; }
        public CallbackResult Result { get; set; }
    }
}

namespace Umbrella.Common.Data.Device
{
    public enum CommunicationType { USB, BMLINKS }
    public enum DeviceMaker { BROTHER }
    public enum ModelType { PRINTER, MULTI_FUNCTION, FUNCTION }

    public class DeviceData
    {
        public string MacAddress { get; set; }
        public string Ip { get; set; }
        public CommunicationType CommunicationType { get; set; }
        public string DeviceValidationId { get; set; }
        public string Serial { get; set; }
        public DeviceMaker DeviceMaker { get; set; }
        public string ModelName { get; set; }
        public ModelType ModelType { get; set; }
        public string ProductId { get; set; }
        public string VendorId { get; set; }
        public string MachineId { get; set; }
        public string BrPhoenixAllCapabilityHexString { get; set; }
        public bool? NewFirmwareIsAvailableFlag { get; set; }
    }
}

namespace Umbrella.Common.Data.Snmp
{
    public class SnmpConfig { }
}

namespace Umbrella.Common.Data.FirmwareUpdateSetup
{
    public enum DaysOfWeek : byte { }

    public class Time
    {
        private readonly byte[] bytes;
        private Time(byte[] bytes) { this.bytes = bytes; }
        public static explicit operator Time(byte[] bytes) => new Time(bytes);
    }

    public class FirmwareUpdateSetupData
    {
        public FirmwareUpdateSetupData(object method, DaysOfWeek days, Time from, Time to) { }
    }
}

namespace Umbrella.PF.Control.FirmwareUpdateSetup
{
    using Umbrella.Common.Data.Device;
    using Umbrella.Common.Data.FirmwareUpdateSetup;
    using Umbrella.Common.Data.Result;

    public static class FirmwareUpdateSetup
    {
        public static Task<CallbackResult> UpdateAsync(DeviceData device, string password, FirmwareUpdateSetupData setup) =>
            Task.FromResult(CallbackResult.NOT_INSTALLED);
    }
}

namespace Umbrella.PF.BusinessLogic.LoadFirmware
{
    using Umbrella.Common.Data.Device;
    using Umbrella.Common.Data.Result;
    using Umbrella.Common.Data.Snmp;

    public class LoadFirmware
    {
        private static List<DeviceResult> NotInstalled(List<DeviceData> devices) =>
            devices.ConvertAll(d => new DeviceResult { MachineId = d.MachineId, Result = CallbackResult.NOT_INSTALLED });

        /// <summary>
        /// Nothing is sent to any device: progress, password, proxy, snmp, token and the other
        /// settings go unused. Each device gets one NOT_INSTALLED result with its MachineId, in the
        /// order given.
        /// </summary>
        public Task<List<DeviceResult>> DoFirmwareUpdate(Action<object> progress, List<DeviceData> devices, string password, IWebProxy proxy,
            SnmpConfig snmp, CancellationToken token, bool inspect, int parallel, object option) => Task.FromResult(NotInstalled(devices));

        /// <summary>
        /// The second item is always a new empty list, while each device still gets a NOT_INSTALLED
        /// result in the first.
        /// </summary>
        public Task<Tuple<List<DeviceResult>, List<DeviceData>>> DoCheckFirmwareUpdate(Action<object> progress, List<DeviceData> devices, IWebProxy proxy,
            SnmpConfig snmp, CancellationToken token, bool inspect, int parallel, object option) =>
            Task.FromResult(Tuple.Create(NotInstalled(devices), new List<DeviceData>()));

        public static Task<Tuple<CallbackResult, DeviceData>> UpdateFirmInfo(DeviceData device, IWebProxy proxy, SnmpConfig snmp, bool inspect) =>
            Task.FromResult(Tuple.Create(CallbackResult.NOT_INSTALLED, device));

        /// <summary>
        /// This is the one operation here that gives no NOT_INSTALLED: it returns false and the
        /// same list object it was given, unchanged.
        /// </summary>
        public static Task<Tuple<bool, List<DeviceData>>> UpdateFirmInfoForiPs(List<DeviceData> devices, IWebProxy proxy, SnmpConfig snmp, bool inspect, int parallel) =>
            Task.FromResult(Tuple.Create(false, devices));
    }
}
