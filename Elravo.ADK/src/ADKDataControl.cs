/*
 * Adapts the ADK data-control service to the Elravo core types. It covers capabilities, the
 * received-fax list, fax page images, fax read state, personal and group dial lists, and session
 * begin and end. SetDeviceInfo has to run first, because it resolves the service wrapper that
 * every other method calls through. Each Start... method builds a private callback object that
 * owns a semaphore, a notification flag and a result object handed back by out parameter. The ADK
 * reports through that object, which converts its data, forwards it to the caller's actions and
 * fills the result. Abort sets the shared cancelRequest flag and silences whichever callback
 * objects are live; each Start... method checks the flag before its ADK call and clears it on
 * exit.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.DataControl;
using Google.ProtocolBuffers;
using Elravo.ADK.Connector;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.ADK;
using static Elravo.Functions.ADK.ADKCommon;
using Elravo.Functions.BaseFunc;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Converter;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using FileType = Elravo.Common.Descriptor.Element.FileType;

namespace Elravo.ADK
{
    /// <summary>
    /// Holds one callback object per operation kind, so one operation of each kind is tracked at a
    /// time. Starting an operation overwrites the field for that kind, and finishing it disposes
    /// the object and nulls the field.
    /// </summary>
    public class ADKDataControl : IADKDataControl
    {
        /// <summary>
        /// Passed to ConvertToElravoCoreException so that unexpected exceptions are mapped to error
        /// codes under the data-control function.
        /// </summary>
        private static readonly FunctionCode functionCode = FunctionCode.DATA_CONTROL;
        /// <summary>
        /// Null until SetDeviceInfo assigns it from the DI container, and each public method except
        /// SetDeviceInfo dereferences it. Calling any of them before SetDeviceInfo therefore fails
        /// with a NullReferenceException, or, inside a Start... method, with an error status.
        /// </summary>
        private IADKDataControlServiceWrapper dataControlServiceWrapper;
        /// <summary>
        /// Guards only the read in CheckCancel; Abort assigns cancelRequest without taking this
        /// lock.
        /// </summary>
        private readonly object lockObj = new object();

        /// <summary>
        /// Set to true by Abort and read by CheckCancel. Every Start... method resets it to false
        /// on exit, on success and error paths alike. A cancel therefore affects the operation that
        /// next reaches CheckCancel, and does not outlive the operation that ends.
        /// </summary>
        private bool cancelRequest;
        /// <summary>
        /// The ADK-side device description produced in SetDeviceInfo and passed to the wrapper's
        /// CreateService.
        /// </summary>
        private DeviceInfo deviceInfo;

        /// <summary>
        /// Each of these fields references the callback object of an operation in flight, so Abort
        /// can silence it from another thread. Each field is null when no operation of that kind is
        /// running.
        /// </summary>
        private GetReceivedFaxListCallbackImpl dataControlGetReceivedFaxListCallbackImpl;
        private GetFaxImageCallbackImpl dataControlGetFaxImageCallbackImpl;
        private SetFaxReadStateCallbackImpl dataControlSetFaxReadStateCallbackImpl;
        private GetPersonalDialListCallbackImpl dataControlGetPersonalDialListCallbackImpl;
        private GetGroupDialListCallbackImpl dataControlGetGroupDialListCallbackImpl;

        /// <summary>
        /// ユーザーの機能（Capability）情報を取得します。
        /// </summary>
        /// <param name="elravoDataControlCapability">機能情報</param>
        /// <returns>結果</returns>
        /// <exception cref="ElravoCoreException"> Core例外</exception>
        public ElravoDataControlServiceResult GetDataControlCapabilites(out DataControlCapability elravoDataControlCapability)
        {
            // This method is synchronous, so unlike the Start... methods it writes its log entries
            // without awaiting them.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNCTION_START);

            // ADK_Call_GetCapability メソッド呼出し
            Norvirex.AppDevKit.DataControl.DataControlCapabilities dataControlCapabilities;
            // The capabilities arrive through an out parameter; they are only read after the
            // result has been checked.
            DataControlServiceResult result = dataControlServiceWrapper.GetDataControlCapabilities(out dataControlCapabilities);
            // Assigned before any throw, so the out parameter is defined on every exit path.
            elravoDataControlCapability = null;

            // ADK_Call_GetCapability メソッドのエラー判定
            if (result != null)
            {
                // A non-SUCCESS state is thrown as an ElravoCoreException built from the ADK
                // detail text and the mapped error code. This method throws on failure, whereas
                // the Start... methods report failures through the status callback instead.
                if (result.State != DataControlState.SUCCESS)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNCTION_END,"","",null,result);
                    throw new ElravoCoreException(result.Detail, result.State.ConvertToElravoCoreErrorCode());
                }
            }
            else
            {
                // A null result is treated as its own failure case, with the ADK_RESULT_IS_NULL
                // code.
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNCTION_END, "", "", null, result);
                throw new ElravoCoreException(Elravo.Common.Error.ElravoCoreErrorCode.ADK_RESULT_IS_NULL);
            }

            // 能力情報変換
            ADKDataControlCapabilitiesToElravoDataControlCapabilities converter =
                new ADKDataControlCapabilitiesToElravoDataControlCapabilities(dataControlCapabilities);
            // Only reached on SUCCESS, so the ADK capabilities object is converted only after a
            // successful call.
            elravoDataControlCapability = converter.GetElravoDataControlCapability();

            // The result is known to be non-null here, so the static converter's null check cannot
            // fire on this path.
            ElravoDataControlServiceResult serviceResult = DataControlServiceResultToElravoDataControlServiceResult(result);
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNCTION_END, "", "", null, serviceResult);

            // 結果返却
            return serviceResult;
        }

        /// <summary>
        /// 受取ファクス一覧取得処理を開始します。
        /// </summary>
        /// <param name="statusCallback">状態通知</param>
        /// <param name="faxRxInfoListCallback">ファクス受取情報一覧</param>
        /// <returns>処理結果</returns>
        /// <exception cref="ElravoCoreException">Core例外</exception>
        public async Task<ADKDataControlGetReceivedFaxListResult> StartGetReceivedFaxList(
                            Action<ADKDataControlStatus> statusCallback, Action<List<ElravoFaxRxInfo>> faxRxInfoListCallback)
        {
            // Logging is awaited with ConfigureAwait(false), so the rest of the method may resume
            // on a thread-pool thread rather than the caller's context.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNCTION_START).ConfigureAwait(false);
            // Both actions are required, because the callback object calls them without null
            // checks. A missing action is rejected before any state changes, so cancelRequest is
            // left as it was.
            if (statusCallback == null || faxRxInfoListCallback == null)
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNCTION_END).ConfigureAwait(false);
                throw new ElravoCoreException(Common.Error.ElravoCoreErrorCode.ADK_ARGUMENT_IS_NULL);
            }

            // Rodem形変換用としてのReceivedFaxList
            ADKDataControlGetReceivedFaxListResult faxListresult = null;

            // Cleared before the try block so that both catch blocks can tell whether the callback
            // object was ever built.
            dataControlGetReceivedFaxListCallbackImpl = null;
            // ADK_Call_StartGetReceivedFaxList メソッド呼出し
            try
            {
                // The constructor returns the result object through its out parameter. The
                // callback object keeps writing into that same instance, so whatever the ADK
                // reports during the awaited call is visible in faxListresult once the method
                // returns.
                dataControlGetReceivedFaxListCallbackImpl = new GetReceivedFaxListCallbackImpl(statusCallback, faxRxInfoListCallback, out faxListresult);
                // キャンセルチェック
                CheckCancel();
                // 状態確認
                statusCallback(new ADKDataControlStatus(BaseFuncState.InProgress,null));
                // The ADK's GetReceivedFaxListCallback can run during this await. By the time the
                // await completes, the result's status and fax list hold whatever that callback
                // wrote.
                await dataControlServiceWrapper.StartGetReceivedFaxListAsync(dataControlGetReceivedFaxListCallbackImpl).ConfigureAwait(false);
            }
            catch (OperationCanceledException e)
            {
                // Any OperationCanceledException in the try block lands here, including the one
                // CheckCancel throws when Abort set the flag before the ADK call. The error info
                // carries CORE_OPERATION_IS_CANCELLED rather than a converted exception.
                ElravoErrorInfo errorInfo = new ElravoErrorInfo(Common.Error.ElravoCoreErrorCode.CORE_OPERATION_IS_CANCELLED);
                ADKDataControlStatus status = new ADKDataControlStatus(BaseFuncState.Error, errorInfo);
                if (dataControlGetReceivedFaxListCallbackImpl != null)
                {
                    // The error status goes through the callback object, so it is dropped if Abort
                    // already cleared noticeFlag. In that case the caller has already received a
                    // cancel status from CallbackCancel.
                    dataControlGetReceivedFaxListCallbackImpl.CallStatusCallback(status, BaseFuncState.Error, true, "Cancel Operation Occurred while executing StartGetReceivedFaxList");
                    // Passing false takes the branch of StopCallback that only changes noticeFlag
                    // under the semaphore, without sending a second cancel status.
                    dataControlGetReceivedFaxListCallbackImpl.StopCallback(false);
                }
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, "", "", errorInfo,e,status).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // Other exceptions, such as a wrapper failure or a throwing caller action, are
                // mapped to an Elravo error code under DATA_CONTROL. They are reported, not
                // rethrown, so this method does not throw after the argument check.
                ElravoErrorInfo errorInfo = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(e, functionCode));
                ADKDataControlStatus status = new ADKDataControlStatus(BaseFuncState.Error, errorInfo);
                if (dataControlGetReceivedFaxListCallbackImpl != null)
                {
                    dataControlGetReceivedFaxListCallbackImpl.CallStatusCallback(status, BaseFuncState.Error, true, "Error Occurred while executing StartGetReceivedFaxList");
                    dataControlGetReceivedFaxListCallbackImpl.StopCallback(false);
                }
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, "", "", errorInfo, e,status).ConfigureAwait(false);
            }
            // Disposing frees the semaphore. Nulling the field stops a later Abort from calling
            // StopCallback on the disposed object.
            if (dataControlGetReceivedFaxListCallbackImpl != null)
            {
                dataControlGetReceivedFaxListCallbackImpl.Dispose();
                dataControlGetReceivedFaxListCallbackImpl = null;
            }

            // Runs on the success, cancel and error paths alike, so a stale cancel request cannot
            // abort the next operation.
            cancelRequest = false;
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNCTION_END, "", "", null,faxListresult).ConfigureAwait(false);
            // Null only when the callback constructor threw; otherwise this is the object the
            // callbacks filled, with any failure recorded in its ADKFuncStatus.
            return faxListresult;
        }

        /// <summary>
        /// 指定したファクス画像の取得処理を開始します。
        /// </summary>
        ///<param name="target">対象ファクス</param>
        ///<param name="outputFolder">出力先</param>
        ///<param name="fileType">ファイル形式</param>
        /// <param name="statusCallback">状態通知</param>
        /// <returns>処理結果</returns>
        /// <exception cref="ElravoCoreException">Core例外</exception>
        public async Task<ADKDataControlGetFaxImageResult> StartGetFaxImage(
            ElravoFaxRxInfo target, string outputFolder, FileType fileType, Action<ADKDataControlStatus> statusCallback,
            Action<ADKDataControlFaxImageProgress> faxImageProgressCallback)
        {
            // The only Start... method whose opening log write is awaited without
            // ConfigureAwait(false).
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNCTION_START);
            // An empty outputFolder is rejected along with null values, because it is used both as
            // the ADK download directory and as the conversion output directory.
            if (target == null || outputFolder == null || outputFolder.Equals("") || statusCallback == null || faxImageProgressCallback == null)
            {
                // The argument check uses ADK_ARGUMENT_IS_NULL even for the empty-string case.
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNCTION_END).ConfigureAwait(false);
                throw new ElravoCoreException(Common.Error.ElravoCoreErrorCode.ADK_ARGUMENT_IS_NULL);
            }

            // Rodem形変換用としてのGetFaxImageResult
            ADKDataControlGetFaxImageResult result = null;

            dataControlGetFaxImageCallbackImpl = null;

            // ADK_Call_GetFaxImage メソッド呼び出し
            try
            {
                // The requested fileType is stored in the callback object and decides only whether
                // each received page is converted locally. The ADK itself is always asked for
                // TIFF, as set below.
                dataControlGetFaxImageCallbackImpl = new GetFaxImageCallbackImpl(statusCallback, faxImageProgressCallback, outputFolder, fileType, out result);
                // キャンセルチェック
                CheckCancel();
                // 状態確認
                statusCallback(new ADKDataControlStatus(BaseFuncState.InProgress, null));

                // ADK 層へのファイル形式指定は TIFF (FileType.TIFF) に固定
                Norvirex.AppDevKit.Common.FileType outputADKFileType = Norvirex.AppDevKit.Common.FileType.TIFF;

                // DataControl呼び出し
                await dataControlServiceWrapper.StartGetFaxImageAsync((Norvirex.AppDevKit.DataControl.FaxRxInfo)target.OrignalData, new DirectoryInfo(outputFolder), outputADKFileType, dataControlGetFaxImageCallbackImpl).ConfigureAwait(false);
            }
            catch (OperationCanceledException e)
            {
                // A cancel detected by CheckCancel skips the ADK call entirely, so no page is
                // written to outputFolder.
                ElravoErrorInfo errorInfo = new ElravoErrorInfo(Common.Error.ElravoCoreErrorCode.CORE_OPERATION_IS_CANCELLED);
                ADKDataControlStatus status = new ADKDataControlStatus(BaseFuncState.Error, errorInfo);
                if (dataControlGetFaxImageCallbackImpl != null)
                {
                    // Sent as the final status for this operation, unless Abort has already
                    // silenced the callback object.
                    dataControlGetFaxImageCallbackImpl.CallStatusCallback(status, BaseFuncState.Error, true, "Cancel Operation Occurred while executing StartGetFaxImage");
                    // In this class, the false branch clears noticeFlag, so page or status
                    // callbacks arriving from the ADK after this point are ignored.
                    dataControlGetFaxImageCallbackImpl.StopCallback(false);
                }
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, "", "", errorInfo,e,status).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // Exceptions from the DirectoryInfo constructor, the cast of target.OrignalData
                // and the wrapper call all end here. Each becomes an Error status with a converted
                // code.
                ElravoErrorInfo errorInfo = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(e, functionCode));
                ADKDataControlStatus status = new ADKDataControlStatus(BaseFuncState.Error, errorInfo);
                if (dataControlGetFaxImageCallbackImpl != null)
                {
                    dataControlGetFaxImageCallbackImpl.CallStatusCallback(status, BaseFuncState.Error, true, "Error Occurred while executing StartGetFaxImage");
                    dataControlGetFaxImageCallbackImpl.StopCallback(false);
                }
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, "", "", errorInfo,e,status).ConfigureAwait(false);
            }
            // Disposed only after the await, so the page callbacks, which wait on the semaphore,
            // never run against a disposed semaphore during a normal call.
            if (dataControlGetFaxImageCallbackImpl != null)
            {
                dataControlGetFaxImageCallbackImpl.Dispose();
                dataControlGetFaxImageCallbackImpl = null;
            }

            // Clears the cancel request for the next operation, as the other Start... methods do.
            cancelRequest = false;
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNCTION_END, "", "", null, result).ConfigureAwait(false);
            // The result's image list holds one entry per page that was forwarded to
            // faxImageProgressCallback while notifications were enabled.
            return result;
        }

        /// <summary>
        /// ファクス一覧の表示状態を編集します。
        /// </summary>
        /// <param name="targets">対象ファクス一覧</param>
        /// <param name="statusCallback">状態通知</param>
        /// <returns>処理結果</returns>
        /// <exception cref="ElravoCoreException"> Core例外</exception>
        public async Task<ADKDataControlSetFaxReadStateResult> StartSetFaxReadState(
            List<ElravoFaxRxInfo> targets, Action<ADKDataControlStatus> statusCallback,
            Action<List<ElravoFaxRxInfo>> updatedFaxRxInfoListCallback)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNCTION_START).ConfigureAwait(false);
            // A null or empty target list is rejected before any ADK work. Both cases use the
            // ADK_ARGUMENT_IS_NULL code.
            if (targets== null || targets.Count == 0 || statusCallback == null || updatedFaxRxInfoListCallback == null)
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNCTION_END).ConfigureAwait(false);
                throw new ElravoCoreException(Common.Error.ElravoCoreErrorCode.ADK_ARGUMENT_IS_NULL);
            }

            // Rodem形変換用としてのSetFaxReadStateResult
            ADKDataControlSetFaxReadStateResult result = null;

            dataControlSetFaxReadStateCallbackImpl = null;

            // ADK_Call_StartSetFaxReadState メソッド呼出し
            try
            {
                // The updated list reported by the ADK is collected into the result returned here.
                dataControlSetFaxReadStateCallbackImpl = new SetFaxReadStateCallbackImpl(statusCallback, updatedFaxRxInfoListCallback, out result);
                // キャンセルチェック
                CheckCancel();
                // 状態確認
                statusCallback(new ADKDataControlStatus(BaseFuncState.InProgress, null));
                // Each target is turned back into the ADK object it was built from, by casting
                // OrignalData. An entry that did not come from the ADK throws
                // InvalidCastException, which the general catch reports as an Error status.
                List<Norvirex.AppDevKit.DataControl.FaxRxInfo> targetList = new List<Norvirex.AppDevKit.DataControl.FaxRxInfo>();
                foreach (ElravoFaxRxInfo elravoFaxRxInfo in targets) {
                    targetList.Add((Norvirex.AppDevKit.DataControl.FaxRxInfo)elravoFaxRxInfo.OrignalData);
                }
                // The ADK's SetFaxReadStateCallback may run during this await and fills the result
                // before the await completes.
                await dataControlServiceWrapper.StartSetFaxReadStateAsync(targetList, dataControlSetFaxReadStateCallbackImpl).ConfigureAwait(false);
            }
            catch (OperationCanceledException e)
            {
                // Reached when Abort requested cancellation before the ADK call, or when any other
                // OperationCanceledException escapes the try block.
                ElravoErrorInfo errorInfo = new ElravoErrorInfo(Common.Error.ElravoCoreErrorCode.CORE_OPERATION_IS_CANCELLED);
                ADKDataControlStatus status = new ADKDataControlStatus(BaseFuncState.Error, errorInfo);
                if (dataControlSetFaxReadStateCallbackImpl != null)
                {
                    dataControlSetFaxReadStateCallbackImpl.CallStatusCallback(status, BaseFuncState.Error, true, "Cancel Operation Occurred while executing StartSetFaxReadState");
                    dataControlSetFaxReadStateCallbackImpl.StopCallback(false);
                }
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, "", "", errorInfo,e,status).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // Failures are mapped to an Elravo error code under DATA_CONTROL and delivered
                // through statusCallback, never rethrown.
                ElravoErrorInfo errorInfo = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(e, functionCode));
                ADKDataControlStatus status = new ADKDataControlStatus(BaseFuncState.Error, errorInfo);
                if (dataControlSetFaxReadStateCallbackImpl != null)
                {
                    dataControlSetFaxReadStateCallbackImpl.CallStatusCallback(status, BaseFuncState.Error, true, "Error Occurred while executing StartSetFaxReadState");
                    dataControlSetFaxReadStateCallbackImpl.StopCallback(false);
                }
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, "", "", errorInfo,e,status).ConfigureAwait(false);
            }

            // Disposes the semaphore and drops the reference, so Abort no longer reaches this
            // object.
            if (dataControlSetFaxReadStateCallbackImpl != null) {
                dataControlSetFaxReadStateCallbackImpl.Dispose();
                dataControlSetFaxReadStateCallbackImpl = null;
            }
            
            // Clears any pending cancel request on all paths.
            cancelRequest = false;
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNCTION_END, "", "", null, result).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// 個人登録を取得処理を開始します。
        /// </summary>
        /// <param name="statusCallback">状態通知</param>
        /// <param name="personalDialListCallback">個人登録をリスト形で返す</param>
        /// <param name="bookType">取得する電話帳の種類</param>
        /// <returns>処理結果</returns>
        /// <exception cref="ElravoCoreException"> Core例外</exception>
        public async Task<ADKDataControlGetPersonalDialListResult> StartGetPersonalDialList(DataControlPhoneBookType bookType, Action<ADKDataControlStatus> statusCallback,
            Action<List<DataControlDial>> personalDialListCallback)
        {
            // The personal and group dial methods differ from each other only in the list type and
            // the ADK call. Neither validates bookType, which is converted to the ADK enum before
            // the call.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNCTION_START).ConfigureAwait(false);
            // Both actions are required, because the callback object invokes them without null
            // checks.
            if (statusCallback == null || personalDialListCallback == null)
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNCTION_END).ConfigureAwait(false);
                throw new ElravoCoreException(Common.Error.ElravoCoreErrorCode.ADK_ARGUMENT_IS_NULL);
            }

            // Rodem形変換用としてのPersonalDialList
            ADKDataControlGetPersonalDialListResult result = null;
            dataControlGetPersonalDialListCallbackImpl = null;

            try
            {
                // The result returned at the end is the object created here and filled by the
                // ADK's GetPersonalDialListCallback.
                dataControlGetPersonalDialListCallbackImpl = new GetPersonalDialListCallbackImpl(statusCallback, personalDialListCallback, out result);
                // キャンセルチェック
                CheckCancel();
                // 状態確認
                statusCallback(new ADKDataControlStatus(BaseFuncState.InProgress, null));
                // 呼び出し
                await dataControlServiceWrapper.StartGetPersonalDialListAsync(DataControlPhoneBookTypeConverter.Convert(bookType), dataControlGetPersonalDialListCallbackImpl).ConfigureAwait(false);
            }
            catch (OperationCanceledException e)
            {
                // Cancellation detected before or during the ADK call is reported with
                // CORE_OPERATION_IS_CANCELLED.
                ElravoErrorInfo errorInfo = new ElravoErrorInfo(Common.Error.ElravoCoreErrorCode.CORE_OPERATION_IS_CANCELLED);
                ADKDataControlStatus status = new ADKDataControlStatus(BaseFuncState.Error, errorInfo);
                if (dataControlGetPersonalDialListCallbackImpl != null)
                {
                    dataControlGetPersonalDialListCallbackImpl.CallStatusCallback(status, BaseFuncState.Error, true, "Cancel Operation Occurred while executing StartGetPersonalDialList");
                    dataControlGetPersonalDialListCallbackImpl.StopCallback(false);
                }
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, "", "", errorInfo,e,status).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // Other exceptions are converted under DATA_CONTROL and reported through
                // statusCallback rather than thrown.
                ElravoErrorInfo errorInfo = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(e, functionCode));
                ADKDataControlStatus status = new ADKDataControlStatus(BaseFuncState.Error, errorInfo);
                if (dataControlGetPersonalDialListCallbackImpl != null)
                {
                    dataControlGetPersonalDialListCallbackImpl.CallStatusCallback(status, BaseFuncState.Error, true, "Error Occurred while executing StartGetPersonalDialList");
                    dataControlGetPersonalDialListCallbackImpl.StopCallback(false);
                }
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, "", "", errorInfo,e,status).ConfigureAwait(false);
            }

            // Disposing after the await keeps the semaphore alive while the ADK can still call
            // back.
            if (dataControlGetPersonalDialListCallbackImpl != null)
            {
                dataControlGetPersonalDialListCallbackImpl.Dispose();
                dataControlGetPersonalDialListCallbackImpl = null;
            }
            // Resets the cancel request on every path so it does not carry over.
            cancelRequest = false;
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNCTION_END, "", "", null, result).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// グループダイアルを取得処理を開始します。
        /// </summary>
        /// <param name="statusCallback">状態通知</param>
        /// <param name="groupDialListCallback">グループダイアルをリスト形で返す</param>
        /// <param name="bookType">取得する電話帳の種類</param>
        /// <returns>処理結果</returns>
        /// <exception cref="ElravoCoreException"> Core例外</exception>
        public async Task<ADKDataControlGetGroupDialListResult> StartGetGroupDialList(DataControlPhoneBookType bookType, Action<ADKDataControlStatus> statusCallback,
           Action<List<DataControlGroupDial>> groupDialListCallback)
        {
            // Same flow as StartGetPersonalDialList, but each group entry is converted together
            // with its nested personal dial references.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNCTION_START).ConfigureAwait(false);
            // Both actions must be present; otherwise the method throws before touching any state.
            if (statusCallback == null || groupDialListCallback == null)
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNCTION_END).ConfigureAwait(false);
                throw new ElravoCoreException(Common.Error.ElravoCoreErrorCode.ADK_ARGUMENT_IS_NULL);
            }

            // Rodem形変換用としてのGroupDialList
            ADKDataControlGetGroupDialListResult result = null;
            dataControlGetGroupDialListCallbackImpl = null;

            try
            {
                // The constructor's out parameter provides the result object that
                // GetGroupDialListCallback fills.
                dataControlGetGroupDialListCallbackImpl = new GetGroupDialListCallbackImpl(statusCallback, groupDialListCallback, out result);
                // キャンセルチェック
                CheckCancel();
                // 状態確認
                statusCallback(new ADKDataControlStatus(BaseFuncState.InProgress, null));
                // 呼び出し
                await dataControlServiceWrapper.StartGetGroupDialListAsync(DataControlPhoneBookTypeConverter.Convert(bookType), dataControlGetGroupDialListCallbackImpl).ConfigureAwait(false);
            }
            catch (OperationCanceledException e)
            {
                // Reached when a cancel request was pending or an OperationCanceledException came
                // out of the wrapper call.
                ElravoErrorInfo errorInfo = new ElravoErrorInfo(Common.Error.ElravoCoreErrorCode.CORE_OPERATION_IS_CANCELLED);
                ADKDataControlStatus status = new ADKDataControlStatus(BaseFuncState.Error, errorInfo);
                if (dataControlGetGroupDialListCallbackImpl != null)
                {
                    dataControlGetGroupDialListCallbackImpl.CallStatusCallback(status, BaseFuncState.Error, true, "Cancel Operation Occurred while executing StartGetGroupDialList");
                    dataControlGetGroupDialListCallbackImpl.StopCallback(false);
                }
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, "", "", errorInfo,e,status).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // Any other failure is converted to an Elravo error under DATA_CONTROL and
                // reported, not thrown.
                ElravoErrorInfo errorInfo = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(e, functionCode));
                ADKDataControlStatus status = new ADKDataControlStatus(BaseFuncState.Error, errorInfo);
                if (dataControlGetGroupDialListCallbackImpl != null)
                {
                    dataControlGetGroupDialListCallbackImpl.CallStatusCallback(status, BaseFuncState.Error, true, "Error Occurred while executing StartGetGroupDialList");
                    dataControlGetGroupDialListCallbackImpl.StopCallback(false);
                }
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, "", "", errorInfo,e,status).ConfigureAwait(false);
            }

            // Releases the semaphore and clears the field so Abort no longer targets this object.
            if (dataControlGetGroupDialListCallbackImpl != null)
            {
                dataControlGetGroupDialListCallbackImpl.Dispose();
                dataControlGetGroupDialListCallbackImpl = null;
            }
            // Cancel requests are consumed per operation, whatever the outcome.
            cancelRequest = false;
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNCTION_END, "", "", null, result).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// ADK_Call_StartBeginSessionメソッドを呼び出し、ADKとのセッションを開始
        /// </summary>
        /// <returns>ADKの処理結果の通知用のもの</returns>
        /// <exception cref="ElravoCoreException">Core例外</exception>
        public async Task<ADKDataControlResult> BeginSession()
        {
            // Sessions do not use callback objects or the cancel flag; the wrapper call is
            // synchronous.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNCTION_START).ConfigureAwait(false);

            // The status and the result start as InProgress. The result's ADKFuncStatus is this
            // same status object, and each branch overwrites both anyway.
            ADKDataControlStatus adkDataControlStatus = new ADKDataControlStatus(BaseFuncState.InProgress, null);
            ADKDataControlResult result = new ADKDataControlResult(adkDataControlStatus, BaseFuncState.InProgress);
            // The ADK session call runs synchronously on the calling thread.
            DataControlServiceResult adkResult = dataControlServiceWrapper.BeginSession();

            // DataControlStateの処理結果によって、返す状態を分ける
            if (adkResult.State == DataControlState.SUCCESS)
            {
                // ADKDataControlResultに処理結果を入れておく
                adkDataControlStatus.State = BaseFuncState.Complete;
                // On SUCCESS, the status and the result both become Complete; Detail and error
                // info are left unset.
                result.ADKFuncStatus = adkDataControlStatus;
                result.State = BaseFuncState.Complete;
            }
            else
            {
                // ERRORのログ
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNCTION_END, "", "", null, adkResult).ConfigureAwait(false);

                // StateをERRORにする
                ElravoCoreErrorCode errorCode = (adkResult == null) ? ElravoCoreErrorCode.ADK_RESULT_IS_NULL : DataControlStateExtent.ConvertToElravoCoreErrorCode(adkResult.State);
                // The detail comes from the ADK result when there is one, or from a fixed message
                // when it is null. The same text is copied into the error info, the status and the
                // result.
                string detail = (adkResult == null) ? "Result from BeginSession() is null." : adkResult.Detail;
                // The error code comes from the mapped ADK state, or is ADK_RESULT_IS_NULL when
                // there is no result.
                ElravoErrorInfo errorInfo = new ElravoErrorInfo(errorCode, detail);
                // Failures are returned as an Error result rather than thrown.
                adkDataControlStatus.State = BaseFuncState.Error;
                // The error info is stored on the status, so callers reading ADKFuncStatus see
                // both the code and the detail.
                adkDataControlStatus.ElravoErrorInfo = errorInfo;
                adkDataControlStatus.Detail = detail;
                result.ADKFuncStatus = adkDataControlStatus;
                // The result's own State mirrors the status, so callers can check either one.
                result.State = BaseFuncState.Error;
                result.Detail = detail;
            }
            // The FUNCTION_END log entry is written only on the non-success branch.
            return result;
        }

        /// <summary>
        /// ADK_Call_EndSessionメソッドを呼び出し、ADKとのセッションを終了
        /// </summary>
        /// <returns>ADKの処理結果の通知用のもの</returns>
        /// <exception cref="ElravoCoreException">Core例外</exception>
        public async Task<ADKDataControlResult> EndSession()
        {
            // Mirrors BeginSession, calling the wrapper's EndSession instead.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNCTION_START).ConfigureAwait(false);

            // The status and the result start as InProgress and are replaced by Complete or Error
            // below.
            ADKDataControlStatus adkDataControlStatus = new ADKDataControlStatus(BaseFuncState.InProgress, null);
            ADKDataControlResult result = new ADKDataControlResult(adkDataControlStatus, BaseFuncState.InProgress);
            // Synchronous wrapper call; the session end is not tracked by the cancel flag.
            DataControlServiceResult adkResult = dataControlServiceWrapper.EndSession();

            // DataControlStateの処理結果によって、返す状態を分ける
            if (adkResult.State == DataControlState.SUCCESS)
            {
                // ADKDataControlResultに処理結果を入れておく
                adkDataControlStatus.State = BaseFuncState.Complete;
                // On SUCCESS, Complete is set on both the status and the result.
                result.ADKFuncStatus = adkDataControlStatus;
                result.State = BaseFuncState.Complete;
            }
            else
            {
                // ERRORのログ
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNCTION_END, "", "", null, adkResult).ConfigureAwait(false); 

                // StateをERRORにする
                ElravoCoreErrorCode errorCode = (adkResult == null) ? ElravoCoreErrorCode.ADK_RESULT_IS_NULL : DataControlStateExtent.ConvertToElravoCoreErrorCode(adkResult.State);
                // The detail text falls back to a fixed message when the ADK returned no result
                // object.
                string detail = (adkResult == null) ? "Result from EndSession() is null." : adkResult.Detail;
                // The error info pairs the mapped code with the same detail text placed on the
                // status and the result.
                ElravoErrorInfo errorInfo = new ElravoErrorInfo(errorCode, detail);
                adkDataControlStatus.State = BaseFuncState.Error;
                adkDataControlStatus.ElravoErrorInfo = errorInfo;
                adkDataControlStatus.Detail = detail;
                result.ADKFuncStatus = adkDataControlStatus;
                // Errors are returned to the caller in the result, not thrown.
                result.State = BaseFuncState.Error;
                result.Detail = detail;
            }
            // Only the error branch writes a FUNCTION_END log entry.
            return result;
        }

        /// <summary>
        /// DataControlServiceが取得可能なPBXダイアルの記号を取得する。
        /// </summary>
        /// <returns>PBXダイアルの記号</returns>
        public string GetPbxSymbol()
        {
            // Pass-through to the wrapper; it needs SetDeviceInfo to have run first.
            return dataControlServiceWrapper.GetPbxSymbol();
        }

        /// <summary>
        /// DataControlServiceが取得可能なポーズの記号を取得する。
        /// <returns>ポーズの記号</returns>
        /// </summary>
        public string GetPauseSymbol()
        {
            // Pass-through to the wrapper; it needs SetDeviceInfo to have run first.
            return dataControlServiceWrapper.GetPauseSymbol();
        }

        /// <summary>
        /// DataControlServiceが取得可能なファクス取得件数を取得する。
        /// <returns>ファクス取得件数</returns>
        /// </summary>
        public int GetFaxMaxReceiveCount()
        {
            // Pass-through to the wrapper; it needs SetDeviceInfo to have run first.
            return dataControlServiceWrapper.GetFaxMaxReceiveCount();
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        /// <exception cref="ElravoCoreException"> Core例外</exception>
        public void Abort()
        {
            // Order matters here. First the flag stops an operation that has not yet reached its
            // ADK call. Then each live callback object sends one cancel status and stops
            // forwarding. Finally the ADK is told to abort.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNCTION_START);
            // 被っているかもしれないので、 自身では停止しない
            // 当該機能（DataControl）のキャンセルフラグをTRUEに変更します。
            cancelRequest = true;
            // DataControlServiceCallback にてキャンセル通知する
            if (dataControlGetReceivedFaxListCallbackImpl != null)
            {
                // StopCallback with its default true calls CallbackCancel. CallbackCancel sends an
                // Error status with CORE_OPERATION_IS_CANCELLED, marks the result Error and clears
                // noticeFlag, so later ADK reports for that operation are dropped.
                dataControlGetReceivedFaxListCallbackImpl.StopCallback();
            }
            // Same cancel notification for a fax image download in flight; pages arriving
            // afterwards are neither forwarded nor converted.
            if (dataControlGetFaxImageCallbackImpl != null)
            {
                dataControlGetFaxImageCallbackImpl.StopCallback();
            }
            // Same cancel notification for a read-state update in flight.
            if (dataControlSetFaxReadStateCallbackImpl != null)
            {
                dataControlSetFaxReadStateCallbackImpl.StopCallback();
            }
            // Same cancel notification for a personal dial list request in flight.
            if (dataControlGetPersonalDialListCallbackImpl != null)
            {
                dataControlGetPersonalDialListCallbackImpl.StopCallback();
            }
            // Same cancel notification for a group dial list request in flight.
            if (dataControlGetGroupDialListCallbackImpl != null)
            {
                dataControlGetGroupDialListCallbackImpl.StopCallback();
            }
            // ADKの終了処理の呼び出し
            dataControlServiceWrapper.Abort();
            // Runs after the wrapper's Abort has returned.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNCTION_END);
        }

        /// <summary>
        /// Resolves a fresh wrapper on every call, replacing any earlier one, then creates the ADK
        /// service from the converted device info. It returns true on success and throws when the
        /// DI container yields null.
        /// </summary>
        public bool SetDeviceInfo(DeviceInfoCapability deviceInfoCap)
        {
            // All other methods depend on this assignment.
            dataControlServiceWrapper = RDI.Resolve<IADKDataControlServiceWrapper>();

            // nullでないことを確認
            if (dataControlServiceWrapper == null)
            {
                // Logs the null wrapper value before failing with ADK_RESULT_IS_NULL.
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.FUNCTION_END,"","",null,dataControlServiceWrapper);
                throw new ElravoCoreException(ElravoCoreErrorCode.ADK_RESULT_IS_NULL);
            }
            // 変換してdataControlServiceWrapperに持たせておく
            ElravoDeviceInfoCapabilityToADKDeviceInfo converter = new ElravoDeviceInfoCapabilityToADKDeviceInfo(deviceInfoCap);
            // Converts the Elravo device capability into the ADK device description and keeps it
            // in deviceInfo.
            deviceInfo = converter.GetDeviceInfo();
            // The ADK service is created here, so data-control calls made before this line have no
            // service to talk to.
            dataControlServiceWrapper.CreateService(deviceInfo);
            return true;
        }

        //キャンセルフラグの確認
        private void CheckCancel()
        {
            // Reads cancelRequest under lockObj; Abort writes it without taking the lock.
            lock (lockObj)
            {
                if (cancelRequest)
                {
                    // The Start... methods catch this exception and report it with
                    // CORE_OPERATION_IS_CANCELLED.
                    throw new OperationCanceledException();
                }
            }
        }

        // ADKDataControlServiceResult から ElravoDataControlServiceResult への変換
        public static ElravoDataControlServiceResult DataControlServiceResultToElravoDataControlServiceResult(DataControlServiceResult result)
        {
            // null チェック
            if (result == null)
            {
                // A null ADK result is rejected with ADK_ARGUMENT_IS_NULL, because here it is the
                // argument of this converter.
                throw new ElravoCoreException(ElravoCoreErrorCode.ADK_ARGUMENT_IS_NULL);
            }

            // Only State and Detail are carried over. The state enum is converted through
            // ConvertToElravoDataControlState.
            return new ElravoDataControlServiceResult
            {
                State = result.State.ConvertToElravoDataControlState(),
                Detail = result.Detail
            };
        }
        /// <summary>
        /// Receives the ADK's fax-list callback and converts each FaxRxInfo to ElravoFaxRxInfo. It
        /// forwards the list and status to the caller's actions and mirrors them into a result
        /// object shared with StartGetReceivedFaxList. Every forwarding path takes the semaphore
        /// and checks noticeFlag, so once a cancel has been sent nothing more reaches the caller.
        /// </summary>
        private class GetReceivedFaxListCallbackImpl : GetReceivedFaxListCallback, IDisposable
        {
            /// <summary>
            /// With an initial count of 1, the semaphore serializes the ADK callback thread against
            /// Abort and the catch blocks in the Start method, so statuses do not interleave.
            /// </summary>
            private readonly SemaphoreSlim sem = new SemaphoreSlim(1);
            private readonly Action<ADKDataControlStatus> statusCallback;
            private readonly Action<List<ElravoFaxRxInfo>> faxRxInfoListCallback;

            /// <summary>
            /// The single result instance handed out through the constructor's out parameter; later
            /// calls only mutate it.
            /// </summary>
            private readonly ADKDataControlGetReceivedFaxListResult adkDataControlGetReceivedFaxListResult;
            /// <summary>
            /// This object becomes the result's ADKFuncStatus, so CallStatusCallback updates the
            /// caller's result in place until CallbackCancel swaps in a new status.
            /// </summary>
            private readonly ADKDataControlStatus adkDataControlStatus = new ADKDataControlStatus(BaseFuncState.InProgress, null);

            /// <summary>
            /// The same list instance is held by the result and passed to faxRxInfoListCallback.
            /// Converted entries are appended to it, never copied.
            /// </summary>
            private readonly List<ElravoFaxRxInfo> faxRxInfoList = new List<ElravoFaxRxInfo>();

            /// <summary>
            /// Starts true; CallbackCancel sets it to false. While it is false, every forwarding
            /// method does nothing.
            /// </summary>
            private bool noticeFlag = true;
            public GetReceivedFaxListCallbackImpl(Action<ADKDataControlStatus> statusCallback, Action<List<ElravoFaxRxInfo>> faxRxInfoListCallback, out ADKDataControlGetReceivedFaxListResult adkDataControlGetReceivedFaxListResult)
            {
                this.statusCallback = statusCallback;
                this.faxRxInfoListCallback = faxRxInfoListCallback;

                // The result shares the status and list objects, so callers observe the callback's
                // later writes.
                this.adkDataControlGetReceivedFaxListResult = new ADKDataControlGetReceivedFaxListResult(adkDataControlStatus, faxRxInfoList, BaseFuncState.InProgress);
                adkDataControlGetReceivedFaxListResult = this.adkDataControlGetReceivedFaxListResult;
            }

            /// <summary>
            /// With true, this sends the cancel status through CallbackCancel. With false, it only
            /// changes noticeFlag under the semaphore.
            /// </summary>
            public void StopCallback(bool cancelFlag = true)
            {
                if (cancelFlag)
                {
                    // 機能キャンセルの前に待ち時間
                    this.CallbackCancel(ElravoCoreErrorCode.CORE_OPERATION_IS_CANCELLED);
                }
                else
                {
                    // 呼ばれないはずだが安全側に倒すため釣っておく
                    sem.Wait();
                    // In this class the false branch sets noticeFlag to true, so a
                    // StopCallback(false) leaves forwarding enabled for later calls.
                    noticeFlag = true;
                    sem.Release();
                }
            }

            /// <summary>
            /// GetReceivedFaxListCallback
            /// </summary>
            /// <param name="result">ADK処理結果</param>
            /// <param name="faxLists">取得した属性オブジェクト一覧-以下の属性を必要とする</param>
            public void GetReceivedFaxListCallback(DataControlServiceResult result, List<FaxRxInfo> faxLists)
            {
                // ここのステータスの範囲変えちゃだめ！
                BaseFuncState state = BaseFuncState.Error;
                // Only SUCCESS marks the report as final. CANCEL_ALREADY and every other state
                // pass false.
                bool lastCallbackFlag = false;

                // DataControlStateの処理結果によって、ステータスを分ける
                switch (result.State)
                {
                    // On SUCCESS, the list is converted and delivered before the Complete status,
                    // so the caller has the data when it sees Complete.
                    case DataControlState.SUCCESS:
                        // faxListの作成と返却
                        CallCompleteCallback(faxLists);
                        state = BaseFuncState.Complete;
                        lastCallbackFlag = true;
                        break;
                    // CANCEL_ALREADY sends an InProgress status instead of Error. Any state not
                    // listed keeps the Error default set above.
                    case DataControlState.CANCEL_ALREADY:
                        // ADKから、キャンセルが完了という通知が来たので
                        state = BaseFuncState.InProgress;
                        lastCallbackFlag = false;
                        break;
                }
                // The error info is built even on success. ConvertToElravoCoreErrorCode decides
                // what code SUCCESS maps to.
                ElravoCoreErrorCode errorCode = result.State.ConvertToElravoCoreErrorCode();
                // The error info is wrapped with the ADK detail text whatever the state is.
                ADKDataControlStatus status = new ADKDataControlStatus(state, new ElravoErrorInfo(errorCode, result.Detail));
                // The state parameter, not status.State, decides what the result and the forwarded
                // status carry; here the two are equal.
                CallStatusCallback(status, state, lastCallbackFlag, result.Detail);
            }

            // ADKのfaxInfoListの代わりにす        
            private void CallCompleteCallback(List<FaxRxInfo> faxLists)
            {
                // Taken before the list is touched, so the conversion cannot interleave with a
                // cancel from Abort.
                sem.Wait();
                if (noticeFlag)
                {
                    // Each ADK entry gets its own converter, and the converted item is appended in
                    // the order the ADK delivered them.
                    foreach (FaxRxInfo faxInfo in faxLists)
                    {
                        // eh ADK to Com
                        ADKFaxRxInfoToElravoFaxRxInfo converter = new ADKFaxRxInfoToElravoFaxRxInfo(faxInfo);
                        faxRxInfoList.Add(converter.GetElravoFaxRxInfo());
                    }
                    // The caller receives the accumulated list. If SUCCESS arrives twice, the
                    // second batch is appended after the first.
                    faxRxInfoListCallback(faxRxInfoList);
                }
                sem.Release();
            }

            /// <summary>
            /// The passed status object is forwarded to statusCallback after its State and Detail
            /// are overwritten with the state and detail parameters.
            /// </summary>
            public void CallStatusCallback(ADKDataControlStatus adkDataControlStatus, BaseFuncState state, bool lastCallback = false, string detail = null)
            {
                sem.Wait();
                if (noticeFlag)
                {
                    // Only the result's ADKFuncStatus is updated here; the result's own State is
                    // changed only by CallbackCancel.
                    adkDataControlGetReceivedFaxListResult.ADKFuncStatus.State = state;
                    adkDataControlGetReceivedFaxListResult.ADKFuncStatus.ElravoErrorInfo = adkDataControlStatus.ElravoErrorInfo;
                    // detailをstatusの方に挿入するのと、resultの方にも挿しておく
                    adkDataControlGetReceivedFaxListResult.ADKFuncStatus.Detail = detail;
                    // 再定義 ADK to Com
                    adkDataControlStatus.State = state;
                    adkDataControlStatus.Detail = detail;

                    // Called while the semaphore is held, so a statusCallback that calls back into
                    // this object would block.
                    statusCallback(adkDataControlStatus);
                }
                sem.Release();
            }

            // キャンセル通知
            public void CallbackCancel(ElravoCoreErrorCode errorCode = ElravoCoreErrorCode.CORE_OPERATION_IS_CANCELLED)
            {
                // SemaphoreSlimを解放してキャンセルの適切な呼び出し
                sem.Wait();
                // Runs at most once with effect: the first call sends the cancel status and clears
                // noticeFlag, and later calls only take and release the semaphore.
                if (noticeFlag)
                {
                    // The new status carries Error and an error info made only from the code, with
                    // no detail text.
                    ADKDataControlStatus adkStatus = new ADKDataControlStatus(BaseFuncState.Error, new ElravoErrorInfo(errorCode));
                    // cancelのstateを入れて、statusCallBack
                    statusCallback(adkStatus);
                    // Replaces the shared status object, so the result no longer references the
                    // object that CallStatusCallback would have updated.
                    adkDataControlGetReceivedFaxListResult.ADKFuncStatus = adkStatus;
                    adkDataControlGetReceivedFaxListResult.State = BaseFuncState.Error;
                    // From here on, list deliveries, status reports and repeated cancels are all
                    // dropped.
                    noticeFlag = false;
                }
                sem.Release();
            }
            public void Dispose()
            {
                // Called by the Start method once the ADK call has finished.
                sem.Dispose();
            }
        }
        /// <summary>
        /// Receives fax pages from the ADK. A TIFF page is forwarded as is; for any other file type
        /// the page is converted into outputFolder and the ADK's TIFF is deleted. Each forwarded
        /// page is recorded in the result's image list and reported through
        /// faxImageProgressCallback, under the same semaphore and noticeFlag rules as the other
        /// callback classes.
        /// </summary>
        private class GetFaxImageCallbackImpl : GetFaxImageCallback, IDisposable
        {
            private readonly SemaphoreSlim sem = new SemaphoreSlim(1);
            private readonly Action<ADKDataControlStatus> statusCallback;
            private readonly Action<ADKDataControlFaxImageProgress> faxImageProgressCallback;
            /// <summary>
            /// The target folder for converted pages. TIFF pages stay where the ADK wrote them.
            /// </summary>
            private readonly string outputFolder;
            /// <summary>
            /// The file type the caller asked for. Only TIFF skips conversion.
            /// </summary>
            private readonly FileType outputFileType;

            private readonly ADKDataControlGetFaxImageResult adkDataControlGetFaxImageResult;

            private readonly ADKDataControlStatus adkDataControlStatus = new ADKDataControlStatus(BaseFuncState.InProgress, null);

            /// <summary>
            /// Shared with the result object, so every page forwarded to the caller also appears in
            /// the returned result.
            /// </summary>
            private readonly List<ElravoDataControlReceivedFaxImage> faxImageList = new List<ElravoDataControlReceivedFaxImage>();

            /// <summary>
            /// Set to false by CallbackCancel and by StopCallback(false); once false, pages are
            /// neither converted nor reported.
            /// </summary>
            private bool noticeFlag = true;
            /// <summary>
            /// As in the other callback classes, the result is created here and returned through
            /// the out parameter.
            /// </summary>
            public GetFaxImageCallbackImpl(Action<ADKDataControlStatus> statusCallback, Action<ADKDataControlFaxImageProgress> faxImageProgressCallback, string outputFolder, FileType outputFileType, out ADKDataControlGetFaxImageResult adkGetFaxImageResult)
            {
                this.statusCallback = statusCallback;
                this.faxImageProgressCallback = faxImageProgressCallback;
                this.outputFolder = outputFolder;
                this.outputFileType = outputFileType;
                // The result shares the status object and the image list.
                adkDataControlGetFaxImageResult = new ADKDataControlGetFaxImageResult(adkDataControlStatus, faxImageList, BaseFuncState.InProgress);
                adkGetFaxImageResult = this.adkDataControlGetFaxImageResult;
            }

            // 020's GetFaxImageCallback is synchronous: the kit's call waits for the page to be handed on.
            public void GetFaxImageCallback(DataControlServiceResult result, ReceivedFaxImage image) => GetFaxImageCallbackAsync(result, image).GetAwaiter().GetResult();

            /// <summary>
            /// The synchronous ADK entry point blocks on this task, so a slow conversion holds up
            /// the ADK's callback thread.
            /// </summary>
            public async Task GetFaxImageCallbackAsync(DataControlServiceResult result, ReceivedFaxImage image)
            {
                // Error is the default, so any state other than the two handled below produces an
                // Error status.
                BaseFuncState state = BaseFuncState.Error;

                switch (result.State)
                {
                    // A SUCCESS without an image forwards no page but still sends a status. Every
                    // SUCCESS call ends with a Complete status marked as the last callback.
                    case DataControlState.SUCCESS:
                        // faxListの作成と返却
                        if (image != null)
                        {
                            // Awaited before the status is sent, so progress for a page always
                            // precedes the status from the same ADK call.
                            await CallProgressCallbackAsync(image);
                        }
                        // Complete is assigned after the page has been handled, even when image
                        // was null.
                        state = BaseFuncState.Complete;
                        break;
                    // CANCEL_ALREADY still passes the image on for progress handling, without the
                    // null check used on SUCCESS.
                    case DataControlState.CANCEL_ALREADY:
                        // Returns early, so a CANCEL_ALREADY call sends no status.
                        await CallProgressCallbackAsync(image);
                        return;
                }
                // For other states, the mapped error code and the ADK detail form an Error status.
                ElravoCoreErrorCode errorCode = result.State.ConvertToElravoCoreErrorCode();
                ADKDataControlStatus status = new ADKDataControlStatus(state, new ElravoErrorInfo(errorCode, result.Detail));
                // Marked as the last callback for every state that reaches this line.
                CallStatusCallback(status, state, true, result.Detail);
            }

            /// <summary>
            /// True sends the cancel status through CallbackCancel. False only stops forwarding,
            /// without notifying the caller.
            /// </summary>
            public void StopCallback(bool cancelFlag = true)
            {
                if (cancelFlag)
                {
                    // 機能キャンセルの前に待ち時間
                    this.CallbackCancel(ElravoCoreErrorCode.CORE_OPERATION_IS_CANCELLED);
                }
                else
                {
                    // 通知を切る
                    sem.Wait();
                    // Unlike in the fax-list class, the false branch disables notifications here.
                    noticeFlag = false;
                    sem.Release();
                }
            }

            /// <summary>
            /// Uses WaitAsync plus try/finally, unlike the other semaphore users in this file. The
            /// semaphore is therefore released even when conversion or a caller action throws.
            /// </summary>
            private async Task CallProgressCallbackAsync(ReceivedFaxImage image)
            {
                // Holding the semaphore across the conversion means a cancel from Abort waits
                // until the current page is finished.
                await sem.WaitAsync();// 並行防止のためのロック
                try
                {
                // After a cancel, pages are skipped entirely, including conversion and deletion of
                // the ADK's file.
                if (noticeFlag)
                {
                    // TIFF is what the ADK was asked to produce, so the page needs no conversion.
                    if (outputFileType.Equals(Common.Descriptor.Element.FileType.TIFF))
                    {
                        ElravoDataControlReceivedFaxImage elravoImage;
                        elravoImage = CreateElravoDataControlReceivedImage(image);
                        // The progress uses the ADK page index and the total page count of the
                        // fax, for example page 2 of 5.
                        ADKDataControlFaxImageProgress progress = new ADKDataControlFaxImageProgress(image.PageIndex, image.OriginalData.TotalPageCounts, elravoImage);
                        // Recorded in the result before the caller is notified.
                        faxImageList.Add(elravoImage);
                        faxImageProgressCallback(progress);
                    }
                    else
                    {
                        // 変換処理
                        ImageConverter imageConverter = new ImageConverter();
                        // The ADK's downloaded TIFF is the single input file for the conversion.
                        Common.Descriptor.element.InputFileInfo input =
                            Common.Descriptor.element.InputFileInfo.CreateBuilder().SetFilePath(image.ImagePath.FullName).Build();
                        // The converter writes into outputFolder, creating it if needed, in the
                        // requested file type.
                        Common.Descriptor.Converter.ImageFormatConvertParam param =
                            Common.Descriptor.Converter.ImageFormatConvertParam.CreateBuilder()
                                .SetOutputDirectory(outputFolder).SetAutoCreateDirectry(true)
                                .SetOutputFileType(outputFileType).AddInputFiles(input).Build();
                        // The lambda runs for each converted output and builds an image entry from
                        // the converter's file path and page number. Its progress still uses the
                        // ADK's page index and total. Once the await finishes, the ADK's TIFF is
                        // deleted.
                        await imageConverter.Convert(param, (convertImage) => {
                            // Converts the fax metadata again for each converted output, so each
                            // image entry carries its own ElravoFaxRxInfo.
                            ADKFaxRxInfoToElravoFaxRxInfo faxRxInfo = new ADKFaxRxInfoToElravoFaxRxInfo(image.OriginalData);
                            ElravoDataControlReceivedFaxImage elravoImage = CreateElravoDataControlReceivedImage(
                                convertImage.FilePath, convertImage.CurPage, faxRxInfo.GetElravoFaxRxInfo());
                            ADKDataControlFaxImageProgress progress = new ADKDataControlFaxImageProgress(image.PageIndex, image.OriginalData.TotalPageCounts, elravoImage);

                            // The converted file, not the ADK's TIFF, is recorded in the result.
                            faxImageList.Add(elravoImage);

                            faxImageProgressCallback(progress);
                        }).ConfigureAwait(false);
                        // 処理用生成ファイルを削除する
                        File.Delete(image.ImagePath.FullName);
                    }
                }
                }
                finally
                {
                    // Always releases the semaphore, even when the conversion or the deletion
                    // throws.
                    sem.Release();
                }
            }

            /// <summary>
            /// The result's status takes the passed object's Detail, ElravoErrorInfo and State as
            /// they were on entry. The state and detail parameters are then applied only to the
            /// object forwarded to statusCallback.
            /// </summary>
            public void CallStatusCallback(ADKDataControlStatus adkDataControlStatus, BaseFuncState state, bool lastCallback = false, string detail = null)
            {
                // sem.Wait is not paired with try/finally here, so the semaphore stays held if
                // statusCallback throws.
                sem.Wait();// 並行防止のためのロック
                if (noticeFlag)
                {
                    // Copies the passed status's fields before they are overwritten below.
                    adkDataControlGetFaxImageResult.ADKFuncStatus.Detail = adkDataControlStatus.Detail;
                    adkDataControlGetFaxImageResult.ADKFuncStatus.ElravoErrorInfo = adkDataControlStatus.ElravoErrorInfo;
                    adkDataControlGetFaxImageResult.ADKFuncStatus.State = adkDataControlStatus.State;
                    // 再定義 ADK to Com
                    adkDataControlStatus.State = state;
                    adkDataControlStatus.Detail = detail;


                    // Forwards the passed status object itself, not the result's status.
                    statusCallback(adkDataControlStatus);
                }
                sem.Release();
            }

            // キャンセル通知
            public void CallbackCancel(ElravoCoreErrorCode errorCode = ElravoCoreErrorCode.CORE_OPERATION_IS_CANCELLED)
            {
                // Shares the semaphore with page handling, so a cancel waits for any page
                // currently being converted.
                sem.Wait();
                if (noticeFlag)
                {
                    // The cancel status carries only the error code, with no detail text.
                    ADKDataControlStatus adkStatus = new ADKDataControlStatus(BaseFuncState.Error, new ElravoErrorInfo(errorCode));
                    // cancelのstateを入れて、statusCallBack
                    statusCallback(adkStatus);
                    // Replaces the result's status object and marks the whole result as Error.
                    adkDataControlGetFaxImageResult.ADKFuncStatus = adkStatus;
                    adkDataControlGetFaxImageResult.State = BaseFuncState.Error;
                    // Later pages and statuses from the ADK are dropped after this line.
                    noticeFlag = false;
                }
                sem.Release();
            }
            public void Dispose()
            {
                // Called by StartGetFaxImage after the ADK call returns.
                sem.Dispose();
            }
            // 一括
            private ElravoDataControlReceivedFaxImage CreateElravoDataControlReceivedImage(string filePath, int pageIndex, ElravoFaxRxInfo originalData)
            {
                // Used for converted pages, with the converter's output path and page number.
                return new ElravoDataControlReceivedFaxImage() {
                    PageIndex = pageIndex,
                    ImagePath = filePath,
                    OriginalData = originalData};
            }

            /// <summary>
            /// Used for TIFF pages. The path is taken from the ADK image and the fax metadata is
            /// converted to the Elravo form.
            /// </summary>
            private ElravoDataControlReceivedFaxImage CreateElravoDataControlReceivedImage(ReceivedFaxImage adkDataControlReceivedFaximage)
            {
                ADKFaxRxInfoToElravoFaxRxInfo faxRxInfo = new ADKFaxRxInfoToElravoFaxRxInfo(adkDataControlReceivedFaximage.OriginalData);

                return new ElravoDataControlReceivedFaxImage()
                {
                    PageIndex = adkDataControlReceivedFaximage.PageIndex,
                    ImagePath = adkDataControlReceivedFaximage.ImagePath.ToString(),
                    OriginalData = faxRxInfo.GetElravoFaxRxInfo()
                };
            }
        }
        /// <summary>
        /// Receives the ADK's report of updated fax entries, converts them to ElravoFaxRxInfo and
        /// forwards them to the caller. The result is filled under the same semaphore and
        /// noticeFlag rules as the received-fax list.
        /// </summary>
        private class SetFaxReadStateCallbackImpl : SetFaxReadStateCallback, IDisposable
        {
            /// <summary>
            /// The semaphore serializes the ADK callback against Abort and the Start method's catch
            /// blocks.
            /// </summary>
            private readonly SemaphoreSlim sem = new SemaphoreSlim(1);
            private readonly Action<ADKDataControlStatus> statusCallback;
            private readonly Action<List<ElravoFaxRxInfo>> updatedFaxInfoListCallback;

            /// <summary>
            /// The result returned by StartSetFaxReadState; it is only mutated after construction.
            /// </summary>
            private readonly ADKDataControlSetFaxReadStateResult adkDataControlSetFaxReadStateResult;

            private readonly ADKDataControlStatus adkDataControlStatus = new ADKDataControlStatus(BaseFuncState.InProgress, null);

            /// <summary>
            /// Shared by the result and the update action; converted entries are appended in place.
            /// </summary>
            private readonly List<ElravoFaxRxInfo> updatedFaxRxInfoList = new List<ElravoFaxRxInfo>();

            /// <summary>
            /// Cleared by CallbackCancel or StopCallback(false), after which nothing more is
            /// forwarded.
            /// </summary>
            private bool noticeFlag = true;

            public SetFaxReadStateCallbackImpl(Action<ADKDataControlStatus> statusCallback, Action<List<ElravoFaxRxInfo>> updatedFaxInfoListCallback, out ADKDataControlSetFaxReadStateResult adkDataControlSetFaxReadStateResult)
            {
                this.statusCallback = statusCallback;
                this.updatedFaxInfoListCallback = updatedFaxInfoListCallback;

                // The result references the shared status object and the shared list.
                this.adkDataControlSetFaxReadStateResult = new ADKDataControlSetFaxReadStateResult(adkDataControlStatus, updatedFaxRxInfoList, BaseFuncState.InProgress);
                adkDataControlSetFaxReadStateResult = this.adkDataControlSetFaxReadStateResult;
            }

            public void Dispose()
            {
                // Called by StartSetFaxReadState when the ADK call has finished.
                sem.Dispose();
            }

            /// <summary>
            /// The parameter name shadows the field of the same name. Here updatedFaxRxInfoList is
            /// the ADK's list, while the field is reached through CallCompleteCallback.
            /// </summary>
            public void SetFaxReadStateCallback(DataControlServiceResult result, List<FaxRxInfo> updatedFaxRxInfoList)
            {
                // ここのステータスの範囲変えちゃだめ！
                BaseFuncState state = BaseFuncState.Error;
                bool lastCallbackFlag = false;

                switch (result.State)
                {
                    // On SUCCESS, the updated entries are delivered before the Complete status.
                    case DataControlState.SUCCESS:
                        // faxListの作成と返却
                        CallCompleteCallback(updatedFaxRxInfoList);
                        state = BaseFuncState.Complete;
                        lastCallbackFlag = true;
                        break;
                    // CANCEL_ALREADY sends an InProgress status; other unlisted states send Error.
                    case DataControlState.CANCEL_ALREADY:
                        state = BaseFuncState.InProgress;
                        lastCallbackFlag = false;
                        break;
                }
                // The ADK detail text travels with the mapped code into the error info.
                ElravoCoreErrorCode errorCode = result.State.ConvertToElravoCoreErrorCode();
                ADKDataControlStatus status = new ADKDataControlStatus(state, new ElravoErrorInfo(errorCode, result.Detail));
                // The state parameter overrides the status object's State when forwarded.
                CallStatusCallback(status, state, lastCallbackFlag, result.Detail);
            }

            /// <summary>
            /// True notifies the caller of the cancel; false only disables further notifications.
            /// </summary>
            public void StopCallback(bool cancelFlag = true)
            {
                if (cancelFlag)
                {
                    // 機能キャンセルの前に待ち時間
                    this.CallbackCancel(ElravoCoreErrorCode.CORE_OPERATION_IS_CANCELLED);
                }
                else
                {
                    // 呼ばれないはずだが安全側に倒すため釣っておく
                    sem.Wait();
                    // After this line, late ADK reports for this operation are ignored.
                    noticeFlag = false;
                    sem.Release();
                }
            }

            // ADKのfaxInfoListの代わりにす        
            private void CallCompleteCallback(List<FaxRxInfo> updatedFaxRxList)
            {
                // Taken before conversion, so a cancel cannot interleave with a partly built list.
                sem.Wait();
                if (noticeFlag)
                {
                    // Entries are appended in ADK order, each through its own converter.
                    foreach (FaxRxInfo faxInfo in updatedFaxRxList)
                    {
                        // eh ADK to Com
                        ADKFaxRxInfoToElravoFaxRxInfo converter = new ADKFaxRxInfoToElravoFaxRxInfo(faxInfo);
                        updatedFaxRxInfoList.Add(converter.GetElravoFaxRxInfo());
                    }
                    // The caller receives the shared list, which the result also holds.
                    updatedFaxInfoListCallback(updatedFaxRxInfoList);
                }
                sem.Release();
            }

            /// <summary>
            /// The result's status receives the state and detail parameters and the passed error
            /// info; the passed object is then updated and forwarded.
            /// </summary>
            public void CallStatusCallback(ADKDataControlStatus adkDataControlStatus, BaseFuncState state, bool lastCallback = false, string detail = null)
            {
                sem.Wait();
                if (noticeFlag)
                {
                    // The result's own State is left unchanged; only CallbackCancel sets it.
                    adkDataControlSetFaxReadStateResult.ADKFuncStatus.State = state;
                    adkDataControlSetFaxReadStateResult.ADKFuncStatus.ElravoErrorInfo = adkDataControlStatus.ElravoErrorInfo;
                    // detailをstatusの方に挿入するのと、resultの方にも挿しておく
                    adkDataControlSetFaxReadStateResult.ADKFuncStatus.Detail = detail;
                    // 再定義 ADK to Com
                    adkDataControlStatus.State = state;
                    adkDataControlStatus.Detail = detail;

                    // Invoked while holding the semaphore.
                    statusCallback(adkDataControlStatus);
                }
                sem.Release();
            }

            // キャンセル通知
            public void CallbackCancel(ElravoCoreErrorCode errorCode = ElravoCoreErrorCode.CORE_OPERATION_IS_CANCELLED)
            {
                // SemaphoreSlimを解放してキャンセルの適切な呼び出し
                sem.Wait();
                // Only the first cancel takes effect; afterwards noticeFlag stays false.
                if (noticeFlag)
                {
                    // A new Error status with the cancel code and no detail.
                    ADKDataControlStatus adkStatus = new ADKDataControlStatus(BaseFuncState.Error, new ElravoErrorInfo(errorCode));
                    // cancelのstateを入れて、statusCallBack
                    statusCallback(adkStatus);
                    // Swaps in the cancel status, so the result no longer shares the original
                    // status object.
                    adkDataControlSetFaxReadStateResult.ADKFuncStatus = adkStatus;
                    adkDataControlSetFaxReadStateResult.State = BaseFuncState.Error;
                    // All later forwarding through this object is suppressed.
                    noticeFlag = false;
                }
                sem.Release();
            }
        }
        /// <summary>
        /// Receives the ADK's personal dial list, builds DataControlDial messages from it and
        /// forwards them. The same list is kept in the result shared with StartGetPersonalDialList,
        /// under the usual semaphore and noticeFlag rules.
        /// </summary>
        private class GetPersonalDialListCallbackImpl : GetPersonalDialListCallback, IDisposable
        {
            /// <summary>
            /// The semaphore serializes the ADK callback against Abort and the Start method's error
            /// handling.
            /// </summary>
            private readonly SemaphoreSlim sem = new SemaphoreSlim(1);
            private readonly Action<ADKDataControlStatus> statusCallback;
            private readonly Action<List<DataControlDial>> personalDialListCallback;

            /// <summary>
            /// The single result instance exposed to the caller through the constructor's out
            /// parameter.
            /// </summary>
            private readonly ADKDataControlGetPersonalDialListResult adkDataControlGetPersonalDialListResult;

            private readonly ADKDataControlStatus adkDataControlStatus = new ADKDataControlStatus(BaseFuncState.InProgress, null);

            /// <summary>
            /// Shared by the result and the dial-list action; entries are appended, not replaced.
            /// </summary>
            private readonly List<DataControlDial> personalDialList = new List<DataControlDial>();

            /// <summary>
            /// Once cleared by a cancel or by StopCallback(false), lists and statuses are no longer
            /// forwarded.
            /// </summary>
            private bool noticeFlag = true;

            /// <summary>
            /// GetPersonalDialListCallback用クラスのコンストラクタ
            /// </summary>
            /// <param name="statusCallback">ADK共通用のコールバック</param>
            /// <param name="personalDialListCallback">個人登録をリスト型で取得したいコールバック</param>
            /// <param name="adkDataControlGetPersonalDialListResult">処理結果</param>
            public GetPersonalDialListCallbackImpl(Action<ADKDataControlStatus> statusCallback, Action<List<DataControlDial>> personalDialListCallback, out ADKDataControlGetPersonalDialListResult adkDataControlGetPersonalDialListResult)
            {
                this.statusCallback = statusCallback;
                this.personalDialListCallback = personalDialListCallback;

                // The result holds the shared status and list objects, so later writes show
                // through it.
                this.adkDataControlGetPersonalDialListResult = new ADKDataControlGetPersonalDialListResult(adkDataControlStatus, personalDialList, BaseFuncState.InProgress);
                adkDataControlGetPersonalDialListResult = this.adkDataControlGetPersonalDialListResult;
            }

            public void Dispose()
            {
                // Called by the Start method after the ADK call returns.
                sem.Dispose();
            }
            /// <summary>
            /// GetPersonalDialListCallback
            /// </summary>
            /// <param name="result">ADK処理結果</param>
            /// <param name="personalDialList">取得した属性オブジェクト一覧-以下の属性を必要とする</param>
            public void GetPersonalDialListCallback(DataControlServiceResult result, List<Dial> personalDialList)
            {
                // ここのステータスの範囲変えちゃだめ！
                BaseFuncState state = BaseFuncState.Error;
                // Only SUCCESS marks the report as final.
                bool lastCallbackFlag = false;

                // DataControlStateの処理結果によって、ステータスを分ける
                switch (result.State)
                {
                    // On SUCCESS, dials are converted and delivered before the Complete status.
                    case DataControlState.SUCCESS:
                        // faxListの作成と返却
                        CallCompleteCallback(personalDialList);
                        state = BaseFuncState.Complete;
                        lastCallbackFlag = true;
                        break;
                    // CANCEL_ALREADY leads to an InProgress status; any other state keeps Error.
                    case DataControlState.CANCEL_ALREADY:
                        // ADKから、キャンセルが完了という通知が来たので
                        state = BaseFuncState.InProgress;
                        lastCallbackFlag = false;
                        break;
                }
                // Each state is mapped to an Elravo code and paired with the ADK detail.
                ElravoCoreErrorCode errorCode = result.State.ConvertToElravoCoreErrorCode();
                ADKDataControlStatus status = new ADKDataControlStatus(state, new ElravoErrorInfo(errorCode, result.Detail));
                CallStatusCallback(status, state, lastCallbackFlag, result.Detail);
            }

            /// <summary>
            /// True sends the cancel status; false silently stops forwarding.
            /// </summary>
            public void StopCallback(bool cancelFlag = true)
            {
                if (cancelFlag)
                {
                    // 機能キャンセルの前に待ち時間
                    this.CallbackCancel(ElravoCoreErrorCode.CORE_OPERATION_IS_CANCELLED);
                }
                else
                {
                    // 呼ばれないはずだが安全側に倒すため釣っておく
                    sem.Wait();
                    // Later ADK reports for this request are ignored after this.
                    noticeFlag = false;
                    sem.Release();
                }
            }

            // ADKのpersonalDialListの代わりにす    
            private void CallCompleteCallback(List<Dial> personalDialList)
            {
                // Held during conversion so a cancel cannot interleave.
                sem.Wait();
                if (noticeFlag)
                {
                    // The parameter shadows the field, so the field is reached through this. Each
                    // ADK dial is appended in order.
                    foreach (Dial dial in personalDialList)
                    {
                        // Dial ADK to Com
                        this.personalDialList.Add(CreateElravoDataControlDial(dial));
                    }
                    // The caller gets the accumulated list that the result also holds.
                    this.personalDialListCallback(this.personalDialList);
                }
                sem.Release();
            }

            /// <summary>
            /// Updates the result's status from the parameters, then forwards the passed status
            /// with the same State and Detail.
            /// </summary>
            public void CallStatusCallback(ADKDataControlStatus adkDataControlStatus, BaseFuncState state, bool lastCallback = false, string detail = null)
            {
                sem.Wait();
                if (noticeFlag)
                {
                    // The result's own State is not changed here.
                    adkDataControlGetPersonalDialListResult.ADKFuncStatus.State = state;
                    adkDataControlGetPersonalDialListResult.ADKFuncStatus.ElravoErrorInfo = adkDataControlStatus.ElravoErrorInfo;
                    // detailをstatusの方に挿入するのと、resultの方にも挿しておく
                    adkDataControlGetPersonalDialListResult.ADKFuncStatus.Detail = detail;
                    // 再定義 ADK to Com
                    adkDataControlStatus.State = state;
                    adkDataControlStatus.Detail = detail;

                    // Runs under the semaphore.
                    statusCallback(adkDataControlStatus);
                }
                sem.Release();
            }

            // キャンセル通知
            public void CallbackCancel(ElravoCoreErrorCode errorCode = ElravoCoreErrorCode.CORE_OPERATION_IS_CANCELLED)
            {
                // SemaphoreSlimを解放してキャンセルの適切な呼び出し
                sem.Wait();
                // The first cancel notifies the caller and clears noticeFlag; repeats have no
                // effect.
                if (noticeFlag)
                {
                    // The cancel status holds only the code, with no detail text.
                    ADKDataControlStatus adkStatus = new ADKDataControlStatus(BaseFuncState.Error, new ElravoErrorInfo(errorCode));
                    // cancelのstateを入れて、statusCallBack
                    statusCallback(adkStatus);
                    // Replaces the shared status object on the result and marks the result Error.
                    adkDataControlGetPersonalDialListResult.ADKFuncStatus = adkStatus;
                    adkDataControlGetPersonalDialListResult.State = BaseFuncState.Error;
                    // Stops all later forwarding.
                    noticeFlag = false;
                }
                sem.Release();
            }

            /// <summary>
            /// ADKのDial情報をRodemのDataControlDial情報に変換する
            /// </summary>
            private DataControlDial CreateElravoDataControlDial(Dial adkDial)
            {
                // Null ADK strings become empty strings before being set on the builder, so the
                // built message has every text field set.
                DataControlDial.Builder builder = DataControlDial.CreateBuilder();

                // The name falls back to "" when the ADK value is null; the phonetic name, both
                // dial numbers and the mail address below follow the same rule.
                builder.SetName(adkDial.Name ?? "");
                builder.SetPhonicName(adkDial.PhonicName ?? "");
                builder.SetDialNumber1(adkDial.DialNumber1 ?? "");
                builder.SetDialNumber2(adkDial.DialNumber2 ?? "");
                // The ADK MailAddress is stored through the builder's SetMainAddress.
                builder.SetMainAddress(adkDial.MailAddress ?? "");
                // The address type and phone book enums go through dedicated converters.
                builder.SetAddressType(DataControlDialAddressTypeConverter.Convert(adkDial.AddressType));
                builder.SetPhoneBook(DataControlPhoneBookTypeConverter.Convert(adkDial.PhoneBook));

                return builder.Build();
            }
        }
        /// <summary>
        /// Receives the ADK's group dial list, converts each group with its nested personal dial
        /// references into DataControlGroupDial messages and forwards the list. Forwarding is gated
        /// by the same semaphore and noticeFlag as in the other callback classes.
        /// </summary>
        private class GetGroupDialListCallbackImpl : GetGroupDialListCallback, IDisposable
        {
            /// <summary>
            /// Serializes the ADK callback against Abort and the Start method's catch blocks.
            /// </summary>
            private readonly SemaphoreSlim sem = new SemaphoreSlim(1);
            private readonly Action<ADKDataControlStatus> statusCallback;
            private readonly Action<List<DataControlGroupDial>> groupDialListCallback;

            /// <summary>
            /// The result returned by StartGetGroupDialList, mutated in place.
            /// </summary>
            private readonly ADKDataControlGetGroupDialListResult adkDataControlGetGroupDialListResult;

            private readonly ADKDataControlStatus adkDataControlStatus = new ADKDataControlStatus(BaseFuncState.InProgress, null);

            /// <summary>
            /// Shared by the result and the group-list action.
            /// </summary>
            private readonly List<DataControlGroupDial> groupDialList = new List<DataControlGroupDial>();

            /// <summary>
            /// Cleared by a cancel or StopCallback(false); after that, nothing is forwarded.
            /// </summary>
            private bool noticeFlag = true;

            /// <summary>
            /// GetGroupDialListCallback用クラスのコンストラクタ
            /// </summary>
            /// <param name="statusCallback">ADK共通用のコールバック</param>
            /// <param name="groupDialListCallback">グループダイアルをリスト型で取得したいコールバック</param>
            /// <param name="adkDataControlGetGroupDialListResult">処理結果</param>
            public GetGroupDialListCallbackImpl(Action<ADKDataControlStatus> statusCallback, Action<List<DataControlGroupDial>> groupDialListCallback, out ADKDataControlGetGroupDialListResult adkDataControlGetGroupDialListResult)
            {
                this.statusCallback = statusCallback;
                this.groupDialListCallback = groupDialListCallback;

                // The result references the shared status and list objects.
                this.adkDataControlGetGroupDialListResult = new ADKDataControlGetGroupDialListResult(adkDataControlStatus, groupDialList, BaseFuncState.InProgress);
                adkDataControlGetGroupDialListResult = this.adkDataControlGetGroupDialListResult;
            }

            public void Dispose()
            {
                // Called after the ADK call has returned.
                sem.Dispose();
            }

            /// <summary>
            /// True sends a cancel status; false only disables notifications.
            /// </summary>
            public void StopCallback(bool cancelFlag = true)
            {
                if (cancelFlag)
                {
                    // 機能キャンセルの前に待ち時間
                    this.CallbackCancel(ElravoCoreErrorCode.CORE_OPERATION_IS_CANCELLED);
                }
                else
                {
                    // 呼ばれないはずだが安全側に倒すため釣っておく
                    sem.Wait();
                    // Later ADK reports are ignored from here on.
                    noticeFlag = false;
                    sem.Release();
                }
            }

            /// <summary>
            /// GetGroupDialListCallback
            /// </summary>
            /// <param name="result">ADK処理結果</param>
            /// <param name="groupDialList">取得した属性オブジェクト一覧-以下の属性を必要とする</param>
            public void GetGroupDialListCallback(DataControlServiceResult result, List<GroupDial> groupDialList)
            {
                // ここのステータスの範囲変えちゃだめ！
                BaseFuncState state = BaseFuncState.Error;
                // Only SUCCESS marks the report as final.
                bool lastCallbackFlag = false;

                // DataControlStateの処理結果によって、ステータスを分ける
                switch (result.State)
                {
                    // On SUCCESS, the groups are delivered before the Complete status.
                    case DataControlState.SUCCESS:
                        // faxListの作成と返却
                        CallCompleteCallback(groupDialList);
                        state = BaseFuncState.Complete;
                        lastCallbackFlag = true;
                        break;
                    // CANCEL_ALREADY sends InProgress; unlisted states send Error.
                    case DataControlState.CANCEL_ALREADY:
                        // ADKから、キャンセルが完了という通知が来たので
                        state = BaseFuncState.InProgress;
                        lastCallbackFlag = false;
                        break;
                }
                // The mapped code is paired with the ADK detail text.
                ElravoCoreErrorCode errorCode = result.State.ConvertToElravoCoreErrorCode();
                ADKDataControlStatus status = new ADKDataControlStatus(state, new ElravoErrorInfo(errorCode, result.Detail));
                CallStatusCallback(status, state, lastCallbackFlag, result.Detail);
            }

            // ADKのgroupDialListの代わりにす    
            private void CallCompleteCallback(List<GroupDial> groupDialList)
            {
                // Held while converting so a cancel cannot interleave.
                sem.Wait();
                if (noticeFlag)
                {
                    // The parameter shadows the field; each converted group is appended to the
                    // field through this.
                    foreach (GroupDial dial in groupDialList)
                    {
                        // GroupDial ADK to Com
                        this.groupDialList.Add(CreateElravoDataControlGroupDial(dial));
                    }
                    // Forwards the accumulated list, which the result also holds.
                    this.groupDialListCallback(this.groupDialList);
                }
                sem.Release();
            }

            /// <summary>
            /// Fills the result's status from the parameters, then forwards the updated passed
            /// status.
            /// </summary>
            public void CallStatusCallback(ADKDataControlStatus adkDataControlStatus, BaseFuncState state, bool lastCallback = false, string detail = null)
            {
                sem.Wait();
                if (noticeFlag)
                {
                    // The result's own State stays as it was until CallbackCancel.
                    adkDataControlGetGroupDialListResult.ADKFuncStatus.State = state;
                    adkDataControlGetGroupDialListResult.ADKFuncStatus.ElravoErrorInfo = adkDataControlStatus.ElravoErrorInfo;
                    // detailをstatusの方に挿入するのと、resultの方にも挿しておく
                    adkDataControlGetGroupDialListResult.ADKFuncStatus.Detail = detail;
                    // 再定義 ADK to Com
                    adkDataControlStatus.State = state;
                    adkDataControlStatus.Detail = detail;

                    // Invoked while the semaphore is held.
                    statusCallback(adkDataControlStatus);
                }
                sem.Release();
            }

            // キャンセル通知
            public void CallbackCancel(ElravoCoreErrorCode errorCode = ElravoCoreErrorCode.CORE_OPERATION_IS_CANCELLED)
            {
                // SemaphoreSlimを解放してキャンセルの適切な呼び出し
                sem.Wait();
                // Only the first cancel has an effect.
                if (noticeFlag)
                {
                    // The cancel status carries only the code, with no detail text.
                    ADKDataControlStatus adkStatus = new ADKDataControlStatus(BaseFuncState.Error, new ElravoErrorInfo(errorCode));
                    // cancelのstateを入れて、statusCallBack
                    statusCallback(adkStatus);
                    // Swaps in the cancel status and marks the result Error.
                    adkDataControlGetGroupDialListResult.ADKFuncStatus = adkStatus;
                    adkDataControlGetGroupDialListResult.State = BaseFuncState.Error;
                    // Suppresses all later forwarding.
                    noticeFlag = false;
                }
                sem.Release();
            }

            /// <summary>
            /// ADKのGroupDial情報をRodemのDataControlGroupDial情報に変換する
            /// </summary>
            private DataControlGroupDial CreateElravoDataControlGroupDial(GroupDial adkGroupDial)
            {
                // The group's name and phonetic name fall back to "" when null, like the dial
                // fields.
                DataControlGroupDial.Builder builder = DataControlGroupDial.CreateBuilder();

                builder.SetName(adkGroupDial.Name ?? "");
                builder.SetPhonicName(adkGroupDial.PhonicName ?? "");

                // Each member reference is converted in ADK order and added to the builder's
                // repeated field.
                foreach (GroupDial.PersonalDialReference personalDialReference in adkGroupDial.PersonalDialReferences)
                {
                    builder.PersonalDialReferencesList.Add(CreateElravoDataControlPersonalDialReference(personalDialReference));
                }

                // The phone book enum is converted with the same converter used for personal
                // dials.
                builder.SetPhoneBook(DataControlPhoneBookTypeConverter.Convert(adkGroupDial.PhoneBook));

                return builder.Build();
            }

            /// <summary>
            /// ADKのPersonalDialReference情報をRodemのDataControlPersonalDialReference情報に変換する
            /// </summary>
            private DataControlPersonalDialReference CreateElravoDataControlPersonalDialReference(GroupDial.PersonalDialReference adkPersonDialReference)
            {
                DataControlPersonalDialReference.Builder builder = DataControlPersonalDialReference.CreateBuilder();

                // The referenced personal dial is converted with this class's own
                // CreateElravoDataControlDial, which matches the personal-list class field for
                // field.
                builder.SetPersonalDial(CreateElravoDataControlDial(adkPersonDialReference.PersonalDial));
                // DialNumberTarget, which selects which of the dial's numbers the group uses, is
                // mapped through its own converter.
                builder.SetDialNumberTarget(DataControlAddressReferenceConverter.Convert(adkPersonDialReference.DialNumberTarget));

                return builder.Build();
            }

            /// <summary>
            /// ADKのDial情報をRodemのDataControlDial情報に変換する
            /// </summary>
            private DataControlDial CreateElravoDataControlDial(Dial adkDial)
            {
                // Same mapping as the personal-list class: null strings become "", MailAddress is
                // stored through SetMainAddress, and the enums are converted. The two copies have
                // to be kept in step.
                DataControlDial.Builder builder = DataControlDial.CreateBuilder();

                builder.SetName(adkDial.Name ?? "");
                builder.SetPhonicName(adkDial.PhonicName ?? "");
                builder.SetDialNumber1(adkDial.DialNumber1 ?? "");
                builder.SetDialNumber2(adkDial.DialNumber2 ?? "");
                builder.SetMainAddress(adkDial.MailAddress ?? "");
                builder.SetAddressType(DataControlDialAddressTypeConverter.Convert(adkDial.AddressType));
                builder.SetPhoneBook(DataControlPhoneBookTypeConverter.Convert(adkDial.PhoneBook));

                return builder.Build();
            }
        }
    }
}
