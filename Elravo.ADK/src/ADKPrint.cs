/*
 * Wraps an injected IADKPrintServiceWrapper so callers can read capabilities and print areas,
 * build previews and run print jobs, with kit PrintState values translated into Elravo states and
 * ElravoCoreErrorCode values. SetDeviceInfo must run first, because it resolves the wrapper and
 * creates the kit service, and the other public methods dereference that wrapper. The synchronous
 * queries throw ElravoCoreException when the kit result is null or failed. StartCreatePrintPreview
 * and StartPrint instead catch failures and report them through the caller's status callback, and
 * they return a result object that a nested callback class fills in as the kit reports back. Abort
 * shares CancelRequest, jobName and the active print callback with StartPrint, and both async
 * methods reset CancelRequest when they return.
 */
using System;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Print;
using Elravo.ADK.Connector;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using static Elravo.Common.Error.ElravoCoreErrorCode;
using PrintTicket = Elravo.Common.Descriptor.Element.PrintTicket;
using PrintDocument = Elravo.Common.Descriptor.Element.PrintDocument;

#region Issue Warning

#pragma warning disable 1591

#endregion


namespace Elravo.ADK
{
    /// <summary>
    /// ADK print service wrapper
    /// </summary>
    public class ADKPrint : IADKPrint
    {
         /////////////////////////////////////////////////////////////////////////////////////////////////////
        //*** Inner definitions ***//

        internal static Dictionary<PrintState, ElravoCoreErrorCode> printErrorDic = new Dictionary<PrintState, ElravoCoreErrorCode>()
        {
            {PrintState.Success,                      FUNCTION_SUCCESS                            },
            {PrintState.ErrorPrinterBusy,                MODULE_STATUS_APPLICATION_IN_USE            },
            {PrintState.CANCELED_BY_OPERATOR,    CANCELED_BY_OPERATOR                        },
            {PrintState.ErrorCancel, FUNCTION_CANCELED_BY_APPLICATION            },
            {PrintState.DEVICE_UNSUPPORTED,      FUNCTION_DEVICE_UNSUPPORTED_ERROR           },
            {PrintState.ErrorInvalidParam,       FUNCTION_INVALID_ARGUMENTS                  },
            {PrintState.ErrorOthers,          FUNCTION_INTERNAL_ERROR                     },
            {PrintState.ErrorConnectionFailure,           STATUS_NETWORK_ERROR                        },
            {PrintState.NOT_STARTED,             FUNCTION_NOT_STARTED                        },
            {PrintState.UNKNOWN,                 FUNCTION_UNKNOWN_ERROR                      },
            {PrintState.UNSUPPORTED,             FUNCTION_UNSUPPORTED_ERROR                  },
            {PrintState.FREE_DISK_ERROR,         FUNCTION_NOT_ENOUGH_MEMORY_ERROR            }
        };

        /////////////////////////////////////////////////////////////////////////////////////////////////////
        //*** variables ***//

        private IADKPrintServiceWrapper printServiceWrapper;
        /// <summary>
        /// Set by StartPrint from param.PrintParam.JobName and cleared to null when StartPrint
        /// finishes or Abort runs; Abort logs its last value on exit.
        /// </summary>
        private string jobName;
        /// <summary>
        /// Callback for the print job in flight. StartPrint creates it and sets it back to null at
        /// the end, so Abort and ErroOccer find null when no print is running and skip the callback
        /// steps.
        /// </summary>
        private ADKPrintResultCallbackImpl adkPrintResultCallback;
        /// <summary>
        /// Guards the read of CancelRequest in CheckCancel.
        /// </summary>
        private object lockObj = new object();
        /// <summary>
        /// Set by Abort and checked by CheckCancel at two points in StartPrint. StartPrint and
        /// StartCreatePrintPreview reset it to false as they return, so a cancel made during one
        /// job does not stop the next one.
        /// </summary>
        private bool CancelRequest = false;

        /// <summary>
        /// Together with majorCode, stamped onto the ElravoCoreException that ErroOccer builds from
        /// a caught exception; majorCode keeps None within this class.
        /// </summary>
        FunctionCode functionCode = FunctionCode.ADK_PRINT;
        /// <summary>
        /// Devinfo
        /// </summary>
        private DeviceInfo devinfo;
        private MajorCode majorCode = MajorCode.None;


        /////////////////////////////////////////////////////////////////////////////////////////////////////
        private ElravoCoreErrorCode ConvertFromADKPrintErrorCodeToElravoErrorCode(PrintState state)
        {
            // Zero stands for a state with no entry in printErrorDic, such as InProcessing or
            // CANCELING. Both callers come here only after seeing a state other than Success, so a
            // mapped failure code is the usual outcome: ErrorConnectionFailure, for example,
            // yields STATUS_NETWORK_ERROR.
            ElravoCoreErrorCode code = 0;

            if (printErrorDic.ContainsKey(state))
            {
                code = printErrorDic[state];
            }
            return code;
        }

        /// <summary>
        /// Retrieves target device capability information
        /// </summary>
        /// <param name="deviceInfocap">Device information</param>
        /// <param name="capability">Print capability</param>
        /// <returns>True:Success False:Fail</returns>
        public bool SetDeviceInfo(DeviceInfoCapability deviceInfocap, PrintCapability capability = null)
        {
            // This must be the first call on an instance. It is where printServiceWrapper is
            // resolved and the kit service is created, and every later call uses that wrapper.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.I001, deviceInfocap);
            // The wrapper comes from the RDI container. A null resolution ends the call with
            // FUNCTION_INTERNAL_ERROR before any device data is converted.
            printServiceWrapper = RDI.Resolve<IADKPrintServiceWrapper>();
            if (printServiceWrapper == null)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.E002, printServiceWrapper);
                throw new ElravoCoreException(FUNCTION_INTERNAL_ERROR);
            }

