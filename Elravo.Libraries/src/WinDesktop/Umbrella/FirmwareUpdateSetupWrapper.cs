/*
 * Sends an automatic firmware update schedule to a device through the Umbrella library and turns
 * its result into an ElravoCoreErrorCode. UpdateAsync converts the device description with
 * UmbrellaUtil, repacks the method, days and time window of the setup into Umbrella's own data
 * type, and awaits the update call. It then maps the callback result through a switch of its own,
 * not through the lookup table in UmbrellaUtil.
 */
using Elravo.Common.Log;
using Elravo.Common.Error;
using Elravo.Common.Device;
using Elravo.Common.Descriptor.Device;
using Elravo.Libraries.Common.Umbrella;
using System.Threading.Tasks;

namespace Elravo.Libraries.WinDesktop.Umbrella
{
    /// <summary>
    /// Wrapper for FirmwareUpdateSetup.
    /// FirmwareUpdateSetup = update automatic configuration.
    /// </summary>
    public class FirmwareUpdateSetupWrapper: IFirmwareUpdateSetup
    {
        /// <summary>
        /// Update.
        /// </summary>
        /// <param name="deviceInfo">Device information.</param>
        /// <param name="devicePassword">Device Password.</param>
        /// <param name="setup">FirmwareUpdateSetup.</param>
        /// <returns>ElravoCoreErrorCode.</returns>
        public async Task<ElravoCoreErrorCode> UpdateAsync(DeviceInfoCapability deviceInfo, string devicePassword, FirmwareUpdateSetup setup)
        {
            LogOutput.LogWriteAsync(LogOutput.Event.ENTER_METHOD, LogMessage.GetStartMessage());
            // Umbrella identifies the device by its DeviceData, so the Elravo capability record is
            // converted first; the model name gains the UmbrellaUtil prefix if it lacks it.
            var umbrellaDeviceInfo = Elravo.Libraries.WinDesktop.Util.UmbrellaUtil.ExchangeDeviceInfoCapability2DeviceData(deviceInfo);

            // DaysOfWeek is passed as its byte value and both time bounds are cast through byte[],
            // so the raw day value and time bytes of the setup are carried into Umbrella's types.
            var firmwareUpdateSetupData = new global::Umbrella.Common.Data.FirmwareUpdateSetup.FirmwareUpdateSetupData(
                setup.Method,
                (global::Umbrella.Common.Data.FirmwareUpdateSetup.DaysOfWeek)(byte)setup.DaysOfWeek,
                (global::Umbrella.Common.Data.FirmwareUpdateSetup.Time)(byte[])setup.TimeFrom,
                (global::Umbrella.Common.Data.FirmwareUpdateSetup.Time)(byte[])setup.TimeTo);
            // ConfigureAwait(false) lets the continuation run on any thread, so nothing after this
            // await may rely on the caller's synchronization context.
            var umbrellaErrorCode = await global::Umbrella.PF.Control.FirmwareUpdateSetup.FirmwareUpdateSetup.UpdateAsync(umbrellaDeviceInfo, devicePassword, firmwareUpdateSetupData).ConfigureAwait(false);
            LogOutput.LogWriteAsync(LogOutput.Event.EXIT_METHOD, LogMessage.GetEndMessage());
            // Only seven callback results get a specific code; any other value ends in
            // ELRAVO_FIRMWARE_COMMON_ERROR.
            switch (umbrellaErrorCode)
            {
                case global::Umbrella.Common.Data.Result.CallbackResult.SUCCESS:
                    return ElravoCoreErrorCode.ELRAVO_OPERATION_FINISH_ABSOLUTE;
                case global::Umbrella.Common.Data.Result.CallbackResult.ERROR_DEVICE_SERVICE:
                    return ElravoCoreErrorCode.ELRAVO_DEVICE_BUSY;
                case global::Umbrella.Common.Data.Result.CallbackResult.ERRC_FUX_NO_UPDATE_NEEDED:
                    return ElravoCoreErrorCode.ELRAVO_NO_FIRMWARE_UPDATE_AVAILABLE;
                case global::Umbrella.Common.Data.Result.CallbackResult.ERRC_MHTTP_CONNECT_ERROR:
                    return ElravoCoreErrorCode.ELRAVO_FIRMWARE_CONNECTION_ERROR;
                case global::Umbrella.Common.Data.Result.CallbackResult.ERROR_NOT_CONNECT:
                    return ElravoCoreErrorCode.ELRAVO_FIRMWARE_NO_INTERNET_CONNECTION;
                case global::Umbrella.Common.Data.Result.CallbackResult.ERROR_INVALID_PASSWORD:
                    return ElravoCoreErrorCode.ELRAVO_DEVICE_INVALID_PASSWORD;
                case global::Umbrella.Common.Data.Result.CallbackResult.ERROR_PERMISSION:
                    return ElravoCoreErrorCode.ELRAVO_ADMINISTRATOR_PERMISSION_NONE;
                default:
                    return ElravoCoreErrorCode.ELRAVO_FIRMWARE_COMMON_ERROR;
            }
        }
    }
}
