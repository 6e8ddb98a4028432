/*
 * Converts Elravo device descriptions into the Umbrella library's DeviceData and converts Umbrella
 * firmware callback results into Elravo error codes. ExchangeDeviceInfoCapability2DeviceData
 * builds one DeviceData from a DeviceInfoCapability, and its list overload applies it to each
 * container in turn. FirmwareUpdateCodeUmbrellaToElravoCore looks a callback result up in a fixed
 * table. The class keeps only read-only lookups and no changing state, so its methods need no
 * particular call order.
 */
using Elravo.Common.Error;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Umbrella.Common.Data.Result;
using Umbrella.Common.Data.Device;
using Elravo.Common.Descriptor.Application;
using System.Collections.Generic;

namespace Elravo.Libraries.WinDesktop.Util
{
    /// <summary>
    /// Hold function for transform UMBRELLA's data structure in Elravo's data structure.
    /// </summary>
    public static class UmbrellaUtil
    {
        /// <summary>
        /// Text that every model name passed to Umbrella is made to begin with.
        /// </summary>
        private static readonly string Prefix = "Brother ";

        /// <summary>
        /// Exchanges the Elravo's DeviceInfoCapability to Umbrella's DeviceData.
        /// </summary>
        /// <param name="dic">The DeviceInfoCapability.</param>
        /// <returns>Umbrella's DeviceData</returns>
        public static DeviceData ExchangeDeviceInfoCapability2DeviceData(DeviceInfoCapability dic)
        {
            // Any interface other than USB is reported as BMLINKS, and the product and vendor IDs
            // are passed as their string forms.
            DeviceData deviceData = new DeviceData()
            {
                MacAddress = dic.ConnectionInfo.MacAddress,
                Ip = dic.ConnectionInfo.IpAddress,
                CommunicationType = ((dic.ConnectionInfo.Interface == ConnectionType.USB) ? CommunicationType.USB : CommunicationType.BMLINKS),
                DeviceValidationId = dic.UniqueId,
                Serial = dic.SerialNumber,
                DeviceMaker = DeviceMaker.BROTHER,
                ModelName = dic.ModelName,
                ProductId = dic.ConnectionInfo.ProductId.ToString(),
                VendorId = dic.ConnectionInfo.VendorId.ToString(),
            };

            // The prefix is added once: model name X100 becomes the prefix followed by X100, while
            // a name that already starts with the prefix stays as it is.
            if (!deviceData.ModelName.StartsWith(Prefix))
            {
                deviceData.ModelName = Prefix + dic.ModelName;
            }

            // Printer and MultiFunction get their own model types; every other category, not only
            // Scanner, becomes FUNCTION.
            if (dic.Category == DeviceInfoCapability.Types.DeviceCategory.Printer)
            {
                deviceData.ModelType = ModelType.PRINTER;
            }
            else if (dic.Category == DeviceInfoCapability.Types.DeviceCategory.MultiFunction)
            {
                deviceData.ModelType = ModelType.MULTI_FUNCTION;
            }
            else
            {
                // DeviceInfoCapability.Types.DeviceCategory.Scanner
                deviceData.ModelType = ModelType.FUNCTION;
            }

            // Capability entries are appended in a fixed order (CardFileV3, CardFileV2,
            // FreeString) to whatever value DeviceData starts with, so a device with CardFileV2
            // and FreeString gets 060101 and then 0B0101.
            if (dic.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.CardFileV3))
            {
                deviceData.BrPhoenixAllCapabilityHexString += "050101";
            }

            if (dic.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.CardFileV2))
            {
                deviceData.BrPhoenixAllCapabilityHexString += "060101";
            }

