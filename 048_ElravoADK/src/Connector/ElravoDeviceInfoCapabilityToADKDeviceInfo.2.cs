using System;
using System.Linq;
using Norvirex.AppDevKit.Common;
using Elravo.Common.Error;

namespace Elravo.ADK.Connector
{
    /// <summary>
    ///   RodemのデバイスインフォケーパビリティからADKのデバイスインフォに変換する
    /// </summary>
    public class ElravoDeviceInfoCapabilityToADKDeviceInfo
    {
        private readonly Elravo.Common.Descriptor.Device.DeviceInfoCapability elravoCapability;

        /// <summary>
        /// コンストラクタ。
        /// Rodemデバイスインフォケーパビリティ引数
        /// null を渡した場合は例外が発生
        /// </summary>
        public ElravoDeviceInfoCapabilityToADKDeviceInfo(Elravo.Common.Descriptor.Device.DeviceInfoCapability capability)
        {
            if (capability != null)
            {
                this.elravoCapability = capability;
            }
            else
            {
                // A null capability fails here at construction, so every later call can read
                // elravoCapability without checking it.
                throw new ElravoCoreException("ElravoDeviceInfoCapabilityToADKDeviceInfo is called with null", ElravoCoreErrorCode.ELRAVO_ADK_INVALID_PARAM);
            }
        }

        /// <summary>
        /// ADKデバイスインフォを取得する
        /// </summary>
        /// <returns>The device info.</returns>
        public DeviceInfo GetDeviceInfo()
        {
            DeviceInfo info = new DeviceInfo
            {
                ModelName = elravoCapability.ModelName,
                VendorName = elravoCapability.VendorName,
                SerialNumber = elravoCapability.SerialNumber,
            };

            // ConnectionInfo
            var converter = new ElravoDeviceConnectionInfoToADKConnectionInfo(elravoCapability.ConnectionInfo);
            // The connection info is handed over as is; how it behaves when unset depends on that
            // converter.
            info.ConnectionInfo = converter.GetDeviceConnectionInfo();

            // SupportedFunctions
            info.SupportedFunctions = (elravoCapability.SupportedFunctionsList.Select(
                list => list.Convert())).ToList<SupportFunction>();

            // 製品カテゴリ
            info.Category = GetDeviceCategory();

            // デバイスの状態 ( connect 用なのでなくてもいいみたい)
            info.State = GetDeviceState();

            // HandlesMultipleScanJobsは指定しない。 

            return info;
        }

        /// <summary>
        /// Rodemのデバイスインフォケーパビリティからデバイスステートを取得して
        /// ADKのデバイスステートに変換する
        /// </summary>
        /// <returns>ADK用のDeviceState</returns>
        private DeviceInfo.DeviceState GetDeviceState()
        {
            // ADK的にはDevexOnlineは使用しないので、エラーの時とりあえずdevex自体が存在しないことにしておく
            DeviceInfo.DeviceState deviceState = DeviceInfo.DeviceState.DevexNotExist;

            // The lookup goes backward through a table keyed by ADK state, so the first entry with
            // a matching value wins if two ADK states map to the same Elravo state. A Elravo state
            // missing from the table leaves the DevexNotExist default.
            if (ADKDeviceInfoToElravoDeviceInfoCapability.deviceStateConvertDictionary.ContainsValue(elravoCapability.DeviceState))
            {
                deviceState = ADKDeviceInfoToElravoDeviceInfoCapability.deviceStateConvertDictionary
                                                                      .First(x => x.Value == elravoCapability.DeviceState).Key;
            }
            return deviceState;
        }

        /// <summary>
        /// Rodemのデバイスインフォケーパビリティからカテゴリを取得して
        /// ADKのデバイスカテゴリに変換する
        /// </summary>
        /// <returns>ADK用のDeviceCategory</returns>
        private DeviceCategory GetDeviceCategory()
        {
            // Minus one is outside the named categories and marks a Elravo category with no entry
            // in the table; callers get this value instead of an exception.
            var category = (DeviceCategory)(-1);

            if (ADKDeviceInfoToElravoDeviceInfoCapability.deviceCategoryDictionary.ContainsValue(elravoCapability.Category))
            {
                // This is a reverse search over the ADK-keyed table, so when several keys share a
                // Elravo value the first one in enumeration order is returned.
                category = ADKDeviceInfoToElravoDeviceInfoCapability.deviceCategoryDictionary
                                                                   .First(x => x.Value == elravoCapability.Category).Key;
            }
            return category;
        }
    }
}