            ElravoDeviceInfoCapabilityToADKDeviceInfo dev = new ElravoDeviceInfoCapabilityToADKDeviceInfo(deviceInfocap);

            // Kept in devinfo so that StartPrint can pass it to each new print callback.
            devinfo = dev.GetDeviceInfo();

            // capability defaults to null, and the converter is given whatever was passed; the
            // service is then created from its output.
            ElravoPrintCapabilityToADKPrintCapabilities printcapability = new ElravoPrintCapabilityToADKPrintCapabilities(capability);

            PrintCapabilities printcap = printcapability.GetPrintCapabilities();
            // Any exception from CreateService propagates to the caller unchanged.
            printServiceWrapper.CreateService(devinfo, printcap);

            // The method reports failure only by throwing, so reaching this point means success
            // and the return value is true.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.E002, true, printServiceWrapper);
            return true;
        }

        /// <summary>
        /// Retrieves the print capabilities of the target device.
        /// </summary>
        /// <param name="pbParam">Print capabilities</param>
        /// <returns>Print service result</returns>
        public virtual ElravoPrintServiceResult GetPrintCapabilities(out PrintCapability pbParam)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.I001);
            #region ADK
            Norvirex.AppDevKit.Print.PrintCapabilities printcap;
            #endregion
            // The kit fills printcap through the out parameter; it is read only after the Success
            // check below.
            PrintServiceResult adkResult = printServiceWrapper.GetPrintCapabilities(out printcap);
            // pbParam stays null on both throwing paths below and is replaced only once the kit
            // has reported Success.
            pbParam = null;
            // A null result and a failed state both throw. A failed state carries the kit's Detail
            // text and the code from printErrorDic, e.g. ErrorInvalidParam becomes
            // FUNCTION_INVALID_ARGUMENTS.
            if (adkResult == null)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.E002, adkResult);
                throw new ElravoCoreException(ElravoCoreErrorCode.FUNCTION_INTERNAL_ERROR);
            }
            else if (adkResult.State != PrintState.Success)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.E002, adkResult);
                throw new ElravoCoreException(adkResult.Detail, ConvertFromADKPrintErrorCodeToElravoErrorCode(adkResult.State));

            }
            ADKPrintCapabilitiesToElravoPrintCapability capabilitycon = new ADKPrintCapabilitiesToElravoPrintCapability(printcap);
            pbParam = capabilitycon.GetElravoPrintCapability();

            // Only a Success result reaches this conversion, so the returned state is
            // ElravoPrintState.OK with the kit's Detail.
            ElravoPrintServiceResult result = PrintServiceResultToElravoPrintServiceResult(adkResult);
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.O002, result);
            return result;
        }

        /// <summary>
        /// Cancels the current work. It sets CancelRequest so that StartPrint's next CheckCancel
        /// throws, sends a cancel notice through the active print callback if there is one, then
        /// asks the kit wrapper to abort using the given force value.
        /// </summary>
        public void Abort(bool force = false)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.I001);

            //Print check cancel
            CancelRequest = true;

            // The job name is copied before jobName is cleared, so the exit log can still show
            // which job was aborted; with no job running, it logs an empty string.
            string preJobName = string.Copy(jobName ?? "");
            // No processing is done if printing has not been requested.
            if (adkPrintResultCallback != null)
            {
                // StopPolling with its default argument runs CallbackCancel. That sends an Error
                // status with FUNCTION_CANCELED_BY_APPLICATION, unless a success, cancel or error
                // notice has already closed the callback's gate.
                adkPrintResultCallback.StopPolling();
            }

            // The kit abort runs even when no print callback exists, for instance while only a
            // preview is running.
            printServiceWrapper.Abort(force);
            jobName = null;
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.O002, preJobName);
        }

        // Converting PrintServiceResult Adk Result -> Elravo Result
        public static ElravoPrintServiceResult PrintServiceResultToElravoPrintServiceResult(PrintServiceResult result)
        {
            //Dictionary
            Dictionary<PrintState, ElravoPrintState> adkDic = new Dictionary<PrintState, ElravoPrintState>() {
                { PrintState.Success, ElravoPrintState.OK },
                { PrintState.ErrorPrinterBusy, ElravoPrintState.APP_USED },
                { PrintState.CANCELED_BY_OPERATOR, ElravoPrintState.CANCELED_BY_OPERATOR},
                { PrintState.ErrorCancel, ElravoPrintState.CANCELED_BY_APPLICATION},
                { PrintState.DEVICE_UNSUPPORTED, ElravoPrintState.DEVICE_UNSUPPORTED},
                { PrintState.ErrorInvalidParam, ElravoPrintState.INVALID_ARGUMENTS},
                { PrintState.ErrorOthers, ElravoPrintState.INTERNAL_ERROR},
                { PrintState.ErrorConnectionFailure, ElravoPrintState.NETWORK_ERROR},
                { PrintState.NOT_STARTED, ElravoPrintState.NOT_STARTED},
                { PrintState.UNKNOWN, ElravoPrintState.UNKNOWN},
                { PrintState.UNSUPPORTED, ElravoPrintState.UNSUPPORTED},
                { PrintState.FREE_DISK_ERROR, ElravoPrintState.FREE_DISK_ERROR}
            };
            // A null result is rejected as an invalid argument. The table above is rebuilt on
            // every call.
            if (result == null)
            {
                throw new ElravoCoreException(FUNCTION_INVALID_ARGUMENTS);
            }
            ElravoPrintServiceResult adkResult = new ElravoPrintServiceResult();
            // The indexer throws KeyNotFoundException for a state missing from the table, such as
            // InProcessing or CANCELING; the callers in this class pass only results already
            // checked for Success.
            adkResult.State = adkDic[result.State];
            adkResult.Detail = result.Detail;

            return adkResult;
        }

        /// <summary>
        /// call to ADK StartCreatePrintPreviewAsync
        /// </summary>
        /// <param name="param">api function param container</param>
        /// <param name="statusCallback">api finish call back event</param>
        /// <param name="progressCallback">api processing status call back event</param>
        /// <returns>Print preview result</returns>
        public async Task<ADKPrintPreviewResult> StartCreatePrintPreview(PrintProviderParam param, Action<ADKPrintStatus> statusCallback, Action<ADKPrintPreviewProgress> progressCallback)
        {
            // Validates the three arguments, estimates the number of preview images, and runs the
            // kit preview through a PrintPreviewCallbackImpl that fills the returned result. After
            // validation, failures are not rethrown: they become an Error status sent through that
            // callback, and the result object is still returned.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.I001, param);

            // Missing arguments are the only failure that escapes as an exception, with
            // PRINTPROVIDER_PARAMETER_IS_ILLEGAL.
            if (param == null || statusCallback == null || progressCallback == null)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.E002);
                throw new ElravoCoreException(PRINTPROVIDER_PARAMETER_IS_ILLEGAL);
            }

            ADKPrintPreviewResult previewResult = null;
            PrintPreviewCallbackImpl previewCallback = null;

            try
            {
                // The estimate becomes the total shown in each progress report, until the kit's
                // PrintTotalPagesCallback replaces it.
                int totalImage = GetTotalPreviewImageNum(param);
                // previewResult receives the callback's result through the out parameter. If the
                // estimate above throws, the callback is never built and the method returns null.
                previewCallback = new PrintPreviewCallbackImpl(statusCallback, progressCallback, totalImage, out previewResult);
                // This first InProgress notice goes straight to the caller, outside the callback's
                // semaphore, because the kit has not been called yet and cannot send anything
                // concurrently.
                statusCallback(new ADKPrintStatus(BaseFuncState.InProgress, null));
                PrintProviderParamToPrintJob prtParam = new PrintProviderParamToPrintJob(param);
                PrintJob printJob = prtParam.GetPrintJob();
                // ConfigureAwait(false) lets the rest of this method continue on a pool thread
                // rather than the caller's context.
                await printServiceWrapper.StartCreatePrintPreviewAsync(printJob, param.PrintPreviewParam.PreviewWidthMax, param.PrintPreviewParam.PreviewHeightMax, previewCallback).ConfigureAwait(false);
            }
            catch (OperationCanceledException cancel)
            {
                // A cancellation is reported like any other failure. It is converted to an
                // ElravoCoreException under ADK_PRINT, wrapped in an Error status, and passed as
                // the last callback, so the result's State becomes Error.
                ElravoErrorInfo elravoError = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(cancel, FunctionCode.ADK_PRINT, MajorCode.None, MinorCode.None));
                ADKPrintStatus previewstatus = new ADKPrintStatus(BaseFuncState.Error, elravoError);
                if (previewCallback != null)
                {
                    // Guarded because the exception may come from GetTotalPreviewImageNum or the
                    // callback constructor, before previewCallback exists; in that case only the
                    // log records it.
                    previewCallback.CallStatusCallback(previewstatus, BaseFuncState.Error, true, $"Error Occurred while executing StartCreatePreview");
                }
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.E008, cancel, previewstatus);
            }
            catch (Exception e)
            {
                ElravoErrorInfo elravoError = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.ADK_PRINT, MajorCode.None, MinorCode.None));
                ADKPrintStatus previewstatus = new ADKPrintStatus(BaseFuncState.Error, elravoError);
                if (previewCallback != null)
                {
                    previewCallback.CallStatusCallback(previewstatus, BaseFuncState.Error, true, $"Error Occurred while executing StartCreatePreview");
                }
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.E008, e, previewstatus);
            }

            if (previewCallback != null)
            {
                // Once this runs the callback's semaphore is disposed, so the callback can no
                // longer deliver notices.
                previewCallback.Dispose();
            }
            // Clears any cancel flag that Abort set during the preview, so the next StartPrint is
            // not stopped by it.
            CancelRequest = false;
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.O002, previewResult);
            return previewResult;
        }


        /// <summary>
        /// Get totla Preview Image Number
        /// </summary>
        /// <param name="param">Params</param>
        /// <returns>totalPage</returns>
        private int GetTotalPreviewImageNum(PrintProviderParam param)
        {
            // Counts sheets rather than images. Each document's image count is divided by the
            // images per sheet of its layout and rounded up, and a document with no ticket of its
            // own uses the default ticket.
            PrintTicket defaultTicket = param.PrintParam.DefaultTicket;
            IList<PrintDocument> documentList = param.PrintParam.PrintDocumentsList;
            int totalImage = 0;

            foreach (var doc in documentList)
            {
                PrintTicket ticket = doc.Ticket ?? defaultTicket;
                // One image per sheet is kept when the ticket has no layout type, or a layout
                // other than the five listed.
                int imagePerSheet = 1;
                if (ticket.HasLayoutType)
                {
                    switch (ticket.LayoutType)
                    {
                        case LayoutType.StandardPerSheet_1Up:
                            imagePerSheet = 1;
                            break;
                        case LayoutType.StandardPerSheet_2Up:
                            imagePerSheet = 2;
                            break;
                        case LayoutType.StandardPerSheet_4Up:
                            imagePerSheet = 4;
                            break;
                        case LayoutType.StandardPerSheet_9Up:
                            imagePerSheet = 9;
                            break;
                        case LayoutType.StandardPerSheet_16Up:
                            imagePerSheet = 16;
                            break;
                    }
                }
                // Rounding up(２１枚を２～３ページに分割);
                totalImage += (doc.DocumentCount + imagePerSheet - 1) / imagePerSheet;
            }
            return totalImage;
        }

        /// <summary>
        /// call to ADK StartPrint
        /// </summary>
        /// <param name="param">api function param container</param>
        /// <param name="statusCallback">api finish call back event</param>
        /// <param name="progressCallback">api processing status call back event</param>
        /// <returns>Print result</returns>
        public async Task<ADKPrintResult> StartPrint(PrintProviderParam param, Action<ADKPrintStatus> statusCallback, Action<ADKPrintProgress> progressCallback)
        {
            // Validates the arguments, converts the param into a kit PrintJob, records the job
            // name, and creates the print callback whose result is returned. It then sends
            // InProgress and runs the kit print on a pool thread until it ends. Failures go
            // through ErroOccer to the status callback and are not rethrown.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.I001, param);

            if (param == null || statusCallback == null || progressCallback == null)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.E002);
                throw new ElravoCoreException(PRINTPROVIDER_PARAMETER_IS_ILLEGAL);
            }

            ADKPrintResult result = null;

            try
            {
                PrintProviderParamToPrintJob prtParam = new PrintProviderParamToPrintJob(param);
                PrintJob printJob = prtParam.GetPrintJob();

                // jobName is set before the first cancel check, so an Abort from here on logs this
                // job's name.
                jobName = param.PrintParam.JobName;

                // An Abort that ran earlier, even one made while no job was running, makes this
                // throw. The outer catch then handles it while no callback exists yet, so result
                // stays null and only the kit abort in ErroOccer runs.
                CheckCancel();

                // make a callback
                adkPrintResultCallback = new ADKPrintResultCallbackImpl(statusCallback, progressCallback, jobName, devinfo, out result);

                // StartPrint in progress
                adkPrintResultCallback.CallbackInProgress();

                // The kit call and its blocking Wait run on a pool thread, so the caller's thread
                // is not held. The await resumes here once the job has ended or the inner catch
                // has handled a failure.
                await Task.Run(() =>
                {
                    try
                    {
                        #region ADK
                        // The kit job starts before the second cancel check. An Abort arriving
                        // meanwhile makes CheckCancel throw before the Wait, and ErroOccer then
                        // aborts the kit job.
                        Task t = printServiceWrapper.StartPrintAsync(printJob, adkPrintResultCallback);
                        #endregion
                        CheckCancel();
                        // wait for completion
                        t.Wait();
                    }
                    catch (Exception e)
                    {
                        // Exceptions from t.Wait arrive wrapped in AggregateException and are
                        // converted by ErroOccer like any other. If Abort already sent the cancel
                        // notice, the callback's gate keeps this error from reaching the caller.
                        ErroOccer(e, "ADKPrint/StartPrint Error");

                        // PrintなのでJobは終了させる
                    }
                });
            }
            catch (Exception e)
            {
                // Catches failures before the pool thread starts, such as job conversion or the
                // first cancel check; failures inside Task.Run are handled by the inner catch.
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.E008, e);

                ErroOccer(e, "ADKPrint/StartPrint Error");


            }
            // Clearing both fields marks that no print is running, so a later Abort skips
            // StopPolling and ErroOccer skips the callback.
            jobName = null;
            adkPrintResultCallback = null;

            CancelRequest = false;
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.O002, result);
            return result;
        }

        /// <summary>
        /// Throws OperationCanceledException when Abort has set CancelRequest. StartPrint calls it
        /// once before creating the callback and once after starting the kit job.
        /// </summary>
        private void CheckCancel()
        {
            // Print check cancel
            lock (lockObj)
            {
                if (CancelRequest)
                {
                    throw new OperationCanceledException();
                }
            }

        }
        /// <summary>
        /// Reports a failure and ends the job. The exception is converted with this class's
        /// function and major codes and sent as an Error status, further notices are shut off, and
        /// the kit job is aborted. Each step is skipped when its object is null.
        /// </summary>
        private void ErroOccer(Exception e, string detail)
        {
            ElravoCoreException re = ElravoCoreException.ConvertToElravoCoreException(e, functionCode, majorCode, MinorCode.None);
            // CallbackError must run before StopPolling(false), because both act on the same
            // notice gate; in the reverse order the gate would already be closed and the error
            // would never reach the caller.
            if (adkPrintResultCallback != null)
            {
                adkPrintResultCallback.CallbackError(re.elravoCoreErrorCode, detail, re);
            }

            // Close Polling
            if (adkPrintResultCallback != null)
            {
                // Passing false closes the gate without sending a cancel status, so later progress
                // or success notices from the kit are dropped.
                adkPrintResultCallback.StopPolling(false);
            }

            if (printServiceWrapper != null)
            {
                // Called with the wrapper's default force argument.
                printServiceWrapper.Abort();
            }
        }

        /// <summary>
        /// Converts the Elravo ticket to a kit ticket, asks the kit for imaging info and converts
        /// that to a PrintArea. As in GetPrintCapabilities, a null or non-Success kit result throws
        /// and printArea stays null.
        /// </summary>
        public ElravoPrintServiceResult GetPrintArea(PrintTicket ticket, out PrintArea printArea)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.I001);

            ElravoPrintTicketToADKPrintTicket convertTicket = new ElravoPrintTicketToADKPrintTicket(ticket);

            #region ADK
            Norvirex.AppDevKit.Common.ImagingInfo imageInfo;
            #endregion

            PrintServiceResult adkResult = printServiceWrapper.GetImagingInfo(convertTicket.GetPrintTicket(), out imageInfo);

            printArea = null;

            if (adkResult == null)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.E002, adkResult);
                throw new ElravoCoreException(ElravoCoreErrorCode.FUNCTION_INTERNAL_ERROR);
            }
            else if (adkResult.State != PrintState.Success)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.E002, adkResult);
                throw new ElravoCoreException(adkResult.Detail, ConvertFromADKPrintErrorCodeToElravoErrorCode(adkResult.State));
            }
            ADKPrintAreaToElravoPrintArea printAreaCon = new ADKPrintAreaToElravoPrintArea(imageInfo);

            printArea = printAreaCon.GetPrintArea();

            ElravoPrintServiceResult result = PrintServiceResultToElravoPrintServiceResult(adkResult);
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.O002, result);
            return result;
        }

        /// <summary>
        /// Pairs a kit result with a converted preview image as one value.
        /// </summary>
        private struct Results
        {
            public PrintServiceResult printServiceReslut;
            public ElravoPrintPreviewImage elravoPrintPreviewImage;
            public Results(PrintServiceResult printServiceReslut, ElravoPrintPreviewImage elravoPrintPreviewImage)
            {
                this.printServiceReslut = printServiceReslut;
                this.elravoPrintPreviewImage = elravoPrintPreviewImage;
            }
        }

        /// <summary>
        /// Receives the kit's preview notices and forwards them to the caller's progress and status
        /// callbacks, collecting each converted image in imageList. Its semaphore makes progress
        /// and status deliveries run one at a time.
        /// </summary>
        private class PrintPreviewCallbackImpl : PrintPreviewCallback, IDisposable
        {
            Action<ADKPrintStatus> statusCallback;
            Action<ADKPrintPreviewProgress> progressCallback;
            int totalPreviewImage; //totalPage
            ADKPrintPreviewResult adkPrintPreviewResult;
            /// <summary>
            /// Progress and status are delivered only while this is true.
            /// </summary>
            private bool callbackFlg = true;
            private readonly SemaphoreSlim sem = new SemaphoreSlim(1);
            /// <summary>
            /// Passed to the result at construction as its initial InProgress status.
            /// </summary>
            ADKPrintStatus adkPrintStatus = new ADKPrintStatus(BaseFuncState.InProgress, null);
            /// <summary>
            /// Converted images in the order they arrive; passed to the result at construction.
            /// </summary>
            List<ElravoPrintPreviewImage> imageList = new List<ElravoPrintPreviewImage>();

            public PrintPreviewCallbackImpl(Action<ADKPrintStatus> statusCallback, Action<ADKPrintPreviewProgress> progressCallback, int totalPreviewImage, out ADKPrintPreviewResult adkPrintPreviewResult)
            {
                this.statusCallback = statusCallback;
                this.progressCallback = progressCallback;
                this.totalPreviewImage = totalPreviewImage;
                this.adkPrintPreviewResult = new ADKPrintPreviewResult(adkPrintStatus, imageList, BaseFuncState.InProgress);
                adkPrintPreviewResult = this.adkPrintPreviewResult;
            }

            /// <summary>
            /// The kit's own page count replaces the GetTotalPreviewImageNum estimate for later
            /// progress reports.
            /// </summary>
            public void PrintTotalPagesCallback(PrintServiceResult result, int pageCount)
            {
                totalPreviewImage = pageCount;
            }

            /// <summary>
            /// Maps one kit notice. InProcessing sends a progress image and returns, and Success
            /// sends a final image if there is one plus a Complete status. CANCELING is dropped;
            /// any other state becomes an Error status with its matching core code, and an unlisted
            /// state uses FUNCTION_INTERNAL_ERROR.
            /// </summary>
            public void PrintPreviewCallback(PrintServiceResult result, PrintPreviewImage preview)
            {
                ADKPrintStatus sts = null;
                // Starts as Error, so each failure branch only has to set sts; Success is the only
                // branch that changes it to Complete.
                BaseFuncState state = BaseFuncState.Error;
                switch (result.State)
                {
                    // The in-progress image notice: the kit reports each sheet but the last so, with its image.
                    case PrintState.InProcessing: // processing status
                        CallProgressCallback(preview);
                        return;
                    case PrintState.Success: // success
                        if (preview != null)
                            CallProgressCallback(preview);
                        // Both this and the error statuses are sent below as the last callback,
                        // which is what sets the result's own State.
                        sts = new ADKPrintStatus(BaseFuncState.Complete, new ElravoErrorInfo(FUNCTION_SUCCESS, result.Detail));
                        state = BaseFuncState.Complete;
                        break;

                    case PrintState.ErrorCancel: // error
                        sts = new ADKPrintStatus(BaseFuncState.Error, new ElravoErrorInfo(FUNCTION_CANCELED_BY_APPLICATION, result.Detail));
                        break;
                    case PrintState.CANCELED_BY_OPERATOR: // error
                        sts = new ADKPrintStatus(BaseFuncState.Error, new ElravoErrorInfo(CANCELED_BY_OPERATOR, result.Detail));
                        break;
                    case PrintState.ErrorConnectionFailure: // error
                        sts = new ADKPrintStatus(BaseFuncState.Error, new ElravoErrorInfo(STATUS_NETWORK_ERROR, result.Detail));
                        break;
                    case PrintState.NOT_STARTED: // error
                        sts = new ADKPrintStatus(BaseFuncState.Error, new ElravoErrorInfo(FUNCTION_NOT_STARTED, result.Detail));
                        break;
                    case PrintState.DEVICE_UNSUPPORTED: // error
                        sts = new ADKPrintStatus(BaseFuncState.Error, new ElravoErrorInfo(FUNCTION_DEVICE_UNSUPPORTED_ERROR, result.Detail));
                        break;
                    case PrintState.ErrorInvalidParam: // error
                        sts = new ADKPrintStatus(BaseFuncState.Error, new ElravoErrorInfo(FUNCTION_INVALID_ARGUMENTS, result.Detail));
                        break;
                    case PrintState.ErrorOthers: // error
                        sts = new ADKPrintStatus(BaseFuncState.Error, new ElravoErrorInfo(FUNCTION_INTERNAL_ERROR, result.Detail));
                        break;
                    case PrintState.UNSUPPORTED: // error
                        sts = new ADKPrintStatus(BaseFuncState.Error, new ElravoErrorInfo(FUNCTION_UNSUPPORTED_ERROR, result.Detail));
                        break;
                    case PrintState.UNKNOWN: // error
                        sts = new ADKPrintStatus(BaseFuncState.Error, new ElravoErrorInfo(FUNCTION_UNKNOWN_ERROR, result.Detail));
                        break;
                    case PrintState.FREE_DISK_ERROR: // error
                        sts = new ADKPrintStatus(BaseFuncState.Error, new ElravoErrorInfo(FUNCTION_NOT_ENOUGH_MEMORY_ERROR, result.Detail));
                        break;
                    // This state carries no preview data, so it is ignored and no status is
                    // sent.
                    case PrintState.CANCELING:
                        // Print Preview not support
                        return;

                    default: // other
                        sts = new ADKPrintStatus(BaseFuncState.Error, new ElravoErrorInfo(FUNCTION_INTERNAL_ERROR, result.Detail));
                        break;
                }
                // final call back
                CallStatusCallback(sts, state, true, result.Detail);
            }

            /// <summary>
            /// Converts the image, appends it to imageList and reports it with its page index
            /// against totalPreviewImage, e.g. index 2 of 6. The semaphore keeps these steps from
            /// interleaving with a status delivery.
            /// </summary>
            private void CallProgressCallback(PrintPreviewImage preview)
            {
                sem.Wait();
                try
                {
                    if (callbackFlg)
                    {
                        ElravoPrintPreviewImage image = CreateElravoPrintPreviewImage(preview);
                        ADKPrintPreviewProgress adkProgress = new ADKPrintPreviewProgress(preview.PageIndex, totalPreviewImage, image);
                        imageList.Add(image);
                        progressCallback(adkProgress);
                    }
                }
                finally
                {
                    sem.Release();
                }
            }

            /// <summary>
            /// Copies the incoming status into the result's ADKFuncStatus, then overwrites the
            /// passed status's State and Detail with state and detail before handing it to the
            /// caller. The result's own State changes only when lastCallback is true, as in the
            /// final kit notice and StartCreatePrintPreview's catch blocks.
            /// </summary>
            public void CallStatusCallback(ADKPrintStatus adkPrintStatus, BaseFuncState state, bool lastCallback = false, string detail = null)
            {
                sem.Wait();
                try
                {
                    if (callbackFlg)
                    {
                        // The result takes the status's Detail as it was before being replaced
                        // below with detail.
                        adkPrintPreviewResult.ADKFuncStatus.Detail = adkPrintStatus.Detail;
                        adkPrintPreviewResult.ADKFuncStatus.ElravoErrorInfo = adkPrintStatus.ElravoErrorInfo;
                        adkPrintPreviewResult.ADKFuncStatus.State = adkPrintStatus.State;
                        if (lastCallback)
                        {
                            adkPrintPreviewResult.State = state;
                        }
                        adkPrintStatus.State = state;
                        adkPrintStatus.Detail = detail;
                        statusCallback(adkPrintStatus);
                    }
                }
                finally
                {
                    sem.Release();
                }
            }

            /// <summary>
            /// Create And Get PrintPreview object
            /// </summary>
            /// <param name="preview"></param>
            /// <returns></returns>
            ElravoPrintPreviewImage CreateElravoPrintPreviewImage(PrintPreviewImage preview)
            {
                // Copies the preview's file path, pixel size and the full name of each source
                // image into a new Elravo image.
                ElravoPrintPreviewImage image = new ElravoPrintPreviewImage();
                image.PreviewImage = preview.PreviewImage.FullName;
                image.HeightPixel = preview.HeightPixel;
                image.WidthPixel = preview.WidthPixel;
                List<string> list = new List<string>();
                foreach (var item in preview.SourceImages)
                {
                    list.Add(item.FullName);
                }
                image.SourceImages = list;

                // Angles map one to one, and an angle outside the four cases falls back to
                // Angle090.
                switch (preview.TopSideAngle)
                {
                    case RotateDegree.Angle000:
                        image.TopSideAngle = ElravoRotateDegree.Angle000;
                        break;

                    case RotateDegree.Angle180:
                        image.TopSideAngle = ElravoRotateDegree.Angle180;
                        break;
                    case RotateDegree.Angle270:
                        image.TopSideAngle = ElravoRotateDegree.Angle270;
                        break;
                    case RotateDegree.Angle090:
                        image.TopSideAngle = ElravoRotateDegree.Angle090;
                        break;
                    default:
                        image.TopSideAngle = ElravoRotateDegree.Angle090;
                        break;
                }

                // A file type outside the six cases leaves PreviewFileType at its default.
                switch (preview.PreviewFileType)
                {
                    case Norvirex.AppDevKit.Common.FileType.bmp:
                        image.PreviewFileType = Elravo.Common.Descriptor.Element.FileType.bmp;
                        break;
                    case Norvirex.AppDevKit.Common.FileType.gif:
                        image.PreviewFileType = Elravo.Common.Descriptor.Element.FileType.gif;
                        break;
                    case Norvirex.AppDevKit.Common.FileType.png:
                        image.PreviewFileType = Elravo.Common.Descriptor.Element.FileType.png;
                        break;
                    case Norvirex.AppDevKit.Common.FileType.jpeg:
                        image.PreviewFileType = Elravo.Common.Descriptor.Element.FileType.jpeg;
                        break;
                    case Norvirex.AppDevKit.Common.FileType.tiff:
                        image.PreviewFileType = Elravo.Common.Descriptor.Element.FileType.tiff;
                        break;
                    case Norvirex.AppDevKit.Common.FileType.pdf:
                        image.PreviewFileType = Elravo.Common.Descriptor.Element.FileType.pdf;
                        break;
                }

                return image;
            }

            /// <summary>
            /// Releases the semaphore; StartCreatePrintPreview calls this once the kit call has
            /// ended.
            /// </summary>
            public void Dispose()
            {
                sem.Dispose();
            }
        }

        //------Callback Impl------
        private class ADKPrintResultCallbackImpl : PrintResultCallback, IDisposable
        {
            /// <summary>
            /// Receives the kit's print notices and turns them into caller progress and status
            /// calls, keeping the ADKPrintResult handed to StartPrint current.
            /// </summary>
            Action<ADKPrintStatus> statusCallback;
            Action<ADKPrintProgress> progressCallback;
            ADKPrintResult adkPrintResult;
            int totalPageCount;
            /// <summary>
            /// Set when the kit reports Success, and written to the log with that notice.
            /// </summary>
            bool adkSuccessFlag; // prevent the issue that print returns always successf
            private readonly SemaphoreSlim sem = new SemaphoreSlim(1);
            /// <summary>
            /// One-way gate. The first success, cancel or error notice closes it, as does
            /// StopPolling(false), and after that no status or progress reaches the caller.
            /// </summary>
            private bool noticeFlag = true;

            public ADKPrintResultCallbackImpl(Action<ADKPrintStatus> statusCallback, Action<ADKPrintProgress> progressCallback, string jobName, DeviceInfo devinfo, out ADKPrintResult adkPrintResult)
            {
                this.statusCallback = statusCallback;
                this.progressCallback = progressCallback;
                // The result starts as Complete with a Complete status and keeps that until a
                // notice replaces it. The out parameter hands it to StartPrint, which returns it.
                this.adkPrintResult = new ADKPrintResult(new ADKPrintStatus(BaseFuncState.Complete, null), BaseFuncState.Complete);
                adkPrintResult = this.adkPrintResult;
            }

            /// <summary>
            /// With cancelFlg true, sends the cancel notice; with false, closes the gate silently.
            /// Either way, no later notice reaches the caller.
            /// </summary>
            public void StopPolling(bool cancelFlg = true)
            {
                if (cancelFlg)
                {
                    CallbackCancel();
                }
                else
                {
                    // Finish without canceling
                    sem.Wait();
                    noticeFlag = false;
                    sem.Release();
                }

            }

            // for ADK callback method
            public void PrintResultCallback(PrintServiceResult result, int progress)
            {
                // InProcessing reports RUNNING progress as progress out of 100. ErrorPrinterBusy
                // and CANCELING report CANCELLING progress and leave the job open, Success ends it
                // as Complete, and every other state ends it as Error, e.g. ErrorConnectionFailure
                // with STATUS_NETWORK_ERROR.
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.I001, result, progress);
                // Stays zero for any state not listed below, and is then sent as the error code.
                ElravoCoreErrorCode cerr = 0;
                switch (result.State)
                {
                    case PrintState.InProcessing: // processing status
                        CallbackProgress(ADKPrintJobState.RUNNING, progress, 100);
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.O002, result);
                        return;
                    case PrintState.Success: // success
                        adkSuccessFlag = true;
                        CallbackSuccess();
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.O002, result, adkSuccessFlag);
                        return;
                    case PrintState.ErrorPrinterBusy:
                    case PrintState.CANCELING:
                        CallbackProgress(ADKPrintJobState.CANCELLING, progress, 100);
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.O002, result, progress, totalPageCount);
                        return;
                    case PrintState.ErrorOthers: // error
                        cerr = FUNCTION_INTERNAL_ERROR;
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.O002, result);
                        break;
                    case PrintState.ErrorCancel: // error
                        cerr = FUNCTION_CANCELED_BY_APPLICATION;
                        break;
                    case PrintState.CANCELED_BY_OPERATOR: // error
                        cerr = CANCELED_BY_OPERATOR;
                        break;
                    case PrintState.UNSUPPORTED: // error
                        cerr = FUNCTION_UNSUPPORTED_ERROR;
                        break;
                    case PrintState.ErrorConnectionFailure: // error
                        cerr = STATUS_NETWORK_ERROR;
                        break;
                    case PrintState.NOT_STARTED: // error
                        cerr = FUNCTION_NOT_STARTED;
                        break;
                    case PrintState.DEVICE_UNSUPPORTED: // error
                        cerr = FUNCTION_DEVICE_UNSUPPORTED_ERROR;
                        break;
                    case PrintState.ErrorInvalidParam: // error
                        cerr = FUNCTION_INVALID_ARGUMENTS;
                        break;
                    case PrintState.UNKNOWN: // error
                        cerr = FUNCTION_UNKNOWN_ERROR;
                        break;
                    case PrintState.FREE_DISK_ERROR: // error
                        cerr = FUNCTION_NOT_ENOUGH_MEMORY_ERROR;
                        break;
                }
                CallbackError(cerr, result.Detail);
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.O002, result);
            }

            /// <summary>
            /// Stores the kit's total page count; it appears only in the log entry for the
            /// CANCELLING branch.
            /// </summary>
            void PrintResultCallback.PrintTotalPagesCallback(PrintServiceResult result, int pageCount)
            {
                totalPageCount = pageCount;
            }


            /// <summary>
            /// Page index notification (not used)
            /// </summary>
            /// <param name="result"></param>
            /// <param name="pageIndex"></param>
            public void PrintPageIndexCallback(PrintServiceResult result, int pageIndex)
            {
                //Do not anything
            }

            /// <summary>
            /// Sends an InProgress status with FUNCTION_SUCCESS and stores it as the result's
            /// status, leaving adkPrintResult.State as constructed.
            /// </summary>
            public void CallbackInProgress()
            {
                sem.Wait();
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.I001);

                ADKPrintStatus adkPrintStatus = null;

                if (noticeFlag)
                {
                    adkPrintStatus = new ADKPrintStatus(BaseFuncState.InProgress, new ElravoErrorInfo(FUNCTION_SUCCESS));
                    statusCallback(adkPrintStatus);
                    adkPrintResult.ADKFuncStatus = adkPrintStatus;
                }

                LogOutput.GetInstance().WriteAsync(LogOutput.Event.O002, adkPrintStatus);
                sem.Release();
            }

            /// <summary>
            /// Terminal success: sends and stores a Complete status, sets the result to Complete
            /// and closes the gate.
            /// </summary>
            private void CallbackSuccess()
            {
                sem.Wait();
                if (noticeFlag)
                {
                    ADKPrintStatus adkPrintStatus = new ADKPrintStatus(BaseFuncState.Complete, new ElravoErrorInfo(FUNCTION_SUCCESS));
                    statusCallback(adkPrintStatus);
                    adkPrintResult.ADKFuncStatus = adkPrintStatus;
                    adkPrintResult.State = BaseFuncState.Complete;
                    noticeFlag = false;
                }
                sem.Release();
            }
            /// <summary>
            /// Terminal cancel: reached through StopPolling with the default
            /// FUNCTION_CANCELED_BY_APPLICATION. It sets the result to Error and closes the gate.
            /// </summary>
            private void CallbackCancel(ElravoCoreErrorCode errorCode = FUNCTION_CANCELED_BY_APPLICATION)
            {
                sem.Wait();
                if (noticeFlag)
                {
                    ADKPrintStatus adkPrintStatus = new ADKPrintStatus(BaseFuncState.Error, new ElravoErrorInfo(errorCode));
                    statusCallback(adkPrintStatus);
                    adkPrintResult.ADKFuncStatus = adkPrintStatus;
                    adkPrintResult.State = BaseFuncState.Error;
                    noticeFlag = false;
                }
                sem.Release();
            }

            /// <summary>
            /// Terminal error. With an exception, the error info is built from it and detail;
            /// otherwise it is built from errorCode alone. ErroOccer passes an exception, and
            /// PrintResultCallback passes a code.
            /// </summary>
            public void CallbackError(ElravoCoreErrorCode errorCode, string detail = null, ElravoCoreException re = null)
            {
                sem.Wait();
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.I001, errorCode, detail, re);
                if (noticeFlag)
                {
                    ADKPrintStatus adkPrintStatus = null;
                    if (re != null)
                    {
                        ElravoErrorInfo info = new ElravoErrorInfo(re, detail);
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.Error, info, detail);

                    }
                    else
                    {
                        adkPrintStatus = new ADKPrintStatus(BaseFuncState.Error, new ElravoErrorInfo(errorCode, detail));
                    }

                    statusCallback(adkPrintStatus);
                    adkPrintResult.ADKFuncStatus = adkPrintStatus;
                    adkPrintResult.State = BaseFuncState.Error;
                    noticeFlag = false;
                }
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.O002, adkPrintResult);
                sem.Release();
            }
            /// <summary>
            /// Progress under the gate; the callers in this class pass 100 as the total.
            /// </summary>
            private void CallbackProgress(ADKPrintJobState state, int current, int total)
            {
                sem.Wait();
                if (noticeFlag)
                {
                    ADKPrintProgress adkProgress = new ADKPrintProgress(state, current, total);
                    progressCallback(adkProgress);
                }
                sem.Release();
            }
            /// <summary>
            /// Reports a spooled job count instead of a fraction, under the same gate.
            /// </summary>
            private void CallbackProgress(int spooledJobNum)
            {
                sem.Wait();
                if (noticeFlag)
                {
                    ADKPrintProgress adkProgress = new ADKPrintProgress(spooledJobNum);
                    progressCallback(adkProgress);
                }
                sem.Release();
            }
            /// <summary>
            /// Releases the semaphore that serializes this callback's notices.
            /// </summary>
            public void Dispose()
            {
                sem.Dispose();
            }
        }
    }
}
