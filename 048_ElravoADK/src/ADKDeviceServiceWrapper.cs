/*
 * Checks whether a printer is reachable by taking the network path or the non-network path, based
 * on the connection interface. The nested checker's static entry points use an instance installed
 * through InitializeDeviceConnectionChecker, or a new default instance when none is set. Their
 * virtual validate methods can therefore be replaced by a subclass. With the default instance, the
 * non-network check always returns UnexpectedFailure. The network check needs an available
 * network, network-type connection info, and a unique-device match that may report the device's
 * current address.
 */
using Norvirex.AppDevKit.Common;
using System;
using System.Diagnostics;
using System.Net.NetworkInformation;
using Norvirex.AppDevKit.Copy.Mac;
using Norvirex.Connection.Network;

namespace Elravo.ADK
{
    public class ADKDeviceServiceWrapper : IADKDeviceServiceWrapper
    {
       /// <summary>
        /// プリンタ接続状態をチェック
        /// </summary>
        /// <param name="deviceInfo">プリンタ情報</param>
        /// <param name="newAddress">新しいIPアドレス</param>
        /// <returns>true:接続確認成功</returns>
       public bool ConnectionCheck(DeviceInfo deviceInfo, out string newAddress)
       {
            DeviceConnectionChecker.DeviceValidationStatus ret;

            //ネットワーク/USBの判定
            if (deviceInfo.ConnectionInfo.Interface == ConnectionType.NetworkConnection)
            {
                // Only Validated becomes true; DeviceNotFound and UnexpectedFailure both give
                // false.
                ret = DeviceConnectionChecker.IsNetworkDeviceConnected(deviceInfo, out newAddress);
                return ret == DeviceConnectionChecker.DeviceValidationStatus.Validated;
            }

            // Any interface other than NetworkConnection reaches this path, not only USB.
            ret = DeviceConnectionChecker.IsUsbDeviceConnected(deviceInfo);
            // The out parameter must be assigned on this path, so it gets an empty string.
            newAddress = string.Empty;
            return ret == DeviceConnectionChecker.DeviceValidationStatus.Validated;
       }

        /// <summary>
        ///  デバイス接続チェッカー
        /// </summary>
       internal class DeviceConnectionChecker
        {
            /// <summary>
            /// An installed checker instance; while it is null, each static check builds a fresh
            /// default.
            /// </summary>
            private static DeviceConnectionChecker _checker;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            protected DeviceConnectionChecker()
            {
            }

            /// <summary>
            /// デバイス接続状態
            /// </summary>
            public enum DeviceValidationStatus
            {
                /// <summary>validated</summary>
                Validated,
                /// <summary>devicenotfound</summary>
                DeviceNotFound,
                /// <summary>unexpectedfailure</summary>
                UnexpectedFailure
            }

            /// <summary>
            /// usbのチェック
            /// </summary>
            /// <param name="info">プリンタ情報</param>
            /// <returns>確認結果</returns>
            public virtual DeviceValidationStatus ValidateConnectionToUsbDevice(DeviceInfo info)
            {
                // The default returns this for every input, so only an installed subclass can
                // report Validated here.
                return DeviceValidationStatus.UnexpectedFailure;
            }

            /// <summary>
            /// ネットワークのチェック
            /// </summary>
            /// <param name="info">プリンタ情報</param>
            /// <param name="address">チェック結果</param>
            /// <returns>確認結果</returns>
            public virtual DeviceValidationStatus ValidateConnectionToNetworkDevice(
                DeviceInfo info,
                out string address)
            {
                // Set first so the out parameter is assigned on every return, including no network
                // and a caught exception.
                address = null;
                try
                {
                    // With no network available, the code skips to UnexpectedFailure instead of
                    // DeviceNotFound.
                    if (NetworkInterface.GetIsNetworkAvailable())
                    {
                        // IPアドレスつまりデバイスが見つからない場合はDeviceNotFoundで返す。
                        if ((info == null) ||
                            (info.ConnectionInfo == null) ||
                            (info.ConnectionInfo.Interface !=
                             ConnectionType.NetworkConnection))
                        {
                            return DeviceValidationStatus.DeviceNotFound;
                        }

                        // Matches by IP address, node name and all NIC MAC addresses; the call
                        // writes the address it resolves into the out parameter.
                        if (BrNetworkDeviceEnumerator.ValidateUniqueDeviceConnection
                        (info.ConnectionInfo.IPAddress,
                            info.ConnectionInfo.NodeName,
                            info.ConnectionInfo.AllNICMACAddresses,
                            out address))
                        {
                            return DeviceValidationStatus.Validated;
                        }

                        return DeviceValidationStatus.DeviceNotFound;
                    }
                }
                catch (Exception e)
                {
                    // The exception is only traced; execution falls through to UnexpectedFailure.
                    Trace.WriteLine(@"Exception Generated: " + e.Message);
                    Trace.WriteLine(e.StackTrace);
                }

                return DeviceValidationStatus.UnexpectedFailure;
            }

            /// <summary>
            /// デバイスコネクションチェッカーの作成
            /// </summary>
            /// <returns>デバイスコネクションチェッカー</returns>
            private static DeviceConnectionChecker CreateDeviceConnectionChecker()
            {
                // A checker installed through InitializeDeviceConnectionChecker takes priority.
                if (_checker != null)
                {
                    return _checker;
                }
                
                // The new default is not stored, so every call without an installed checker
                // creates another one.
                return new DeviceConnectionChecker();
            }

            /// <summary>
            /// デバイスコネクションチェッカーの初期化
            /// </summary>
            /// <param name="checker">判定クラス</param>
            public static void InitializeDeviceConnectionChecker(DeviceConnectionChecker checker)
            {
                // Passing null has the same effect as TerminateDeviceConnectionChecker.
                _checker = checker;
            }

            /// <summary>
            ///  デバイスコネクションチェッカーの終了
            /// </summary>
            public static void TerminateDeviceConnectionChecker()
            {
                // Later checks go back to default instances.
                _checker = null;
            }

            /// <summary>
            /// Usb接続状態の確認
            /// </summary>
            /// <param name="info">プリンタ情報</param>
            /// <returns>確認結果</returns>
            public static DeviceValidationStatus IsUsbDeviceConnected(DeviceInfo info)
            {
                DeviceConnectionChecker deviceConnectionChecker = CreateDeviceConnectionChecker();
                // Dispatch is virtual, so an installed subclass's override runs.
                return deviceConnectionChecker.ValidateConnectionToUsbDevice(info);
            }

            /// <summary>
            /// Network状態の確認
            /// </summary>
            /// <param name="info">プリンタ情報</param>
            /// <param name="address">アドレス</param>
            /// <returns>確認結果</returns>
            public static DeviceValidationStatus IsNetworkDeviceConnected(DeviceInfo info, out string address)
            {
                DeviceConnectionChecker deviceConnectionChecker = CreateDeviceConnectionChecker();
                // The address comes from whichever checker ran, and the default sets it to null
                // unless validation writes one.
                return deviceConnectionChecker.ValidateConnectionToNetworkDevice(info, out address);
            }
        }
    }
}
