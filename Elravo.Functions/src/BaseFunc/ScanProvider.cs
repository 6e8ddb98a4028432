/*
 * Wraps the device scan interface held in adkScan with locking, a timeout timer, cancellation,
 * error-code conversion and logging, and builds three scan flows on top of it. Scan takes an
 * app-wide lock and picks one flow. ScanNormalAsync runs a single device scan and can post-process
 * each page with image-converter auto-rotation and a digital imprint. ScanTwoinoneAsync and
 * ScanContinuousAsync call ScanNormalAsync repeatedly and wrap the caller's callbacks, either to
 * merge page pairs or to renumber pages across passes. Cancel, the timer callback and the
 * cancel-aware status callbacks coordinate through cancelRequested and cancelable under
 * cancelLockObj, and each public call leaves its outcome in the last-error state inherited from
 * ErrorBase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Elravo.Common.Base;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Common.Util;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Functions.ADK;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Common.Imprinter;

namespace Elravo.Functions.BaseFunc
{
    /// <summary>
    /// Each public operation records its outcome with SetLastErrorInfo, so callers read
    /// GetLastErrorInfo after a call. A null or Error result is paired with a specific code, for
    /// example EBS0063 when the call is refused because the scan lock is held, or EBS0051 after a
    /// cancel.
    /// </summary>
    public class ScanProvider : ErrorBase
    {
        #region メンバ変数

        /// <summary>
        /// ADK Scan I/F
        /// </summary>
        private IADKScan adkScan;

        /// <summary>
        /// キャンセルリクエスト
        /// </summary>
        private bool cancelRequested;

        /// <summary>
        /// キャンセル可能な状態か
        /// </summary>
        private bool cancelable;

        /// <summary>
        /// Alive時間をカウントするタイマー
        /// </summary>
        private PCLTimer pclTimer;

        /// <summary>
        /// DeviceInfoCapability(for imprinter setting)
        /// </summary>
        private DeviceInfoCapability deviceInfoCapability;

        /// <summary>
        /// MergeImage I/F
        /// </summary>
        private IMergeImage mergeImage;

        /// <summary>
        /// 破棄済みか
        /// </summary>
        private bool disposed;

        /// <summary>
        /// 読み込み処理の排他
        /// </summary>
        private TryLockSemaphore scanLockObj = new TryLockSemaphore(1);

        /// <summary>
        /// 2in1スキャンの制御に使用するロック
        /// </summary>
        private TryLockSemaphore scanTwoinOneLockObj = new TryLockSemaphore(1);

        /// <summary>
        /// キャンセルリクエスト保護用のロック
        /// </summary>
        private object cancelLockObj = new object();
        #endregion

        #region 定義とコンストラクタ

        /// <summary>
        /// スキャン完了後の原稿セット状態
        /// </summary>
        public enum ScanAdfState
        {
            /// <summary>
            /// 通信エラー
            /// </summary>
            ConnectionError,
            /// <summary>
            /// 装置エラー
            /// </summary>
            DeviceError,
            /// <summary>
            /// 原稿あり
            /// </summary>
            Exists,
            /// <summary>
            /// 原稿なし
            /// </summary>
            NotExists,
            /// <summary>
            /// ADFなし
            /// </summary>
            NoADF,
            /// <summary>
            /// Canceled
            /// </summary>
            Cancel,
            /// <summary>
            /// 原稿自動判定不可(ADK4.2)
            /// </summary>
            NonSeparableMode,
            /// <summary>
            /// The members above take the values 0 to 6 implicitly, so these explicit values
            /// continue the sequence without a gap. None of these three has an entry in
            /// adfStateConvertDictionary, so CheckDocumentExistence never produces them from a
            /// device reply.
            /// </summary>
            FEEDER_SLIP_NEAR_EMPTY = 7,
            Jam = 8,
            ScanAdfStateBusy = 9,
        }

        /// <summary>
        /// 原稿セット状態の応答値とスキャン結果の応答値のマッピング
        /// </summary>
        private static readonly Dictionary<ADKScanAdfState, ScanAdfState> adfStateConvertDictionary
            = new Dictionary<ADKScanAdfState, ScanAdfState>()
        {
            { ADKScanAdfState.ConnectionError, ScanAdfState.ConnectionError },
            { ADKScanAdfState.DeviceError, ScanAdfState.DeviceError },
            { ADKScanAdfState.Exists, ScanAdfState.Exists },
            { ADKScanAdfState.NotExists, ScanAdfState.NotExists },
            { ADKScanAdfState.NoADF, ScanAdfState.NoADF },
            { ADKScanAdfState.Cancel, ScanAdfState.Cancel },
            { ADKScanAdfState.NonSeparableMode, ScanAdfState.NonSeparableMode },
        };

        #endregion
        #region プロパティ

        /// <summary>
        /// ファンクションコード取得
        /// </summary>
        protected override FunctionCode FunctionCode
        { get { return FunctionCode.SGC; } }

        #endregion

        #region コンストラクタ/デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceInfo">スキャン機能を保有するデバイス情報</param>
        /// <param name="capabilities">前回取得したCapability</param>
        public ScanProvider(DeviceInfoCapability deviceInfo, ScanCapability capabilities = null)
        {
            // A failure here leaves the later fields unassigned. The constructor does not throw;
            // it records the converted error and logs it, so callers must check GetLastErrorInfo
            // after construction before using the provider.
            try
            {
                this.adkScan = RDI.Resolve<IADKScan>();
                // The device info and any earlier capability are handed to the scan interface
                // before anything else is stored, so an exception from SetDeviceInfo also leaves
                // deviceInfoCapability and mergeImage unassigned.
                this.adkScan.SetDeviceInfo(deviceInfo, capabilities);
                // The stored copy is read later only by GetScanCapability, to decide whether image
                // quality functions are trimmed.
                this.deviceInfoCapability = deviceInfo;
                this.mergeImage = RDI.Resolve<IMergeImage>();
            }
            catch (Exception ex)
            {
                this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(
                    ex, this.FunctionCode));
                // Wait() is used because a constructor cannot await, so the log write finishes
                // before the constructor returns.
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0003,
                    "ScanProvider.Constructor Exception", LogOutput.TypeCritical,
                    this.GetLastErrorInfo(), null).Wait();
            }
        }
        #endregion

        #region スキャン関連

        /// <summary>
        /// スキャン開始処理
        /// </summary>
        /// <param name="param">スキャンプロバイダに渡すパラメータ</param>
        /// <param name="scanCapability">Capability情報</param>
        /// <param name="statusCallback">StatusCallback</param>
        /// <param name="resultCallback">ResultCallback</param>
        /// <param name="progressCallback">ProgressCallback</param>
        /// <param name="waitTimeCallback">WaitTimeCallback。ADK4.1の自動給紙時処理で呼ばれる</param>
        /// <param name="twoinoneCallback">2to1読み込みのコールバック</param>
        /// <param name="continuousScanCallback">自動再開のコールバック</param>
        /// <param name="imprinterAfterSeparation">原稿分離処理後にイメージプリンタを適用するかしないか</param>
        /// <returns>戻り値</returns>
        public async Task<ScanResult> Scan(ScanProviderParam param, ScanCapability scanCapability, Action<BaseFuncStatus> statusCallback,
                                            Action<ScanCallbackResult> resultCallback, Action<ScanCallbackPageProgress> progressCallback = null,
                                            Action<ushort> waitTimeCallback = null, Func<int, bool, List<int>, bool> twoinoneCallback = null,
                                            Func<List<int>, bool> continuousScanCallback = null, bool imprinterAfterSeparation = false)
        {
            // The lock is released in finally only when it was taken here. The rejection path
            // below sets EBS0063 and returns without taking it.
            var appWideLocked = false;
            try
            {
                // 動作中であれば処理拒否
                appWideLocked = scanLockObj.TryAppWideLock();
                // A failed app-wide lock means another call currently holds it, for example a
                // running Scan. The call is refused with an empty path list and no push-scan info,
                // and the finally block still writes the end log, because the return passes
                // through it.
                if (!appWideLocked)
                {
                    SetLastErrorInfo(ElravoCoreErrorCode.EBS0063);
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0006,
                       "ScanProvider.Scan ProhibitOperation", LogOutput.TypeCritical, GetLastErrorInfo(), null).ConfigureAwait(false);
                    return new ScanResult(BaseFuncState.Error, new List<string>(), GetLastErrorInfo(), null);
                }

                // フロー開始のログ
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0004,
                    "ScanProvider.Scan Start", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(param)).ConfigureAwait(false);

                // The branch order matters. 2in1 is chosen only when its callback is given and
                // neither continuous nor plastic card mode is set. Continuous scanning needs
                // manual resume timing and its own callback. Every other combination, including a
                // 2in1 or continuous request made without a callback, falls through to a single
                // normal scan.
                ScanResult result;

                // 2in1
                if (twoinoneCallback != null
                    && param.ScanParam.ScanAdvancedSettings.ElravoTwoinoneFlag && !(param.ScanParam.ScanAdvancedSettings.ContinuousScanFlag || param.ScanParam.ScanAdvancedSettings.PlasticCardFlag))
                {
                    // imprinterAfterSeparation is passed on, so a caller that imprints after its
                    // own separation step stops imprinting from happening here.
                    result = await ScanTwoinoneAsync(param, scanCapability, statusCallback, resultCallback, progressCallback, twoinoneCallback, imprinterAfterSeparation).ConfigureAwait(false);
                }
                // 連続読み込み
                else if (param.ScanParam.ScanAdvancedSettings.ContinuousScanFlag && !param.ScanParam.ScanAdvancedSettings.ContinuousScanResumeTimingIsAuto
                         && continuousScanCallback != null)
                {
                    // Neither waitTimeCallback nor imprinterAfterSeparation is passed on this
                    // path. As a result, continuous scans never report remaining wait time, and
                    // the imprint decision is made afresh for each pass.
                    result = await ScanContinuousAsync(param, scanCapability, statusCallback, resultCallback, progressCallback, continuousScanCallback).ConfigureAwait(false);
                }
                // 2in1機能も連続読み込み機能も有効でない場合
                else
                {
                    // The final false means the scan is not part of a 2in1 run, so ScanNormalAsync
                    // imprints pages itself when the settings ask for it and
                    // imprinterAfterSeparation is false.
                    result = await ScanNormalAsync(param, scanCapability, statusCallback, resultCallback, progressCallback, waitTimeCallback, imprinterAfterSeparation, false).ConfigureAwait(false);
                }

                return result;
            }
            finally
            {
                // ロックを取得できた場合のみ解放する
                if (appWideLocked)
                {
                    // AppWideRelease pairs only with the TryAppWideLock above. The TryLock/Release
                    // pair used inside ScanNormalAsync is a separate acquisition and is released
                    // there.
                    scanLockObj.AppWideRelease();
                }

                // フロー終了のログ
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0005, "ScanProvider.Scan End", LogOutput.TypeMethodTrace, null,
                    LogOutput.ObjectContainer(param, GetLastErrorInfo())).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// 通常時の処理
        /// </summary>
        private async Task<ScanResult> ScanNormalAsync(ScanProviderParam param, ScanCapability scanCapability, Action<BaseFuncStatus> statusCallback,
                                            Action<ScanCallbackResult> resultCallback, Action<ScanCallbackPageProgress> progressCallback,
                                            Action<ushort> waitTimeCallback, bool imprinterAfterSeparation = false, bool imprinterAfter2In1 = false)
        {
            // cancelable is raised before the scan lock is tried and lowered in the finally block,
            // so Cancel can act only between these two points.
            this.cancelable = true;
            ScanResult result = null;
            List<string> pathList = new List<string>();
            // timeoutFlg is written by the timer callback and read by the device callbacks. Once
            // it is set, all later status and progress events from the device are dropped.
            var timeoutFlg = false;
            var needRotateByImageConverter = false;
            var needExecuteDigitalImprinter = false;
            // targetPageIndex is the 1-based page that receives the imprint when only the first
            // page is imprinted. Blank pages push it forward.
            var targetPageIndex = 1;
            var lockTaken = false;

            try
            {
                // If TryLock fails, nothing is prepared or scanned, and the else branch below
                // returns EBS0063 with an empty path list.
                lockTaken = this.scanLockObj.TryLock();
                if (lockTaken)
                {
                    try
                    {
                        // All converter-related choices are made once here, before scanning.
                        // Without a registered IImageConverter, neither converter rotation nor the
                        // digital imprinter runs, even when the parameters request them.
                        if (RDI.IsRegistered<IImageConverter>())
                        {
                            var imagePackage = await RDI.Resolve<IImageConverter>().GetCapability().ConfigureAwait(false);
                            // param is a by-value parameter, so reassigning it to the rebuilt
                            // object changes only this call's view. Each pass of a 2in1 or
                            // continuous loop rebuilds it again from the settings the loop passes
                            // in.
                            var builder = param.ToBuilder();
                            builder.SetApplicationName("IPRINT_SCAN");
                            param = builder.Build();

                            // When the converter can rotate, auto-rotate is switched off in the
                            // parameters sent to the scanner. Rotation is then done per page by
                            // the converter in the progress callback, not by the device.
                            if (param.ScanParam.HasScanAdvancedSettings && param.ScanParam.ScanAdvancedSettings.AutoRotate
                                && imagePackage?.IsAutoRotateSupported == true)
                            {
                                needRotateByImageConverter = true;
                                var builder2 = param.ToBuilder();
                                builder2.SetScanParam(param.ScanParam.ToBuilder()
                                                           .SetScanAdvancedSettings(param.ScanParam.ScanAdvancedSettings.ToBuilder().SetAutoRotate(false).Build())
                                                           .Build());
                                param = builder2.Build();
                            }

                            // Per-page imprinting is chosen only outside a 2in1 run and only when
                            // the caller does not imprint after separation. A 2in1 run imprints
                            // the merged images itself instead.
                            if (param.ScanParam.HasScanAdvancedSettings && param.ScanParam.ScanAdvancedSettings.Imprinter
                                && !imprinterAfterSeparation && !imprinterAfter2In1)
                            {
                                needExecuteDigitalImprinter = true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error is reported to statusCallback as an Error status and then
                        // rethrown. The outer catch converts it again, builds the Error result and
                        // logs it, and the device scan is never started.
                        this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(
                            ex, this.FunctionCode));
                        var errorStatus = new BaseFuncStatus(this.GetLastErrorInfo(), BaseFuncState.Error);
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0012, "ScanProvider.Scan StatusCallback", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(errorStatus)).Wait();
                        statusCallback(errorStatus);
                        throw;
                    }

                    #region スキャン実行

                    ADKScanResult adkScanResult;
                    // The status and progress callbacks below call Reset on this timer, so its
                    // callback is the timeout path. The using block disposes the timer once
                    // StartScan returns, whichever way the callbacks left it.
                    using (this.pclTimer = new PCLTimer(param.ScanParam.TimeOut, () =>
                    {
                        // timeoutFlg is set before Cancel, so the interrupt reported after the
                        // forced abort is ignored by the device callbacks. SetLastErrorInfo runs
                        // after Cancel, so EDA0809 replaces any EBS0051 that Cancel records.
                        timeoutFlg = true;

                        // タイムアウトしていると判定してキャンセルする
                        this.Cancel();

                        // 装置無応答エラーを通知する
                        var scanErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.EDA0809, null);
                        var status = new BaseFuncStatus(scanErrorInfo, BaseFuncState.Error);
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0012, "ScanProvider.Scan StatusCallback", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(status)).Wait();
                        this.SetLastErrorInfo(scanErrorInfo);
                        statusCallback(status);
                    }))
                    {
                        // StartScan takes four callbacks in this order: status, finished page,
                        // in-page progress and remaining wait time.
                        adkScanResult = await this.adkScan.StartScan(param,
                            state =>
                            {
                                //
                                // Status callback
                                //
                                // すでにoperation timeを超えており、強制的にCancel()した場合は
                                // 強制的にinterruptのみコールバックされるので無視する
                                if (timeoutFlg)
                                {
                                    return;
                                }

                                if (this.pclTimer != null)
                                {
                                    // A finished or failed scan disposes the timer so it cannot
                                    // fire after the end. Any other status restarts the countdown.
                                    if (state.State == BaseFuncState.Finished || state.State == BaseFuncState.Error)
                                    {
                                        // 終了またはエラーの場合はタイマーを破棄し、それ以外の場合はリセットする
                                        this.pclTimer.Dispose();
                                    }
                                    else
                                    {
                                        this.pclTimer.Reset();
                                    }
                                }

                                var scanStatus = new BaseFuncStatus(state.ErrorInfo, state.State);
                                LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0012, "ScanProvider.Scan StatusCallback", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(scanStatus)).Wait();
                                statusCallback(scanStatus);
                            },
                            progress =>
                            {
                                //
                                // Progress callback
                                //
                                // すでにoperation timeを超えており、強制的にCancel()した場合は
                                // 強制的にinterruptのみコールバックされるので無視する
                                if (timeoutFlg)
                                {
                                    return;
                                }

                                if (this.pclTimer != null)
                                {
                                    // A delivered page also restarts the countdown.
                                    this.pclTimer.Reset();
                                }

                                ScanCallbackResult scanCallbackResult;

                                // Rotation is started on the page's file before the page is
                                // reported, and the same ImagePath is reported afterwards. If
                                // rotation fails, the failure is only logged and the page is still
                                // imprinted and reported.
                                if (needRotateByImageConverter)
                                {
                                    // ImageConverterで回転する場合
                                    try
                                    {
                                        if (RDI.IsRegistered<IImageConverter>())
                                        {
                                            var converter = RDI.Resolve<IImageConverter>();
                                            var OrgFiles = new List<string>();
                                            OrgFiles.Add(progress.ImagePath);

                                            var LanguageList = new List<string>();
                                            if (param.ScanParam.HasScanAdvancedSettings)
                                            {
                                                foreach (var lan in param.ScanParam.ScanAdvancedSettings.AutoRotateLanguagesList)
                                                {
                                                    LanguageList.Add(lan);
                                                }
                                            }
                                            // Wait() blocks this device callback, so imprinting
                                            // and reporting this page start only after rotation
                                            // has finished. The callback passed to AutoRotateFiles
                                            // ignores its argument.
                                            converter.AutoRotateFiles(OrgFiles, LanguageList, (file) => { }).Wait();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0003,
                                            "Autorotation is failed", LogOutput.TypeCritical, null,
                                            LogOutput.ObjectContainer(ex)).Wait();
                                    }
                                }

                                if (needExecuteDigitalImprinter)
                                {
                                    // With FIRST_PAGE_ONLY, a blank page that is the current
                                    // target moves the target on, so the imprint lands on the
                                    // first non-blank page. For example, with pages indexed 1, 2
                                    // and 3 where pages 1 and 2 are blank, targetPageIndex goes
                                    // from 1 to 2 to 3, and page 3 is imprinted. Under ALL_PAGES,
                                    // blank pages take this branch too and are never imprinted.
                                    if (progress.IsBlankPage)
                                    {
                                        if (param.ScanParam.ScanAdvancedSettings.ImprinterPrintPage == ScanAdvancedOption.Types.PrintPage.FIRST_PAGE_ONLY
                                            && targetPageIndex == progress.PageIndex)
                                        {
                                            // 対象ページが空白ページの場合は次のページを対象にする
                                            targetPageIndex++;
                                        }
                                    }
                                    else if ((param.ScanParam.ScanAdvancedSettings.ImprinterPrintPage == ScanAdvancedOption.Types.PrintPage.FIRST_PAGE_ONLY
                                                && targetPageIndex == progress.PageIndex)
                                            || param.ScanParam.ScanAdvancedSettings.ImprinterPrintPage == ScanAdvancedOption.Types.PrintPage.ALL_PAGES)
                                    {
                                        // GetParam and GetImprinterText receive the same settings,
                                        // recognition results and page index. The converter
                                        // imprints only when the text is non-empty, and any
                                        // failure is logged without stopping the scan or dropping
                                        // the page.
                                        try
                                        {
                                            var imprinterSetting = ImprinterSetting.CreateImprinterSetting(param.ScanParam);
                                            var imprinterParam = imprinterSetting.GetParam(param.ScanParam.ScanAdvancedSettings, progress.BarcodeList,
                                                                                  progress.BarcodeResultList, progress.ZonalOCRResultList, progress.PageIndex);
                                            // 表示する文字列がある場合は以下を実行
                                            var imprinterText = imprinterSetting.GetImprinterText(param.ScanParam.ScanAdvancedSettings, progress.BarcodeList,
                                                                                                  progress.BarcodeResultList, progress.ZonalOCRResultList, progress.PageIndex);
                                            if (!string.IsNullOrEmpty(imprinterText) && RDI.IsRegistered<IImageConverter>())
                                            {
                                                // 読み取った画像に文字列を印字する
                                                RDI.Resolve<IImageConverter>().DigitalImprinter(progress.ImagePath, imprinterParam).Wait();
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0003,
                                                "DigitalImprinter is failed", LogOutput.TypeCritical, null,
                                                LogOutput.ObjectContainer(ex)).Wait();
                                        }
                                    }
                                }

                                // The sixth argument is false for every page reported from here.
                                // The 2in1 flow sets it to true only for its trailing unpaired
                                // page.
                                scanCallbackResult = new ScanCallbackResult(progress.PageIndex, progress.ImagePath, progress.Count,
                                                                            progress.IsBlankPage, progress.PushScanInformation, false, progress.ImageColorDepth,
                                                                            progress.BarcodeList, progress.BarcodeResultList, progress.ZonalOCRResultList);

                                LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0012, "ScanProvider.Scan ProgressCallback", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(scanCallbackResult)).Wait();
                                resultCallback(scanCallbackResult);
                                // pathList collects pages reported so far. It is returned only on
                                // the error paths below; a scan that completes returns the
                                // device's own imagePathList instead.
                                pathList.Add(progress.ImagePath);
                            },
                            pageProgress =>
                            {
                                // In-page progress and remaining wait time leave the timeout timer
                                // untouched; only status events and finished pages reset it. The
                                // caller's object is a new instance carrying just PageIndex and
                                // Progress.
                                if (progressCallback != null)
                                {
                                    ScanCallbackPageProgress pageProgressCallbackResult;

                                    pageProgressCallbackResult = new ScanCallbackPageProgress { PageIndex = pageProgress.PageIndex, Progress = pageProgress.Progress };
                                    progressCallback(pageProgressCallbackResult);
                                }
                            },
                            remainingWaitTime =>
                            {
                                waitTimeCallback?.Invoke(remainingWaitTime);
                            }).ConfigureAwait(false);
                    }

                    // When the timer has not fired, the result takes the device's state. On a
                    // timeout the state is forced to Error, and the error stays the EDA0809 set in
                    // the timer callback, while the device's image paths and push-scan info are
                    // still returned.
                    if (!timeoutFlg)
                    {
                        // エラー情報がある場合は必要に応じて変換して設定する
                        if (adkScanResult.ADKScanStatus.ErrorInfo != null)
                        {
                            // When the device returns no error info, the last error keeps whatever
                            // it held before, for example EBS0051 from a Cancel.
                            this.SetLastErrorInfo(this.ConvertElravoErrorInfoIfNeeded(adkScanResult.ADKScanStatus.ErrorInfo, scanCapability));
                        }

                        result = new ScanResult(adkScanResult.State, adkScanResult.imagePathList, GetLastErrorInfo(), adkScanResult.ADKScanStatus.PushScanInformation);
                    }
                    else
                    {
                        // timeoutが発生してcancelした場合はErrorとして装置無応答を通知
                        result = new ScanResult(BaseFuncState.Error, adkScanResult.imagePathList, this.GetLastErrorInfo(), adkScanResult.ADKScanStatus.PushScanInformation);
                    }
                    #endregion
                }
                else
                {
                    // Reached when the operation lock could not be taken. No callback is invoked
                    // and the scan never starts.
                    this.SetLastErrorInfo(ElravoCoreErrorCode.EBS0063);
                    result = new ScanResult(BaseFuncState.Error, pathList, this.GetLastErrorInfo(), null);
                }
            }
            catch (Exception ex)
            {
                // Catches exceptions from StartScan and from the rethrown preparation error. Pages
                // already reported stay in the returned path list.
                this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(
                    ex, this.FunctionCode));

                result = new ScanResult(BaseFuncState.Error, pathList, this.GetLastErrorInfo(), null);
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0003, "ScanProvider.Scan Exception", LogOutput.TypeCritical, this.GetLastErrorInfo(),
                    LogOutput.ObjectContainer(result)).Wait();
            }
            finally
            {
                // cancelRequested is cleared on every exit, so the next pass of a 2in1 or
                // continuous loop starts without a pending cancel. Clearing it, releasing the lock
                // and lowering cancelable all happen under cancelLockObj, so Cancel sees either
                // the running state or the finished state, never a mix.
                lock (this.cancelLockObj)
                {
                    this.cancelRequested = false;
                    if (lockTaken)
                    {
                        this.scanLockObj.Release();
                    }

                    this.cancelable = false;
                }
            }

            // The end log runs after the finally block, with the result from whichever path
            // produced it.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0005, "ScanProvider.Scan End", LogOutput.TypeMethodTrace, this.GetLastErrorInfo(),
                LogOutput.ObjectContainer(result)).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// 2in1実行
        /// </summary>
        private async Task<ScanResult> ScanTwoinoneAsync(ScanProviderParam param, ScanCapability scanCapability, Action<BaseFuncStatus> statusCallback,
                                            Action<ScanCallbackResult> resultCallback, Action<ScanCallbackPageProgress> progressCallback,
                                            Func<int, bool, List<int>, bool> twoinoneCallback, bool imprinterAfterSeparation = false)
        {
            // Pages from each ScanNormalAsync pass are paired. The first non-blank page is held,
            // the next non-blank page is merged with it, and the merged image is reported as one
            // page. Blank pages are skipped, and only their scanner page indices are recorded. The
            // held page and the counters live across passes, so a pair may span two passes.
            ScanResult result = null;
            List<string> pathList = new List<string>();

            try
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0013, "ScanProvider.ScanTwoinoneAsync",
                    LogOutput.TypeCritical, this.GetLastErrorInfo(), null).ConfigureAwait(false);

                // Once any merge returns null, isMergeError stays true for the rest of the run.
                var isMergeError = false;
                // countMergedPage counts merged pages reported so far, so the next merged page is
                // numbered countMergedPage + 1.
                var countMergedPage = 0;
                string firstOfTwoFilePath = null;
                var firstOfTwoFileColorDepth = 0;
                var blankPageIndices = new List<int>();
                var needExecuteDigitalImprinter = false;
                ElravoPushScanInfo elravoPushScanInfo = null;

                // The imprint is applied to merged images, which is why ScanNormalAsync is called
                // with its 2in1 flag set and does not imprint single pages.
                if (param.ScanParam.HasScanAdvancedSettings && param.ScanParam.ScanAdvancedSettings.Imprinter
                    && !imprinterAfterSeparation)
                {
                    needExecuteDigitalImprinter = true;
                }

                // While a cancel is pending, each status from the inner scan is replaced with an
                // EBS0051 Error status. The check runs under cancelLockObj, so it agrees with
                // Cancel and with ScanNormalAsync's teardown, which clears cancelRequested at the
                // end of each pass.
                Action<BaseFuncStatus> cancelAwareStatusCallback = (sc) =>
                {
                    lock (this.cancelLockObj)
                    {
                        if (this.cancelRequested)
                        {
                            //キャンセルエラーを通知する
                            statusCallback(new BaseFuncStatus(new ElravoErrorInfo(
                                ElravoCoreErrorCode.EBS0051, null), BaseFuncState.Error));
                            return;
                        }

                        statusCallback(sc);

                    }
                };

                Action<ScanCallbackResult> pairMergingResultCallback = (scanCallbackResult) =>
                {
                    if (!scanCallbackResult.IsBlankPage)
                    {
                        // A null or empty held path means no page is waiting, so this page is held
                        // along with its color depth and push-scan info.
                        if (string.IsNullOrEmpty(firstOfTwoFilePath))
                        {
                            firstOfTwoFilePath = scanCallbackResult.ImagePath;
                            firstOfTwoFileColorDepth = scanCallbackResult.ImageColorDepth;
                            elravoPushScanInfo = scanCallbackResult.PushScanInformation;
                        }
                        else
                        {
                            // Only the horizontal resolution is passed to the merge. For example,
                            // non-blank scanner pages 1, 2, 3 and 4 become merged pages 1 (from 1
                            // and 2) and 2 (from 3 and 4). If page 3 is blank instead, pages 4 and
                            // 5 form the second pair.
                            var mergedImagePath = this.MergeImage(
                                    param.ScanParam.ScanAdvancedSettings.ElravoTwoinoneMethod,
                                    param.ScanParam.Resolution.Xdpi, firstOfTwoFilePath,
                                    firstOfTwoFileColorDepth, scanCallbackResult.ImagePath, scanCallbackResult.ImageColorDepth
                                );

                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0013, "Merge image is called ", LogOutput.TypeMethodTrace, this.GetLastErrorInfo(),
                                LogOutput.ObjectContainer(result, firstOfTwoFilePath, scanCallbackResult, mergedImagePath)).Wait();

                            // A null path from MergeImage counts as a merge failure. The pair is
                            // dropped, nothing is reported, and countMergedPage does not advance.
                            if (mergedImagePath != null)
                            {
                                if (needExecuteDigitalImprinter)
                                {
                                    // With FIRST_PAGE_ONLY, only the first merged page
                                    // (countMergedPage still 0) gets the imprint. The page number
                                    // given to the imprinter is countMergedPage + 1, the number
                                    // this page is reported with below. The recognition results
                                    // come only from the second page of the pair.
                                    if ((param.ScanParam.ScanAdvancedSettings.ImprinterPrintPage == ScanAdvancedOption.Types.PrintPage.FIRST_PAGE_ONLY
                                             && countMergedPage == 0)
                                        || param.ScanParam.ScanAdvancedSettings.ImprinterPrintPage == ScanAdvancedOption.Types.PrintPage.ALL_PAGES)
                                    {
                                        try
                                        {
                                            var imprinterSetting = ImprinterSetting.CreateImprinterSetting(param.ScanParam);
                                            var imprinterParam = imprinterSetting.GetParam(param.ScanParam.ScanAdvancedSettings, scanCallbackResult.BarcodeList,
                                                                                  scanCallbackResult.BarcodeResultList, scanCallbackResult.ZonalOcrResultList, countMergedPage + 1);
                                            // 表示する文字列がある場合は以下を実行
                                            var imprinterText = imprinterSetting.GetImprinterText(param.ScanParam.ScanAdvancedSettings, scanCallbackResult.BarcodeList,
                                                                                                  scanCallbackResult.BarcodeResultList, scanCallbackResult.ZonalOcrResultList, countMergedPage + 1);
                                            if (!string.IsNullOrEmpty(imprinterText) && RDI.IsRegistered<IImageConverter>())
                                            {
                                                // 結合した画像に文字列を印字する
                                                RDI.Resolve<IImageConverter>().DigitalImprinter(mergedImagePath, imprinterParam).Wait();
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0003,
                                                "DigitalImprinter is failed", LogOutput.TypeCritical, null,
                                                LogOutput.ObjectContainer(ex)).Wait();
                                        }
                                    }
                                }

                                pathList.Add(mergedImagePath);
                                countMergedPage++;
                                // The merged page takes the larger color depth of its two halves,
                                // so depths of 8 and 24 give 24. Its page index and count are both
                                // the merged page number.
                                var mergedPageResult = new ScanCallbackResult(countMergedPage, mergedImagePath, countMergedPage, false,
                                                                                 scanCallbackResult.PushScanInformation, false,
                                                                                 Math.Max(firstOfTwoFileColorDepth, scanCallbackResult.ImageColorDepth),
                                                                                 scanCallbackResult.BarcodeList, scanCallbackResult.BarcodeResultList, scanCallbackResult.ZonalOcrResultList);
                                resultCallback(mergedPageResult);
                            }
                            else
                            {
                                isMergeError = true;
                            }

                            // The held page is cleared whether or not the merge succeeded, so a
                            // failed pair is not retried.
                            firstOfTwoFilePath = null;
                            firstOfTwoFileColorDepth = 0;
                        }
                    }
                    else
                    {
                        //空白ページはMergeImageで処理を行わないので、計算用リストに追加するのは、スキャナの現在のページ数
                        blankPageIndices.Add(scanCallbackResult.PageIndex);
                    }
                };

                // The caller sees in-page progress under the number of merged pages completed so
                // far, not under the scanner's page index. The incoming object is changed before
                // it is forwarded.
                Action<ScanCallbackPageProgress> mergedPageProgressCallback = (pc) =>
                {
                    pc.PageIndex = countMergedPage;
                    progressCallback?.Invoke(pc);
                };

                // The loop runs at least once and repeats while twoinoneCallback returns true
                // after seeing the merged page count, the merge-failure flag and the blank page
                // indices. Only the last pass's result is kept.
                do
                {
                    // Because elravoPushScanInfo is cleared at the start of each pass, the
                    // trailing page below carries push-scan info only when that page was held
                    // during the last pass.
                    elravoPushScanInfo = null;
                    // A null wait-time callback is passed, and the final true stops per-page
                    // imprinting inside the pass.
                    result = await ScanNormalAsync(param, scanCapability, cancelAwareStatusCallback, pairMergingResultCallback, mergedPageProgressCallback, null, imprinterAfterSeparation, true).ConfigureAwait(false);
                }
                while (twoinoneCallback(countMergedPage, isMergeError, blankPageIndices));

                // An odd page left over after the last pass is merged alone, with a null second
                // path and its own color depth for both entries. It is reported with the sixth
                // flag set to true.
                if (firstOfTwoFilePath != null)
                {
                    var mergedImagePath = this.MergeImage(
                            param.ScanParam.ScanAdvancedSettings.ElravoTwoinoneMethod,
                            param.ScanParam.Resolution.Xdpi, firstOfTwoFilePath,
                            firstOfTwoFileColorDepth, null, firstOfTwoFileColorDepth
                        );

                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0013, "Merge image is called ", LogOutput.TypeMethodTrace, this.GetLastErrorInfo(),
                            LogOutput.ObjectContainer(result, firstOfTwoFilePath, mergedImagePath)).Wait();

                    if (mergedImagePath != null)
                    {
                        ScanCallbackResult scanCallbackResult;

                        countMergedPage++;
                        scanCallbackResult = new ScanCallbackResult(countMergedPage, mergedImagePath, countMergedPage, false,
                                                                    elravoPushScanInfo, true, firstOfTwoFileColorDepth, null, null, null);

                        // The counter has already been incremented here, so FIRST_PAGE_ONLY tests
                        // for 1 rather than 0. This page has no recognition lists, so the
                        // imprinter receives nulls for them.
                        if (needExecuteDigitalImprinter)
                        {
                            if ((param.ScanParam.ScanAdvancedSettings.ImprinterPrintPage == ScanAdvancedOption.Types.PrintPage.FIRST_PAGE_ONLY
                                     && countMergedPage == 1)
                                || param.ScanParam.ScanAdvancedSettings.ImprinterPrintPage == ScanAdvancedOption.Types.PrintPage.ALL_PAGES)
                            {
                                try
                                {
                                    var imprinterSetting = ImprinterSetting.CreateImprinterSetting(param.ScanParam);
                                    var imprinterParam = imprinterSetting.GetParam(param.ScanParam.ScanAdvancedSettings, scanCallbackResult.BarcodeList,
                                                                          scanCallbackResult.BarcodeResultList, scanCallbackResult.ZonalOcrResultList, countMergedPage);
                                    // 表示する文字列がある場合は以下を実行
                                    var imprinterText = imprinterSetting.GetImprinterText(param.ScanParam.ScanAdvancedSettings, scanCallbackResult.BarcodeList,
                                                                                          scanCallbackResult.BarcodeResultList, scanCallbackResult.ZonalOcrResultList, countMergedPage);
                                    if (!string.IsNullOrEmpty(imprinterText) && RDI.IsRegistered<IImageConverter>())
                                    {
                                        // 結合した画像に文字列を印字する
                                        RDI.Resolve<IImageConverter>().DigitalImprinter(mergedImagePath, imprinterParam).Wait();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0003,
                                        "DigitalImprinter is failed", LogOutput.TypeCritical, null,
                                        LogOutput.ObjectContainer(ex)).Wait();
                                }
                            }
                        }

                        resultCallback(scanCallbackResult);
                        pathList.Add(mergedImagePath);
                    }
                    else
                    {
                        isMergeError = true;
                    }

                    firstOfTwoFilePath = null;
                    firstOfTwoFileColorDepth = 0;
                }

                // A merge failure turns a normal finish (NOR) or a canceled one (EBS0051) into an
                // EBS0048 Error. Any other recorded error is kept, and the method returns through
                // the normal path with the last pass's state.
                if (isMergeError)
                {
                    // 正常終了またはキャンセルの場合は画像結合エラーとする
                    if (this.GetLastErrorInfo().ElravoCoreErrorCode == ElravoCoreErrorCode.NOR ||
                        this.GetLastErrorInfo().ElravoCoreErrorCode == ElravoCoreErrorCode.EBS0051)
                    {
                        this.SetLastErrorInfo(ElravoCoreErrorCode.EBS0048);
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0006, "ScanProvider.ScanTwoInOneAsync Exception",
                            LogOutput.TypeCritical, this.GetLastErrorInfo(), LogOutput.ObjectContainer(result)).Wait();
                        return new ScanResult(BaseFuncState.Error, pathList, this.GetLastErrorInfo(), result.PushScanInformation);
                    }
                }

                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0005, "ScanProvider.ScanTwoinoneAsync End",
                    LogOutput.TypeMethodTrace, this.GetLastErrorInfo(), LogOutput.ObjectContainer(result)).ConfigureAwait(false);
                // The state comes from the last pass, but the paths are the merged images
                // collected over all passes.
                return new ScanResult(result.State, pathList, this.GetLastErrorInfo(), result.PushScanInformation);
            }
            catch (Exception ex)
            {
                // Catches exceptions thrown by twoinoneCallback, resultCallback or the merge
                // itself. Merged pages already collected are returned with an Error state.
                this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(
                    ex, this.FunctionCode));

                LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0003, "ScanProvider.ScanTwoInOneAsync Exception", LogOutput.TypeCritical, this.GetLastErrorInfo(),
                    LogOutput.ObjectContainer(result)).Wait();
                return new ScanResult(BaseFuncState.Error, pathList, this.GetLastErrorInfo(), null);
            }
            finally
            {
                this.scanTwoinOneLockObj.Release();
            }
        }

        /// <summary>
        /// 連続読み込み実行
        /// </summary>
        private async Task<ScanResult> ScanContinuousAsync(ScanProviderParam param, ScanCapability scanCapability,
                Action<BaseFuncStatus> statusCallback, Action<ScanCallbackResult> resultCallback,
                Action<ScanCallbackPageProgress> progressCallback, Func<List<int>, bool> continuousScanCallback)
        {
            // Runs ScanNormalAsync repeatedly and presents all passes as one document. Each page
            // gets an overall 1-based number, and blank pages are recorded under that number.
            ScanResult result = null;
            List<string> pathList = new List<string>();

            Action<BaseFuncStatus> cancelAwareStatusCallback = (sc) =>
            {
                lock (this.cancelLockObj)
                {
                    if (this.cancelRequested)
                    {
                        //キャンセルエラーを通知する
                        statusCallback(new BaseFuncStatus(new ElravoErrorInfo(
                            ElravoCoreErrorCode.EBS0051, null), BaseFuncState.Error));
                        return;
                    }

                    statusCallback(sc);
                }
            };

            try
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0013, "ScanProvider.ScanContinuousAsync",
                    LogOutput.TypeCritical, this.GetLastErrorInfo(), null).ConfigureAwait(false);
                // スキャンの全体の読み取り結果から正しく判定できるように読み取り結果をキャッシュしておく
                var blankPageIndices = new List<int>();

                // pathList.Count after the add is the page's position in the whole run. For
                // example, if the first pass delivered 3 pages, the first page of the second pass
                // is reported as page 4, and if it is blank, 4 is added to blankPageIndices. The
                // Count argument keeps the device's own value.
                Action<ScanCallbackResult> renumberingResultCallback = (scanCallbackResult) =>
                {
                    pathList.Add(scanCallbackResult.ImagePath);
                    if (scanCallbackResult.IsBlankPage)
                    {
                        blankPageIndices.Add(pathList.Count);
                    }
                    var renumberedPageResult = new ScanCallbackResult(pathList.Count, scanCallbackResult.ImagePath, scanCallbackResult.Count,
                                                                     scanCallbackResult.IsBlankPage, scanCallbackResult.PushScanInformation, false,
                                                                     scanCallbackResult.ImageColorDepth, scanCallbackResult.BarcodeList,
                                                                     scanCallbackResult.BarcodeResultList, scanCallbackResult.ZonalOcrResultList);
                    resultCallback(renumberedPageResult);
                };

                // Progress is forwarded unchanged, so its page index is still the scanner's
                // per-pass value, not the overall number.
                Action<ScanCallbackPageProgress> forwardingProgressCallback = (pc) =>
                {
                    progressCallback?.Invoke(pc);
                };

                do
                {
                    // 最初のページのみ印字する設定では、読み取り済みのページがあればイメージプリンタを無効にする
                    if (param.ScanParam.HasScanAdvancedSettings && param.ScanParam.ScanAdvancedSettings.Imprinter
                        && param.ScanParam.ScanAdvancedSettings.ImprinterPrintPage == ScanAdvancedOption.Types.PrintPage.FIRST_PAGE_ONLY)
                    {
                        // Once any page with a non-empty path has been collected, later passes run
                        // with the imprinter switched off. This way FIRST_PAGE_ONLY applies to the
                        // first page of the whole run rather than to the first page of each pass.
                        if (System.Linq.Enumerable.Any(pathList, (p) => !string.IsNullOrEmpty(p)))
                        {
                            var paramBuilder = param.ToBuilder();
                            paramBuilder.SetScanParam(param.ScanParam.ToBuilder()
                                                           .SetScanAdvancedSettings(param.ScanParam.ScanAdvancedSettings.ToBuilder()
                                                                                                              .SetImprinter(false)
                                                                                                              .Build())
                                                           .Build());
                            // The rebuilt param replaces the local one, so the imprinter stays off
                            // for every remaining pass.
                            param = paramBuilder.Build();
                        }
                    }

                    // スキャン実行
                    result = await ScanNormalAsync(param, scanCapability, cancelAwareStatusCallback, renumberingResultCallback, forwardingProgressCallback, null, false, false).ConfigureAwait(false);
                }
                // ユーザに自動再開の判定をしてもらう。
                while (continuousScanCallback(blankPageIndices));
                // The loop ends when continuousScanCallback returns false after seeing the blank
                // pages collected so far.
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0005, "ScanProvider.ScanContinuousAsync End", LogOutput.TypeMethodTrace, this.GetLastErrorInfo(),
                    LogOutput.ObjectContainer(result)).ConfigureAwait(false);
                // As in 2in1, the state is the last pass's and the paths cover all passes. Errors
                // from earlier passes show only through the last-error state.
                return new ScanResult(result.State, pathList, this.GetLastErrorInfo(), result.PushScanInformation);
            }
            catch (Exception ex)
            {
                // Catches exceptions thrown by continuousScanCallback or resultCallback. Pages
                // collected so far are returned with an Error state.
                this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(
                    ex, this.FunctionCode));

                LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0003, "ScanProvider.ScanContinuousAsync Exception", LogOutput.TypeCritical, this.GetLastErrorInfo(),
                    LogOutput.ObjectContainer(result)).Wait();
                return new ScanResult(BaseFuncState.Error, pathList, this.GetLastErrorInfo(), null);
            }
        }

        /// <summary>
        /// ドキュメントの有無を取得する
        /// </summary>
        /// <param name="paperSource">原稿給紙元</param>
        /// <returns>原稿の有無</returns>
        public async Task<ScanAdfState> CheckDocumentExistence(ScanPaperSource paperSource)
        {
            // Unlike Scan and GetScanCapability, this method does not try the scan lock.
            ScanAdfState retValue = ScanAdfState.ConnectionError;

            // メソッド開始ログ
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0004,
                "ScanProvider.CheckDocumentExistence Start", LogOutput.TypeMethodTrace).ConfigureAwait(false);

            try
            {
                var adfState = await this.adkScan.CheckDocumentExistence(paperSource).ConfigureAwait(false);
                retValue = ScanAdfState.ConnectionError;
                // TryGetValue overwrites retValue even on a miss, setting it to the enum's
                // default, ConnectionError (value 0). Any device state without an entry is
                // therefore reported as ConnectionError, and the assignment above does not affect
                // the outcome.
                ScanProvider.adfStateConvertDictionary.TryGetValue(adfState, out retValue);

                // NOR is recorded even when the mapped state is itself a device or connection
                // error. The state travels in the return value, not in the last error.
                this.SetLastErrorInfo(ElravoCoreErrorCode.NOR);

                // メソッド終了ログ
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0005,
                    "ScanProvider.CheckDocumentExistence End", LogOutput.TypeMethodTrace,
                    this.GetLastErrorInfo(), LogOutput.ObjectContainer(retValue)).ConfigureAwait(false);

                return retValue;
            }
            catch (Exception ex)
            {
                this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(
                    ex, this.FunctionCode));
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0003,
                    "ScanProvider.CheckDocumentExistence Exception", LogOutput.TypeCritical,
                    this.GetLastErrorInfo(), null).Wait();
                // An exception also yields ConnectionError. Unlike a mapped ConnectionError, the
                // last error then holds the converted exception.
                return ScanAdfState.ConnectionError;
            }
        }

        /// <summary>
        /// 2つの画像ファイルを1つに結合する
        /// </summary>
        private string MergeImage(ScanAdvancedOption.Types.Scan2in1Method scan2In1Method, int resolution,
            string filepath1, int colorDepth1, string filepath2 = null, int colorDepth2 = 24)
        {
            // Exactly two entries are always passed. For the trailing odd page of a 2in1 run, the
            // second entry has a null path. Callers treat a null return as a merge failure. The
            // default colorDepth2 of 24 applies only when it is omitted, and both callers shown
            // pass it.
            var files = new List<(string, int)>();
            files.Add((filepath1, colorDepth1));
            files.Add((filepath2, colorDepth2));

            // 2つのファイルを１つにする
            return this.mergeImage.MergeImages(files, scan2In1Method, resolution);
        }

        /// <summary>
        /// 電源と通信コマンドのバージョンに応じてエラー情報を変換する
        /// </summary>
        private ElravoErrorInfo ConvertElravoErrorInfoIfNeeded(ElravoErrorInfo errorInfo, ScanCapability scanCapability)
        {
            // The remap applies only when the capability is known, the device can run on battery
            // or bus power, and it uses command version 1_11. In that case EDA0005 becomes EDA0006
            // and EDA0163 becomes EDA0164, and every other code passes through unchanged.
            if (scanCapability != null
                && (scanCapability.PowerSourcesList.Contains(ScanPowerSource.POWER_SOURCE_BATTERY)
                    || scanCapability.PowerSourcesList.Contains(ScanPowerSource.POWER_SOURCE_BUS_POWER))
                && scanCapability.CommandVersion == ScanCommandVersion.Version_1_11)
            {
                switch (errorInfo.ElravoCoreErrorCode)
                {
                    case ElravoCoreErrorCode.EDA0005:
                        errorInfo.ReplaceElravoErrorCode(ElravoCoreErrorCode.EDA0006);
                        break;
                    case ElravoCoreErrorCode.EDA0163:
                        errorInfo.ReplaceElravoErrorCode(ElravoCoreErrorCode.EDA0164);
                        break;
                }
            }

            // The same errorInfo instance is returned whether or not its code was replaced.
            return errorInfo;
        }
        #endregion

        #region Capability/DeviceState

        /// <summary>
        /// キャパビリティを取得する
        /// </summary>
        public async Task<ScanCapability> GetScanCapability()
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0004, "ScanProvider.GetScanCapability Start", LogOutput.TypeMethodTrace);

            // 動作中であれば処理拒否
            if (!this.scanLockObj.TryLock())
            {
                // When TryLock fails, no device query is made; the call returns null with EBS0063
                // and does not reach the finally block.
                this.SetLastErrorInfo(ElravoCoreErrorCode.EBS0063);
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0006, "ScanProvider.GetScanCapability ProhibitOperation", LogOutput.TypeCritical, this.GetLastErrorInfo(), null).ConfigureAwait(false);
                return null;
            }

            ScanCapability result = null;

            try
            {
                // If the device returns a null capability, the property access below throws, and
                // the catch turns that into a null result with a converted error.
                result = await this.adkScan.GetScanCapabilities().ConfigureAwait(false);
                // NOR is set before the adjustments below, so an exception during them overwrites
                // it.
                this.SetLastErrorInfo(ElravoCoreErrorCode.NOR);

                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0005, "ScanProvider.GetScanCapability End", LogOutput.TypeMethodTrace,
                    this.GetLastErrorInfo(), LogOutput.ObjectContainer(result)).ConfigureAwait(false);

                // Both adjustments run only when the device itself does not list auto rotation. A
                // device that does list it gets its capability back unchanged.
                if (!result.AdvancedFunctionsList.Contains(ScanAdvancedFunction.ADVANCEDFUNC_AUTO_ROTATION))
                {
                    // 装置が自動回転に対応していない場合、ImageConverterが対応していれば
                    // 自動回転と対応言語を付与する
                    if (RDI.IsRegistered<IImageConverter>())
                    {
                        // When the converter can auto-rotate, auto rotation and the converter's
                        // OCR languages are added so callers can request it. ScanNormalAsync then
                        // sends those scans to the converter for rotation.
                        var imagePackageCapability = await RDI.Resolve<IImageConverter>().GetCapability().ConfigureAwait(false);
                        if (imagePackageCapability?.IsAutoRotateSupported == true)
                        {
                            var builder = result.ToBuilder();
                            builder.AddAdvancedFunctions(ScanAdvancedFunction.ADVANCEDFUNC_AUTO_ROTATION);
                            builder.AddRangeAvaliableLanguagesForImageProcessing(imagePackageCapability.supportedOCRLanguages.ToArray());
                            result = builder.Build();
                        }
                    }

                    // For devices whose category is not Peripheral, image quality functions are
                    // cut down to Lighter and Darker, each kept only if the device reported it. A
                    // list of Lighter, Darker and one other function yields Lighter and Darker. A
                    // null deviceInfoCapability leaves the list as it is.
                    if (this.deviceInfoCapability != null
                            && this.deviceInfoCapability.Category != DeviceInfoCapability.Types.DeviceCategory.Peripheral)
                    {
                        var builder = result.ToBuilder().ClearImageQualityFunctions();

                        // 画質補正機能は明るさの調整のみ残す
                        if (result.ImageQualityFunctionsList.Contains(ScanImageQualityFunction.Lighter))
                        {
                            builder.AddImageQualityFunctions(ScanImageQualityFunction.Lighter);
                        }
                        if (result.ImageQualityFunctionsList.Contains(ScanImageQualityFunction.Darker))
                        {
                            builder.AddImageQualityFunctions(ScanImageQualityFunction.Darker);
                        }

                        result = builder.Build();
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0013, "ScanCapability Changed", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(result)).Wait();
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(
                    ex, this.FunctionCode));
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0003, "ScanProvider.GetScanCapability Exception", LogOutput.TypeCritical, this.GetLastErrorInfo(), null).Wait();
                return null;
            }
            finally
            {
                // The lock is released on every path after it was acquired, including exceptions.
                // The early refusal returns before this try and so releases nothing.
                this.scanLockObj.Release();
            }
        }

        #endregion

        #region 中断/破棄

        /// <summary>
        /// キャンセル実行
        /// </summary>
        /// <param name="force">強制的に中断するか</param>
        public bool Cancel(bool force = false)
        {
            // Cancel acts only when both locks are found taken. If the app-wide lock can be taken,
            // it is released at once and the call is refused.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0004, "ScanProvider.Cancel Start", LogOutput.TypeMethodTrace).Wait();

            // ロックが取得できない(スキャン実行中の)場合のみキャンセル処理を実行する
            if (!scanLockObj.TryAppWideLock())
            {
                // If TryLock succeeds here, the lock is released again and the call is refused.
                // Only when both probes fail does the cancel go ahead.
                if (!scanLockObj.TryLock())
                {
                    try
                    {
                        lock (this.cancelLockObj)
                        {
                            // A repeated Cancel, or one arriving before ScanNormalAsync raises
                            // cancelable or after its teardown, does nothing here and falls
                            // through to the EBS0063 refusal, returning false.
                            if (!this.cancelRequested && this.cancelable)
                            {
                                this.cancelRequested = true;

                                // force is passed through to Abort. The timer is then disposed so
                                // it cannot report a timeout for a scan already being canceled.
                                // When Cancel is called from the timer callback itself, this
                                // disposes that same timer.
                                this.adkScan.Abort(force);

                                // タイムアウトタイマーを停止する
                                this.pclTimer?.Dispose();

                                // EBS0051 is the same code that the cancel-aware status callbacks
                                // in the 2in1 and continuous flows send while cancelRequested is
                                // set.
                                this.SetLastErrorInfo(ElravoCoreErrorCode.EBS0051, null);
                                LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0005, "ScanProvider.Cancel End", LogOutput.TypeMethodTrace, this.GetLastErrorInfo(),
                                    LogOutput.ObjectContainer(true)).Wait();
                                return true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(
                            ex, this.FunctionCode));

                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0003, "ScanProvider.Cancel Exception", LogOutput.TypeCritical, this.GetLastErrorInfo(),
                            null).Wait();
                        // On failure, cancelRequested stays set if it was raised before the
                        // exception, until ScanNormalAsync's teardown clears it.
                        return false;
                    }
                }
                else
                {
                    this.scanLockObj.Release();
                }
            }
            else
            {
                this.scanLockObj.AppWideRelease();
            }
            // Every path that did not cancel ends here with EBS0063 and false. This includes a
            // scan that was found running but was not cancelable or was already being canceled.
            this.SetLastErrorInfo(ElravoCoreErrorCode.EBS0063, null);
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.MES0006, "ScanProvider.Cancel ProhibitOperation", LogOutput.TypeCritical, this.GetLastErrorInfo(),
                LogOutput.ObjectContainer(false)).Wait();

            return false;
        }
        /// <summary>
        /// 処理の終了
        /// </summary>
        /// <param name="disposing">破棄かどうかのフラグ</param>
        protected override void Dispose(bool disposing)
        {
            // Repeated calls return immediately.
            if (this.disposed)
            {
                return;
            }
            // Only scanLockObj is disposed, and only on an explicit dispose. A call with disposing
            // false just marks the object disposed.
            if (disposing && this.scanLockObj != null)
            {
                this.scanLockObj.Dispose();
            }

            this.disposed = true;
        }
        #endregion

    }
}
