/*
 * Test double for FunctionsSetup: each overridden operation checks its own flag in IsTest and
 * either calls the base implementation unchanged or returns a configured outcome without touching
 * the device. ThrowException, ErrorResultBool and ErrorResultInt are shared by every stubbed
 * method, so one setting affects every method whose flag is on. Because all flags start false, a
 * fresh stub defers every call to the base class. Tests should set the flags and outcome
 * properties before calling the methods they exercise.
 */
using System;
using System.Threading.Tasks;

using Elravo.Libraries.Common.Device;
using Elravo.Common.Descriptor.Device;

namespace Elravo.Libraries.Windows.Device
{
    /// <summary>
        /// FunctionsSetupStub.cs
        /// ユーザー機能呼び出しクラスのスタブ
        /// </summary>
    public class FunctionsSetupStub : FunctionsSetup
    {
        #region フィールド要素

        /// <summary>
        /// Guards Dispose so its body, and with it base.Dispose, runs at most once however often
        /// disposal is requested.
        /// </summary>
        private bool disposed = false;

        #endregion

        #region プロパティ

        /// <summary>
        /// 例外発生を制御します
        /// </summary>
        public Exception ThrowException { get; set; }

        /// <summary>
        /// エラー結果(bool)を制御します
        /// </summary>
        public Nullable<bool> ErrorResultBool { get; set; }

        /// <summary>
        /// エラー結果(int)を制御します
        /// </summary>
        public Nullable<int> ErrorResultInt { get; set; }

        /// <summary>
        /// テスト条件
        /// </summary>
        public ExecuteTest IsTest { get; set; }

        #endregion

        #region 構築/破棄...

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <see cref="Elravo.Libraries.Windows.Device.FunctionsSetupStub"/>
        public FunctionsSetupStub() : base()
        {
            // Every stubbed method reads IsTest without a null check, so it must stay non-null.
            // Replacing it with null would make each overridden call fail before reaching either
            // branch.
            this.IsTest = new ExecuteTest();
        }
        #endregion

        #region パブリック メソッド...

        /// <summary>
        /// 初期処理
        /// </summary>
        /// <param name="deviceInfo">デバイス仕様情報</param>
        /// <seealso cref="Elravo.Common.Descriptor.Device.DeviceInfoCapability"/>
        /// <exception cref="Elravo.Libraries.Common.Device.DeviceNotFoundException">
        /// デバイスが見つからない場合
        /// </exception>
        /// <exception cref="Elravo.Libraries.Common.Device.CommandSendFailException">
        /// コマンド送信に失敗した場合
        /// </exception>
        public override void Initialize(DeviceInfoCapability deviceInfo)
        {
            // With the flag on, Initialize returns normally unless ThrowException is set, and the
            // base initialization is skipped entirely. There is no result value to configure
            // because the method is void.
            if (this.IsTest.Initialize)
            {
                if (this.ThrowException != null)
                {
                    // Throws the configured instance itself. Because Initialize is not async, the
                    // exception reaches the caller directly at call time.
                    throw this.ThrowException;
                }
            }
            else
            {
                base.Initialize(deviceInfo);
            }
        }

        /// <summary>
        /// 助走区画作成
        /// </summary>
        /// <param name="callback">進捗通知コールバック</param>
        /// <param name="wndHandle">ウィンドウハンドル</param>
        /// <param name="driverPackageFolder">ドライバパッケージフォルダ</param>
        /// <exception cref="Elravo.Libraries.Common.Device.DeviceNotFoundException">
        /// デバイスが見つからない場合
        /// </exception>
        /// <exception cref="Elravo.Libraries.Common.Device.CommandSendFailException">
        /// コマンド送信に失敗した場合
        /// </exception>
        public override async Task<int> Associate(Action<SetupStage> callback, IntPtr wndHandle, string driverPackageFolder)
        {
            // In the stub path the exception check comes first, then ErrorResultInt, then the
            // fallback of 0. For example, ErrorResultInt = 5 yields 5, and leaving it null yields
            // 0. The callback, window handle and folder are ignored, so no progress stages are
            // reported.
            if (this.IsTest.Associate)
            {
                if (this.ThrowException != null)
                {
                    // Associate is async, so this exception is stored in the returned task and
                    // surfaces when the caller awaits it, not when the method is called.
                    throw this.ThrowException;
                }
                if (this.ErrorResultInt != null)
                {
                    // The cast cannot fail because null was ruled out just above. The lambda reads
                    // the property when it runs on the thread pool, not when the check was made.
                    return await Task.Run<int>(() => { return (int)this.ErrorResultInt; });
                }
                return 0;
            }
            // With the flag off, every argument is passed to the base implementation unchanged and
            // its result is returned as is.
            return await base.Associate(callback, wndHandle, driverPackageFolder);
        }

