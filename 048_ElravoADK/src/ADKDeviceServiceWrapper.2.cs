/*
 * Decides whether a device is reachable by sending network-connected devices to one check and all
 * other devices to another, both on a replaceable checker. The nested checker keeps one static
 * instance, set with InitializeDeviceConnectionChecker and cleared with
 * TerminateDeviceConnectionChecker. While none is set, each check runs on a fresh base checker
 * whose methods report UnexpectedFailure, so ConnectionCheck returns false. Only the network path
 * can hand back a new address.
 */
using Norvirex.AppDevKit.Common;

namespace Elravo.ADK 
{
    /// <summary>
    /// ADKのデバイス接続設定サービスを呼び出すためのAPP用クラス
    /// </summary>
    public class ADKDeviceServiceWrapper : IADKDeviceServiceWrapper
    {
        /// <summary>
        /// 機器に対して接続チェックを行います。
        /// 機器コンパナニオン最新化確認方法PJ
        /// </summary>
        /// <param name="deviceInfo">接続チェック対象のデバイス情報オブジェクト</param>
        /// <param name="newAddress">[Out] 新たなIPアドレス</param>
        /// <returns>接続チェック成功したならTrue</returns>
        public bool ConnectionCheck(DeviceInfo deviceInfo, out string newAddress)
        {
            // Pre-set because the USB path never assigns newAddress, so it stays empty there. The
            // network path overwrites it with whatever the checker writes, which is null for the
            // base checker.
            newAddress = string.Empty;

            // Only ConnectionType.Network takes this branch; every other interface type is checked
            // as USB.
            if (deviceInfo.ConnectionInfo.Interface == ConnectionType.Network)
            {
                DeviceConnectionChecker.DeviceValidationStatus checkResult = DeviceConnectionChecker.IsNetworkDeviceConnected(deviceInfo, out newAddress);
                // Any status other than Validated, including DeviceNotFound, fails the check, and
                // newAddress keeps the value the checker wrote.
                if (checkResult != DeviceConnectionChecker.DeviceValidationStatus.Validated)
                {
                    return false;
                }
            }
            else
            {
                DeviceConnectionChecker.DeviceValidationStatus checkResult = DeviceConnectionChecker.IsUsbDeviceConnected(deviceInfo);
                if (checkResult != DeviceConnectionChecker.DeviceValidationStatus.Validated)
                {
                    return false;
                }
            }

            // Reached only when the chosen check returned Validated.
            return true;
        }

        /// <summary>
        /// 機器への接続性を確認します。
        /// </summary>
        internal class DeviceConnectionChecker
        {
            /// <summary>
            /// 機器接続チェック状態
            /// </summary>
            public enum DeviceValidationStatus
            {
                /// <summary>
                /// 接続チェック成功
                /// </summary>
                Validated,

                /// <summary>
                /// 機器が見つからない
                /// </summary>
                DeviceNotFound,

                /// <summary>
                /// 想定外エラーによる失敗
                /// </summary>
                UnexpectedFailure,
            }

            /// <summary>
            /// 機器接続チェッカーのシングルトンインスタンスを保持するフィールド
            /// </summary>
            private static DeviceConnectionChecker _checker = null;

            /// <summary>
            /// 継承ようコンストラクタ
            /// 直接のインスタンス生成はできない
            /// </summary>
            protected DeviceConnectionChecker()
            {
            }

            /// <summary>
            /// Usb機器への接続性を確認する。
            /// </summary>
            /// <param name="info">対象機器情報</param>
            /// <returns>成否判定</returns>
            public virtual DeviceValidationStatus ValidateConnectionToUsbDevice(DeviceInfo info)
            {
                // The base implementation never validates, so a USB check can succeed only with a
                // registered subclass that overrides this.
                return DeviceValidationStatus.UnexpectedFailure;
            }

            /// <summary>
            /// ネットワーク機器への接続性を確認する。
            /// </summary>
            /// <param name="info">対象機器情報</param>
            /// <param name="address">機器の問い合わせ応答してきた機器の新しいアドレス</param>
            /// <returns>成否判定</returns>
            public virtual DeviceValidationStatus ValidateConnectionToNetworkDevice(DeviceInfo info, out string address)
            {
                // The base version sets the address to null and reports failure. Without an
                // overriding subclass, a network device therefore yields false with a null
                // newAddress.
                address = null;

                return DeviceValidationStatus.UnexpectedFailure;
            } 

            /// <summary>
            /// デバイスに接続するためのインスタンスを生成します
            /// </summary>
            /// <returns>生成したコネクションマネージャ</returns>
            private static DeviceConnectionChecker CreateDeviceConnectionChecker()
            {
                // Returns the registered instance if there is one. Otherwise it builds a new base
                // checker for this call only; that checker is not stored in _checker, so later
                // calls still see no registration.
                if (_checker != null)
                {
                    return _checker;
                }

                return new ADKDeviceServiceWrapper.DeviceConnectionChecker();
            }

            /// <summary>
            /// シングルトンインスタンスへ機器接続チェッカーを登録する。
            /// </summary>
            /// <param name="checker">機器接続チェンカーのインスタンス</param>
            public static void InitializeDeviceConnectionChecker(DeviceConnectionChecker checker)
            {
                // Replaces any earlier registration; passing null behaves like
                // TerminateDeviceConnectionChecker.
                _checker = checker;
            }

            /// <summary>
            /// 機器接続チェッカーのシングルトンインスタンスをリリースする。
            /// </summary>
            public static void TerminateDeviceConnectionChecker()
            {
                // After this, checks fall back to a base checker and fail with UnexpectedFailure.
                _checker = null;
            }

            /// <summary>
            /// Usb機器への接続性を確認する。
            /// </summary>
            /// <param name="info">対象機器情報</param>
            /// <returns>成否判定</returns>
            public static DeviceValidationStatus IsUsbDeviceConnected(DeviceInfo info)
            {
                // The checker is looked up anew on each call, so registering or clearing one
                // between calls changes the next result.
                return CreateDeviceConnectionChecker().ValidateConnectionToUsbDevice(info);
            }

            /// <summary>
            /// ネットワーク機器への接続性を確認する。
            /// </summary>
            /// <param name="info">対象機器情報</param>
            /// <param name="address">機器の問い合わせ応答してきた機器の新しいアドレス</param>
            /// <returns>成否判定</returns>
            public static DeviceValidationStatus IsNetworkDeviceConnected(DeviceInfo info, out string address)
            {
                return CreateDeviceConnectionChecker().ValidateConnectionToNetworkDevice(info, out address);
            }
        }
    }
}
