/*
 * Sets up and removes a device's push-scan key events for one device context and window handle,
 * then saves the outcome in the stored device context. Register first waits on a thread-pool task
 * for the scan function to be ready, then passes PushScanSetup one setting per KeyEvent value.
 * Unregister and UpdateDeviceContextAndPushScanSetting call PushScanSetup directly. An Ok result
 * updates PushScanSettingInfo and saves the context through the application's DeviceManager.
 * BadSetting shows an error dialog on the main thread, and any other result just goes back to the
 * caller.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Device;
using Elravo.Functions.Device;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Element;
using Elravo.Libraries.Common.Device;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// ScanKeyService自体は各画面に生成されるのでImplement Singletonを利用してクラスを単一にしている
    /// そのためVMも各画面に作成される
    /// </summary>
    public class ScanKeyDialogFunction : MvxNotifyPropertyChanged
    {
        /// <summary>
        /// The instance passed in is changed in place: its PushScanSettingInfo is rewritten after a
        /// successful register or unregister, so the caller's object sees the new state.
        /// </summary>
        private DeviceContext deviceContext;
        /// <summary>
        /// The same handle is passed to every PushScanSetup call, both when setting and when
        /// removing the key events.
        /// </summary>
        private System.IntPtr windowHandle;

        public ScanKeyDialogFunction(DeviceContext deviceContext, System.IntPtr windowHandle)
        {
            this.deviceContext = deviceContext;
            this.windowHandle = windowHandle;
        }

        /// <summary>
        /// 押下イベント解除
        /// </summary>
        /// <returns></returns>
        public async Task<PushScanSettingResult> Unregister()
        {

            //押下イベント解除
            PushScanSettingResult ret =
                await new PushScanSetup().UnregisterPushScanSettings(windowHandle, CreatePushScanSettingList(), deviceContext.DeviceInfoCapability);

            // Only Ok clears and saves the stored setting, and only BadSetting shows a dialog; any
            // other result leaves the context untouched and is just returned.
            if (ret == PushScanSettingResult.Ok)
            {
                //履歴更新
                await UpdateDeviceContextAsyncForUnregister().ConfigureAwait(false);
            }
            else if (ret == PushScanSettingResult.BadSetting)
            {
                ShowPushScanSettingError();
            }
            return ret;
        }

        /// <summary>
        /// 押下イベント設定
        /// </summary>
        /// <param name="displayName">機器のホスト名</param>
        /// <returns></returns>
        public async Task<PushScanSettingResult> Register(string displayName=null)
        {
            bool scanAvaliability = false;
            // The lambda below assigns ret in both of its branches, and because the variable is
            // captured, the value set inside Task.Run is what is returned at the end.
            PushScanSettingResult ret = PushScanSettingResult.BadSetting;

            //FaCore利用のため非同期で処理
            await Task.Run(async () =>
            {

                //Scanできるか判断
                DeviceContextFunctionBase.FuncitonResult scanResult =
                    await deviceContext.GetScanFunction().WaitForReadyAsync();
                // If the scanner is not ready, PushScanSetup is never called, and the
                // connection-based error is shown instead.
                scanAvaliability = scanResult.Succeed;

                //スキャン可能の場合のみ押下イベント設定
                if (scanAvaliability)
                {
                    //押下イベント設定
                    ret = await new PushScanSetup().SetPushScanSettings(windowHandle, 
                        CreatePushScanSettingList(),deviceContext.DeviceInfoCapability, true, displayName);

                    if (ret == PushScanSettingResult.Ok)
                    {
                        //履歴更新
                        await UpdateDeviceContextAsyncForRegister().ConfigureAwait(false);
                    }
                    //押下イベント登録失敗
                    else if (ret == PushScanSettingResult.BadSetting)
                    {
                        ShowPushScanSettingError();
                    }
                }
                else
                {
                    //Scan不可
                    //エラー表示
                    InvokeOnMainThread(() =>
                    {
                        // An IPV4_NETWORK connection maps to TargetOffline and every other
                        // interface type maps to ConnectionOff, so the message depends on how the
                        // device is attached.
                        ScanError scanError = (deviceContext.DeviceInfoCapability.ConnectionInfo.Interface ==
                                ConnectionType.IPV4_NETWORK) ?
                            ScanError.TargetOffline :
                            ScanError.ConnectionOff;
                        ErrorInfo errorInfo =
                            Mvx.Resolve<IErrorMessageService>().GetErrorInfo(scanError);
                        new ErrorDialogManager().ShowError(errorInfo);
                    });
                    // The caller still receives BadSetting, but ShowPushScanSettingError is not
                    // called on this path, so only the scan error dialog appears.
                    ret = PushScanSettingResult.BadSetting;
                }
            }).ConfigureAwait(false);
            return ret;
        }

        /// <summary>
        /// 5キーのボタンイベントを持つPushScanListを作成する
        /// </summary>
        /// <returns></returns>
        private List<PushScanSetting> CreatePushScanSettingList()
        {
            List<PushScanSetting> ret = new List<PushScanSetting>();
            // Builds one setting for each value of the KeyEvent enum, so adding an enum value adds
            // a key registration; all entries carry the same fixed registration string.
            foreach (KeyEvent keyEvent in System.Enum.GetValues(typeof(KeyEvent)))
            {
                PushScanSetting pushScanSetting = new PushScanSetting()
                {
                    KeyEvent = keyEvent,
                    RegistrationInfo = "Northwind iPrint&Scan"
                };
                ret.Add(pushScanSetting);
            }
            return ret;
        }

        /// <summary>
        /// 押下イベント解除履歴更新
        /// </summary>
        /// <returns></returns>
        private async Task UpdateDeviceContextAsyncForUnregister()
        {
            // A null value records that no push-scan setting exists, and that state is then saved
            // with the rest of the context.
            deviceContext.PushScanSettingInfo = null;
            await ApplicationService.Instance.DeviceManager.
                UpdateDeviceContextAsync(deviceContext).ConfigureAwait(false);
        }

        /// <summary>
        /// 押下イベント設定履歴更新
        /// </summary>
        /// <returns></returns>
        private async Task UpdateDeviceContextAsyncForRegister()
        {
            // Starting from the existing info keeps its other fields; only the IsSetPushScan flag
            // is forced to true.
            PushScanSettingInfo.Builder pushScanSettingInfoBuilder =
                (deviceContext.PushScanSettingInfo != null)
                    ? PushScanSettingInfo.CreateBuilder(deviceContext.PushScanSettingInfo)
                    : PushScanSettingInfo.CreateBuilder();
            pushScanSettingInfoBuilder.SetIsSetPushScan(true);
            deviceContext.PushScanSettingInfo = pushScanSettingInfoBuilder.Build();
            await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(deviceContext).ConfigureAwait(false);
        }

        /// <summary>
        /// 押下イベント設定と履歴更新
        /// </summary>
        /// <param name="displayName">機器のホスト名</param>
        /// <returns></returns>
        public async Task UpdateDeviceContextAndPushScanSetting(string displayName)
        {
            //押下イベント設定
            PushScanSettingResult ret = await new PushScanSetup().SetPushScanSettings(windowHandle,
                CreatePushScanSettingList(), deviceContext.DeviceInfoCapability, true, displayName);

            // Unlike Register, there is no scan-readiness check, and the result is not returned,
            // so the caller cannot tell whether the setting succeeded.
            if (ret == PushScanSettingResult.Ok)
            {
                //履歴更新
                await UpdateDeviceContextAsyncForRegister().ConfigureAwait(false);
            }
            else if (ret == PushScanSettingResult.BadSetting)
            {
                ShowPushScanSettingError();
            }
        }

        /// <summary>
        ///  押下イベント設定エラー呼び出し
        /// </summary>
        private void ShowPushScanSettingError()
        {
            ErrorInfo errorInfo = Mvx.Resolve<IErrorMessageService>().GetPushScanSettingErrorInfo();

            // The dialog is marshalled to the UI thread because callers can reach here from a
            // thread-pool thread, for example inside Register's Task.Run after
            // ConfigureAwait(false).
            InvokeOnMainThread(() => {
                new ErrorDialogManager().ShowError(errorInfo);
            });
        }
    }
}