        /// <summary>
        /// デバイス情報の更新
        /// </summary>
        /// <param name="timeoutMilliSeconds">タイムアウト時間(m秒)</param>
        /// <exception cref="Elravo.Libraries.Common.Device.DeviceNotFoundException">
        /// デバイスが見つからない場合
        /// </exception>
        /// <exception cref="Elravo.Libraries.ProtocolBuffers.DecodeFailedException">
        /// デコードに失敗した場合
        /// </exception>
        /// <exception cref="Elravo.Libraries.ProtocolBuffers.UnMatchResponseIdException">
        /// レスポンスIDのあて先IDが一致しない場合
        /// </exception>
        /// <exception cref="Elravo.Libraries.ProtocolBuffers.ReceivedCommandUnusualException">
        /// 受信したコマンドが異常な場合
        /// </exception>
        /// <exception cref="Elravo.Libraries.Common.Device.AppearError">
        /// 機器エラーが発生した場合
        /// </exception>
        public override async Task<bool> UpdateDeviceInfo(Action<SetupStage> callback, int timeoutMilliSeconds = 60000)
        {
            // Same order as Associate, but driven by ErrorResultBool: unset gives true, otherwise
            // its value, so false makes the call report false. The callback and timeout are
            // ignored in this path.
            if (this.IsTest.UpdateDeviceInfo)
            {
                if (this.ThrowException != null)
                {
                    throw this.ThrowException;
                }
                if (this.ErrorResultBool == null)
                {
                    return true;
                }
                // As with Associate, a configured exception is only observed when the returned
                // task is awaited.
                return await Task.Run<bool>(() => { return (bool)this.ErrorResultBool; });
            }
            return await base.UpdateDeviceInfo(callback, timeoutMilliSeconds);
        }

        /// <summary>
        /// 機能の利用状況確認
        /// </summary>
        /// <param name="timeoutMilliSeconds">タイムアウト時間(m秒)</param>
        /// <param name="exitRule">終了条件</param>
        /// <exception cref="Elravo.Libraries.Common.Device.DeviceNotFoundException">
        /// デバイスが見つからない場合
        /// </exception>
        /// <exception cref="Elravo.Libraries.ProtocolBuffers.DecodeFailedException">
        /// デコードに失敗した場合
        /// </exception>
        /// <exception cref="Elravo.Libraries.ProtocolBuffers.UnMatchResponseIdException">
        /// レスポンスIDのあて先IDが一致しない場合
        /// </exception>
        /// <exception cref="Elravo.Libraries.ProtocolBuffers.ReceivedCommandUnusualException">
        /// 受信したコマンドが異常な場合
        /// </exception>
        /// <exception cref="Elravo.Libraries.Common.Device.AppearError">
        /// 機器エラーが発生した場合
        /// </exception>
        public override async Task<bool> CheckAvailabilityOfFunctions(Action<SetupStage> callback, int timeoutMilliSeconds = 60000, ExitRule exitRule = ExitRule.OnlyMonitoringStart)
        {
            // Follows the same exception, then ErrorResultBool, then true order. The timeout and
            // exitRule only take effect in the base call below.
            if (this.IsTest.CheckAvailabilityOfFunctions)
            {
                if (this.ThrowException != null)
                {
                    throw this.ThrowException;
                }
                if (this.ErrorResultBool == null)
                {
                    return true;
                }
                // The same ErrorResultBool value also drives UpdateDeviceInfo, Cancel and
                // CancelMonitoring when their flags are on.
                return await Task.Run<bool>(() => { return (bool)this.ErrorResultBool; });
            }
            return await base.CheckAvailabilityOfFunctions(callback, timeoutMilliSeconds, exitRule);
        }

