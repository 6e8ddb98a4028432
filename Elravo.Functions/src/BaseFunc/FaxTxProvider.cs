/*
 * Exposes a device's fax-transmit functions over an IADKFaxTx resolved from RDI: capability and
 * print-area queries, preview generation, sending and cancelling. Each outcome becomes a result
 * object, or a stored last error plus a log entry, rather than an exception thrown to the caller.
 * SendFax and GetPreviewImages share a one-slot semaphore, so only one of them runs at a time, and
 * a second caller gets a ProhibitOperation result at once instead of waiting. Cancel works only
 * while that slot is held: it sets cancelRequested and aborts the ADK job. The running job clears
 * the flag and frees the slot together under _cancelLockObj when it ends, and the two query
 * methods take no slot.
 */
using Elravo.Common.Base;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Common.Util;
using Elravo.Functions.ADK;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Elravo.Functions.BaseFunc
{
    /// <summary>
    /// Failures are reported through SetLastErrorInfo and GetLastErrorInfo rather than thrown, and
    /// converted exceptions are tagged with the FunctionCode below.
    /// </summary>
    public class FaxTxProvider : ErrorBase
    {
        /// <summary>
        /// Set once in the constructor; if Resolve throws it stays null, so each later call that
        /// uses it throws inside that method's try and ends in its catch block.
        /// </summary>
        private IADKFaxTx adkFaxTx;
        /// <summary>
        /// One slot shared by SendFax and GetPreviewImages; the code treats a failed TryLock as
        /// busy and never retries. Cancel also probes it to learn whether a job is running,
        /// releasing it at once if the probe succeeds.
        /// </summary>
        private TryLockSemaphore _semaphore = new TryLockSemaphore(1);
        /// <summary>
        /// Guards cancelRequested together with a job's final release of the slot, so Cancel's
        /// check of the slot and its setting of the flag cannot interleave with a job clearing the
        /// flag and finishing.
        /// </summary>
        private object _cancelLockObj = new object();
        /// <summary>
        /// True from an accepted Cancel until the running job ends; it blocks a second Abort and
        /// hides SendFax progress after a cancel.
        /// </summary>
        private bool cancelRequested = false;
        private bool disposed = false;

        protected override FunctionCode FunctionCode { get { return FunctionCode.FaxTxProvider; } }

        /// <summary>
        /// Capabilities are optional and passed straight to SetDeviceInfo. A failure is not thrown
        /// to the caller; it is stored with MajorCode.None and MinorCode.None and logged, so
        /// callers must check the last error after construction.
        /// </summary>
        public FaxTxProvider(DeviceInfoCapability deviceInfoCapability, FaxTxCapability capabilities = null)
        {
            try
            {
                adkFaxTx = RDI.Resolve<IADKFaxTx>();
                adkFaxTx.SetDeviceInfo(deviceInfoCapability, capabilities);
            }
            catch (Exception e)
            {
                SetLastErrorInfo(Elravo.Common.Error.ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode, MajorCode.None, MinorCode.None));
                // A constructor cannot await, so the log write is waited on synchronously.
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "FaxTxProvider.Constructor Exception", LogOutput.TypeCritical, GetLastErrorInfo()).Wait();
            }
        }

        /// <summary>
        /// Runs the blocking out-parameter call on the thread pool; the lambda captures the local,
        /// so the out value is visible after the await. It sets error None on success, and on any
        /// exception stores the converted error and returns null, so a null result means failure.
        /// </summary>
        public async Task<FaxTxCapability> GetFaxTxCapability()
        {
            try
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Start, "FaxTxProvider.GetFaxTxCapability Start", LogOutput.TypeMethodTrace).ConfigureAwait(false);
                FaxTxCapability faxTxCapability = null;
                await Task.Run(() => adkFaxTx.GetFaxTxCapabilities(out faxTxCapability)).ConfigureAwait(false);
                SetLastErrorInfo(ElravoCoreErrorCode.None, null);
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "FaxTxProvider.GetFaxTxCapability End", LogOutput.TypeMethodTrace, GetLastErrorInfo(), faxTxCapability).ConfigureAwait(false);

                return faxTxCapability;
            }
            catch (Exception e)
            {
                SetLastErrorInfo(Elravo.Common.Error.ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode));
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "FaxTxProvider.GetFaxTxCapability Exception", LogOutput.TypeCritical, GetLastErrorInfo()).ConfigureAwait(false);

                return null;
            }
        }

        /// <summary>
        /// Returns true only when a job holds the slot and no cancel is pending for it, with the
        /// error set to ADK_RInterCancel. When no job is running it sets
        /// ADK_RInterProhibitOperation and returns false, and an exception from Abort returns false
        /// with the converted error.
        /// </summary>
        public bool Cancel()
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Start, "FaxTxProvider.Cancel Start", LogOutput.TypeMethodTrace).Wait();
            // A failed TryLock here means a job currently holds the slot.
            if (!_semaphore.TryLock())
            {
                try
                {
                    lock (_cancelLockObj)
                    {
                        // A repeat cancel during the same job leaves the lock without returning
                        // and falls through to the ProhibitOperation result below. So does a job
                        // that released the slot before this lock was taken.
                        bool slotFree = _semaphore.TryLock();
                        // The probe took the slot, so it is handed back at once to leave it as it
                        // was found.
                        if (slotFree) { _semaphore.Release(); }
                        if (!slotFree && !cancelRequested)
                        {
                            cancelRequested = true;
                            // Abort runs while _cancelLockObj is held, so a job's final locked
                            // release cannot run until Abort has returned.
                            adkFaxTx.Abort();
                            SetLastErrorInfo(ElravoCoreErrorCode.ADK_RInterCancel, null);
                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "FaxTxProvider.Cancel End", LogOutput.TypeMethodTrace, GetLastErrorInfo(), true).Wait();

                            return true;
                        }
                    }
                }
                catch (Exception e)
                {
                    SetLastErrorInfo(Elravo.Common.Error.ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode));
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "FaxTxProvider.Cancel Exception", LogOutput.TypeCritical, GetLastErrorInfo()).Wait();

                    return false;
                }
            }
            else
            {
                // No job was running and the probe took the slot, so it is returned before
                // ProhibitOperation is reported.
                _semaphore.Release();
            }

            SetLastErrorInfo(ElravoCoreErrorCode.ADK_RInterProhibitOperation, null);
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.ProhibitOperation, "FaxTxProvider.Cancel ProhibitOperation", LogOutput.TypeCritical, GetLastErrorInfo(), false).Wait();

            return false;
        }

        /// <summary>
        /// Repeat calls return at once after the first; only the semaphore is disposed, and only on
        /// the disposing path, while adkFaxTx is left alone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed) { return; }
            if (disposing)
            {
                if (_semaphore != null) { _semaphore.Dispose(); }
            }
            disposed = true;
        }

        /// <summary>
        /// Holds the slot for the whole preview run. Each page from the ADK progress callback is
        /// collected and also forwarded at once as an InProgress result. The final result carries
        /// the last state the status callback reported, the collected pages and the ADK result's
        /// error info.
        /// </summary>
        public async Task<FaxTxPreviewImagesResult> GetPreviewImages(
            FaxTxProviderParam param,
            Action<BaseFuncStatus> statusCallback,
            Action<FaxTxPreviewImageResult> callback)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Start, "FaxTxProvider.GetPreviewImages Start", LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(param)).ConfigureAwait(false);

            FaxTxPreviewImagesResult result = null;
            if (_semaphore.TryLock())
            {
                // Stays Error unless the status callback fires, so a run that ends without any
                // status report comes back as Error. Example: callbacks reporting InProgress then
                // Complete leave Complete.
                BaseFuncState status = BaseFuncState.Error;
                // Declared outside the try so that a result built after an exception still holds
                // the pages received before it.
                List<FaxTxPreveiwImage> imageList = new List<FaxTxPreveiwImage>();

                ADKFaxTxPreviewResult adkFaxTxPreviewResult = null;
                try
                {
                    adkFaxTxPreviewResult = await adkFaxTx.StartCreateFaxTxPreview(
                        param,
                        (adkFaxTxStatus) =>
                        {
                            status = adkFaxTxStatus.State;

                            // ADK's state and error info reach the caller unchanged, unlike
                            // SendFax, which rewrites them.
                            BaseFuncStatus baseFuncStatus = new BaseFuncStatus(adkFaxTxStatus.ElravoErrorInfo, adkFaxTxStatus.State);
                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Any, "FaxTxProvider.GetPreviewImages StatusCallback", LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(baseFuncStatus)).Wait();
                            statusCallback(baseFuncStatus);
                        },
                        (adkFaxTxPreviewProgress) =>
                        {
                            FaxTxPreveiwImage addImage = new FaxTxPreveiwImage()
                            {
                                PreviewImage = adkFaxTxPreviewProgress.ElravoFaxTxPreviewImage.PreviewImage,
                                SourceImage  = adkFaxTxPreviewProgress.ElravoFaxTxPreviewImage.SourceImage,
                                PageIndex    = adkFaxTxPreviewProgress.PageIndex,
                            };

                            // Pages are appended in callback order; PageIndex is copied from ADK,
                            // not derived from the position in the list.
                            imageList.Add(addImage);

                            FaxTxPreviewImageResult imageResult = new FaxTxPreviewImageResult(BaseFuncState.InProgress, adkFaxTxPreviewProgress.Progress, addImage);
                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Any, "FaxTxProvider.GetPreviewImages ProgressCallback", LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(imageResult)).Wait();
                            callback(imageResult);
                        }).ConfigureAwait(false);

                    // Only the error info comes from the ADK result; the state is the one the last
                    // status callback left in status.
                    result = new FaxTxPreviewImagesResult(status, imageList, adkFaxTxPreviewResult.ADKFuncStatus.ElravoErrorInfo);
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "FaxTxProvider.GetPreviewImages End", LogOutput.TypeMethodTrace, GetLastErrorInfo(), result).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    SetLastErrorInfo(Elravo.Common.Error.ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode));
                    // Pages gathered before the exception are returned with the Error state.
                    result = new FaxTxPreviewImagesResult(BaseFuncState.Error, imageList, GetLastErrorInfo());
                    status = BaseFuncState.Error;

                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "FaxTxProvider.GetPreviewImages Exception", LogOutput.TypeCritical, GetLastErrorInfo(), result).ConfigureAwait(false);
                }

                //キャンセルを初期化と同時に、処理完了
                lock (_cancelLockObj)
                {
                    // Clearing the flag and releasing in one locked section means a Cancel
                    // arriving afterwards finds a free slot and is rejected, while one that got in
                    // first has already finished its Abort. This runs after both the success and
                    // the exception path, so the slot is always freed.
                    cancelRequested = false;
                    _semaphore.Release();
                }
            }
            else
            {
                SetLastErrorInfo(ElravoCoreErrorCode.ADK_RInterProhibitOperation, null);
                // The image list is null here, whereas the exception path returns an empty or
                // partial list.
                result = new FaxTxPreviewImagesResult(BaseFuncState.Error, null, GetLastErrorInfo());

                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ProhibitOperation, "FaxTxProvider.GetPreviewImages ProhibitOperation", LogOutput.TypeCritical, GetLastErrorInfo(), result).ConfigureAwait(false);
            }

            return result;
        }

        /// <summary>
        /// Same pattern as GetFaxTxCapability: it runs the out-parameter call for the given ticket
        /// on the thread pool and sets error None before returning the area. On failure it stores
        /// the converted error and returns null; it takes no slot.
        /// </summary>
        public async Task<PrintArea> GetPrintArea(FaxTxParam ticket)
        {
            try
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Start, "FaxTxProvider.GetPrintArea Start", LogOutput.TypeMethodTrace);

                PrintArea printArea = null;
                await Task.Run(() => adkFaxTx.GetPrintArea(ticket, out printArea)).ConfigureAwait(false);

                SetLastErrorInfo(ElravoCoreErrorCode.None, null);
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "FaxTxProvider.GetPrintArea End", LogOutput.TypeMethodTrace, GetLastErrorInfo(), printArea);

                return printArea;
            }
            catch (Exception e)
            {
                SetLastErrorInfo(Elravo.Common.Error.ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FaxTxProvider));
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "FaxTxProvider.GetPrintArea Exception", LogOutput.TypeCritical, GetLastErrorInfo()).Wait();

                return null;
            }
        }

        /// <summary>
        /// Holds the slot for the whole send. Status reports are rewritten before reaching
        /// statusCallback, and progress is forwarded only for two known job states and only while
        /// no cancel is pending. The returned result uses ADK's final state and error info, or
        /// Error with the converted exception.
        /// </summary>
        public async Task<FaxTxResult> SendFax(
            FaxTxProviderParam param,
            Action<BaseFuncStatus> statusCallback,
            Action<FaxTxProgress> progressCallback)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Start, "FaxTxProvider.SendFax Start", LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(param)).ConfigureAwait(false);

            FaxTxResult result = null;
            if (_semaphore.TryLock())
            {
                ADKFaxTxResult adkFaxTxResult = null;
                try
                {
                    adkFaxTxResult = await adkFaxTx.StartSendFax(
                        param,
                        (adkFaxTxStatus) =>
                        {
                            // Complete is also used for any state not matched below.
                            BaseFuncState baseFuncType = BaseFuncState.Complete;
                            ElravoErrorInfo elravoErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.None, null);

                            // Only Error passes ADK's error info through; InProgress and Complete
                            // always carry ErrorCode None. Example: ADK reports Complete with an
                            // error attached, and the caller still receives Complete with None.
                            switch (adkFaxTxStatus.State)
                            {
                                case BaseFuncState.InProgress:
                                    baseFuncType = BaseFuncState.InProgress;
                                    elravoErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.None, null);
                                    break;
                                case BaseFuncState.Error:
                                    baseFuncType = BaseFuncState.Error;
                                    elravoErrorInfo = adkFaxTxStatus.ElravoErrorInfo;
                                    break;
                                case BaseFuncState.Complete:
                                default:
                                    baseFuncType = BaseFuncState.Complete;
                                    elravoErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.None, null);
                                    break;
                            }

                            BaseFuncStatus baseFunctionStatus = new BaseFuncStatus(elravoErrorInfo, baseFuncType);
                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Any, "FaxTxProvider.SendFax StatusCallback", LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(baseFunctionStatus)).Wait();
                            statusCallback(baseFunctionStatus);
                        },
                        (adkFaxTxProgress) =>
                        {
                            FaxTxProgress faxTxProgress = null;

                            // Only PrepareData and SendData map to a FaxTxJobState; any other ADK
                            // state leaves faxTxProgress null and nothing is forwarded.
                            switch (adkFaxTxProgress.State)
                            {
                                case ADKFaxTxJobState.InProcessingPrepareData:
                                    faxTxProgress = new FaxTxProgress(FaxTxJobState.InProcessingPrepareData, adkFaxTxProgress.PageIndex, adkFaxTxProgress.PageTotalNum);
                                    break;
                                case ADKFaxTxJobState.InProcessingSendData:
                                    faxTxProgress = new FaxTxProgress(FaxTxJobState.InProcessingSendData, adkFaxTxProgress.PageIndex, adkFaxTxProgress.PageTotalNum);
                                    break;
                                default:
                                    break;
                            }

                            if (faxTxProgress != null)
                            {
                                // Once Cancel has been accepted, further progress is logged but
                                // not passed on until the job ends and the flag is reset.
                                if (cancelRequested)
                                {
                                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Any, "ProgressCallback doesn't send, because Cancel is requested.", LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(faxTxProgress)).Wait();
                                    return;
                                }

                                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Any, "FaxTxProvider.SendFax ProgressCallback", LogOutput.TypeMethodTrace, objects: LogOutput.ObjectContainer(faxTxProgress)).Wait();
                                progressCallback(faxTxProgress);
                            }
                        }).ConfigureAwait(false);

                    // Uses ADK's own final state, unlike GetPreviewImages, which keeps the last
                    // status-callback state.
                    result = new FaxTxResult(adkFaxTxResult.State, adkFaxTxResult.ADKFuncStatus.ElravoErrorInfo);
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "FaxTxProvider.SendFax End", LogOutput.TypeMethodTrace, GetLastErrorInfo(), result).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    SetLastErrorInfo(Elravo.Common.Error.ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode));
                    result = new FaxTxResult(BaseFuncState.Error, GetLastErrorInfo());

                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "FaxTxProvider.SendFax Exception", LogOutput.TypeCritical, GetLastErrorInfo(), result).ConfigureAwait(false);
                }

                //キャンセルを初期化と同時に、処理完了
                lock (_cancelLockObj)
                {
                    // Same locked reset and release as in GetPreviewImages; it runs after both
                    // success and exception, so the slot is freed either way.
                    cancelRequested = false;
                    _semaphore.Release();
                }
            }
            else
            {
                // Another job holds the slot, so the send is never started.
                SetLastErrorInfo(ElravoCoreErrorCode.ADK_RInterProhibitOperation, null);
                result = new FaxTxResult(BaseFuncState.Error, GetLastErrorInfo());

                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ProhibitOperation, "FaxTxProvider.SendFax ProhibitOperation", LogOutput.TypeCritical, GetLastErrorInfo(), result).ConfigureAwait(false);
            }

            return result;
        }
    }
}
