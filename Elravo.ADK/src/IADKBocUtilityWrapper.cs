using Norvirex.AppDevKit.Common;
using Elravo.Common.Descriptor.Device;

namespace Elravo.ADK
{
    /// <summary>
    /// BOC機能に関する操作をラップしたラッパーのInterface
    /// </summary>
    public interface IADKBocUtilityWrapper
    {
        /// <summary>
        /// Builds the underlying utility instance; the other members here work through it, so call
        /// this before RegisterPin, GetBocSupport or GetBocStatus.
        /// </summary>
        void CreateUtility();

        /// <summary>
        /// PINコードをレジスタに登録する
        /// </summary>
        /// <param name="devInfo">対象デバイス情報</param>
        /// <param name="pin">PINコード</param>
        /// <returns>実行結果</returns>
        Elravo.ADK.Utility.AdkBocResult RegisterPin(DeviceInfoCapability devInfo, byte[] pin);


        /// <summary>
        /// 端末がBOC機能をサポートしているかを取得
        /// </summary>
        /// <param name="devInfo">対象デバイス情報</param>
        /// <returns>結果情報</returns>
        Elravo.ADK.Utility.AdkBocSupportResult GetBocSupport(DeviceInfoCapability devInfo);


        /// <summary>
        /// 端末のBOC機能の状態を取得する(SNMPBit参照）
        /// </summary>
        /// <param name="devInfo">対象デバイス情報</param>
        /// <returns>実行結果</returns>
        Elravo.ADK.Utility.AdkBocStatusResult GetBocStatus(DeviceInfoCapability devInfo);
    }
    
}