            if (dic.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.FreeString))
            {
                deviceData.BrPhoenixAllCapabilityHexString += "0B0101";
            }

            // The closing FF is appended in every case, even when none of the listed functions is
            // supported.
            deviceData.BrPhoenixAllCapabilityHexString += "FF";
            return deviceData;
        }

        /// <summary>
        /// Exchanges the Elravo's DeviceContainer to list Umbrella's DeviceData.
        /// </summary>
        /// <param name="deviceList">The DeviceContainer.</param>
        /// <returns>List of Umbrella's DeviceData</returns>
        public static List<DeviceData> ExchangeDeviceInfoCapability2DeviceData(List<DeviceContextContainer> deviceList)
        {
            // Builds one DeviceData per container from its DeviceInfo, keeping input order.
            List<DeviceData> device = new List<DeviceData>();

            deviceList.ForEach(x =>
            {
                device.Add(ExchangeDeviceInfoCapability2DeviceData(x.DeviceInfo));
            });

            return device;
        }

        /// <summary>
        /// Several Umbrella results share one Elravo code: both ERRC_FUX_NO_UPDATE_NEEDED and
        /// ERRC_FUX_NEWER_FIRMWARE_VERSION map to ELRAVO_NEWER_FIRMWARE_VERSION_EXIST.
        /// </summary>
        private static readonly Dictionary<CallbackResult, ElravoCoreErrorCode> FirmwareUpdateCodeUmbrellaToElravoCoreTable
            = new Dictionary<CallbackResult, ElravoCoreErrorCode>()
            {
                {CallbackResult.ERRC_SSL_DCRT_INVALID_DEVICE, ElravoCoreErrorCode.ELRAVO_INVALID_DEVICE_CERTIFICATE},
                {CallbackResult.ERRC_SSL_DCRT_NG, ElravoCoreErrorCode.ELRAVO_NO_DEVICE_CERTIFICATE},
                {CallbackResult.SUCCESS, ElravoCoreErrorCode.ELRAVO_OPERATION_FINISH_ABSOLUTE},
                {CallbackResult.ERRC_SSL_DCRT_INVALID_SIGN, ElravoCoreErrorCode.ELRAVO_INVALID_DEVICE_SIGNATURE},
                {CallbackResult.ERRC_MHTTP_CONNECT_ERROR, ElravoCoreErrorCode.ELRAVO_FIRMWARE_CONNECTION_ERROR},
                {CallbackResult.ERRC_FUX_NO_UPDATE_NEEDED, ElravoCoreErrorCode.ELRAVO_NEWER_FIRMWARE_VERSION_EXIST},
                {CallbackResult.ERRC_FUX_NEWER_FIRMWARE_VERSION, ElravoCoreErrorCode.ELRAVO_NEWER_FIRMWARE_VERSION_EXIST},
                {CallbackResult.ERRC_DR_INVALID_SETUPDATA, ElravoCoreErrorCode.ELRAVO_INVALID_SETUPDATA},
                {CallbackResult.ERROR_NOT_CONNECT, ElravoCoreErrorCode.ELRAVO_FIRMWARE_NO_INTERNET_CONNECTION},
                {CallbackResult.ERRC_FUX_NOT_COMPATIBLE_SETUPDATA, ElravoCoreErrorCode.ELRAVO_INCOMPATIBLE_FUX},
                {CallbackResult.ERROR_INVALID_PASSWORD, ElravoCoreErrorCode.ELRAVO_DEVICE_INVALID_PASSWORD},
                {CallbackResult.ERROR_PERMISSION, ElravoCoreErrorCode.ELRAVO_ADMINISTRATOR_PERMISSION_NONE},
            };

        /// <summary>
        /// Firmware Update Code Umbrella To ElravoCore.
        /// Exchanges the firmware update code of Umbrella to firmware update code of ElravoCore .
        /// </summary>
        /// <param name="callbackResult">CallbackResult of firmware update.</param>
        /// <returns>ElravoCoreErrorCode in case of firmware update.</returns>
        public static ElravoCoreErrorCode FirmwareUpdateCodeUmbrellaToElravoCore(CallbackResult callbackResult)
        {
            // Results missing from the table, such as ERROR_DEVICE_SERVICE, fall back to
            // ELRAVO_FIRMWARE_COMMON_ERROR.
            if (!FirmwareUpdateCodeUmbrellaToElravoCoreTable.TryGetValue(callbackResult, out ElravoCoreErrorCode errorCode))
            {
                errorCode = ElravoCoreErrorCode.ELRAVO_FIRMWARE_COMMON_ERROR;
            }

            return errorCode;
        }
    }
}
