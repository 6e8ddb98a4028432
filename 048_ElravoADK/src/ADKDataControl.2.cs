/*
 * Adapts the device-side data control service, reached through the wrapper that SetDeviceInfo
 * resolves, to the Elravo API. It covers capabilities, the received fax list, fax page images, fax
 * read state, personal and group dial lists, and session begin and end. Each Start method builds a
 * private callback object, which creates the result returned to the caller, and then awaits the
 * wrapper, which reports back through that object. The object forwards converted data and status
 * to the caller's delegates under a one-slot semaphore, and stops forwarding once its notice flag
 * is cleared. Abort sets a shared cancel flag and stops each live callback object; CheckCancel
 * turns that flag into an OperationCanceledException at fixed points before the wrapper call.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using System.Text;
using System.Threading;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.DataControl;

using Elravo.Common.DI;
using Elravo.Common.Log;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.element;
using Elravo.Common.Error;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Converter;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc;
using Elravo.ADK.Connector;
using MajorCode = Elravo.Common.Error.MajorCode;

namespace Elravo.ADK
{
    /// <summary>
    /// Holds one wrapper and one callback-object field per operation kind, so the instance tracks
    /// at most one running operation of each kind. Starting the same kind again overwrites the
    /// field that Abort would stop. The wrapper field stays null until SetDeviceInfo runs, so every
    /// other public method depends on that call having been made first.
    /// </summary>
    public class ADKDataControl : IADKDataControl
    {
        /// <summary>
        /// アプリ管理番号マスク
        /// </summary>
        private static readonly FunctionCode functionCode = FunctionCode.DataControl;
        /// <summary>
        /// グループコード
        /// </summary>
        private static readonly MajorCode majorCode = default(MajorCode);

        /// <summary>
        /// ロック取得用変数
        /// </summary>
        private object lockObj = new object();

        /// <summary>
        /// 機能ユーティリティ呼出インスタンス
        /// </summary>
        private IADKDataControlServiceWrapper dataControlServiceWrapper;

        /// <summary>
        /// キャンセルフラグ
        /// </summary>
        private bool cancelRequest;

        /// <summary>
        /// 端末情報
        /// </summary>
        private DeviceInfo deviceInfo;

        /// <summary>
        /// 取得済FAX受信一覧取得遡行結果クラス
        /// </summary>
        private GetReceivedFaxListCallbackImpl dataControlGetReceivedFaxListCallbackImpl;

        /// <summary>
        /// FAX受信画像取得遡行結果クラス
        /// </summary>
        private GetFaxImageCallbackImpl dataControlGetFaxImageCallbackImpl;

        /// <summary>
        /// FAX受信状態設定遡行結果クラス
        /// </summary>
        private SetFaxReadStateCallbackImpl dataControlSetFaxReadStateCallbackImpl;

        /// <summary>
        /// 個別ダイヤル取得遡行結果クラス
        /// </summary>
        private GetPersonalDialListCallbackImpl dataControlGetPersonalDialListCallbackImpl;

        /// <summary>
        /// グループダイヤル取得遡行結果クラス
        /// </summary>
        private GetGroupDialListCallbackImpl dataControlGetGroupDialListCallbackImpl;

        /// <summary>
        /// データコントロール機能ケーパビリティ情報の取得
        /// </summary>
        public ElravoDataControlServiceResult GetDataControlCapabilites(out DataControlCapability elravoDataControlCapability)
        {
            // Unlike the Start methods this one is fully synchronous: every log write is blocked
            // on with Wait, and the wrapper call runs on the caller's thread, so it should not be
            // called where blocking on an async log write is a problem.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Enter).Wait();

            DataControlCapabilities adkResult;
            DataControlServiceResult result = this.dataControlServiceWrapper.GetDataControlCapabilities(out adkResult);
            // The out value is set to null before the checks so it is defined on both throwing
            // paths below; a caller that catches the exception sees null rather than an unassigned
            // value.
            elravoDataControlCapability = null;
            if (result != null)
            {
                // A non-Success state becomes a ElravoCoreException whose code is mapped from the
                // state. A null result becomes the generic ADKError.
                if (result.State != DataControlState.Success)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exit, "", 1,
                        null, LogOutput.ObjectContainer(result)).Wait();
                    throw new ElravoCoreException(result.Detail, DataControlStateExtent.ConvertToElravoCoreErrorCode(result.State));
                }
            }
            else
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exit, "", 1,
                    null, LogOutput.ObjectContainer(result)).Wait();
                throw new ElravoCoreException(ElravoCoreErrorCode.ADKError);
            }

            // Reached only when the wrapper returned a non-null result in Success state, so
            // adkResult is the capability the wrapper filled in and is converted into the Elravo
            // capability type here.
            ADKDataControlCapabilitiesToElravoDataControlCapabilities resultConverter = new ADKDataControlCapabilitiesToElravoDataControlCapabilities(adkResult);
            elravoDataControlCapability = resultConverter.GetElravoDataControlCapability();

            // The returned status is converted separately from the capability by the static helper
            // further down; with a Success input its State maps from Success and Detail is carried
            // over unchanged.
            ElravoDataControlServiceResult elravoResult = DataControlServiceResultToElravoDataControlServiceResult(result);
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exit, "", 1,
                null, LogOutput.ObjectContainer(elravoResult)).Wait();
            return elravoResult;
        }

        /// <summary>
        /// 取得済FAX受信一覧取得の開始
        /// </summary>
        public async Task<ADKDataControlGetReceivedFaxListResult> StartGetReceivedFaxList(Action<ADKDataControlStatus> statusCallback,
            Action<List<ElravoFaxRxInfo>> faxRxInfoListCallback)
        {
            // The five Start methods share one shape: validate the delegates, build the callback
            // object that owns the result, report InProgress, check for cancel, await the wrapper,
            // turn any exception into an Error status, then dispose the callback object and clear
            // the cancel flag.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Enter)
                .ConfigureAwait(false);

            // Both delegates are checked before any field is touched, so an invalid call leaves
            // the callback field and the cancel flag as they were and throws ADKParamInvalidError
            // to the caller instead of reporting through statusCallback.
            if (statusCallback == null || faxRxInfoListCallback == null)
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exit)
                    .ConfigureAwait(false);
                throw new ElravoCoreException(ElravoCoreErrorCode.ADKParamInvalidError);
            }

            // Stays null unless the callback object gets constructed, because its constructor
            // hands the result back through the out argument; if the first CheckCancel throws,
            // this method logs and returns null.
            ADKDataControlGetReceivedFaxListResult dataControlGetReceivedFaxListResult = null;

            // Cleared before the try so that the catch blocks and Abort never reach a callback
            // object left over from an earlier call of this method.
            this.dataControlGetReceivedFaxListCallbackImpl = null;

            try
            {
                // First cancel point: an Abort that arrived while no operation was running leaves
                // the flag set, and this check stops the operation before a callback object or
                // result exists.
                this.CheckCancel();

                // The result returned at the end is the very object this callback object later
                // updates, so the caller reads the final state and the filled list from it after
                // the await.
                this.dataControlGetReceivedFaxListCallbackImpl = new GetReceivedFaxListCallbackImpl(statusCallback, faxRxInfoListCallback, out dataControlGetReceivedFaxListResult);

                // The InProgress notice is sent directly on the calling thread before the wrapper
                // starts; it does not go through the callback object's semaphore or notice flag.
                statusCallback(new ADKDataControlStatus(BaseFuncState.InProgress));

                // Second cancel point, catching an Abort raised while the InProgress callback ran
                // or just after the callback object was stored.
                this.CheckCancel();
                // The fax list and final status arrive through GetReceivedFaxListCallback on the
                // callback object, not through this await's value; the returned result is filled
                // by those notices.
                await this.dataControlServiceWrapper.StartGetReceivedFaxList(this.dataControlGetReceivedFaxListCallbackImpl).ConfigureAwait(false);
            }
            catch (OperationCanceledException ex)
            {
                // Cancellation is converted to an Elravo error using this class's function code;
                // the wrapping ElravoErrorInfo carries no detail text of its own.
                var elravoErrorInfo = new ElravoErrorInfo(
                    ElravoCoreException.ConvertToElravoCoreException(ex, functionCode), null);
                var adkDataControlStatusW = new ADKDataControlStatus(BaseFuncState.Error, elravoErrorInfo);
                // handled exception 
                if (this.dataControlGetReceivedFaxListCallbackImpl != null)
                {
                    // Passing the Error status and then StopCallback(false) means the caller gets
                    // at most one Error status for the failure; if Abort already cleared the
                    // notice flag through CallbackCancel, this status is dropped and the cancel
                    // status stands.
                    this.dataControlGetReceivedFaxListCallbackImpl.CallStatusCallback(adkDataControlStatusW, BaseFuncState.Error, true,
                                       "Cancel Operation Occurred while executing StartGetReceivedFaxList");
                    this.dataControlGetReceivedFaxListCallbackImpl.StopCallback(false);
                }
                                
                // The exception is logged, not rethrown; failures reach the caller only through
                // statusCallback and the State of the returned result.
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OtherLibException, "", 8,
                elravoErrorInfo, LogOutput.ObjectContainer(ex, adkDataControlStatusW)).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // Any other exception takes the same path as cancellation, differing only in the
                // detail text given to CallStatusCallback.
                var elravoErrorInfo = new ElravoErrorInfo(
                    ElravoCoreException.ConvertToElravoCoreException(ex, functionCode), null);
                var adkDataControlStatusW = new ADKDataControlStatus(BaseFuncState.Error, elravoErrorInfo);
                // handled exception 
                if (this.dataControlGetReceivedFaxListCallbackImpl != null)
                {
                    this.dataControlGetReceivedFaxListCallbackImpl.CallStatusCallback(adkDataControlStatusW, BaseFuncState.Error, true,
                                       "Error Occurred while executing StartGetReceivedFaxList");
                    this.dataControlGetReceivedFaxListCallbackImpl.StopCallback(false);
                }
                                
                                
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OtherLibException, "", 8,
                elravoErrorInfo, LogOutput.ObjectContainer(ex, adkDataControlStatusW)).ConfigureAwait(false);
            }
            // Runs once the try or a catch block has finished; disposing releases the callback
            // object's semaphore, and clearing the field stops a later Abort from calling into the
            // disposed object.
            if (this.dataControlGetReceivedFaxListCallbackImpl != null)
            {
                this.dataControlGetReceivedFaxListCallbackImpl.Dispose();
                this.dataControlGetReceivedFaxListCallbackImpl = null;
            }
            
            // Resetting here limits an Abort to the operation that was running, or to the next one
            // started; without it every later Start call would fail at its first CheckCancel.
            this.cancelRequest = false;


            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exit, "", 1,
                null, LogOutput.ObjectContainer(dataControlGetReceivedFaxListResult)).ConfigureAwait(false);
            // The result's State and ADKFuncStatus hold whatever the callback object last
            // recorded, which after an Abort is Error with ADKOperationCanceled.
            return dataControlGetReceivedFaxListResult;
        }

        /// <summary>
        /// FAX受信画像取得の開始
        /// </summary>
        public async Task<ADKDataControlGetFaxImageResult> StartGetFaxImage(ElravoFaxRxInfo target, string outputFolder, Elravo.Common.Descriptor.Element.FileType fileType, Action<ADKDataControlStatus> statusCallback,
            Action<ADKDataControlFaxImageProgress> faxImageProgressCallback)
        {
            // Unlike the other Start methods, this first log write is awaited without
            // ConfigureAwait(false), so the code up to the next ConfigureAwait(false) await may
            // resume on the captured context.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Enter);

            // outputFolder must be non-empty as well as non-null; an empty string fails validation
            // with ADKParamInvalidError just like a null one, while fileType is not checked.
            if (target == null || outputFolder == null || outputFolder.Equals("") || statusCallback == null || faxImageProgressCallback == null)
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exit)
                    .ConfigureAwait(false);
                throw new ElravoCoreException(ElravoCoreErrorCode.ADKParamInvalidError);
            }

            // Null until the callback object is built, exactly as in StartGetReceivedFaxList; a
            // cancel at the first check makes this method return null.
            ADKDataControlGetFaxImageResult dataControlGetFaxImageResult = null;

            this.dataControlGetFaxImageCallbackImpl = null;

            try
            {
                this.CheckCancel();

                // The callback object keeps the caller's folder and requested file type, which
                // decide in CallProgressCallback whether each page is passed on as delivered or
                // converted first.
                this.dataControlGetFaxImageCallbackImpl = new GetFaxImageCallbackImpl(statusCallback, faxImageProgressCallback, outputFolder, fileType, out dataControlGetFaxImageResult);

                statusCallback(new ADKDataControlStatus(BaseFuncState.InProgress));

                this.CheckCancel();
                // The device side is asked for JPEG whatever fileType the caller chose; for any
                // other fileType the callback object converts each delivered JPEG into
                // outputFolder and deletes the JPEG afterwards.
                Norvirex.AppDevKit.Common.FileType outputFileType = Norvirex.AppDevKit.Common.FileType.Jpeg;
                // OrignalData carries the device-side record this ElravoFaxRxInfo was built from.
                // Targets must therefore come from an earlier StartGetReceivedFaxList result.
                await this.dataControlServiceWrapper.StartGetFaxImage(target.OrignalData, new System.IO.DirectoryInfo(outputFolder), outputFileType, this.dataControlGetFaxImageCallbackImpl).ConfigureAwait(false);
            }
            catch (OperationCanceledException ex)
            {
                // Cancellation and general failures end as in the other Start methods: one Error
                // status at most, then the callback object is silenced.
                var elravoErrorInfo = new ElravoErrorInfo(
                    ElravoCoreException.ConvertToElravoCoreException(ex, functionCode), null);
                var adkDataControlStatusW = new ADKDataControlStatus(BaseFuncState.Error, elravoErrorInfo);
                // handled exception 
                if (this.dataControlGetFaxImageCallbackImpl != null)
                {
                    this.dataControlGetFaxImageCallbackImpl.CallStatusCallback(adkDataControlStatusW, BaseFuncState.Error, true,
                                       "Cancel Operation Occurred while executing StartGetFaxImage");
                    this.dataControlGetFaxImageCallbackImpl.StopCallback(false);
                }
                                
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OtherLibException, "", 8,
                elravoErrorInfo, LogOutput.ObjectContainer(ex, adkDataControlStatusW)).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                var elravoErrorInfo = new ElravoErrorInfo(
                    ElravoCoreException.ConvertToElravoCoreException(ex, functionCode), null);
                var adkDataControlStatusW = new ADKDataControlStatus(BaseFuncState.Error, elravoErrorInfo);
                // handled exception 
                if (this.dataControlGetFaxImageCallbackImpl != null)
                {
                    this.dataControlGetFaxImageCallbackImpl.CallStatusCallback(adkDataControlStatusW, BaseFuncState.Error, true,
                                       "Error Occurred while executing StartGetFaxImage");
                    this.dataControlGetFaxImageCallbackImpl.StopCallback(false);
                }
                                
                                
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OtherLibException, "", 8,
                elravoErrorInfo, LogOutput.ObjectContainer(ex, adkDataControlStatusW)).ConfigureAwait(false);
            }
            // Dispose and field reset mirror StartGetReceivedFaxList, so Abort calls made after
            // this point no longer reach this operation's callback object.
            if (this.dataControlGetFaxImageCallbackImpl != null)
            {
                this.dataControlGetFaxImageCallbackImpl.Dispose();
                this.dataControlGetFaxImageCallbackImpl = null;
            }
            
            // Clears any Abort request so the next Start call of any kind is not cancelled by it.
            this.cancelRequest = false;

            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exit, "", 1,
                null, LogOutput.ObjectContainer(dataControlGetFaxImageResult)).ConfigureAwait(false);
            // The returned result holds the page entries the callback object collected, in the
            // order progress was reported to the caller.
            return dataControlGetFaxImageResult;
        }

        /// <summary>
        /// FAX受信状態設定の開始
        /// </summary>
        public async Task<ADKDataControlSetFaxReadStateResult> StartSetFaxReadState(List<ElravoFaxRxInfo> targets, Action<ADKDataControlStatus> statusCallback,
            Action<List<ElravoFaxRxInfo>> updatedFaxRxInfoListCallback)
        {
            // Same flow as the other Start methods, but the input is a list of fax entries whose
            // device-side records are sent to the wrapper to change their read state.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Enter)
                .ConfigureAwait(false);
            // An empty targets list is rejected the same way as a null one, so the wrapper is
            // never asked to update zero entries.
            if (targets == null || targets.Count == 0 || statusCallback == null || updatedFaxRxInfoListCallback == null)
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exit)
                    .ConfigureAwait(false);
                throw new ElravoCoreException(ElravoCoreErrorCode.ADKParamInvalidError);
            }

            ADKDataControlSetFaxReadStateResult dataControlSetFaxReadStateResult = null;

            this.dataControlSetFaxReadStateCallbackImpl = null;

            try
            {
                this.CheckCancel();

                // The callback object's constructor returns the result, whose list will hold the
                // updated entries reported by the wrapper rather than the targets passed in.
                this.dataControlSetFaxReadStateCallbackImpl = new SetFaxReadStateCallbackImpl(statusCallback,
                                                        updatedFaxRxInfoListCallback, out dataControlSetFaxReadStateResult);

                statusCallback(new ADKDataControlStatus(BaseFuncState.InProgress));

                // Each target is unwrapped to the device record it carries in OrignalData, keeping
                // the caller's order; targets therefore need to come from an earlier received fax
                // list, and a null element throws here and is reported as an Error status.
                List<FaxRxInfo> faxRxInfoLists = new List<FaxRxInfo>();
                foreach (ElravoFaxRxInfo info in targets)
                {
                    faxRxInfoLists.Add(info.OrignalData);
                }

                // Last cancel point, after the device list is built and immediately before the
                // wrapper is called.
                this.CheckCancel();
                await this.dataControlServiceWrapper.StartSetFaxReadState(faxRxInfoLists, this.dataControlSetFaxReadStateCallbackImpl)
                                                    .ConfigureAwait(false);
            }
            catch (OperationCanceledException ex)
            {
                // Cancellation reaching this catch means CheckCancel threw; the Error status goes
                // to the caller only if Abort has not already sent its own cancel notice.
                var elravoErrorInfo = new ElravoErrorInfo(
                    ElravoCoreException.ConvertToElravoCoreException(ex, functionCode), null);
                var adkDataControlStatusW = new ADKDataControlStatus(BaseFuncState.Error, elravoErrorInfo);
                // handled exception 
                if (this.dataControlSetFaxReadStateCallbackImpl != null)
                {
                    this.dataControlSetFaxReadStateCallbackImpl.CallStatusCallback(adkDataControlStatusW, BaseFuncState.Error, true,
                                       "Cancel Operation Occurred while executing StartSetFaxReadState");
                    this.dataControlSetFaxReadStateCallbackImpl.StopCallback(false);
                }

                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OtherLibException, "", 8,
                elravoErrorInfo, LogOutput.ObjectContainer(ex, adkDataControlStatusW)).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                var elravoErrorInfo = new ElravoErrorInfo(
                    ElravoCoreException.ConvertToElravoCoreException(ex, functionCode), null);
                var adkDataControlStatusW = new ADKDataControlStatus(BaseFuncState.Error, elravoErrorInfo);
                // handled exception 
                if (this.dataControlSetFaxReadStateCallbackImpl != null)
                {
                    this.dataControlSetFaxReadStateCallbackImpl.CallStatusCallback(adkDataControlStatusW, BaseFuncState.Error, true,
                                       "Error Occurred while executing StartSetFaxReadState");
                    this.dataControlSetFaxReadStateCallbackImpl.StopCallback(false);
                }

                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OtherLibException, "", 8,
                elravoErrorInfo, LogOutput.ObjectContainer(ex, adkDataControlStatusW)).ConfigureAwait(false);
            }
            // Dispose and reset as in the other Start methods, so a later Abort cannot touch the
            // disposed semaphore.
            if (this.dataControlSetFaxReadStateCallbackImpl != null)
            {
                this.dataControlSetFaxReadStateCallbackImpl.Dispose();
                this.dataControlSetFaxReadStateCallbackImpl = null;
            }
            
            // Clears any pending Abort so it does not carry over into the next Start call.
            this.cancelRequest = false;

            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exit, "", 1,
                null, LogOutput.ObjectContainer(dataControlSetFaxReadStateResult))
                .ConfigureAwait(false);
            // Success fills the result's list with the updated entries converted from the
            // wrapper's list; on cancel or error it stays empty.
            return dataControlSetFaxReadStateResult;
        }

        /// <summary>
        /// 個別ダイヤル一覧取得の開始
        /// </summary>
        public async Task<ADKDataControlGetPersonalDialListResult> StartGetPersonalDialList(DataControlPhoneBookType bookType, Action<ADKDataControlStatus> statusCallback,
            Action<List<DataControlDial>> personalDialListCallback)
        {
            // Lists personal dials from one phone book; bookType is translated to the wrapper's
            // type only at the wrapper call, so a conversion failure is handled by the catch
            // blocks.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Enter)
                .ConfigureAwait(false);

            // Only the two delegates are validated; bookType is passed to the converter as given.
            if (statusCallback == null || personalDialListCallback == null)
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exit)
                    .ConfigureAwait(false);
                throw new ElravoCoreException(ElravoCoreErrorCode.ADKParamInvalidError);
            }

            // Null until the callback object is built; a cancel before that point makes this
            // method return null.
            ADKDataControlGetPersonalDialListResult dataControlGetPersonalDialListResult = null;

            this.dataControlGetPersonalDialListCallbackImpl = null;

            try
            {
                this.CheckCancel();

                this.dataControlGetPersonalDialListCallbackImpl = new GetPersonalDialListCallbackImpl(statusCallback, personalDialListCallback, out dataControlGetPersonalDialListResult);

                statusCallback(new ADKDataControlStatus(BaseFuncState.InProgress));

                this.CheckCancel();
                // DataControlPhoneBookTypeConverter maps the Elravo phone book type to the one the
                // wrapper takes; any exception from it or the wrapper is reported through the
                // catch blocks like other failures.
                await this.dataControlServiceWrapper.StartGetPersonalDialList(DataControlPhoneBookTypeConverter.Convert(bookType), this.dataControlGetPersonalDialListCallbackImpl)
                                                    .ConfigureAwait(false);
            }
            catch (OperationCanceledException ex)
            {
                var elravoErrorInfo = new ElravoErrorInfo(
                    ElravoCoreException.ConvertToElravoCoreException(ex, functionCode), null);
                var adkDataControlStatusW = new ADKDataControlStatus(BaseFuncState.Error, elravoErrorInfo);
                // handled exception 
                if (this.dataControlGetPersonalDialListCallbackImpl != null)
                {
                    // At most one Error status reaches the caller, and StopCallback(false) then
                    // silences the callback object for anything the wrapper still delivers.
                    this.dataControlGetPersonalDialListCallbackImpl.CallStatusCallback(adkDataControlStatusW, BaseFuncState.Error, true,
                                       "Cancel Operation Occurred while executing StartGetPersonalDialList");
                    this.dataControlGetPersonalDialListCallbackImpl.StopCallback(false);
                }
                                
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OtherLibException, "", 8,
                elravoErrorInfo, LogOutput.ObjectContainer(ex, adkDataControlStatusW)).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                var elravoErrorInfo = new ElravoErrorInfo(
                    ElravoCoreException.ConvertToElravoCoreException(ex, functionCode), null);
                var adkDataControlStatusW = new ADKDataControlStatus(BaseFuncState.Error, elravoErrorInfo);
                // handled exception 
                if (this.dataControlGetPersonalDialListCallbackImpl != null)
                {
                    this.dataControlGetPersonalDialListCallbackImpl.CallStatusCallback(adkDataControlStatusW, BaseFuncState.Error, true,
                                       "Error Occurred while executing StartGetPersonalDialList");
                    this.dataControlGetPersonalDialListCallbackImpl.StopCallback(false);
                }
                                
                                
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OtherLibException, "", 8,
                elravoErrorInfo, LogOutput.ObjectContainer(ex, adkDataControlStatusW)).ConfigureAwait(false);
            }
            if (this.dataControlGetPersonalDialListCallbackImpl != null)
            {
                this.dataControlGetPersonalDialListCallbackImpl.Dispose();
                this.dataControlGetPersonalDialListCallbackImpl = null;
            }
            
            // Clears a pending Abort so it affects only this operation.
            this.cancelRequest = false;

            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exit, "", 1,
                null, LogOutput.ObjectContainer(dataControlGetPersonalDialListResult))
                .ConfigureAwait(false);
            // On Success the result's list holds every personal dial converted by the callback
            // object, in the order the wrapper gave them.
            return dataControlGetPersonalDialListResult;
        }

        /// <summary>
        /// グループダイヤル一覧取得の開始
        /// </summary>
        public async Task<ADKDataControlGetGroupDialListResult> StartGetGroupDialList(DataControlPhoneBookType bookType, Action<ADKDataControlStatus> statusCallback,
            Action<List<DataControlGroupDial>> groupDialListCallback)
        {
            // Same flow as StartGetPersonalDialList, but the results are group dials, each
            // carrying converted personal dial references.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Enter)
                .ConfigureAwait(false);
            if (statusCallback == null || groupDialListCallback == null)
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exit)
                    .ConfigureAwait(false);
                throw new ElravoCoreException(ElravoCoreErrorCode.ADKParamInvalidError);
            }

            ADKDataControlGetGroupDialListResult dataControlGetGroupDialListResult = null;

            this.dataControlGetGroupDialListCallbackImpl = null;

            try
            {
                this.CheckCancel();

                this.dataControlGetGroupDialListCallbackImpl = new GetGroupDialListCallbackImpl(statusCallback, groupDialListCallback, out dataControlGetGroupDialListResult);

                statusCallback(new ADKDataControlStatus(BaseFuncState.InProgress));

                this.CheckCancel();
                // The same phone book converter is used as for personal dials, so both lists are
                // read from matching books for one bookType.
                await this.dataControlServiceWrapper.StartGetGroupDialList(DataControlPhoneBookTypeConverter.Convert(bookType), this.dataControlGetGroupDialListCallbackImpl)
                                                    .ConfigureAwait(false);
            }
            catch (OperationCanceledException ex)
            {
                var elravoErrorInfo = new ElravoErrorInfo(
                    ElravoCoreException.ConvertToElravoCoreException(ex, functionCode), null);
                var adkDataControlStatusW = new ADKDataControlStatus(BaseFuncState.Error, elravoErrorInfo);
                // handled exception 
                if (this.dataControlGetGroupDialListCallbackImpl != null)
                {
                    // A cancel turns into one Error status at most; after an Abort the cancel
                    // status already sent by CallbackCancel stands instead.
                    this.dataControlGetGroupDialListCallbackImpl.CallStatusCallback(adkDataControlStatusW, BaseFuncState.Error, true,
                                       "Cancel Operation Occurred while executing StartGetGroupDialList");
                    this.dataControlGetGroupDialListCallbackImpl.StopCallback(false);
                }
                                
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OtherLibException, "", 8,
                elravoErrorInfo, LogOutput.ObjectContainer(ex, adkDataControlStatusW)).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                var elravoErrorInfo = new ElravoErrorInfo(
                    ElravoCoreException.ConvertToElravoCoreException(ex, functionCode), null);
                var adkDataControlStatusW = new ADKDataControlStatus(BaseFuncState.Error, elravoErrorInfo);
                    // handled exception 
                if (this.dataControlGetGroupDialListCallbackImpl != null)
                {
                    this.dataControlGetGroupDialListCallbackImpl.CallStatusCallback(adkDataControlStatusW, BaseFuncState.Error, true,
                                       "Error Occurred while executing StartGetGroupDialList");
                    this.dataControlGetGroupDialListCallbackImpl.StopCallback(false);
                }
                                
                                
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OtherLibException, "", 8,
                elravoErrorInfo, LogOutput.ObjectContainer(ex, adkDataControlStatusW)).ConfigureAwait(false);
            }
            if (this.dataControlGetGroupDialListCallbackImpl != null)
            {
                this.dataControlGetGroupDialListCallbackImpl.Dispose();
                this.dataControlGetGroupDialListCallbackImpl = null;
            }
            
            // Clears a pending Abort for the next Start call.
            this.cancelRequest = false;

            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exit, "", 1,
                null, LogOutput.ObjectContainer(dataControlGetGroupDialListResult)).ConfigureAwait(false);

            // The result's list holds the converted group dials on Success and stays empty
            // otherwise.
            return dataControlGetGroupDialListResult;
        }

        /// <summary>
        /// データコントロール機能セッションの開始
        /// </summary>
        public async Task<ADKDataControlResult> BeginSession()
        {
            // Session failures are reported in the returned result rather than thrown; the result
            // starts as InProgress and ends as either Success or Error.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Enter)
                .ConfigureAwait(false);

            var adkDataControlStatus = new ADKDataControlStatus(BaseFuncState.InProgress);
            var adkDataControlResult = new ADKDataControlResult(adkDataControlStatus, BaseFuncState.InProgress);

            // The wrapper call is synchronous; this method is async only because of its awaited
            // log writes.
            var adkResult = this.dataControlServiceWrapper.BeginSession();

            // On Success only State changes on the status and the result; no Detail or error info
            // is set on this path.
            if (adkResult.State == DataControlState.Success)
            {
                adkDataControlStatus.State = BaseFuncState.Success;
                adkDataControlResult.ADKFuncStatus = adkDataControlStatus;
                adkDataControlResult.State = BaseFuncState.Success;
            }
            else
            {
                // The Exit log entry is written only on this failure path, before the error
                // details are built.
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exit, "", 1,
                    null, LogOutput.ObjectContainer(adkResult))
                    .ConfigureAwait(false);
                // On this path the null branches choose ADKError with a fixed message; otherwise
                // the wrapper state is mapped through DataControlStateExtent and its Detail is
                // used.
                var errorCode = adkResult == null ? ElravoCoreErrorCode.ADKError : DataControlStateExtent.ConvertToElravoCoreErrorCode(adkResult.State);

                var detail = adkResult == null ? "Result from BeginSession() is null." : adkResult.Detail;
                var elravoErrorInfo = new ElravoErrorInfo(errorCode, detail);

                // The same detail text goes to both the status and the result, while the error
                // info is attached only to the status.
                adkDataControlStatus.State = BaseFuncState.Error;
                adkDataControlStatus.ElravoErrorInfo = elravoErrorInfo;
                adkDataControlStatus.Detail = detail;
                adkDataControlResult.ADKFuncStatus = adkDataControlStatus;
                adkDataControlResult.State = BaseFuncState.Error;
                adkDataControlResult.Detail = detail;
            }

            // Callers must inspect State: Error means the wrapper did not report Success, and the
            // status holds the mapped code and detail.
            return adkDataControlResult;
        }

        /// <summary>
        /// データコントロール機能セッションの終了
        /// </summary>
        public async Task<ADKDataControlResult> EndSession()
        {
            // Mirrors BeginSession for closing the session, with the same result shape and error
            // mapping and no exception thrown for a failed state.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Enter)
                .ConfigureAwait(false);
            var adkDataControlStatus = new ADKDataControlStatus(BaseFuncState.InProgress);
            var adkDataControlResult = new ADKDataControlResult(adkDataControlStatus, BaseFuncState.InProgress);

            var adkResult = this.dataControlServiceWrapper.EndSession();

            if (adkResult.State == DataControlState.Success)
            {
                adkDataControlStatus.State = BaseFuncState.Success;
                adkDataControlResult.ADKFuncStatus = adkDataControlStatus;
                adkDataControlResult.State = BaseFuncState.Success;
            }
            else
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exit, "", 1,
                    null, LogOutput.ObjectContainer(adkResult))
                    .ConfigureAwait(false);
                var errorCode = adkResult == null ? ElravoCoreErrorCode.ADKError : DataControlStateExtent.ConvertToElravoCoreErrorCode(adkResult.State);

                // The fixed message names EndSession so a null wrapper result can be told apart
                // from one during BeginSession.
                var detail = adkResult == null ? "Result from EndSession() is null." : adkResult.Detail;
                var elravoErrorInfo = new ElravoErrorInfo(errorCode, detail);

                adkDataControlStatus.State = BaseFuncState.Error;
                adkDataControlStatus.ElravoErrorInfo = elravoErrorInfo;
                adkDataControlStatus.Detail = detail;
                adkDataControlResult.ADKFuncStatus = adkDataControlStatus;
                adkDataControlResult.State = BaseFuncState.Error;
                adkDataControlResult.Detail = detail;
            }

            // As with BeginSession, the caller reads success or failure from State and
            // ADKFuncStatus.
            return adkDataControlResult;
        }

        /// <summary>
        /// PBX-ACCESS記号を返却します
        /// </summary>
        public string GetPbxSymbol()
        {
            // Pass-through to the wrapper, so SetDeviceInfo must have run; no logging or
            // conversion is applied to the symbol.
            return this.dataControlServiceWrapper.GetPbxSymbol();
        }
        /// <summary>
        /// ポーズ記号を返却します
        /// </summary>
        public string GetPauseSymbol()
        {
            // Same pass-through as GetPbxSymbol, returning the wrapper's pause symbol unchanged.
            return this.dataControlServiceWrapper.GetPauseSymbol();
        }

        public int GetFaxMaxReceiveCount()
        {
            // Returns the wrapper's count unchanged, with no logging; it depends on SetDeviceInfo
            // like the other pass-throughs.
            return this.dataControlServiceWrapper.GetFaxMaxReceiveCount();
        }

        /// <summary>
        /// 機能の処理の中止
        /// </summary>
        public void Abort()
        {
            // Abort is synchronous and blocks on its log writes, so it returns only after the
            // cancel notices below have been delivered to the callers' status delegates.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Enter).Wait();

            // Set first so that a Start method between steps throws at its next CheckCancel even
            // if its callback object has not been stored yet.
            this.cancelRequest = true;

            // StopCallback(true) sends the caller one Error status with ADKOperationCanceled and
            // then clears that object's notice flag, so the Error status the Start method later
            // sends from its catch is dropped.
            if (this.dataControlGetReceivedFaxListCallbackImpl != null)
            {
                this.dataControlGetReceivedFaxListCallbackImpl.StopCallback(true);
            }

            // Each field is non-null only while its Start method lies between building the
            // callback object and disposing it, so idle operation kinds are skipped.
            if (this.dataControlGetFaxImageCallbackImpl != null)
            {
                this.dataControlGetFaxImageCallbackImpl.StopCallback(true);
            }

            if (this.dataControlSetFaxReadStateCallbackImpl != null)
            {
                this.dataControlSetFaxReadStateCallbackImpl.StopCallback(true);
            }

            if (this.dataControlGetPersonalDialListCallbackImpl != null)
            {
                this.dataControlGetPersonalDialListCallbackImpl.StopCallback(true);
            }

            if (this.dataControlGetGroupDialListCallbackImpl != null)
            {
                this.dataControlGetGroupDialListCallbackImpl.StopCallback(true);
            }

            // The wrapper is told to abort after the callback objects are silenced, so any result
            // it still delivers is not forwarded and the returned results keep their cancel state.
            this.dataControlServiceWrapper.Abort();
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exit).Wait();
        }

        /// <summary>
        /// 端末情報インスタンス設定
        /// </summary>
        public bool SetDeviceInfo(DeviceInfoCapability deviceInfoCap)
        {

            // The only place the wrapper field is set; calling this again replaces the earlier
            // wrapper and creates a new service on it.
            this.dataControlServiceWrapper = RDI.Resolve<IADKDataControlServiceWrapper>();
            // A failed resolve throws ADKError; otherwise the method returns true, so the return
            // value never signals failure.
            if (this.dataControlServiceWrapper == null)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exit, "", 1,
                    null, LogOutput.ObjectContainer(this.dataControlServiceWrapper)).Wait();
                throw new ElravoCoreException(ElravoCoreErrorCode.ADKError);
            }

            // The Elravo capability is converted to the device-side info, kept in a field, and
            // handed to the wrapper to create its service.
            this.deviceInfo = new ElravoDeviceInfoCapabilityToADKDeviceInfo(deviceInfoCap).GetDeviceInfo();

            this.dataControlServiceWrapper.CreateService(this.deviceInfo);

            return true;
        }

        /// <summary>
        /// キャンセルチェック
        /// </summary>
        private void CheckCancel()
        {
            // The flag is read under lockObj; when it is set this throws
            // OperationCanceledException, which each Start method catches and reports as an Error
            // status.
            lock (this.lockObj)
            {
                if (this.cancelRequest)
                {
                    throw new OperationCanceledException();
                }
            }
        }

        #region methods
        /// <summary>
        /// ADKのDataControlServiceResultからRodemDataControlServiceResultへの変換処理を実行します。
        /// </summary>
        public static ElravoDataControlServiceResult DataControlServiceResultToElravoDataControlServiceResult(DataControlServiceResult result)
        {
            // A null input is treated as a caller error and throws ADKParamInvalidError rather
            // than returning null.
            if (result == null)
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.ADKParamInvalidError);
            }

            // Only State and Detail are copied; State goes through DataControlStateExtent to the
            // Elravo enum, and Detail passes through as is.
            ElravoDataControlServiceResult elravoResult = new ElravoDataControlServiceResult()
            {
                State = DataControlStateExtent.ConvertToElravoDataControlState(result.State),
                Detail = result.Detail,
            };

            return elravoResult;
        }
        #endregion
        #region callbacks
        /// <summary>
        /// Receives the wrapper's completion for one received-fax-list request, converts the device
        /// entries to ElravoFaxRxInfo, and keeps the caller's result object in step. Each
        /// forwarding method holds the semaphore and does nothing once noticeFlag is false.
        /// </summary>
        private class GetReceivedFaxListCallbackImpl : GetReceivedFaxListCallback, IDisposable
        {
            private readonly Action<ADKDataControlStatus> statusCallback;
            private readonly Action<List<ElravoFaxRxInfo>> faxRxInfoListCallback;
            private readonly ADKDataControlGetReceivedFaxListResult adkDataControlGetReceivedFaxListResult;
            /// <summary>
            /// One-slot semaphore used as a lock, so completion, status and cancel notices arriving
            /// on different threads do not interleave or slip past noticeFlag.
            /// </summary>
            private readonly SemaphoreSlim sem = new SemaphoreSlim(1);

            /// <summary>
            /// Becomes the result's initial ADKFuncStatus, so CallStatusCallback's property writes
            /// land on this object until CallbackCancel replaces it.
            /// </summary>
            private readonly ADKDataControlStatus adkDataControlStatus = new ADKDataControlStatus(BaseFuncState.InProgress);
            /// <summary>
            /// Shared with the result object, so entries added in CallCompleteCallback show up in
            /// the result the Start method returns.
            /// </summary>
            private readonly List <ElravoFaxRxInfo> faxRxInfoList = new List<ElravoFaxRxInfo>();

            /// <summary>
            /// Starts true and, once cleared by StopCallback or CallbackCancel, is never set back,
            /// so a silenced object stays silent.
            /// </summary>
            private bool noticeFlag = true;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public GetReceivedFaxListCallbackImpl(Action<ADKDataControlStatus> statusCallback,
                Action<List<ElravoFaxRxInfo>> faxRxInfoListCallback, out ADKDataControlGetReceivedFaxListResult adkDataControlGetReceivedFaxListResult)
            {
                this.statusCallback = statusCallback;
                this.faxRxInfoListCallback = faxRxInfoListCallback;
                // The result is built here around the shared status and list and handed out
                // through the out argument, so the Start method holds it before the wrapper is
                // called.
                this.adkDataControlGetReceivedFaxListResult =
                    new ADKDataControlGetReceivedFaxListResult(this.adkDataControlStatus, this.faxRxInfoList, BaseFuncState.InProgress);

                adkDataControlGetReceivedFaxListResult = this.adkDataControlGetReceivedFaxListResult;
            }

            /// <summary>
            /// 機能処理の中止
            /// </summary>
            /// <param name="cancelFlag"></param>
            public void StopCallback(bool cancelFlag = true)
            {
                // true is the Abort path: tell the caller once through CallbackCancel, then stop.
                // false is the silent stop used after the Start method has sent its own Error
                // status.
                if (cancelFlag)
                {
                    this.CallbackCancel();
                    return;
                }

                // Clearing the flag under the semaphore means a notice already in progress
                // finishes first, and every later one sees it off.
                this.sem.Wait();
                this.noticeFlag = false;
                this.sem.Release();
            }

            /// <summary>
            /// 取得済FAX受信一覧取得遡行
            /// </summary>
            public void GetReceivedFaxListCallback(DataControlServiceResult result,
                                                  List<FaxRxInfo> faxLists)
            {
                // Starts as Error, so any state other than Success or Canceled is reported as a
                // failure with the mapped error code.
                BaseFuncState baseFuncState = BaseFuncState.Error;

                bool lastCallback = false;

                switch (result.State)
                {
                    case DataControlState.Success:
                        // On Success the list is converted and sent before the status, so the
                        // caller already has the list when it sees Success.
                        CallCompleteCallback(faxLists);
                        baseFuncState = BaseFuncState.Success;
                        lastCallback = true;
                        break;
                    case DataControlState.Canceled:
                        // Canceled is reported as InProgress rather than Error; the cancel Error
                        // itself comes from CallbackCancel when Abort runs.
                        baseFuncState = BaseFuncState.InProgress;
                        lastCallback = false;
                        break;
                }

                // Error info is built for every state, Success included, and carries the mapped
                // code together with the wrapper's detail text.
                ElravoCoreErrorCode adkError = DataControlStateExtent.ConvertToElravoCoreErrorCode(result.State);

                ADKDataControlStatus adkDataControlStatus = new ADKDataControlStatus(baseFuncState, new ElravoErrorInfo(adkError, result.Detail), null);

                this.CallStatusCallback(adkDataControlStatus, baseFuncState, lastCallback, result.Detail);

            }
            private void CallCompleteCallback(List<FaxRxInfo> faxLists)
            {
                // The conversion runs only while notices are on, so after an Abort the result's
                // list stays empty even if the wrapper still delivers entries.
                sem.Wait();

                if (this.noticeFlag)
                {
                    // Entries are appended, not replaced, and the same list instance is handed to
                    // the caller as is stored in the result.
                    foreach (FaxRxInfo info in faxLists)
                    {
                        ADKFaxRxInfoToElravoFaxRxInfo adkFaxRxInfoToElravoFaxRxInfo = new ADKFaxRxInfoToElravoFaxRxInfo(info);
                        this.faxRxInfoList.Add(adkFaxRxInfoToElravoFaxRxInfo.GetElravoFaxRxInfo());

                    }

                    this.faxRxInfoListCallback(this.faxRxInfoList);
                }

                this.sem.Release();
            }

            /// <summary>
            /// ステータスコンバック
            /// </summary>
            public void CallStatusCallback(ADKDataControlStatus adkDataControlStatus,
                BaseFuncState state, bool lastCallback = false, string detail = null)
            {
                sem.Wait();

                if (this.noticeFlag)
                {
                    // The returned result's status is updated before the delegate runs, so code
                    // inspecting the result from inside the callback already sees the new state.
                    this.adkDataControlGetReceivedFaxListResult.ADKFuncStatus.State = state;
                    this.adkDataControlGetReceivedFaxListResult.ADKFuncStatus.ElravoErrorInfo = adkDataControlStatus.ElravoErrorInfo;
                    this.adkDataControlGetReceivedFaxListResult.ADKFuncStatus.Detail = detail;
                    // The given status object is overwritten with state and detail, so the caller
                    // receives these values rather than whatever the status held.
                    adkDataControlStatus.State = state;
                    adkDataControlStatus.Detail = detail;

                    this.statusCallback(adkDataControlStatus);
                }

                sem.Release();
            }

            /// <summary>
            /// キューの待ち状態をパブリッシュする遡行処理
            /// </summary>
            /// <param name="errorCode"></param>
            public void CallbackCancel(ElravoCoreErrorCode errorCode = ElravoCoreErrorCode.ADKOperationCanceled)
            {
                sem.Wait();
                if (this.noticeFlag)
                {
                    // The cancel status is sent first, then installed as the result's status, with
                    // the result itself marked Error.
                    var adkDataControlStatusW = new ADKDataControlStatus(BaseFuncState.Error, new ElravoErrorInfo(errorCode));
                    this.statusCallback(adkDataControlStatusW);
                    this.adkDataControlGetReceivedFaxListResult.ADKFuncStatus = adkDataControlStatusW;
                    this.adkDataControlGetReceivedFaxListResult.State = BaseFuncState.Error;
                    // Cleared inside the lock, so a second Abort, or the Start method's later
                    // Error report, finds notices off and sends nothing more.
                    this.noticeFlag = false;
                }
                sem.Release();
            }

            public void Dispose()
            {
                // Disposes only the semaphore; the result and its list stay usable by the caller
                // afterwards.
                this.sem.Dispose();
            }
        }

        /// <summary>
        /// Receives image notices for one fax and passes each page to the caller, converting it
        /// first when the caller asked for a type other than JPEG. Page entries are collected in
        /// the list shared with the returned result.
        /// </summary>
        private class GetFaxImageCallbackImpl : GetFaxImageCallback, IDisposable
        {
            private readonly Action<ADKDataControlStatus> statusCallback;
            private readonly Action<ADKDataControlFaxImageProgress> faxImageProgressCallback;
            private readonly ADKDataControlGetFaxImageResult adkDataControlGetFaxImageResult;

            /// <summary>
            /// Folder and type chosen by the caller; the device side always writes JPEG, so these
            /// two decide in CallProgressCallback whether a page is converted.
            /// </summary>
            private readonly string outputFolder;
            private readonly Elravo.Common.Descriptor.Element.FileType outputFileType;
            private readonly SemaphoreSlim sem = new SemaphoreSlim(1);
            private readonly ADKDataControlStatus adkDataControlStatus = new ADKDataControlStatus(BaseFuncState.InProgress);
            /// <summary>
            /// Shared with the result object; each page entry passed to the progress delegate is
            /// also appended here.
            /// </summary>
            private readonly List<ElravoDataControlReceivedFaxImage> faxImageList = new List<ElravoDataControlReceivedFaxImage>();
            private bool noticeFlag = true;
            public void Dispose()
            {
                // Disposes only the semaphore; the result and its page list remain readable by the
                // caller.
                this.sem.Dispose();
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public GetFaxImageCallbackImpl(Action<ADKDataControlStatus> statusCallback, Action<ADKDataControlFaxImageProgress> faxImageProgressCallback, string outputFolder, Elravo.Common.Descriptor.Element.FileType outputFileType, out ADKDataControlGetFaxImageResult adkGetFaxImageResult)
            {
                this.statusCallback = statusCallback;
                this.faxImageProgressCallback = faxImageProgressCallback;
                this.outputFolder = outputFolder;
                this.outputFileType = outputFileType;
                // As in the other callback objects, the result is created here and handed back
                // through the out argument before the wrapper starts.
                this.adkDataControlGetFaxImageResult = new ADKDataControlGetFaxImageResult(this.adkDataControlStatus, this.faxImageList, BaseFuncState.InProgress);

                adkGetFaxImageResult = this.adkDataControlGetFaxImageResult;
            }

            /// <summary>
            /// FAX受信画像取得遡行
            /// </summary>
            public void GetFaxImageCallback(DataControlServiceResult result,
                                                          ReceivedFaxImage image)
            {
                // Any state other than Success or Canceled leaves Error and ends in an Error
                // status below.
                BaseFuncState baseFuncState = BaseFuncState.Error;
                switch(result.State)
                {
                    case DataControlState.Success:
                        // A Success call with an image forwards that page; a Success call without
                        // one only leads to the Success status below, and both kinds do send that
                        // status.
                        if (image != null)
                        {
                            this.CallProgressCallback(image);
                        }
                        baseFuncState = BaseFuncState.Success;
                        break;
                    case DataControlState.Canceled:
                        // Canceled passes the image on and returns early, so no status is sent for
                        // that call.
                        this.CallProgressCallback(image);
                        return;
                }

                ElravoCoreErrorCode adkError = DataControlStateExtent.ConvertToElravoCoreErrorCode(result.State);

                // The status carries the mapped error code and the wrapper's detail and is then
                // handed to CallStatusCallback for recording and delivery.
                var adkDataControlStatus = new ADKDataControlStatus(baseFuncState,
                    new ElravoErrorInfo(adkError, result.Detail), null);
                this.CallStatusCallback(adkDataControlStatus, baseFuncState, true, result.Detail);
            }

            /// <summary>
            /// 機能処理の中止
            /// </summary>
            /// <param name="cancelFlag"></param>
            public void StopCallback(bool cancelFlag = true)
            {
                // Same meaning as in the other callback objects: true sends one cancel status,
                // false only silences.
                if (cancelFlag)
                {
                    this.CallbackCancel();
                    return;
                }

                this.sem.Wait();
                this.noticeFlag = false;
                this.sem.Release();
            }

            /// <summary>
            /// 受信FAX画像毎に実行される遡行
            /// </summary>
            private async void CallProgressCallback(ReceivedFaxImage image)
            {
                // The semaphore is taken synchronously and held across the awaited conversion,
                // then released in finally. Because the method is async void, GetFaxImageCallback
                // continues to its status step once the first await yields, and that step blocks
                // on the semaphore until the page is finished.
                sem.Wait();
                try
                {
                if (this.noticeFlag)
                {
                    // JPEG needs no conversion: the delivered file is described as is, and the
                    // progress gets the device page index and the total page count from the device
                    // record.
                    if (this.outputFileType.Equals(Elravo.Common.Descriptor.Element.FileType.Jpeg))
                    {
                        ElravoDataControlReceivedFaxImage elravoDataControlReceivedFaxImage = this.CreateElravoDataControlReceivedImage(image);
                        ADKDataControlFaxImageProgress elravoDataControlFaxImageProgress =
                            new ADKDataControlFaxImageProgress(image.PageIndex, image.OriginalData.TotalPageCounts, elravoDataControlReceivedFaxImage);
                        this.faxImageList.Add(elravoDataControlReceivedFaxImage);
                        this.faxImageProgressCallback(elravoDataControlFaxImageProgress);
                    }
                    else
                    {
                        // For any other type, a conversion is run for each delivered page, writing
                        // into outputFolder and creating the folder if it does not exist.
                        ImageConverter converter = new ImageConverter();

                        var inputFileInfo = InputFileInfo.CreateBuilder().SetFilePath(image.ImagePath.FullName).Build();
                        var param = Elravo.Common.Descriptor.Converter.ImageFormatConvertParam.CreateBuilder()
                                        .SetOutputDirectory(this.outputFolder)
                                        .SetAutoCreateDirectry(true)
                                        .SetOutputFileType(this.outputFileType)
                                        .AddInputFiles(inputFileInfo)
                                        .Build();

                        // The delegate runs for each converted output; it builds the entry from
                        // the output path and s.CurPage, while the progress still uses the
                        // delivered page index and total.
                        await converter.Convert(param, (s) =>
                        {
                            // The source JPEG is removed before the entry is built; File.Delete
                            // does not throw when the file is already gone.
                            System.IO.File.Delete(image.ImagePath.FullName);
                            ADKFaxRxInfoToElravoFaxRxInfo adkFaxRxInfoToElravoFaxRxInfo = new ADKFaxRxInfoToElravoFaxRxInfo(image.OriginalData);
                            ElravoDataControlReceivedFaxImage elravoDataControlReceivedFaxImage = this.CreateElravoDataControlReceivedImage(s.FilePath, s.CurPage,
                                adkFaxRxInfoToElravoFaxRxInfo.GetElravoFaxRxInfo());
                            ADKDataControlFaxImageProgress elravoDataControlFaxImageProgress = 
                                new ADKDataControlFaxImageProgress(image.PageIndex, image.OriginalData.TotalPageCounts, elravoDataControlReceivedFaxImage);
                            this.faxImageList.Add(elravoDataControlReceivedFaxImage);
                            this.faxImageProgressCallback(elravoDataControlFaxImageProgress);
                            return;
                        }).ConfigureAwait(false);
                    }
                }
                }
                catch (Exception ex)
                {
                    // Failures while handling a page are logged only; the caller gets no status
                    // for them, and that page is absent from the result's list.
                    var elravoErrorInfo = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, functionCode), null);
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.OtherLibException, "", 8, elravoErrorInfo, LogOutput.ObjectContainer(ex)).ConfigureAwait(false);
                }
                finally
                {
                    // Released on every path, including failures, so later status and cancel
                    // notices are not blocked.
                    sem.Release();
                }
            }

            /// <summary>
            /// ステータスコンバック
            /// </summary>
            public void CallStatusCallback(ADKDataControlStatus adkDataControlStatus,
                BaseFuncState state, bool lastCallback = false, string detail = null)
            {
                sem.Wait();

                if (this.noticeFlag)
                {
                    // The result's status takes the Detail, error info and State the incoming
                    // status was built with, before those fields are overwritten with state and
                    // detail for the caller below.
                    this.adkDataControlGetFaxImageResult.ADKFuncStatus.Detail = adkDataControlStatus.Detail;
                    this.adkDataControlGetFaxImageResult.ADKFuncStatus.ElravoErrorInfo = adkDataControlStatus.ElravoErrorInfo;
                    this.adkDataControlGetFaxImageResult.ADKFuncStatus.State = adkDataControlStatus.State;
                    adkDataControlStatus.State = state;
                    adkDataControlStatus.Detail = detail;

                    // The caller receives the status object after it has been overwritten with the
                    // given state and detail.
                    this.statusCallback(adkDataControlStatus);
                }

                sem.Release();
            }

            /// <summary>
            /// キューの待ち状態をパブリッシュする遡行処理
            /// </summary>
            /// <param name="errorCode"></param>
            public void CallbackCancel(ElravoCoreErrorCode errorCode = ElravoCoreErrorCode.ADKOperationCanceled)
            {
                sem.Wait();
                if (this.noticeFlag)
                {
                    // The cancel status is delivered, installed as the result's status, and the
                    // result marked Error, all before notices are turned off.
                    var adkDataControlStatusW = new ADKDataControlStatus(BaseFuncState.Error, new ElravoErrorInfo(errorCode));
                    this.statusCallback(adkDataControlStatusW);
                    this.adkDataControlGetFaxImageResult.ADKFuncStatus = adkDataControlStatusW;
                    this.adkDataControlGetFaxImageResult.State = BaseFuncState.Error;
                    this.noticeFlag = false;
                }
                sem.Release();
            }

            private ElravoDataControlReceivedFaxImage CreateElravoDataControlReceivedImage(string filePath, int pageIndex, ElravoFaxRxInfo originalData)
            {
                // Builds a page entry for a converted file from its output path, the converter's
                // page number and the fax info already converted by the caller of this overload.
                return new ElravoDataControlReceivedFaxImage()
                {
                    PageIndex = pageIndex,
                    ImagePath = filePath,
                    OriginalData = originalData,
                };
            }

            private ElravoDataControlReceivedFaxImage CreateElravoDataControlReceivedImage(ReceivedFaxImage adkDataControlReceivedFaximage)
            {
                // Builds a page entry for a delivered JPEG: its page index, its path as text, and
                // its device record converted to ElravoFaxRxInfo.
                ADKFaxRxInfoToElravoFaxRxInfo adkFaxRxInfoToElravoFaxRxInfo = new ADKFaxRxInfoToElravoFaxRxInfo(adkDataControlReceivedFaximage.OriginalData);
                return new ElravoDataControlReceivedFaxImage()
                {
                    PageIndex = adkDataControlReceivedFaximage.PageIndex,
                    ImagePath = adkDataControlReceivedFaximage.ImagePath.ToString(),
                    OriginalData = adkFaxRxInfoToElravoFaxRxInfo.GetElravoFaxRxInfo()
                };
            }
        }

        /// <summary>
        /// Receives the wrapper's completion for a read-state update and passes back the updated
        /// entries; its semaphore, noticeFlag, status and cancel rules are those of
        /// GetReceivedFaxListCallbackImpl.
        /// </summary>
        private class SetFaxReadStateCallbackImpl : SetFaxReadStateCallback, IDisposable
        {
            private readonly Action<ADKDataControlStatus> statusCallback;
            private readonly Action<List<ElravoFaxRxInfo>> updatedFaxInfoListCallback;
            private readonly ADKDataControlSetFaxReadStateResult adkDataControlSetFaxReadStateResult;
            private readonly SemaphoreSlim sem = new SemaphoreSlim(1);

            private readonly ADKDataControlStatus adkDataControlStatus = new ADKDataControlStatus(BaseFuncState.InProgress);
            /// <summary>
            /// Shared with the result object; holds only the updated entries converted from the
            /// wrapper's list, not the request's targets.
            /// </summary>
            private readonly List<ElravoFaxRxInfo> updatedFaxRxInfoList = new List<ElravoFaxRxInfo>();

            private bool noticeFlag = true;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public SetFaxReadStateCallbackImpl(Action<ADKDataControlStatus> statusCallback,
                                      Action<List<ElravoFaxRxInfo>> updatedFaxInfoListCallback, out ADKDataControlSetFaxReadStateResult adkDataControlSetFaxReadStateResult)
            {
                this.statusCallback = statusCallback;
                this.updatedFaxInfoListCallback = updatedFaxInfoListCallback;
                this.adkDataControlSetFaxReadStateResult =
                    new ADKDataControlSetFaxReadStateResult(this.adkDataControlStatus, this.updatedFaxRxInfoList, BaseFuncState.InProgress);

                adkDataControlSetFaxReadStateResult = this.adkDataControlSetFaxReadStateResult;
            }

            public void Dispose()
            {
                // Disposes only the semaphore, leaving the result and its list readable.
                sem.Dispose();
            }

            /// <summary>
            /// FAX受信状態設定遡行
            /// </summary>
            public void SetFaxReadStateCallback(DataControlServiceResult result,
                                                List<FaxRxInfo> updatedFaxRxInfoList)
            {
                // Starts as Error, so any state besides Success or Canceled is reported as a
                // failure.
                BaseFuncState baseFuncState = BaseFuncState.Error;

                bool lastCallback = false;

                switch (result.State)
                {
                    case DataControlState.Success:
                        // The updated list is sent before the Success status, as in the received
                        // list case.
                        this.CallCompleteCallback(updatedFaxRxInfoList);
                        baseFuncState = BaseFuncState.Success;
                        lastCallback = true;
                        break;
                    case DataControlState.Canceled:
                        // Canceled is reported as InProgress; the cancel Error reaches the caller
                        // from CallbackCancel.
                        baseFuncState = BaseFuncState.InProgress;
                        lastCallback = false;
                        break;
                }

                ElravoCoreErrorCode adkError = DataControlStateExtent.ConvertToElravoCoreErrorCode(result.State);

                ADKDataControlStatus adkDataControlStatus = new ADKDataControlStatus(baseFuncState, new ElravoErrorInfo(adkError, result.Detail), null);
                this.CallStatusCallback(adkDataControlStatus, baseFuncState, lastCallback, result.Detail);

            }

            /// <summary>
            /// 機能処理の中止
            /// </summary>
            /// <param name="cancelFlag"></param>
            public void StopCallback(bool cancelFlag = true)
            {
                if (cancelFlag)
                {
                    this.CallbackCancel();
                    return;
                }

                this.sem.Wait();
                this.noticeFlag = false;
                this.sem.Release();
            }
            private void CallCompleteCallback(List<FaxRxInfo> updatedFaxRxList)
            {
                sem.Wait();

                // With notices off the conversion is skipped, so after an Abort the result's list
                // stays empty.
                if (this.noticeFlag)
                {
                    // Each updated device entry becomes one ElravoFaxRxInfo, appended in the
                    // wrapper's order.
                    foreach (FaxRxInfo info in updatedFaxRxList)
                    {
                        ADKFaxRxInfoToElravoFaxRxInfo adkFaxRxInfoToElravoFaxRxInfo = new ADKFaxRxInfoToElravoFaxRxInfo(info);
                        this.updatedFaxRxInfoList.Add(adkFaxRxInfoToElravoFaxRxInfo.GetElravoFaxRxInfo());

                    }

                    this.updatedFaxInfoListCallback(this.updatedFaxRxInfoList);
                }

                this.sem.Release();
            }

            /// <summary>
            /// ステータスコンバック
            /// </summary>
            public void CallStatusCallback(ADKDataControlStatus adkDataControlStatus,
                BaseFuncState state, bool lastCallback = false, string detail = null)
            {
                sem.Wait();

                if (this.noticeFlag)
                {
                    // The result's status is updated first, so it matches what the caller is about
                    // to receive.
                    this.adkDataControlSetFaxReadStateResult.ADKFuncStatus.State = state;
                    this.adkDataControlSetFaxReadStateResult.ADKFuncStatus.ElravoErrorInfo = adkDataControlStatus.ElravoErrorInfo;
                    this.adkDataControlSetFaxReadStateResult.ADKFuncStatus.Detail = detail;
                    adkDataControlStatus.State = state;
                    adkDataControlStatus.Detail = detail;

                    this.statusCallback(adkDataControlStatus);
                }

                sem.Release();
            }

            /// <summary>
            /// キューの待ち状態をパブリッシュする遡行処理
            /// </summary>
            /// <param name="errorCode"></param>
            public void CallbackCancel(ElravoCoreErrorCode errorCode = ElravoCoreErrorCode.ADKOperationCanceled)
            {
                sem.Wait();
                if (this.noticeFlag)
                {
                    // One cancel status with the given code, then the result is marked Error and
                    // notices are turned off.
                    var adkDataControlStatusW = new ADKDataControlStatus(BaseFuncState.Error, new ElravoErrorInfo(errorCode));
                    this.statusCallback(adkDataControlStatusW);
                    this.adkDataControlSetFaxReadStateResult.ADKFuncStatus = adkDataControlStatusW;
                    this.adkDataControlSetFaxReadStateResult.State = BaseFuncState.Error;
                    this.noticeFlag = false;
                }
                sem.Release();
            }
        }

        /// <summary>
        /// Receives the personal dial list, converts each Dial to DataControlDial, and follows the
        /// same status and cancel rules as the other callback objects.
        /// </summary>
        private class GetPersonalDialListCallbackImpl : GetPersonalDialListCallback, IDisposable
        {
            private readonly Action<ADKDataControlStatus> statusCallback;
            private readonly Action<List<DataControlDial>> personalDialListCallback;
            private readonly ADKDataControlGetPersonalDialListResult adkDataControlGetPersonalDialListResult;
            private readonly SemaphoreSlim sem = new SemaphoreSlim(1);

            private readonly ADKDataControlStatus adkDataControlStatus = new ADKDataControlStatus(BaseFuncState.InProgress);
            /// <summary>
            /// Shared with the result object, so converted dials appear in the result the Start
            /// method returns.
            /// </summary>
            private readonly List<DataControlDial> personalDialList = new List<DataControlDial>();

            private bool noticeFlag = true;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public GetPersonalDialListCallbackImpl(Action<ADKDataControlStatus> statusCallback,
                                      Action<List<DataControlDial>> personalDialListCallback, out ADKDataControlGetPersonalDialListResult adkDataControlGetPersonalDialListResult)
            {
                this.statusCallback = statusCallback;
                this.personalDialListCallback = personalDialListCallback;
                this.adkDataControlGetPersonalDialListResult =
                    new ADKDataControlGetPersonalDialListResult(this.adkDataControlStatus, this.personalDialList, BaseFuncState.InProgress);

                adkDataControlGetPersonalDialListResult = this.adkDataControlGetPersonalDialListResult;
            }

            public void Dispose()
            {
                // Disposes only the semaphore; the result and its dial list stay usable.
                sem.Dispose();
            }

            /// <summary>
            /// 個別ダイヤル一覧取得遡行
            /// </summary>
            public void GetPersonalDialListCallback(DataControlServiceResult result,
                                                    List<Dial> personalDialList)
            {
                // Starts as Error, so states other than Success or Canceled yield an Error status.
                BaseFuncState baseFuncState = BaseFuncState.Error;

                bool lastCallback = false;

                switch (result.State)
                {
                    case DataControlState.Success:
                        // On Success the dials are converted and sent before the Success status.
                        this.CallCompleteCallback(personalDialList);
                        baseFuncState = BaseFuncState.Success;
                        lastCallback = true;
                        break;
                    // Canceled gives an InProgress status; the cancel Error comes from
                    // CallbackCancel.
                    case DataControlState.Canceled:
                        baseFuncState = BaseFuncState.InProgress;
                        lastCallback = false;
                        break;
                }

                ElravoCoreErrorCode adkError = DataControlStateExtent.ConvertToElravoCoreErrorCode(result.State);

                ADKDataControlStatus adkDataControlStatus = new ADKDataControlStatus(baseFuncState, new ElravoErrorInfo(adkError, result.Detail), null);
                this.CallStatusCallback(adkDataControlStatus, baseFuncState, lastCallback, result.Detail);

            }

            /// <summary>
            /// 機能処理の中止
            /// </summary>
            /// <param name="cancelFlag"></param>
            public void StopCallback(bool cancelFlag = true)
            {
                if (cancelFlag)
                {
                    this.CallbackCancel();
                    return;
                }

                this.sem.Wait();
                this.noticeFlag = false;
                this.sem.Release();
            }

            private void CallCompleteCallback(List<Dial> personalDialList)
            {
                sem.Wait();

                // The conversion runs only while notices are on; after an Abort nothing is added
                // or sent.
                if (this.noticeFlag)
                {
                    // Each device dial becomes one DataControlDial, in the wrapper's order.
                    foreach (Dial dial in personalDialList)
                    {
                        this.personalDialList.Add(CreateElravoDataControlDial(dial));
                    }

                    this.personalDialListCallback(this.personalDialList);
                }

                this.sem.Release();
            }

            /// <summary>
            /// ステータスコンバック
            /// </summary>
            public void CallStatusCallback(ADKDataControlStatus adkDataControlStatus,
                BaseFuncState state, bool lastCallback = false, string detail = null)
            {
                sem.Wait();

                if (this.noticeFlag)
                {
                    // The result's status is updated before the delegate runs.
                    this.adkDataControlGetPersonalDialListResult.ADKFuncStatus.State = state;
                    this.adkDataControlGetPersonalDialListResult.ADKFuncStatus.ElravoErrorInfo = adkDataControlStatus.ElravoErrorInfo;
                    this.adkDataControlGetPersonalDialListResult.ADKFuncStatus.Detail = detail;
                    adkDataControlStatus.State = state;
                    adkDataControlStatus.Detail = detail;

                    this.statusCallback(adkDataControlStatus);
                }

                sem.Release();
            }

            /// <summary>
            /// キューの待ち状態をパブリッシュする遡行処理
            /// </summary>
            /// <param name="errorCode"></param>
            public void CallbackCancel(ElravoCoreErrorCode errorCode = ElravoCoreErrorCode.ADKOperationCanceled)
            {
                sem.Wait();
                if (this.noticeFlag)
                {
                    // One cancel status, then the result is marked Error and further notices are
                    // dropped.
                    var adkDataControlStatusW = new ADKDataControlStatus(BaseFuncState.Error, new ElravoErrorInfo(errorCode));
                    this.statusCallback(adkDataControlStatusW);
                    this.adkDataControlGetPersonalDialListResult.ADKFuncStatus = adkDataControlStatusW;
                    this.adkDataControlGetPersonalDialListResult.State = BaseFuncState.Error;
                    this.noticeFlag = false;
                }
                sem.Release();
            }

            /// <summary>
            /// Null text fields become empty strings, so the built dial never holds null for name,
            /// phonic name, the two dial numbers or the mail address; address type and phone book
            /// go through their converters. For example, a dial whose Name is null and whose
            /// PhonicName is set yields Name "" and the same PhonicName.
            /// </summary>
            private DataControlDial CreateElravoDataControlDial(Dial adkDial)
            {
                var builder = DataControlDial.CreateBuilder();
                builder.SetName(adkDial.Name == null ? "" : adkDial.Name);
                builder.SetPhonicName(adkDial.PhonicName == null ? "" : adkDial.PhonicName);
                builder.SetDialNumber1(adkDial.DialNumber1 == null ? "" : adkDial.DialNumber1);
                builder.SetDialNumber2(adkDial.DialNumber2 == null ? "" : adkDial.DialNumber2);
                // MailAddress is copied into the builder through SetMainAddress.
                builder.SetMainAddress(adkDial.MailAddress == null ? "" : adkDial.MailAddress);
                builder.SetAddressType(DataControlDialAddressTypeConverter.Convert(adkDial.AddressType));
                builder.SetPhoneBook(DataControlPhoneBookTypeConverter.Convert(adkDial.PhoneBook));
                return builder.Build();
            }

        }

        /// <summary>
        /// Receives the group dial list, converts each GroupDial with its personal dial references,
        /// and follows the same status and cancel rules as the other callback objects.
        /// </summary>
        private class GetGroupDialListCallbackImpl : GetGroupDialListCallback, IDisposable
        {
            private readonly Action<ADKDataControlStatus> statusCallback;
            private readonly Action<List<DataControlGroupDial>> groupDialListCallback ;
            private readonly ADKDataControlGetGroupDialListResult adkDataControlGetGroupDialListResult;
            private readonly SemaphoreSlim sem = new SemaphoreSlim(1);

            private readonly ADKDataControlStatus adkDataControlStatus = new ADKDataControlStatus(BaseFuncState.InProgress);
            /// <summary>
            /// Shared with the result object, so converted group dials appear in the returned
            /// result.
            /// </summary>
            private readonly List<DataControlGroupDial> groupDialList = new List<DataControlGroupDial>();

            private bool noticeFlag = true;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public GetGroupDialListCallbackImpl(Action<ADKDataControlStatus> statusCallback,
                                      Action<List<DataControlGroupDial>> groupDialListCallback, out ADKDataControlGetGroupDialListResult adkDataControlGetGroupDialListResult)
            {
                this.statusCallback = statusCallback;
                this.groupDialListCallback = groupDialListCallback;
                this.adkDataControlGetGroupDialListResult =
                    new ADKDataControlGetGroupDialListResult(this.adkDataControlStatus, this.groupDialList, BaseFuncState.InProgress);

                adkDataControlGetGroupDialListResult = this.adkDataControlGetGroupDialListResult;
            }

            public void Dispose()
            {
                // Disposes only the semaphore; the result and its group list remain readable.
                this.sem.Dispose();
            }

            /// <summary>
            /// 機能処理の中止
            /// </summary>
            /// <param name="cancelFlag"></param>
            public void StopCallback(bool cancelFlag = true)
            {
                if (cancelFlag)
                {
                    this.CallbackCancel();
                    return;
                }

                this.sem.Wait();
                this.noticeFlag = false;
                this.sem.Release();
            }

            /// <summary>
            /// グループダイヤル一覧取得遡行
            /// </summary>
            public void GetGroupDialListCallback(DataControlServiceResult result,
                                                 List<GroupDial> groupDialList)
            {
                // Starts as Error, so states other than Success or Canceled yield an Error status.
                BaseFuncState baseFuncState = BaseFuncState.Error;

                bool lastCallback = false;

                switch (result.State)
                {
                    case DataControlState.Success:
                        // On Success the groups are converted and sent before the Success status.
                        this.CallCompleteCallback(groupDialList);
                        baseFuncState = BaseFuncState.Success;
                        lastCallback = true;
                        break;
                    case DataControlState.Canceled:
                        // Canceled gives an InProgress status; the cancel Error comes from
                        // CallbackCancel.
                        baseFuncState = BaseFuncState.InProgress;
                        lastCallback = false;
                        break;
                }

                ElravoCoreErrorCode adkError = DataControlStateExtent.ConvertToElravoCoreErrorCode(result.State);

                ADKDataControlStatus adkDataControlStatus = new ADKDataControlStatus(baseFuncState, new ElravoErrorInfo(adkError, result.Detail), null);
                this.CallStatusCallback(adkDataControlStatus, baseFuncState, lastCallback, result.Detail);

            }
            private void CallCompleteCallback(List<GroupDial> groupDialList)
            {
                sem.Wait();

                // Skipped once notices are off, so an aborted request leaves the result's list
                // empty.
                if (this.noticeFlag)
                {
                    // Each device group becomes one DataControlGroupDial, in the wrapper's order.
                    foreach (GroupDial dial in groupDialList)
                    {
                        this.groupDialList.Add(CreateElravoDataControlGroupDial(dial));
                    }

                    this.groupDialListCallback(this.groupDialList);
                }

                this.sem.Release();
            }
            /// <summary>
            /// ステータスコンバック
            /// </summary>
            public void CallStatusCallback(ADKDataControlStatus adkDataControlStatus,
                BaseFuncState state, bool lastCallback = false, string detail = null)
            {
                sem.Wait();

                if (this.noticeFlag)
                {
                    // The result's status is updated before the delegate is called.
                    this.adkDataControlGetGroupDialListResult.ADKFuncStatus.State = state;
                    this.adkDataControlGetGroupDialListResult.ADKFuncStatus.ElravoErrorInfo = adkDataControlStatus.ElravoErrorInfo;
                    this.adkDataControlGetGroupDialListResult.ADKFuncStatus.Detail = detail;
                    adkDataControlStatus.State = state;
                    adkDataControlStatus.Detail = detail;

                    this.statusCallback(adkDataControlStatus);
                }

                sem.Release();
            }

            /// <summary>
            /// キューの待ち状態をパブリッシュする遡行処理
            /// </summary>
            /// <param name="errorCode"></param>
            public void CallbackCancel(ElravoCoreErrorCode errorCode = ElravoCoreErrorCode.ADKOperationCanceled)
            {
                sem.Wait();
                if (this.noticeFlag)
                {
                    // One cancel status, then the result is marked Error and notices are turned
                    // off.
                    var adkDataControlStatusW = new ADKDataControlStatus(BaseFuncState.Error, new ElravoErrorInfo(errorCode));
                    this.statusCallback(adkDataControlStatusW);
                    this.adkDataControlGetGroupDialListResult.ADKFuncStatus = adkDataControlStatusW;
                    this.adkDataControlGetGroupDialListResult.State = BaseFuncState.Error;
                    this.noticeFlag = false;
                }
                sem.Release();
            }

            #region methods
            /// <summary>
            /// Name and phonic name follow the null-to-empty rule; each personal dial reference is
            /// converted in order and appended to the builder's list before the phone book is set.
            /// </summary>
            private DataControlGroupDial CreateElravoDataControlGroupDial(GroupDial adkGroupDial)
            {
                var builder = DataControlGroupDial.CreateBuilder();
                builder.SetName(adkGroupDial.Name == null ? "" : adkGroupDial.Name);
                builder.SetPhonicName(adkGroupDial.PhonicName == null ? "" : adkGroupDial.PhonicName);
                foreach (GroupDial.PersonalDialReference dialReference in adkGroupDial.PersonalDialReferences)
                {
                    builder.PersonalDialReferencesList.Add(CreateElravoDataControlPersonalDialReference(dialReference)); 
                }
                builder.SetPhoneBook(DataControlPhoneBookTypeConverter.Convert(adkGroupDial.PhoneBook));
                return builder.Build();
            }

            /// <summary>
            /// A reference pairs one full personal dial, built with the null-to-empty rule, with
            /// its DialNumberTarget mapped by DataControlAddressReferenceConverter.
            /// </summary>
            private DataControlPersonalDialReference CreateElravoDataControlPersonalDialReference(GroupDial.PersonalDialReference adkPersonDialReference)
            {
                var builder = DataControlPersonalDialReference.CreateBuilder();
                builder.SetPersonalDial(CreateElravoDataControlDial(adkPersonDialReference.PersonalDial));
                builder.SetDialNumberTarget(DataControlAddressReferenceConverter.Convert(adkPersonDialReference.DialNumberTarget));
                return builder.Build();
            }

            /// <summary>
            /// Same mapping as GetPersonalDialListCallbackImpl.CreateElravoDataControlDial: null
            /// text becomes "".
            /// </summary>
            private DataControlDial CreateElravoDataControlDial(Dial adkDial)
            {
                var builder = DataControlDial.CreateBuilder();
                builder.SetName(adkDial.Name == null ? "" : adkDial.Name);
                builder.SetPhonicName(adkDial.PhonicName == null ? "" : adkDial.PhonicName);
                builder.SetDialNumber1(adkDial.DialNumber1 == null ? "" : adkDial.DialNumber1);
                builder.SetDialNumber2(adkDial.DialNumber2 == null ? "" : adkDial.DialNumber2);
                builder.SetMainAddress(adkDial.MailAddress == null ? "" : adkDial.MailAddress);
                builder.SetAddressType(DataControlDialAddressTypeConverter.Convert(adkDial.AddressType));
                builder.SetPhoneBook(DataControlPhoneBookTypeConverter.Convert(adkDial.PhoneBook));
                return builder.Build();
            }
            #endregion
        }
        #endregion
    }
}
