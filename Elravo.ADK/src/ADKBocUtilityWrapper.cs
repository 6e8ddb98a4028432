using Elravo.ADK.Utility;
using Google.ProtocolBuffers;
using Elravo.Common.Descriptor.Device;

namespace Elravo.ADK
{
    /// <summary>
    /// BOC Utility ラッパーを扱うクラス
    /// </summary>
    public class ADKBocUtilityWrapper : IADKBocUtilityWrapper
    {
        // BocUtility
        private BocUtility bocUtility;

        /// <summary>
        /// BocUtilityのインスタンスを生成する
        /// </summary>
        public void CreateUtility()
        {
            // Each call replaces the previous utility; all three cloud calls use whichever
            // instance was created last.
            this.bocUtility = new BocUtility();
        }

        /// <summary>
        /// BOCの認証ボタンPIN情報を送信します。
        /// 処理は本メソッド完了まで結果を待ちます。
        /// </summary>
        /// <param name="devInfo">デバイス情報</param>
        /// <param name="pin">PIN情報</param>
        /// <returns>結果</returns>
        public AdkBocResult RegisterPin(DeviceInfoCapability devInfo, byte[] pin)
            => this.bocUtility.RegisterPin(devInfo, pin);

        /// <summary>
        /// BOCの対応を取得します。
        /// </summary>
        /// <param name="devInfo">デバイス情報</param>
        /// <returns>BOCサービスの対応機能</returns>
        public AdkBocSupportResult GetBocSupport(DeviceInfoCapability devInfo)
            => this.bocUtility.GetBocSupport(devInfo);

        /// <summary>
        /// BOCの状態を取得します。
        /// </summary>
        /// <param name="devInfo">デバイス情報</param>
        /// <returns>BOCサービスの状態</returns>
        public AdkBocStatusResult GetBocStatus(DeviceInfoCapability devInfo)
            => this.bocUtility.GetBocStatus(devInfo);
    }
}
