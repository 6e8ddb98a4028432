/*
 * Wraps a device data-control implementation obtained from a dependency resolver. It exposes
 * fax-list, fax-image, read-state and phone-book operations as async methods that return result
 * objects instead of throwing. Each Start... method takes a single-slot command lock without
 * waiting and opens a protocol session. It then forwards the request with two callbacks, and in
 * finally ends the session if it opened and releases the lock under the cancel lock. Callbacks
 * store the latest state in a captured local, log, and pass wrapped results to the caller; the
 * final result joins that state with the collected data and the implementation's error info.
 * Cancel asks the implementation to abort only while a command holds the lock, once per command,
 * and errors travel through the inherited last-error info.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Elravo.Common.Base;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Functions.ADK;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Common.Util;

namespace Elravo.Functions.BaseFunc
{
    /// <summary>
    /// データコントロールクラス
    /// </summary>
    public class DataControlProvider : ErrorBase
    {
        #region フィールド

        #region アンマネージドリソース用
        /// <summary>
        /// Guards Dispose so the lock object is disposed at most once; it is set after the first
        /// call whatever the disposing argument was.
        /// </summary>
        private bool disposed;
        #endregion

        /// <summary>
        /// ADKデータコントロール実装クラス
        /// </summary>
        private IADKDataControl adkDataControl;

        #region コマンド実行中制御用
        /// <summary>
        /// Single-slot command lock shared by all five Start... methods and Cancel. A method that
        /// fails to take it returns a ProhibitOperation error result at once rather than waiting,
        /// so at most one data-control command runs per instance.
        /// </summary>
        private TryLockSemaphore _dataControlLockObj = new TryLockSemaphore(1);
        /// <summary>
        /// Serializes Cancel's check-and-abort against a command's final release, so the cancel
        /// flag and the command lock change together as one step.
        /// </summary>
        private object _cancelLockObj = new Object();
        /// <summary>
        /// Set by the first successful Cancel during a running command and cleared when that
        /// command releases the lock, so later Cancel calls in the same command return false
        /// without calling Abort again.
        /// </summary>
        private bool cancelRequested;
        #endregion

        #endregion

        #region プロパティ

        /// <summary>
        /// 機能コードを取得する
        /// </summary>
        protected override FunctionCode FunctionCode { get { return FunctionCode.DataControlFunctions; } }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// データコントロールクラス
        /// </summary>
        /// <param name="deviceInfoCapability">デバイス情報分解能データ</param>
        public DataControlProvider(DeviceInfoCapability deviceInfoCapability)
        {
            // Construction does not throw: a failure to resolve or configure the implementation is
            // stored as last error info for the caller to read afterwards.
            try
            {
                #region instanceの生成
                // Every later operation goes through this instance; if resolving or SetDeviceInfo
                // throws, the field may be left null or only partly set up.
                adkDataControl = RDI.Resolve<IADKDataControl>();
                // Hands the device capability data to the implementation before any command can
                // run.
                adkDataControl.SetDeviceInfo(deviceInfoCapability);
                #endregion
            }
            catch (Exception exception)
            {
                // 機能層への通知
                this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(exception, this.FunctionCode));
                // Constructors cannot await, so the log write is waited on synchronously; the log
                // helpers use ConfigureAwait(false), so their continuation does not need the
                // caller's synchronization context.
                LogOnException().Wait();
            }
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 情報取得
        /// </summary>
        /// <returns></returns>
        public async Task<DataControlCapability> GetDataControlCapability()
        {
            // Returns the capability data, or null on any exception with the converted error kept
            // as last error info; unlike the Start... methods it takes no command lock and opens
            // no session.
            await LogOnMethodStart();

            // Captured by the lambda below so the out argument can fill it; stays null if the call
            // throws.
            DataControlCapability dataControlCapabilty = null;

            try
            {
                // The implementation call is synchronous with an out parameter, so it runs on a
                // pool thread and is awaited; a non-async lambda may pass a captured local as an
                // out argument.
                await Task.Run(() => this.adkDataControl.GetDataControlCapabilites(out dataControlCapabilty));

                // Success is recorded explicitly so the last error info no longer reports an
                // earlier failure.
                this.SetLastErrorInfo(ElravoCoreErrorCode.DataControlFunctions_None);

                // LogOnMethodEnd also logs the last error info, which here is the None code just
                // set.
                await LogOnMethodEnd(dataControlCapabilty);

                return dataControlCapabilty;
            }
            catch (Exception exception)
            {
                // Converts any exception to the core exception type tagged with this class's
                // function code.
                this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(exception, this.FunctionCode));
                await LogOnException();
                // Callers tell failure by the null return and read the details through the last
                // error info.
                return null;
            }
        }


        #region 受信済みFaxリスト取得系

        /// <summary>
        /// 履歴Faxデータリスト取得を開始する
        /// </summary>
        /// <param name="statusCallback">非同期処理状態通知コールバックメソッド</param>
        /// <param name="faxRxInfoListCallback">Faxデータリスト結果通知コールバックメソッド</param>
        /// <returns></returns>
        public async Task<DataControlGetReceivedFaxListResult> StartGetReceivedFaxList(Action<BaseFuncStatus> statusCallback, Action<DataControlGetReceivedFaxListResult> faxRxInfoListCallback)
        {
            // Fetches the received fax list. The returned result holds whatever list the list
            // callback last delivered before the ADK call completed, or an empty list if none
            // arrived. The start is logged before the lock check, so rejected calls are logged
            // too.
            await LogOnMethodStart();

            #region 実行中チェック
            // コマンド実行ロック
            if (!_dataControlLockObj.TryLock())
            {
                // Reached when another command holds the lock; this early return sits outside the
                // try, so the finally below never releases a lock this call does not own.
                this.SetLastErrorInfo(ElravoCoreErrorCode.DataControlFunctions_ProhibitOperation);
                // Busy result carries a null list, unlike the empty list returned on the other
                // failure paths.
                var diallingResult = new DataControlGetReceivedFaxListResult(BaseFuncState.Error, null, this.GetLastErrorInfo());
                await LogOnException(diallingResult);
                return diallingResult;
            }
            #endregion

            // Stays null if BeginSession throws, which the finally treats as no session to end.
            ADKDataControlResult adkCheckResult = null;
            // Starts empty so both the final result and the catch result hold a non-null list even
            // if the list callback never runs.
            List<ElravoFaxRxInfo> faxRxInfoList = new List<ElravoFaxRxInfo>();
            // Captured and overwritten by the status callback; if BeginSession fails or no status
            // arrives, results keep Error.
            BaseFuncState status = BaseFuncState.Error;

            try
            {
                // Filled either by the ADK call or, when the session fails to start, from the
                // session result, so the code after the if reads its error info the same way on
                // both paths.
                ADKDataControlGetReceivedFaxListResult adkResult = null;

                #region 実行サーバー状態／プロトコルチェック

                // プロトコル.セッション開始
                adkCheckResult = await adkDataControl.BeginSession();

                // モニタリングエラー
                if (BaseFuncState.Complete != adkCheckResult.State)
                {
                    // A failed session start is turned into a list result carrying the session's
                    // status and detail, with no list.
                    adkResult = new ADKDataControlGetReceivedFaxListResult(adkCheckResult.ADKFuncStatus, null, adkCheckResult.State, adkCheckResult.Detail);
                    // Records the session's own error code as last error info, together with a
                    // message naming the step that failed.
                    this.SetLastErrorInfo(adkCheckResult.ADKFuncStatus.ElravoErrorInfo.ElravoCoreErrorCode, "DataControlProvider.StartGetReceivedFaxList BeginSession Error Occurred.");
                }
                else
                {
                    // Each list-callback result is paired with whatever state the status callback
                    // stored last, so its State depends on the order in which the implementation
                    // invokes the two callbacks.
                    adkResult = await adkDataControl.StartGetReceivedFaxList(
                        (adkDataControlStatusCallback) =>
                        {
                            // ステータスのメモリー保持
                            status = adkDataControlStatusCallback.State;
                            // Wraps the ADK status into the public status type; the log write is
                            // waited on because the callback is a synchronous Action, and the
                            // caller's callback then runs on the thread that invoked this lambda.
                            var baseFuncStatus = new BaseFuncStatus(adkDataControlStatusCallback.ElravoErrorInfo, adkDataControlStatusCallback.State);
                            // API非同期結果へのコールバックログ
                            LogOnMethodCallback(baseFuncStatus, "statusCallback").Wait();
                            // API非同期結果へのコールバック
                            statusCallback(baseFuncStatus);
                        },
                        (adkFaxRxInfoListCallback) =>
                        {
                            // Replaces rather than appends, so the variable holds only the latest
                            // delivered list.
                            faxRxInfoList = adkFaxRxInfoListCallback;
                            // No error info is passed, so callback results carry only state and
                            // list.
                            DataControlGetReceivedFaxListResult result = new DataControlGetReceivedFaxListResult(status, faxRxInfoList);
                            // API非同期結果へのコールバックログ
                            LogOnMethodCallback(result, "faxRxInfoListCallback").Wait();
                            // API非同期結果へのコールバック
                            faxRxInfoListCallback(result);
                        }
                    );
                }

                #endregion

                // The final state is the last callback state, not adkResult's state; the error
                // info comes from adkResult, which the session-failure branch also fills.
                var dataControlResult = new DataControlGetReceivedFaxListResult(status, faxRxInfoList, adkResult.ADKFuncStatus.ElravoErrorInfo);
                await LogOnMethodEnd(dataControlResult);

                return dataControlResult;
            }
            catch (Exception exception)
            {
                // Any exception thrown inside the try is converted and kept as last error info,
                // and the method returns an Error result instead of rethrowing.
                this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(exception, this.FunctionCode));

                // Carries the list gathered so far, which may be empty or a list delivered before
                // the failure.
                var dataControlResult = new DataControlGetReceivedFaxListResult(BaseFuncState.Error, faxRxInfoList, this.GetLastErrorInfo());
                status = BaseFuncState.Error;

                await LogOnException(dataControlResult);
                return dataControlResult;
            }
            finally
            {
                // プロトコル.セッション終了
                if (BaseFuncState.Complete == adkCheckResult?.State)
                {
                    // Ends the session only when BeginSession returned Complete; a failed or
                    // thrown BeginSession leaves nothing to close.
                    adkCheckResult = await adkDataControl.EndSession();
                    // An EndSession failure is only logged; the return value already chosen in the
                    // try or catch is not changed.
                    if (BaseFuncState.Complete != adkCheckResult.State)
                    {
                        await LogOnError(adkCheckResult, "EndSession Error");
                    }
                }

                // コマンド実行状態の解除（キャンセル解除を含む）
                lock (_cancelLockObj)
                {
                    // Clearing the flag and releasing the lock inside the cancel lock means a
                    // concurrent Cancel sees either a running command with its flag, or a free
                    // lock with the flag cleared.
                    cancelRequested = false;
                    // Runs after the session end, so the next command cannot take the lock before
                    // this command's EndSession has finished.
                    _dataControlLockObj.Release();
                }
            }
        }

        #region Result

        /// <summary>
        /// Faxデータリスト結果
        /// </summary>
        public class DataControlGetReceivedFaxListResult : DataControlResult
        {
            /// <summary>
            /// Faxデータリスト
            /// </summary>
            public List<ElravoFaxRxInfo> FaxRxInfoList { get; private set; }

            /// <summary>
            /// Faxデータリスト結果
            /// </summary>
            /// <param name="baseFuncState">処理状態</param>
            /// <param name="faxRxInfoList">Faxデータリスト</param>
            /// <param name="elravoErrorInfo">エラー詳細情報</param>
            public DataControlGetReceivedFaxListResult(BaseFuncState baseFuncState, List<ElravoFaxRxInfo> faxRxInfoList, ElravoErrorInfo elravoErrorInfo = null) : base(baseFuncState, elravoErrorInfo)
            {
                // Stores the list reference as given, which is null on the lock-busy path.
                this.FaxRxInfoList = faxRxInfoList;
            }

            /// <summary>
            /// 保持する項目をLogで出力するための文字列を生成する
            /// </summary>
            /// <returns>保持する項目をLogで出力するための文字列</returns>
            public override string ToString()
            {
                // Builds multi-line log text: the base state and error info, a header, then one
                // line per entry; a null list yields just the header.
                var log = new StringBuilder();
                log.AppendLine(base.ToString());
                log.AppendLine("FaxRxInfos: ");
                if (this.FaxRxInfoList != null)
                {
                    foreach (var faxRxInfoResult in FaxRxInfoList)
                    {
                        log.AppendLine(faxRxInfoResult.ToString());
                    }
                }
                return log.ToString();
            }
        }
        #endregion
        #endregion

        #region 受信済みFax画像取得系

        /// <summary>
        /// 任意のFaxデータの画像取得を開始する
        /// </summary>
        /// <param name="target">任意のFaxデータ</param>
        /// <param name="outputFolder">任意の保存先フォルダ(絶対パス)</param>
        /// <param name="fileType">画像ファイル形式</param>
        /// <param name="statusCallback">非同期処理状態通知コールバックメソッド</param>
        /// <param name="progressCallback">画像取得進捗通知コールバックメソッド</param>
        /// <returns>画像取得結果</returns>
        public async Task<DataControlGetFaxImagesResult> StartGetFaxImage(ElravoFaxRxInfo target, string outputFolder, FileType fileType, Action<BaseFuncStatus> statusCallback, Action<DataControlGetFaxImageProgress> progressCallback)
        {
            // Fetches the images of one received fax into outputFolder in the chosen format. Each
            // page reported through the progress callback is also collected, and the returned
            // result lists every page reported before the ADK call completed.
            await LogOnMethodStart();

            #region 実行中チェック
            // コマンド実行ロック
            if (!_dataControlLockObj.TryLock())
            {
                // Busy case: the same early return outside the try as in the list method, but
                // logged as an error with the ProhibitOperation message rather than as an
                // exception.
                this.SetLastErrorInfo(ElravoCoreErrorCode.DataControlFunctions_ProhibitOperation);
                var diallingResult = new DataControlGetFaxImagesResult(BaseFuncState.Error, null, this.GetLastErrorInfo());
                await LogOnError(diallingResult, "ProhibitOperation");
                return diallingResult;
            }
            #endregion

            // Updated by the status callback; progress results always report InProgress regardless
            // of this value.
            BaseFuncState status = BaseFuncState.Error;
            // Gains one entry per progress callback, so the final result and the error result both
            // list every page reported so far.
            List<DataControlReceivedFaxImage> receivedFaxImages = new List<DataControlReceivedFaxImage>();
            ADKDataControlResult adkCheckResult = null;
            // Declared outside the try so the try and the catch assign and return the same
            // variable.
            DataControlGetFaxImagesResult dataControlFaxImageResult = null;

            try
            {
                ADKDataControlGetFaxImageResult adkResult = null;

                #region 実行サーバー状態／プロトコルチェック

                // プロトコル.セッション開始
                adkCheckResult = await adkDataControl.BeginSession();

                // モニタリングエラー
                if (BaseFuncState.Complete != adkCheckResult.State)
                {
                    // As in the list method, a failed session start becomes an image result
                    // holding the session's status and detail, so the code after the branch reads
                    // one shape.
                    adkResult = new ADKDataControlGetFaxImageResult(adkCheckResult.ADKFuncStatus, null, adkCheckResult.State, adkCheckResult.Detail);
                    this.SetLastErrorInfo(adkCheckResult.ADKFuncStatus.ElravoErrorInfo.ElravoCoreErrorCode, "DataControlProvider.StartGetFaxImage BeginSession Error Occurred.");
                }
                else
                {
                    // target, outputFolder and fileType are passed on unchanged; this method does
                    // not check them.
                    adkResult = await adkDataControl.StartGetFaxImage(target, outputFolder, fileType,
                        (adkDataControlStatusCallback) =>
                        {
                            // ステータスのメモリー保持
                            status = adkDataControlStatusCallback.State;
                            var baseFuncStatus = new BaseFuncStatus(adkDataControlStatusCallback.ElravoErrorInfo, adkDataControlStatusCallback.State);
                            // API非同期結果へのコールバックログ
                            LogOnMethodCallback(baseFuncStatus, "statusCallback").Wait();
                            // API非同期結果へのコールバック
                            statusCallback(baseFuncStatus);
                        },
                        (adkFaxImageProgressCallback) =>
                        {
                            #region DataControl変換
                            // Copies the page index, image path and source fax info from the ADK
                            // page object into the public page type.
                            var dataControlReceivedFaxImgae = new DataControlReceivedFaxImage
                            {
                                PageIndex = adkFaxImageProgressCallback.ElravoDataControlReceivedFaxImage.PageIndex,
                                ImagePath = adkFaxImageProgressCallback.ElravoDataControlReceivedFaxImage.ImagePath,
                                OriginalData = adkFaxImageProgressCallback.ElravoDataControlReceivedFaxImage.OriginalData,
                            };
                            #endregion
                            // Appended in callback order, so page order in the final result
                            // follows the order in which the implementation reports pages.
                            receivedFaxImages.Add(dataControlReceivedFaxImgae);
                            // Progress is passed through as given; the documentation of
                            // DataControlGetFaxImageProgress describes it as 0 to 100 percent.
                            DataControlGetFaxImageProgress result = new DataControlGetFaxImageProgress(BaseFuncState.InProgress, adkFaxImageProgressCallback.Progress, dataControlReceivedFaxImgae);
                            // API非同期結果へのコールバックログ
                            LogOnMethodCallback(result, "progressCallback").Wait();
                            // API非同期結果へのコールバック
                            progressCallback(result);
                        });
                }

                #endregion

                // The final state comes from the status callback: if the last status was Complete
                // after three progress callbacks, the result is Complete with three pages and
                // adkResult's error info.
                dataControlFaxImageResult = new DataControlGetFaxImagesResult(status, receivedFaxImages, adkResult.ADKFuncStatus.ElravoErrorInfo);
                await LogOnMethodEnd(dataControlFaxImageResult);
                return dataControlFaxImageResult;
            }
            catch (Exception exception)
            {
                this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(exception, this.FunctionCode));

                // Pages already reported stay in the error result, so a caller can still see their
                // image paths after a failure.
                dataControlFaxImageResult = new DataControlGetFaxImagesResult(BaseFuncState.Error, receivedFaxImages, this.GetLastErrorInfo());
                status = BaseFuncState.Error;

                await LogOnException(dataControlFaxImageResult);
                return dataControlFaxImageResult;
            }
            finally
            {
                // プロトコル.セッション終了
                if (BaseFuncState.Complete == adkCheckResult?.State)
                {
                    // Same session-close rule as the list method: EndSession runs only after a
                    // Complete BeginSession, and its failure is only logged.
                    adkCheckResult = await adkDataControl.EndSession();
                    if (BaseFuncState.Complete != adkCheckResult.State)
                    {
                        await LogOnError(adkCheckResult, "EndSession Error");
                    }
                }

                // コマンド実行状態の解除（キャンセル解除を含む）
                lock (_cancelLockObj)
                {
                    // Same flag reset and lock release under the cancel lock as in the other
                    // Start... methods.
                    cancelRequested = false;
                    _dataControlLockObj.Release();
                }
            }
        }

        #region Result

        /// <summary>
        /// Fax画像結果
        /// </summary>
        public class DataControlGetFaxImagesResult : DataControlResult
        {
            /// <summary>
            /// 受信済みFax画像
            /// </summary>
            public List<DataControlReceivedFaxImage> DataControlReceivedFaxImageList { get; set; }

            /// <summary>
            /// Fax画像結果
            /// </summary>
            /// <param name="baseFuncState">処理状態</param>
            /// <param name="dataControlReceivedFaxImageList">受信済みFaxデータ(1ページ分)</param>
            /// <param name="elravoErrorInfo">エラー詳細情報</param>
            public DataControlGetFaxImagesResult(BaseFuncState baseFuncState, List<DataControlReceivedFaxImage> dataControlReceivedFaxImageList = null, ElravoErrorInfo elravoErrorInfo = null) : base(baseFuncState, elravoErrorInfo)
            {
                this.DataControlReceivedFaxImageList = dataControlReceivedFaxImageList;
            }

            /// <summary>
            /// 保持する項目をLogで出力するための文字列を生成する
            /// </summary>
            /// <returns>保持する項目をLogで出力するための文字列</returns>
            public override string ToString()
            {
                var log = new StringBuilder();
                log.AppendLine(base.ToString());
                log.AppendLine("ElravoErrorInfo: ");
                log.AppendLine("DataControlReceivedFaxImages: ");
                if (this.DataControlReceivedFaxImageList != null)
                {
                    foreach (var faxImageResult in DataControlReceivedFaxImageList)
                    {
                        log.AppendLine(faxImageResult.ToString());
                    }
                }
                return log.ToString();
            }
        }

        /// <summary>
        /// Fax画像進捗結果
        /// </summary>
        public class DataControlGetFaxImageProgress : DataControlResult
        {
            /// <summary>
            /// 画像取得進捗率(0～100%)
            /// </summary>
            public int Progress { get; private set; }

            /// <summary>
            /// 受信済みFaxデータ(1ページ分)
            /// </summary>
            public DataControlReceivedFaxImage DataControlReceivedFaxImage { get; set; }

            /// <summary>
            /// Fax画像進捗結果
            /// </summary>
            /// <param name="baseFuncState">処理状態</param>
            /// <param name="Progress">進捗率(0～100％)</param>
            /// <param name="dataControlReceivedFaxImage">受信済みFaxデータ(1ページ分)</param>
            /// <param name="elravoErrorInfo">エラー詳細情報</param>
            public DataControlGetFaxImageProgress(BaseFuncState baseFuncState, int Progress, DataControlReceivedFaxImage dataControlReceivedFaxImage = null, ElravoErrorInfo elravoErrorInfo = null) : base(baseFuncState, elravoErrorInfo)
            {
                this.Progress = Progress;
                this.DataControlReceivedFaxImage = dataControlReceivedFaxImage;
            }

            /// <summary>
            /// 保持する項目をLogで出力するための文字列を生成する
            /// </summary>
            /// <returns>保持する項目をLogで出力するための文字列</returns>
            public override string ToString()
            {
                var log = new StringBuilder();
                log.AppendLine(base.ToString());
                log.AppendLine("DataControlReceivedImage: " + this.DataControlReceivedFaxImage.ToString());
                return log.ToString();
            }
        }

        /// <summary>
        /// 受信済みFax画像データクラス
        /// </summary>
        public class DataControlReceivedFaxImage
        {
            /// <summary>
            /// ページ番号
            /// </summary>
            public int PageIndex { get; set; }
            /// <summary>
            /// 一時ファイルパス
            /// </summary>
            public string ImagePath { get; set; }

            /// <summary>
            /// Faxデータ基本情報
            /// </summary>
            public ElravoFaxRxInfo OriginalData { get; set; }

            /// <summary>
            /// ログ用文字列の生成
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                var info = new StringBuilder();
                info.AppendLine("PageIndex: " + PageIndex.ToString());
                info.AppendLine("ImagePath: " + ImagePath);
                info.Append("FaxRxInfo: " + OriginalData.ToString());
                info.Append(Environment.NewLine);
                return info.ToString();
            }
        }

        #endregion

        #endregion

        #region 受信済みFaxの既読制御系

        /// <summary>
        /// 複数の任意のFaxデータの既読設定を開始する
        /// </summary>
        /// <param name="targets">任意のFaxデータリスト</param>
        /// <param name="statusCallback">非同期処理状態通知コールバックメソッド</param>
        /// <param name="updatedFaxRxInfoListCallback">画面再描画用のFaxリスト結果通知コールバックメソッド</param>
        /// <returns>既読設定結果</returns>
        public async Task<DataControlSetFaxReadStateResult> StartSetFaxReadState(List<ElravoFaxRxInfo> targets, Action<BaseFuncStatus> statusCallback, Action<DataControlSetFaxReadStateResult> updatedFaxRxInfoListCallback)
        {
            // Sets the given faxes as read; the targets list is logged at entry, and the
            // updated-list callback delivers the fax list to redraw with.
            await LogOnMethodStart(targets);

            #region 実行中チェック
            // コマンド実行ロック
            if (!_dataControlLockObj.TryLock())
            {
                // Busy path, returned before the try like in the other Start... methods.
                this.SetLastErrorInfo(ElravoCoreErrorCode.DataControlFunctions_ProhibitOperation);
                var diallingResult = new DataControlSetFaxReadStateResult(BaseFuncState.Error, null, this.GetLastErrorInfo());
                await LogOnError(diallingResult, "ProhibitOperation");
                return diallingResult;
            }
            #endregion

            ADKDataControlResult adkCheckResult = null;
            // Starts empty and is replaced, not merged, by each updated-list callback.
            List<ElravoFaxRxInfo> updatedFaxRxInfoList = new List<ElravoFaxRxInfo>();
            BaseFuncState status = BaseFuncState.Error;

            try
            {
                ADKDataControlSetFaxReadStateResult adkResult = null;

                #region 実行サーバー状態／プロトコルチェック

                // プロトコル.セッション開始
                adkCheckResult = await adkDataControl.BeginSession();

                // モニタリングエラー
                if (BaseFuncState.Complete != adkCheckResult.State)
                {
                    // Session-failure result built the same way as in the other Start... methods.
                    adkResult = new ADKDataControlSetFaxReadStateResult(adkCheckResult.ADKFuncStatus, null, adkCheckResult.State, adkCheckResult.Detail);
                    this.SetLastErrorInfo(adkCheckResult.ADKFuncStatus.ElravoErrorInfo.ElravoCoreErrorCode, "DataControlProvider.StartSetFaxReadState BeginSession failed.");
                }
                else
                {
                    // targets is forwarded unchanged; an empty or null list is left to the
                    // implementation to handle.
                    adkResult = await adkDataControl.StartSetFaxReadState(targets,
                        (adkDataControlStatusCallback) =>
                        {
                            // ステータスのメモリー保持
                            status = adkDataControlStatusCallback.State;
                            var baseFuncStatus = new BaseFuncStatus(adkDataControlStatusCallback.ElravoErrorInfo, adkDataControlStatusCallback.State);
                            // API非同期結果へのコールバックログ
                            LogOnMethodCallback(baseFuncStatus, "statusCallback").Wait();
                            // API非同期結果へのコールバック
                            statusCallback(baseFuncStatus);
                        },
                        (adkUpdatedFaxRxInfoListCallback) =>
                        {
                            // The latest updated list replaces the previous one.
                            updatedFaxRxInfoList = adkUpdatedFaxRxInfoListCallback;
                            var result = new DataControlSetFaxReadStateResult(status, updatedFaxRxInfoList);
                            // API非同期結果へのコールバックログ
                            LogOnMethodCallback(result, "updatedFaxRxInfoListCallback").Wait();
                            // API非同期結果へのコールバック
                            updatedFaxRxInfoListCallback(result);
                        });
                }

                #endregion

                // Same assembly rule as elsewhere: the last callback state, the last delivered
                // list, and the error info from adkResult.
                var dataControlResult = new DataControlSetFaxReadStateResult(status, updatedFaxRxInfoList, adkResult.ADKFuncStatus.ElravoErrorInfo);
                await LogOnMethodEnd(dataControlResult);

                return dataControlResult;
            }
            catch (Exception exception)
            {
                this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(exception, this.FunctionCode));

                // The error result keeps the last delivered list, or the empty starting list.
                var dataControlResult = new DataControlSetFaxReadStateResult(BaseFuncState.Error, updatedFaxRxInfoList, this.GetLastErrorInfo());
                status = BaseFuncState.Error;

                await LogOnException(dataControlResult);
                return dataControlResult;
            }
            finally
            {
                // プロトコル.セッション終了
                if (BaseFuncState.Complete == adkCheckResult?.State)
                {
                    // Closes the session only if BeginSession completed; failure is logged and
                    // does not alter the result.
                    adkCheckResult = await adkDataControl.EndSession();
                    if (BaseFuncState.Complete != adkCheckResult.State)
                    {
                        await LogOnError(adkCheckResult, "EndSession Error");
                    }
                }

                // コマンド実行状態の解除（キャンセル解除を含む）
                lock (_cancelLockObj)
                {
                    // Clears the cancel flag and frees the command lock together.
                    cancelRequested = false;
                    _dataControlLockObj.Release();
                }
            }
        }

        #region Result

        /// <summary>
        /// Faxデータリスト結果
        /// </summary>
        public class DataControlSetFaxReadStateResult : DataControlResult
        {
            /// <summary>
            /// Faxデータリスト
            /// </summary>
            public List<ElravoFaxRxInfo> FaxRxInfo { get; private set; }

            /// <summary>
            /// Faxデータリスト結果
            /// </summary>
            /// <param name="baseFuncState">処理状態</param>
            /// <param name="faxRxInfo">Faxデータリスト</param>
            /// <param name="elravoErrorInfo">エラー詳細情報</param>
            public DataControlSetFaxReadStateResult(BaseFuncState baseFuncState, List<ElravoFaxRxInfo> faxRxInfo, ElravoErrorInfo elravoErrorInfo = null) : base(baseFuncState, elravoErrorInfo)
            {
                // Stores the list as given; it is null on the busy path.
                this.FaxRxInfo = faxRxInfo;
            }

            /// <summary>
            /// 保持する項目をLogで出力するための文字列を生成する
            /// </summary>
            /// <returns>保持する項目をLogで出力するための文字列</returns>
            public override string ToString()
            {
                // Same log layout as the other result types: base text, header, then one line per
                // fax entry when the list is not null.
                var log = new StringBuilder();
                log.AppendLine(base.ToString());
                log.AppendLine("FaxRxInfo: ");
                if (this.FaxRxInfo != null)
                {
                    foreach (var faxRxInfoResult in FaxRxInfo)
                    {
                        log.AppendLine(faxRxInfoResult.ToString());
                    }
                }
                return log.ToString();
            }
        }

        #endregion

        #endregion

        #region 電話帳系処理

        #region StartGetPersonalDialList
        /// <summary>
        /// パーソナル電話帳を取得する
        /// </summary>
        /// <param name="bookType">電話帳種別</param>
        /// <param name="statusCallback">非同期処理状態通知コールバックメソッド</param>
        /// <param name="personalDialListCallback">非同期処理パーソナルダイアルリスト取得コールバックメソッド</param>
        /// <returns>取得結果</returns>
        public async Task<DataControlGetPersonalDialListResult> StartGetPersonalDialList(DataControlPhoneBookType bookType, Action<BaseFuncStatus> statusCallback, Action<DataControlGetPersonalDialListResult> personalDialListCallback)
        {
            // Gets the personal dial list; bookType is logged at entry and forwarded as is.
            await LogOnMethodStart(bookType);

            #region 実行中チェック
            // コマンド実行ロック
            if (!_dataControlLockObj.TryLock())
            {
                this.SetLastErrorInfo(ElravoCoreErrorCode.DataControlFunctions_ProhibitOperation);
                var diallingResult = new DataControlGetPersonalDialListResult(BaseFuncState.Error, null, this.GetLastErrorInfo());
                await LogOnError(diallingResult, "ProhibitOperation");
                return diallingResult;
            }
            #endregion

            ADKDataControlResult adkCheckResult = null;
            // Starts empty so the results hold a non-null list if no dial-list callback arrives.
            List<DataControlDial> personalDialList = new List<DataControlDial>();
            BaseFuncState status = BaseFuncState.Error;

            try
            {
                ADKDataControlGetPersonalDialListResult adkResult = null;

                #region 実行サーバー状態／プロトコルチェック

                // プロトコル.セッション開始
                adkCheckResult = await adkDataControl.BeginSession();

                // モニタリングエラー
                if (BaseFuncState.Complete != adkCheckResult.State)
                {
                    // A failed session start becomes a dial-list result carrying the session's
                    // status and detail.
                    adkResult = new ADKDataControlGetPersonalDialListResult(adkCheckResult.ADKFuncStatus, null, adkCheckResult.State, adkCheckResult.Detail);
                    this.SetLastErrorInfo(adkCheckResult.ADKFuncStatus.ElravoErrorInfo.ElravoCoreErrorCode, "DataControlProvider.StartGetPersonalDialList BeginSession failed.");
                }
                else
                {
                    // Same callback pairing as elsewhere: each dial-list result carries the state
                    // the status callback stored last.
                    adkResult = await adkDataControl.StartGetPersonalDialList(bookType,
                        (adkDataControlStatsus) =>
                        {
                            // ステータスのメモリー保持
                            status = adkDataControlStatsus.State;
                            var baseFuncStatus = new BaseFuncStatus(adkDataControlStatsus.ElravoErrorInfo, adkDataControlStatsus.State);
                            // API非同期結果へのコールバックログ
                            LogOnMethodCallback(baseFuncStatus, "statusCallback").Wait();
                            // API非同期結果へのコールバック
                            statusCallback(baseFuncStatus);
                        },
                        (adkPersonalDialListCall) => {
                            // Replaced by each delivery rather than merged.
                            personalDialList = adkPersonalDialListCall;
                            var result = new DataControlGetPersonalDialListResult(status, personalDialList);
                            // API非同期結果へのコールバックログ
                            LogOnMethodCallback(result, "personalDialListCallback").Wait();
                            // API非同期結果へのコールバック
                            personalDialListCallback(result);
                        }
                    );
                }

                #endregion

                // Final result: the last callback state, the last delivered list, and adkResult's
                // error info.
                var dataControlResult = new DataControlGetPersonalDialListResult(status, personalDialList, adkResult.ADKFuncStatus.ElravoErrorInfo);
                await LogOnMethodEnd(dataControlResult);

                return dataControlResult;
            }
            catch (Exception exception)
            {
                // FunctionCode.DataControlFunctions is the same value this.FunctionCode returns,
                // so the conversion matches the other methods.
                this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(exception, FunctionCode.DataControlFunctions));

                var dataControlResult = new DataControlGetPersonalDialListResult(BaseFuncState.Error, personalDialList, this.GetLastErrorInfo());
                status = BaseFuncState.Error;

                await LogOnException(dataControlResult);
                return dataControlResult;
            }
            finally
            {
                // プロトコル.セッション終了
                if (BaseFuncState.Complete == adkCheckResult?.State)
                {
                    // Session closes only after a Complete BeginSession; an EndSession failure is
                    // only logged.
                    adkCheckResult = await adkDataControl.EndSession();
                    if (BaseFuncState.Complete != adkCheckResult.State)
                    {
                        await LogOnError(adkCheckResult, "EndSession Error");
                    }
                }

                // コマンド実行状態の解除（キャンセル解除を含む）
                lock (_cancelLockObj)
                {
                    // Resets the cancel flag and releases the command lock under the cancel lock.
                    cancelRequested = false;
                    _dataControlLockObj.Release();
                }
            }
        }
        #endregion

        #region StartGetGroupDialList
        /// <summary>
        /// グループ電話帳を取得する
        /// </summary>
        /// <param name="bookType">電話帳種別</param>
        /// <param name="statusCallback">非同期処理状態通知コールバックメソッド</param>
        /// <param name="groupDialListCallback">非同期処理グループダイアルリスト取得コールバックメソッド</param>
        /// <returns>取得結果</returns>
        public async Task<DataControlGetGroupDialListResult> StartGetGroupDialList(DataControlPhoneBookType bookType, Action<BaseFuncStatus> statusCallback, Action<DataControlGetGroupDialListResult> groupDialListCallback)
        {
            // Gets the group dial list; structured exactly like the personal dial-list method,
            // with a group result type.
            await LogOnMethodStart(bookType);

            #region 実行中チェック
            // コマンド実行ロック
            if (!_dataControlLockObj.TryLock())
            {
                this.SetLastErrorInfo(ElravoCoreErrorCode.DataControlFunctions_ProhibitOperation);
                var diallingResult = new DataControlGetGroupDialListResult(BaseFuncState.Error, null, this.GetLastErrorInfo());
                await LogOnError(diallingResult, "ProhibitOperation");
                return diallingResult;
            }
            #endregion

            ADKDataControlResult adkCheckResult = null;
            // Starts empty and is replaced by each group-list delivery.
            List<DataControlGroupDial> groupDialList = new List<DataControlGroupDial>();
            BaseFuncState status = BaseFuncState.Error;

            try
            {
                ADKDataControlGetGroupDialListResult adkResult = null;

                #region 実行サーバー状態／プロトコルチェック

                // プロトコル.セッション開始
                adkCheckResult = await adkDataControl.BeginSession();

                // モニタリングエラー
                if (BaseFuncState.Complete != adkCheckResult.State)
                {
                    // A failed session start becomes a group result carrying the session's status
                    // and detail.
                    adkResult = new ADKDataControlGetGroupDialListResult(adkCheckResult.ADKFuncStatus, null, adkCheckResult.State, adkCheckResult.Detail);
                    this.SetLastErrorInfo(adkCheckResult.ADKFuncStatus.ElravoErrorInfo.ElravoCoreErrorCode, "DataControlProvider.StartGetGroupDialList BeginSession failed.");
                }
                else
                {
                    // bookType is forwarded unchanged; the callbacks store state and list the same
                    // way as in the personal dial-list method.
                    adkResult = await adkDataControl.StartGetGroupDialList(bookType,
                        (adkDataControlStatsus) => {
                            // ステータスのメモリー保持
                            status = adkDataControlStatsus.State;
                            var baseFuncStatus = new BaseFuncStatus(adkDataControlStatsus.ElravoErrorInfo, adkDataControlStatsus.State);
                            // API非同期結果へのコールバックログ
                            LogOnMethodCallback(baseFuncStatus, "statusCallback").Wait();
                            // API非同期結果へのコールバック
                            statusCallback(baseFuncStatus);
                        },
                        (adkGroupDialListCall) => {
                            // Keeps only the latest delivered group list.
                            groupDialList = adkGroupDialListCall;
                            var result = new DataControlGetGroupDialListResult(status, groupDialList);
                            // API非同期結果へのコールバックログ
                            LogOnMethodCallback(result, "groupDialListCallback").Wait();
                            // API非同期結果へのコールバック
                            groupDialListCallback(result);
                        }
                    );
                }

                #endregion

                // The final state comes from the last status callback, the list from the last
                // delivery.
                var dataControlResult = new DataControlGetGroupDialListResult(status, groupDialList, adkResult.ADKFuncStatus.ElravoErrorInfo);
                await LogOnMethodEnd(dataControlResult);

                return dataControlResult;
            }
            catch (Exception exception)
            {
                // Converted with the same function code that this.FunctionCode returns.
                this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(exception, FunctionCode.DataControlFunctions));

                var dataControlResult = new DataControlGetGroupDialListResult(BaseFuncState.Error, groupDialList, this.GetLastErrorInfo());
                status = BaseFuncState.Error;

                await LogOnException(dataControlResult);
                return dataControlResult;
            }
            finally
            {
                // プロトコル.セッション終了
                if (BaseFuncState.Complete == adkCheckResult?.State)
                {
                    // Session end follows the same rule as in the other Start... methods.
                    adkCheckResult = await adkDataControl.EndSession();
                    if (BaseFuncState.Complete != adkCheckResult.State)
                    {
                        await LogOnError(adkCheckResult, "EndSession Error");
                    }
                }

                // コマンド実行状態の解除（キャンセル解除を含む）
                lock (_cancelLockObj)
                {
                    // Flag reset and lock release together, so a concurrent Cancel sees a
                    // consistent state.
                    cancelRequested = false;
                    _dataControlLockObj.Release();
                }
            }
        }
        #endregion

        #region DataControlGetPersonalDialListResult
        /// <summary>
        /// パーソナル電話帳結果
        /// </summary>
        public class DataControlGetPersonalDialListResult : DataControlResult
        {
            /// <summary>
            /// パーソナル電話帳
            /// </summary>
            public List<DataControlDial> ElravoPersonalDialList { get; private set; }

            /// <summary>
            /// パーソナル電話帳結果
            /// </summary>
            /// <param name="baseFuncState">処理状態</param>
            /// <param name="elravoPersonalDialList">パーソナル電話帳</param>
            /// <param name="elravoErrorInfo">エラー詳細情報</param>
            public DataControlGetPersonalDialListResult(BaseFuncState baseFuncState, List<DataControlDial> elravoPersonalDialList, ElravoErrorInfo elravoErrorInfo = null) : base(baseFuncState, elravoErrorInfo)
            {
                // Stores the list reference as given; null on the busy path.
                this.ElravoPersonalDialList = elravoPersonalDialList;
            }

            /// <summary>
            /// 保持する項目をLogで出力するための文字列を生成する
            /// </summary>
            /// <returns>保持する項目をLogで出力するための文字列</returns>
            public override string ToString()
            {
                // Log text: base state and error info, a header, then one line per personal dial
                // entry if the list is present.
                var log = new StringBuilder();
                log.AppendLine(base.ToString());
                log.AppendLine("PersonalDial: ");
                if (this.ElravoPersonalDialList != null)
                {
                    foreach (var personalDial in ElravoPersonalDialList)
                    {
                        log.AppendLine(personalDial.ToString());
                    }
                }
                return log.ToString();
            }
        }
        #endregion

        #region DataControlGetGroupDialListResult
        /// <summary>
        /// グループ電話帳結果
        /// </summary>
        public class DataControlGetGroupDialListResult : DataControlResult
        {
            /// <summary>
            /// グループ電話帳結果
            /// </summary>
            /// <param name="baseFuncState">処理状態</param>
            /// <param name="elravoGroupDialList">グループ電話帳</param>
            /// <param name="elravoErrorInfo">エラー詳細情報</param>
            public DataControlGetGroupDialListResult(BaseFuncState baseFuncState, List<DataControlGroupDial> elravoGroupDialList, ElravoErrorInfo elravoErrorInfo = null) : base(baseFuncState, elravoErrorInfo)
            {
                // Stores the list reference as given; null on the busy path.
                this.ElravoGroupDialList = elravoGroupDialList;
            }

            /// <summary>
            /// グループ電話帳
            /// </summary>
            public List<DataControlGroupDial> ElravoGroupDialList { get; private set; }

            /// <summary>
            /// 保持する項目をLogで出力するための文字列を生成する
            /// </summary>
            /// <returns>保持する項目をLogで出力するための文字列</returns>
            public override string ToString()
            {
                // Log text: base state and error info, a header, then one line per group entry if
                // the list is present.
                var log = new StringBuilder();
                log.AppendLine(base.ToString());
                log.AppendLine("GroupDial: ");
                if (this.ElravoGroupDialList != null)
                {
                    foreach (var groupDial in ElravoGroupDialList)
                    {
                        log.AppendLine(groupDial.ToString());
                    }
                }
                return log.ToString();
            }
        }
        #endregion
        #endregion

        #region DataControlResult
        /// <summary>
        /// データコントロール結果の基底クラス
        /// </summary>
        public class DataControlResult
        {
            /// <summary>
            /// 処理状態
            /// </summary>
            public BaseFuncState BaseFuncState { get; private set; }

            /// <summary>
            /// エラー詳細情報
            /// </summary>
            public ElravoErrorInfo ElravoErrorInfo { get; private set; }

            /// <summary>
            /// データコントロール結果
            /// </summary>
            /// <param name="baseFuncState">処理状態</param>
            /// <param name="elravoErrorInfo">エラー詳細情報</param>
            public DataControlResult(BaseFuncState baseFuncState, ElravoErrorInfo elravoErrorInfo = null)
            {
                // Both values are fixed at construction; the error info stays null when omitted,
                // as it is in every callback result.
                this.BaseFuncState = baseFuncState;
                this.ElravoErrorInfo = elravoErrorInfo;
            }

            /// <summary>
            /// 保持する項目をLogで出力するための文字列を生成する
            /// </summary>
            /// <returns>保持する項目をLogで出力するための文字列</returns>
            public override string ToString()
            {
                // The error header is always written, and the error info text follows only when it
                // is present.
                var log = new StringBuilder();
                log.AppendLine("BaseFuncState: " + this.BaseFuncState.ToString());
                log.AppendLine("ElravoErrorInfo: ");
                if (this.ElravoErrorInfo != null)
                {
                    log.AppendLine(this.ElravoErrorInfo.ToString());
                }
                return log.ToString();
            }
        }
        #endregion

        #region キャンセル

        /// <summary>
        /// データコントロールの実行中のコマンドのキャンセルを行う。
        /// </summary>
        /// <remarks>
        /// 実行ロック取得成否は本メソッドの返却値に影響与えない。
        /// 実行ロックが取得できていない状態（非同期操作の実行中）のみ、ADK層にキャンセル要求を伝え。
        /// 問題なくキャンセル要求が出来たとき("true")を否したとき("false")を返却する。
        /// </remarks>
        /// <returns>
        /// キャンセル要求を受け付けたとき:true
        /// キャンセル要求を受け付けなかったとき:false
        /// </returns>
        public bool Cancel()
        {
            // Cancel is synchronous, so the start log is waited on.
            LogOnMethodStart().Wait();

            // Probe: failing to take the lock means a command is running; success means nothing is
            // running, and the lock is given back at once in the else branch.
            if (!_dataControlLockObj.TryLock())
            {
                // Any exception from Abort or the bookkeeping makes Cancel return false, with the
                // converted error recorded.
                try
                {
                    lock (_cancelLockObj)
                    {
                        // Only the first Cancel during one command calls Abort. A second Cancel
                        // finds the flag still set, falls through to the ProhibitOperation path
                        // and returns false, as does one whose command released the command lock
                        // before this lock was taken.
                        bool lockFree = _dataControlLockObj.TryLock();
                        // The lock was free after all because the command finished between the two
                        // probes, so it is handed back immediately and the call falls through to
                        // return false.
                        if (lockFree) { _dataControlLockObj.Release(); }
                        if (!lockFree && !cancelRequested)
                        {
                            cancelRequested = true;
                            // The running Start... method is not ended here; it still leaves
                            // through its own finally, which clears the flag and releases the
                            // lock.
                            adkDataControl.Abort();
                            // After a successful cancel request, the last error info reports
                            // Aborted.
                            this.SetLastErrorInfo(ElravoCoreErrorCode.DataControlFunctions_Aborted);
                            LogOnMethodEnd(true).Wait();
                            return true;
                        }
                    }
                }
                catch (Exception exception)
                {
                    // 機能層への通知
                    this.SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(exception, this.FunctionCode));

                    // Log出力
                    LogOnException().Wait();

                    return false;
                }
            }
            else
            {
                // Nothing was running; the probe's lock is released so the next command can take
                // it.
                _dataControlLockObj.Release();
            }

            // Reached when nothing was running, when the command released the lock before the
            // cancel lock was taken, or when a cancel was already requested for this command.
            this.SetLastErrorInfo(ElravoCoreErrorCode.DataControlFunctions_ProhibitOperation);
            // Log出力
            LogOnError(false, "ProhibitOperation").Wait();

            return false;
        }

        #endregion

        /// <summary>
        /// PBX特番記号取得
        /// </summary>
        /// <returns></returns>
        public string GetPbxSymbol()
        {
            // Pass-through with no lock, session or logging, so it can be called while a command
            // holds the command lock.
            return adkDataControl.GetPbxSymbol();
        }

        /// <summary>
        /// ポーズ記号取得
        /// </summary>
        /// <returns></returns>
        public string GetPauseSymbol()
        {
            // Pass-through with no lock, session or logging.
            return adkDataControl.GetPauseSymbol();
        }

        /// <summary>
        /// Fax受信保持可能数取得(機器制御結果のProperty 'FaxMaxReceiveCount' の値を取得)
        /// </summary>
        /// <returns></returns>
        public int GetFaxMaxReceiveCount()
        {
            // Pass-through with no lock, session or logging; the value comes from the
            // implementation as is.
            return adkDataControl.GetFaxMaxReceiveCount();
        }

        #endregion

        #region アンマネージドリソースの解放

        /// <summary>
        /// アンマネージドリソースの解放
        /// </summary>
        /// <param name="disposing">通常の状態で破棄する場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            // Repeated calls do nothing after the first.
            if (!this.disposed)
            {
                // Only an explicit dispose releases the command lock object; with disposing false
                // the method just sets the flag.
                if (disposing)
                {
                    // ロックオブジェクトを解放する
                    if (_dataControlLockObj != null)
                    {
                        _dataControlLockObj.Dispose();
                    }
                }

                // Set for both values of disposing, so a later call never disposes the lock
                // object.
                this.disposed = true;
            }
        }

        #endregion

        #region LogProvider使用メソッド

        /// <summary>
        /// 例外発生のログ記録関数
        /// </summary>
        /// <param name="obj">ログに記録するオブジェクト</param>
        /// <param name="message">エラーメッセージデータ</param>
        /// <param name="callerFilePath">呼び出し元ファイルパス</param>
        /// <param name="callerMethod">呼び出し元メソッド名</param>
        /// <param name="callerLineNumber">呼び出し元行番号</param>
        private async Task LogOnException(object obj = null, string message = "", [System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [System.Runtime.CompilerServices.CallerMemberName] string callerMethod = "", [System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0)
        {
            // Logs an Exception event at critical level with the current last error info, so
            // callers set that info first, as every call in this class does.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, message, LogOutput.TypeCritical, GetLastErrorInfo(), obj != null ? LogOutput.ObjectContainer(obj) : null, callerFilePath: callerFilePath, callerMethod: callerMethod, callerLineNumber: callerLineNumber).ConfigureAwait(false);
        }

        /// <summary>
        /// エラー発生時のログ記録関数
        /// </summary>
        /// <param name="obj">ログに記録するオブジェクト</param>
        /// <param name="message">メッセージデータ</param>
        /// <param name="withLastErrorInfo">最後にnewされたRodemErrorInfoをログを出力する</param>
        /// <param name="callerFilePath">呼び出し元ファイルパス</param>
        /// <param name="callerMethod">呼び出し元メソッド名</param>
        /// <param name="callerLineNumber">呼び出し元行番号</param>
        private async Task LogOnError(object obj, string message = "", bool withLastErrorInfo = false, [System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [System.Runtime.CompilerServices.CallerMemberName] string callerMethod = "", [System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0)
        {
            // Error info is attached only on request; none of this class's calls pass
            // withLastErrorInfo, so these warnings carry only the object and the message.
            ElravoErrorInfo elravoErrorInfo = null;
            if (withLastErrorInfo == true)
            {
                elravoErrorInfo = this.GetLastErrorInfo();
            }
            // Written as a Warning event, though tagged with the critical type.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Warning, message, LogOutput.TypeCritical, elravoErrorInfo, obj != null ? LogOutput.ObjectContainer(obj) : null, callerFilePath: callerFilePath, callerMethod: callerMethod, callerLineNumber: callerLineNumber).ConfigureAwait(false);
        }

        /// <summary>
        /// メソッドの開始時のログ記録関数
        /// </summary>
        /// <param name="obj">ログに記録するオブジェクト</param>
        /// <param name="callerFilePath">呼び出し元ファイルパス</param>
        /// <param name="callerMethod">呼び出し元メソッド名</param>
        /// <param name="callerLineNumber">呼び出し元行番号</param>
        private static async Task LogOnMethodStart(object obj = null, [System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [System.Runtime.CompilerServices.CallerMemberName] string callerMethod = "", [System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0)
        {
            // Static because it uses no instance state, and it never attaches error info; the
            // caller attributes record the calling method's name, file and line.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Start, "", LogOutput.TypeMethodTrace, null, obj != null ? LogOutput.ObjectContainer(obj) : null, callerFilePath: callerFilePath, callerMethod: callerMethod, callerLineNumber: callerLineNumber).ConfigureAwait(false);
        }

        /// <summary>
        /// メソッドの修了時のログ記録関数
        /// </summary>
        /// <param name="obj">ログに記録するオブジェクト</param>
        /// <param name="callerFilePath">呼び出し元ファイルパス</param>
        /// <param name="callerMethod">呼び出し元メソッド名</param>
        /// <param name="callerLineNumber">呼び出し元行番号</param>
        private async Task LogOnMethodEnd(object obj, [System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [System.Runtime.CompilerServices.CallerMemberName] string callerMethod = "", [System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0)
        {
            // Attaches the last error info, so the end log after a failed session start shows the
            // error code set from BeginSession.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "", LogOutput.TypeMethodTrace, GetLastErrorInfo(), LogOutput.ObjectContainer(obj), callerFilePath: callerFilePath, callerMethod: callerMethod, callerLineNumber: callerLineNumber).ConfigureAwait(false);
        }

        /// <summary>
        /// 自身のメソッドへのコールバック時のログ記録関数
        /// </summary>
        /// <param name="obj">ログに記録するオブジェクト</param>
        /// <param name="message">ログに記録するメッセージ</param>
        /// <param name="callerFilePath">呼び出し元ファイルパス</param>
        /// <param name="callerMethod">呼び出し元メソッド名</param>
        /// <param name="callerLineNumber">呼び出し元行番号</param>
        private async Task LogOnMethodCallback(object obj, string message, [System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [System.Runtime.CompilerServices.CallerMemberName] string callerMethod = "", [System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = 0)
        {
            // Called from the callback lambdas; the message names which of the caller's callbacks
            // is about to run.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.CallbackReceive, message, LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(obj), callerFilePath: callerFilePath, callerMethod: callerMethod, callerLineNumber: callerLineNumber).ConfigureAwait(false);
        }
        #endregion
    }
}