        /// <summary>
        /// キャンセル
        /// </summary>
        /// <param name="callback">進捗通知コールバック</param>
        /// <exception cref="Elravo.Libraries.Common.Device.DeviceNotFoundException">
        /// デバイスが見つからない場合
        /// </exception>
        /// <exception cref="Elravo.Libraries.Common.Device.CommandSendFailException">
        /// コマンド送信に失敗した場合
        /// </exception>
        public override async Task<bool> Cancel(Action<SetupStage> callback)
        {
            // Uses the same rules as the other bool operations: exception first, then
            // ErrorResultBool, then true. The callback is not invoked in the stub path.
            if (this.IsTest.Cancel)
            {
                if (this.ThrowException != null)
                {
                    throw this.ThrowException;
                }
                if (this.ErrorResultBool == null)
                {
                    return true;
                }
                return await Task.Run<bool>(() => { return (bool)this.ErrorResultBool; });
            }
            return await base.Cancel(callback);
        }

        /// <summary>
        /// 機能の監視を終了
        /// </summary>
        /// <param name="callback">進捗通知コールバック</param>
        /// <exception cref="Elravo.Libraries.Common.Device.DeviceNotFoundException">
        /// デバイスが見つからない場合
        /// </exception>
        /// <exception cref="Elravo.Libraries.Common.Device.CommandSendFailException">
        /// コマンド送信に失敗した場合
        /// </exception>
        public override async Task<bool> CancelMonitoring(Action<SetupStage> callback) 
        {
            // Follows the same pattern as Cancel. Setting both flags lets one test drive both
            // methods with one shared result or exception.
            if (this.IsTest.CancelMonitoring)
            {
                if (this.ThrowException != null)
                {
                    throw this.ThrowException;
                }
                if (this.ErrorResultBool == null)
                {
                    return true;
                }
                return await Task.Run<bool>(() => { return (bool)this.ErrorResultBool; });
            }
            return await base.CancelMonitoring(callback);
        }

        #endregion

        #region IDisposable メンバ
        /// <summary>
        /// リソースを破棄します
        /// </summary>
        /// <param name="disposing">破棄フラグ</param>
        protected override void Dispose(bool disposing)
        {
            // A repeated Dispose call stops here, so base.Dispose is never reached a second time
            // through this override.
            if (this.disposed)
            {
                return;
            }

            // The flag is set before base.Dispose runs. If the base call throws, later calls still
            // return early instead of retrying it.
            this.disposed = true;

            base.Dispose(disposing);
        }
        #endregion

        #region check test
        /// <summary>
        /// テストの実行を制御するクラスです
        /// </summary>
        public class ExecuteTest
        {
            /// <summary>
            /// テスト処理を実行するならtrue
            /// </summary>
            public bool Initialize { get; set; }

            /// <summary>
            /// テスト処理を実行するならtrue
            /// </summary>
            public bool Associate { get; set; }

            /// <summary>
            /// テスト処理を実行するならtrue
            /// </summary>
            public bool UpdateDeviceInfo { get; set; }

            /// <summary>
            /// テスト処理を実行するならtrue
            /// </summary>
            public bool CheckAvailabilityOfFunctions { get; set; }

            /// <summary>
            /// テスト処理を実行するならtrue
            /// </summary>
            public bool Cancel { get; set; }

            /// <summary>
            /// テスト処理を実行するならtrue
            /// </summary>
            public bool CancelMonitoring { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ExecuteTest()
            {
                // Every flag starts false, so each overridden method calls the base class until a
                // test turns its own flag on. Flags are independent: turning on Cancel stubs only
                // Cancel, not CancelMonitoring.
                this.Initialize = false;
                this.Associate = false;
                this.UpdateDeviceInfo = false;
                this.CheckAvailabilityOfFunctions = false;
                this.Cancel = false;
                this.CancelMonitoring = false;
            }

        }

        #endregion
    }
}
