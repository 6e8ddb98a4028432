using System.Collections.Generic;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo
{
    /// <summary>
    /// Holds firmware data as received. The constructor stores its arguments unchecked, so
    /// FirmVersions may be null.
    /// </summary>
    public class FirmwareInformation
    {
        /// <summary>
        /// デバイスの製品名
        /// </summary>
        public string ModelName { get; }
        /// <summary>
        /// デバイスのCタイプ名
        /// </summary>
        public string CType { get; }
        /// <summary>
        /// デバイスのシリアル番号
        /// </summary>
        public string SerialNumber { get; }
        /// <summary>
        /// デバイスのSPEC名
        /// </summary>
        public string Spec { get; }
        /// <summary>
        /// ファームウエアのバージョン情報
        /// </summary>
        public List<FirmwareVersion> FirmVersions { get; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="modelName"></param>
        /// <param name="cType"></param>
        /// <param name="serialNumber"></param>
        /// <param name="spec"></param>
        /// <param name="firmVersions"></param>
        public FirmwareInformation(string modelName, string cType, string serialNumber, string spec,
            List<FirmwareVersion> firmVersions)
        {
            ModelName = modelName;
            CType = cType;
            SerialNumber = serialNumber;
            Spec = spec;
            FirmVersions = firmVersions;
        }

        /// <summary>
        /// The constructor does not set DeviceType, so it stays null until a caller assigns it.
        /// </summary>
        public object DeviceType { get; set; }
    }
}
