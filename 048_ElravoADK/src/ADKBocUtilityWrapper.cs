using Elravo.Common.Descriptor.Device;
using Elravo.ADK.Utility;

namespace Elravo.ADK {
    /// <summary>
    /// adk boc向けのutilityラッパー実装クラス
    /// </summary>
    public class ADKBocUtilityWrapper : IADKBocUtilityWrapper {
        /// <summary>
        /// adk boc向けのutility
        /// </summary>
        private Elravo.ADK.Utility.BocUtility bocUtility;

        /// <summary>
        /// Utility生成
        /// </summary>
        public void CreateUtility() {
            // Each call replaces the utility. The other methods dereference it, so they throw
            // NullReferenceException until this has run.
            this.bocUtility = new Elravo.ADK.Utility.BocUtility();
        }

        /// <summary>
        /// ピン送信
        /// </summary>
        /// <param name="devInfo">送信先情報</param>
        /// <param name="pin">ピン</param>
        /// <returns>送信結果</returns>
        public AdkBocResult RegisterPin(DeviceInfoCapability devInfo, byte[] pin) {
            // The ADK result is returned raw; ADKBoc converts it to the core result type.
            return this.bocUtility.RegisterPin(devInfo, pin);
        }

        /// <summary>
        /// BOCサポート状態取得
        /// </summary>
        /// <param name="devInfo">対象情報</param>
        /// <returns>BOCサポート状態取得結果</returns>
        public AdkBocSupportResult GetBocSupport(DeviceInfoCapability devInfo) {
            return bocUtility.GetBocSupport(devInfo);
        }

        /// <summary>
        /// BOC状態取得
        /// </summary>
        /// <param name="devInfo">対象情報</param>
        /// <returns>BOC状態取得結果</returns>
        public AdkBocStatusResult GetBocStatus(DeviceInfoCapability devInfo) {
            return bocUtility.GetBocStatus(devInfo);
        }
    }
}
