/*
 * Runs a device scan as a workflow input job and turns each scanned page into image info and
 * serialized metadata. DoPreExecute creates one ScanProvider and reads the device's scan
 * capability. Either DoExecute or DoExecuteSuccessively then uses them for one scan. Both dispose
 * the provider in their finally block, so each scan needs its own pre-execute first. DoExecute
 * collects every page into the WorkflowData it is given, while DoExecuteSuccessively builds a
 * fresh WorkflowData per page and hands it to a callback. While a provider call runs,
 * duringExecutionProvider is set under lockObj so that DoCancel can cancel it from another thread.
 */
using Google.ProtocolBuffers;


using Elravo.Common.DI;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Common.Util;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc;
using Elravo.Functions.Log;
using Elravo.Functions.WF.Metadata;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Common.Util;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.Functions.WF.Job.Input
{
    /// <summary>
    /// Scan input job whose parameters arrive as protocol buffers, are turned into ScanJobParam by
    /// DoDeserialize, and drive a ScanProvider built in DoPreExecute and used by one of the two
    /// execute methods.
    /// </summary>
    public class ScanJobExecutor : SuccessiveInputJobBase<ScanJobParam>
    {
        // The function code of this job's errors and the code of a scan that ended with part of its pages (006's push scan reads them)
        public const global::Elravo.Common.Error.FunctionCode FUNCTION_CODE = global::Elravo.Common.Error.FunctionCode.Scan;
        public const global::Elravo.Common.Error.ElravoCoreErrorCode ELRAVO_CORE_ERROR_CODE_PARTIAL_SUCCESS = global::Elravo.Common.Error.ElravoCoreErrorCode.ScanPartialSuccess;
        /// <summary>
        /// Guards duringExecutionProvider, which the worker task sets and clears while DoCancel
        /// reads it from whichever thread asks for cancellation.
        /// </summary>
        private object lockObj = new object();
        /// <summary>
        /// Non-null only while a provider call is in progress (capability read or scan), so
        /// DoCancel has nothing to cancel outside those windows.
        /// </summary>
        private ScanProvider duringExecutionProvider;

        /// <summary>
        /// Set to true when a two-in-one or continuous-scan wait has been requested during the
        /// current scan; a later MergeErrorOfPartOfPages only waits again if its flag is already
        /// true. DoExecute resets both flags before scanning, DoExecuteSuccessively resets only the
        /// two-in-one flag.
        /// </summary>
        private bool isDisplay2in1NextScanDailog = false;
        private bool isDisplayContinuousScanDailog = false;

        /// <summary>
        /// Copied from the WorkflowData in DoPreExecute; it switches barcode use in
        /// CreateScanProviderParam, decides whether ConvertToMetadataByteArray fills metadata, and
        /// is copied into each per-page WorkflowData.
        /// </summary>
        private bool _IsHighEndModel = false;

        /// <summary>
        /// Read once in DoPreExecute (a null result fails that step); later only used for the
        /// barcode-utility check and passed unchanged to Scan.
        /// </summary>
        private ScanCapability scanCapability;
        /// <summary>
        /// Created in DoPreExecute, disposed there on failure, and otherwise disposed in the
        /// finally of whichever execute method runs.
        /// </summary>
        private ScanProvider scanProvider;

        /// <summary>
        /// Each inner array is one MIME list this job can output when used as an input job; a new
        /// outer array is built on every read.
        /// </summary>
        public override string[][] OutputMIMEListAsInputJob => new[]
        {
            STDMIME.JPEG,
            STDMIME.PDF,
            STDMIME.PNG
        };

        /// <summary>
        /// Lazy iterator: nothing below runs, including the log device-info call, until the caller
        /// starts enumerating. It builds a provider param without a WorkflowProgress, so no
        /// decrypted credentials are included.
        /// </summary>
        public override IEnumerable<(string, string)> GetJobLogs(string prefix)
        {
            LogOutput.GetInstance().SetJalveVikOperationLogDeviceInfo(param.DeviceInfo.ModelName, param.DeviceInfo.SerialNumber);
            foreach (var item in JalveVikUtil.CreateScanDictionary(CreateScanProviderParam(param), param.DeviceInfo))
            {
                // Keys are prefixed with the caller's prefix and the runtime type name; for prefix
                // "wf" and a key "Color" this yields "wf.ScanJobExecutor.Color".
                yield return ($"{prefix}.{GetType().Name}.{item.Key}", item.Value);
            }
        }

        public override JobKind JobKind => JobKind.Scan;

        /// <summary>
        /// Same value as the public FUNCTION_CODE constant.
        /// </summary>
        protected override FunctionCode FunctionCode => FunctionCode.Scan;

        /// <summary>
        /// Read straight from the job's common settings; when true, the per-page path
        /// DoExecuteSuccessively is the relevant execute method.
        /// </summary>
        public override bool IsSuccessivelyDataProcessing => param.JobCommon.SuccesiveInputJobExecution;

        /// <summary>
        /// The ByteString is the protocol buffers form of the job parameters that DoDeserialize
        /// converts to ScanJobParam; all other arguments go straight to the base class.
        /// </summary>
        public ScanJobExecutor(ByteString param, IMetadata metadata, Action<WorkflowStateResult> workflowStateCallback, Action<WorkflowProgress> workflowProgressCallback, CancellationTokenSource cts)
            : base(param, metadata, workflowStateCallback, workflowProgressCallback, cts)
        {
        }

        /// <summary>
        /// Returns a fresh, empty JobRequiredDataInfo regardless of the workflow data passed in.
        /// </summary>
        protected override JobRequiredDataInfo DoGetJobRequiredDataInfo(WorkflowData workflowData)
        {
            //検査対象の必要データの情報を取得する
            return new JobRequiredDataInfo();
        }

        /// <summary>
        /// Prepares the provider and capability for the scan; returns true on success and throws on
        /// any failure instead of returning false.
        /// </summary>
        protected override async Task<bool> DoPreExecute(WorkflowData workflowData)
        {
            await Task.Run(async () =>
            {
                try
                {

                    // The second constructor argument is passed as null here.
                    scanProvider = new ScanProvider(param.DeviceInfo, null);

                    // Publishing the provider before the capability call lets DoCancel interrupt
                    // that call as well as the later scan.
                    lock (lockObj)
                    {
                        duringExecutionProvider = scanProvider;
                    }
                    scanCapability = await scanProvider.GetScanCapability();
                    lock (lockObj)
                    {
                        duringExecutionProvider = null;
                    }

                    // A null capability is the provider's failure signal, so the provider's own
                    // last error exception is rethrown and then handled by the catch below.
                    if (scanCapability == null)
                    {
                        throw scanProvider.GetLastErrorInfo().Exception;
                    }
                    // Stored only after a successful capability read, so a failed pre-execute
                    // leaves the previous value.
                    _IsHighEndModel = workflowData.IsHighEndModel;

                }
                catch (Exception ex)
                {
                    // The provider is disposed on every failure here, because the execute methods
                    // that would normally dispose it are not expected to follow a failed
                    // pre-execute.
                    scanProvider.Dispose();

                    // A ElravoCoreException passes on as it is; any other exception is converted
                    // with FunctionCode.Scan.
                    if (ex is ElravoCoreException)
                    {
                        throw ex;
                    }

                    // Non-Elravo exceptions (for example an OperationCanceledException) are
                    // wrapped with the Scan function code so callers see one exception type.
                    throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.Scan);
                }
                finally
                {
                    // Clearing again in finally covers the case where GetScanCapability throws
                    // while the provider is still published.
                    lock (lockObj)
                    {
                        duringExecutionProvider = null;
                    }
                }
            });
            return true;
        }

        /// <summary>
        /// Scans all pages in one call and adds every page to the supplied WorkflowData; returns
        /// true on a completed scan, false with LastErrorInfo set on a failed one, and throws a
        /// converted exception otherwise.
        /// </summary>
        protected override async Task<bool> DoExecute(WorkflowData workflowData)
        {
            return await Task.Run(async () =>
            {
                // Built without a WorkflowProgress, so this path never sets decrypted user
                // credentials on the provider param.
                var scanProviderParam = CreateScanProviderParam(param);
                try
                {
                    // TwoInOne処理の確認用の情報を取得
                    var IsDeviceBarcodeUtilitySupported = scanCapability?.AdvancedFunctionsList.Contains(ScanAdvancedFunction.ADVANCEDFUNC_BARCODE_UTILITY_SUPPORT) ?? false;

                    // Published under the lock so DoCancel can reach the provider during the scan
                    // call below.
                    lock (lockObj)
                    {
                        duringExecutionProvider = scanProvider;
                    }

                    // A cancel requested before the scan starts ends here; the
                    // OperationCanceledException goes through the catch below and is converted.
                    cts.Token.ThrowIfCancellationRequested();

                    // True for duplex scans that are neither plastic card nor two-in-one; for
                    // example, DUPLEX with both flags false gives true, while SIMPLEX always gives
                    // false.
                    var isPullworkflow = param.ScanParam.Duplex != Duplex.SIMPLEX && !(param.ScanParam?.ScanAdvancedSettings?.PlasticCardFlag == true || param.ScanParam?.ScanAdvancedSettings?.ElravoTwoinoneFlag == true);
                    var cmpTo2 = param.ScanParam?.ScanAdvancedSettings?.Completion1To2 == true;
                    // One ScanDetail is recorded for the whole job here, with isPullworkflow as
                    // its first value; the per-page path puts isWhiteRev in that position instead.
                    workflowData.Metadata.Add(MetadataKey.ScanDetail, ScanDetail.SerializeToJson(new ScanDetail(isPullworkflow, cmpTo2)));

                    // pageCount starts at 1 and rises only for non-blank pages, while
                    // pageCountWithBlank rises for every page; after two non-blank pages and one
                    // blank, they are 3 and 4.
                    var pageCount = 1;
                    var pageCountWithBlank = 1;
                    List<int> blankPageIndices = new List<int>();
                    List<int> twoInOneBlankPageIndices = new List<int>();
                    // Zero until the first non-InProgress status arrives; zero falls into the
                    // default branches of the two procedures, which return false.
                    ElravoCoreErrorCode elravoErrorCode = 0;
                    isDisplay2in1NextScanDailog = false;
                    isDisplayContinuousScanDailog = false;

                    // The lambdas capture pageCount and elravoErrorCode as variables. The
                    // two-in-one and continuous-scan handlers therefore see the values current
                    // when the scanner calls them, not those from the start of the scan.
                    var scanResult = await scanProvider.Scan(scanProviderParam
                        , scanCapability
                        ,
                        (BaseFuncStatus baseFuncStaus) =>
                        {
                            // Only statuses that are not InProgress overwrite the code, so
                            // elravoErrorCode holds the code of the latest finished or failed
                            // status and starts at 0.
                            if (baseFuncStaus.State != BaseFuncState.InProgress)
                            {
                                elravoErrorCode = baseFuncStaus.ErrorInfo.ElravoCoreErrorCode;
                            }
                        }
                        ,
                        (scanCallbackResult) =>
                        {

                            // HE以外もブランク解析は行う OfficeLessの場合は解析結果保持しておく
                            ScanJobExecutor.BlankPageCount = blankPageIndices.Count + (scanCallbackResult.IsBlankPage ? 1 : 0);

                            // Inverts the TIFF in place only for non-blank black-and-white pages
                            // with inversion enabled; .Result blocks this callback until
                            // conversion ends and the return value is discarded.
                            if ((!scanCallbackResult.IsBlankPage) && scanProviderParam.ScanParam?.ScanColorType == ScanColorType.COLORTYPE_BLACK_AND_WHITE && scanProviderParam.ScanParam?.ScanAdvancedSettings?.BlackWhiteInversion == true)
                            {   //白黒の場合（二値画像ファイルを白黒反転させる）

                                _ = RDI.Resolve<IImageConverter>()
                                    .ConvertTiffToInvertBlackAndWhite(scanCallbackResult.ImagePath)
                                    .Result;
                            }

                            // Blank pages still get an entry, with an empty path, so the list
                            // keeps one ImageInfo per scanned page.
                            var imageInfo = new ImageInfo()
                            {
                                ImagePath = scanCallbackResult.IsBlankPage ? string.Empty : scanCallbackResult.ImagePath
                            };
                            // The first argument is the running sequence number including blank
                            // pages, read before it is incremented below, so the first page gets
                            // 1.
                            var imageInfoDetail = new ImageInfoDetail(pageCountWithBlank,
                                    scanCallbackResult.PageIndex,
                                    scanCallbackResult.IsBlankPage,
                                    false,
                                    IsDeviceBarcodeUtilitySupported,
                                    param?.DeviceInfo?.ModelName ?? string.Empty,
                                    scanCallbackResult.ImageColorDepth,
                                    ConvertToMetadataByteArray(scanCallbackResult.ImagePath,
                                                        scanCallbackResult.IsBlankPage,
                                                        scanCallbackResult.BarcodeList,
                                                        scanCallbackResult.BarcodeResultList,
                                                        scanCallbackResult.ZonalOcrResultList));
                            // The detail travels as JSON under the IMAGEINFODETAIL key of the
                            // image's additional info.
                            imageInfo.AddtionalInfo.Add(AdditionalInfoType.IMAGEINFODETAIL.ToString(), imageInfoDetail.SerializeToJson());
                            // Pages are appended in callback order, so the list order follows the
                            // scanner's delivery order.
                            workflowData.ImageInfoList.Add(imageInfo);

                            // Index化情報をMetadataに設定を追加
                            if (scanProviderParam.ScanParam?.ScanAdvancedSettings?.IndexFileSetting?.ShouldSaveIndex == true)
                            {
                                // When index saving is on, each page also appends its ImageInfo to
                                // a JSON list in WorkflowMetadata: the first page creates the
                                // entry, and later pages deserialize it, add to it and write it
                                // back.
                                var inedxSetting = new IndexSetting(scanProviderParam.ScanParam.ScanAdvancedSettings.IndexFileSetting);
                                WorkflowMetadata.Add(MetadataKey.IndexSetting, inedxSetting.SerializeToJson());

                                if (!WorkflowMetadata.ContainsKey(MetadataKey.IndexUsedImageInfoList))
                                {
                                    var indexUsedImageInfoList = new List<ImageInfo>();
                                    indexUsedImageInfoList.Add(imageInfo);

                                    WorkflowMetadata.Add(MetadataKey.IndexUsedImageInfoList, IndexUsedImageInfoList.SerializeToJson(new IndexUsedImageInfoList(indexUsedImageInfoList)));
                                }
                                else
                                {
                                    var indexUsedImageInfoList = IndexUsedImageInfoList.DeserializeFromJson(WorkflowMetadata.GetValue(MetadataKey.IndexUsedImageInfoList)).ImageInfoList;
                                    indexUsedImageInfoList.Add(imageInfo);

                                    WorkflowMetadata.Update(MetadataKey.IndexUsedImageInfoList, IndexUsedImageInfoList.SerializeToJson(new IndexUsedImageInfoList(indexUsedImageInfoList)));
                                }
                            }

                            // Blank page indices are kept for the filter after the scan, which
                            // drops the matching paths from ImagePathList.
                            if (scanCallbackResult.IsBlankPage)
                            {
                                blankPageIndices.Add(scanCallbackResult.PageIndex);
                                // PageCountはBlankPageのため、カウントしない
                            }
                            else
                            {
                                pageCount++;
                            }
                            pageCountWithBlank++;

                            // Progress uses the scanner's own total and page index, not the
                            // counters kept here.
                            var progress = new JobProgress
                            {
                                TotalNum = scanCallbackResult.Count,
                                CurrentNum = scanCallbackResult.PageIndex,
                                ImageInfo = scanCallbackResult.ImagePath
                            };

                            CallProgressCallback(progress);
                        }, (scanProgress) =>
                        {

                        }, (remainingWaitTime) =>
                        {
                        },
                        (count, isMergeError, bi) =>
                        {
                            // The two-in-one callback records its blank-page indices, which later
                            // decide whether an empty image list is still accepted.
                            twoInOneBlankPageIndices.AddRange(bi);
                            return TwoInOneProcedure(isMergeError, pageCount, elravoErrorCode);
                        },
                        (bi) =>
                        {
                            // The continuous-scan callback ignores its argument and passes the
                            // pull-workflow value computed before the scan.
                            return ContinuousScanProcedure(pageCount, elravoErrorCode, isPullworkflow);
                        }, false);

                    // The scan call has returned, so there is nothing left for DoCancel to cancel.
                    lock (lockObj)
                    {
                        duringExecutionProvider = null;
                    }

                    // ２画面確認Waitingの特殊状態の生成
                    if (scanResult.State == BaseFuncState.Error && scanResult.ErrorInfo.ElravoCoreErrorCode == ElravoCoreErrorCode.MergeErrorOfPartOfPages)
                    {
                        // With two-in-one enabled, a partial merge error is rebuilt as Complete
                        // while keeping its image paths, error info and push-scan info; without
                        // two-in-one it stays an error and goes to the else branch.
                        var twoInOneFlag = param.ScanParam.ScanAdvancedSettings.ElravoTwoinoneFlag;
                        if (twoInOneFlag == true)
                        {
                            scanResult = new ScanResult(BaseFuncState.Complete, scanResult.ImagePathList, scanResult.ErrorInfo, scanResult.PushScanInformation);
                        }
                    }

                    // A completed scan must yield at least one non-blank image, except for the
                    // two-in-one case handled below.
                    if (scanResult.State == BaseFuncState.Complete)
                    {
                        if ((scanResult.ImagePathList != null) && (scanResult.ImagePathList.Count > 0))
                        {
                            // index pairs the n-th path, counting from 1, with page index n; paths
                            // [a, b, c] with blank index 2 leave [a, c]. The list constructor runs
                            // the filter exactly once.
                            int index = 1;
                            var cacheFileList = new List<string>(scanResult.ImagePathList.Where(img =>
                            {
                                return !blankPageIndices.Contains(index++);
                            }));
                            // Every path matched a blank page, so the job fails with
                            // JobErrorImagePtah; the catch below passes it through
                            // ConvertToElravoCoreException.
                            if (cacheFileList.Count <= 0)
                            {
                                LastErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.JobErrorImagePtah);
                                throw new ElravoCoreException(ElravoCoreErrorCode.JobErrorImagePtah);
                            }
                        }
                        else
                        {
                            // An empty path list is accepted only when two-in-one is on and no
                            // two-in-one blank indices were reported; any other case fails with
                            // JobErrorImagePtah.
                            if (param.ScanParam.ScanAdvancedSettings.ElravoTwoinoneFlag == true && twoInOneBlankPageIndices.Count == 0)
                            {
                                // ２画面を検出した場合は、このエラーは除外する
                            }

                            else
                            {
                                LastErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.JobErrorImagePtah);
                                throw new ElravoCoreException(ElravoCoreErrorCode.JobErrorImagePtah);
                            }
                        }

                        // Push-scan details come from the final scan result and are added only for
                        // push scans where the provider supplied them.
                        if (scanProviderParam.ScanParam.IsPushScan && scanResult.PushScanInformation != null)
                        {
                            var pushScanInfo = new PushScanInfo()
                            {
                                ScanWithDeviceParameters = scanResult.PushScanInformation.ScanWithDeviceParameters,
                                HasUnsupportedParameters = scanResult.PushScanInformation.HasUnsupportedParameters,
                                IsDuplex = scanResult.PushScanInformation.IsDuplex,
                                FileSettings = scanResult.PushScanInformation.OutputFileSettings
                            };

                            // With OCR disabled and device parameters in use, Docx, Xlsx and Pptx
                            // outputs are replaced by a non-searchable PDF; other file types are
                            // left unchanged.
                            if (this.param.IsOCRDisabled)
                            {
                                if (pushScanInfo.ScanWithDeviceParameters && pushScanInfo.FileSettings?.FileType != null)
                                {
                                    switch (pushScanInfo.FileSettings.FileType)
                                    {
                                        // 検索可能PDF or Office系Docの場合は、OCR文字がないため、pdfオプションで検索可能をfalseに変更
                                        case FileType.Docx:
                                        case FileType.Xlsx:
                                        case FileType.Pptx:
                                            var pushScan = pushScanInfo.FileSettings.ToBuilder();
                                            var pdfOption = pushScanInfo.FileSettings.PdfOption.ToBuilder();
                                            pdfOption.SetSearchable(false);
                                            pushScan.SetPdfOption(pdfOption.Build());
                                            pushScan.SetFileType(FileType.PDF);
                                            pushScanInfo.FileSettings = pushScan.Build();
                                            break;
                                    }
                                }
                            }
                            // Added to the supplied WorkflowData's metadata as JSON, next to the
                            // ScanDetail added before the scan.
                            workflowData.Metadata.Add(MetadataKey.PushScanInfo, PushScanInfo.SerializeToJson(pushScanInfo));
                        }

                        return true;
                    }
                    else
                    {
                        // Minor code P05 is treated as a cancel: if the token is cancelled, this
                        // throws and the catch converts it; if not, the method falls through and
                        // returns false.
                        if (scanProvider.LastErrorInfo.ElravoCoreErrorCode.GetMinorCode() == MinorCode.P05)
                        {
                            //キャンセル
                            cts.Token.ThrowIfCancellationRequested();
                        }

                        // The provider's error is copied so callers read a failed scan from this
                        // job's LastErrorInfo.
                        LastErrorInfo = scanProvider.LastErrorInfo;
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // Every exception, including ElravoCoreException and cancellation, is
                    // converted here, whereas DoPreExecute rethrows ElravoCoreException unchanged.
                    throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.Scan);
                }
                finally
                {
                    // Disposed on every exit path, so the provider cannot be reused and
                    // DoPreExecute must run again before another scan.
                    scanProvider.Dispose();
                    lock (lockObj)
                    {
                        duringExecutionProvider = null;
                    }
                }
            });
        }

        /// <summary>
        /// 2in1処理を行う
        /// </summary>
        /// <returns>原稿を先送りして再度対象物をスキャン確認</returns>
        private bool TwoInOneProcedure(bool isMergeError, int pageCount, ElravoCoreErrorCode elravoErrorCode)
        {
            // A merge error reported by the scanner stops the two-in-one flow at once, without any
            // error display or wait.
            if (isMergeError) return false;

            // Stays null when no waiter is registered, and every wait then yields false, meaning
            // the scan does not continue.
            IScanJobOperationWaiting waiterInstance = default;

            // Waits only when two-in-one is enabled and the scan is not a push scan; it marks the
            // dialog as shown and returns the waiter's answer for the current pageCount.
            bool TwoInOneUIWaiting()
            {
                //2in1が有効でなければ
                if (!param.ScanParam.ScanAdvancedSettings.ElravoTwoinoneFlag) return false;

                // PrComから原稿読取は2in1分離機能は無効とする
                if (param.ScanParam.IsPushScan) return false;

                isDisplay2in1NextScanDailog = true;
                return waiterInstance?.Wait(pageCount) ?? false;
            }

            // Resolved on each call, so a waiter registered during the scan is picked up by later
            // callbacks.
            if (RDI.IsRegistered<IScanJobOperationWaiting>()) waiterInstance = RDI.Resolve<IScanJobOperationWaiting>();
            // The decision rests on the last non-InProgress status code captured during the scan,
            // not on the callback's own arguments.
            switch (elravoErrorCode)
            {
                // The error is always shown, but the wait repeats only if a two-in-one dialog was
                // already requested in this scan; a merge error that comes first returns false.
                case ElravoCoreErrorCode.MergeErrorOfPartOfPages:
                    waiterInstance?.ShowError(ElravoCoreErrorCode.MergeErrorOfPartOfPages, param.DeviceInfo);
                    //モーダル変更
                    return isDisplay2in1NextScanDailog ? TwoInOneUIWaiting() : false;

                // Raises the workflow's two-in-one notification first, then waits on the user, so
                // that callback runs even when no waiter is registered.
                case ElravoCoreErrorCode.PageEdgeCodeChangedForBlankPageIsRead:
                    workflowProgress.TwoInOneCallback?.Invoke();
                    return TwoInOneUIWaiting();
                // Any other code, including the initial 0, stops the flow.
                default:
                    return false;
            }
        }
        /// <summary>
        /// 連続差し込み待ち受け
        /// </summary>
        /// <returns>原稿を先送りして再度対象物をスキャン確認</returns>
        private bool ContinuousScanProcedure(int pageCount, ElravoCoreErrorCode elravoErrorCode, bool isPullWorkflow)
        {
            // Mirrors the two-in-one logic, but waits only in a pull workflow and raises no
            // workflow callback.
            IScanJobOperationWaiting waiterInstance = default;

            bool ContinuousScanUIWaiting()
            {
                // Outside a pull workflow it returns false without setting the dialog flag, so
                // later merge errors also return false.
                if (!isPullWorkflow) return false;

                isDisplayContinuousScanDailog = true;
                return waiterInstance?.Wait(pageCount) ?? false;
            }

            if (RDI.IsRegistered<IScanJobOperationWaiting>()) waiterInstance = RDI.Resolve<IScanJobOperationWaiting>();

            switch (elravoErrorCode)
            {
                // As in the two-in-one case, the error is shown and the wait repeats only after an
                // earlier continuous-scan dialog in the same scan.
                case ElravoCoreErrorCode.MergeErrorOfPartOfPages:
                    waiterInstance?.ShowError(ElravoCoreErrorCode.MergeErrorOfPartOfPages, param.DeviceInfo);
                    //モーダル変更
                    return isDisplayContinuousScanDailog ? ContinuousScanUIWaiting() : false;
                // A page-edge code change starts the continuous-scan wait, the only case that can
                // set the dialog flag.
                case ElravoCoreErrorCode.PageEdgeCodeChangedForBlankPageIsRead:
                    return ContinuousScanUIWaiting();
                default:
                    return false;
            }
        }

        /// <summary>
        /// Static, so its value is shared by all executors. DoExecute sets it before adding the
        /// current page, counting that page if it is blank; DoExecuteSuccessively resets it to 0
        /// and sets it after adding. Example: two earlier blanks plus a blank current page gives 3
        /// in both paths.
        /// </summary>
        public static int BlankPageCount { get; private set; }

        /// <summary>
        /// Per-page variant: each scanned page becomes its own WorkflowData passed to callback,
        /// with separation and imprinter settings adjusted before the scan and push-scan info taken
        /// per page.
        /// </summary>
        protected override async Task<bool> DoExecuteSuccessively(WorkflowProgress workflowProgress, SuccesivelyDataProcessingCallback callback)
        {
            return await Task.Run(async () =>
            {
                // Given workflowProgress, so decrypted user credentials are added when the
                // progress carries authentication info.
                var scanProviderParam = CreateScanProviderParam(param, workflowProgress);
                try
                {
                    // TwoInOne処理の確認用の情報を取得
                    var IsDeviceBarcodeUtilitySupported = scanCapability?.AdvancedFunctionsList.Contains(ScanAdvancedFunction.ADVANCEDFUNC_BARCODE_UTILITY_SUPPORT) ?? false;

                    lock (lockObj)
                    {
                        duringExecutionProvider = scanProvider;
                    }

                    cts.Token.ThrowIfCancellationRequested();

                    var pageCount = 1;
                    var pageCountWithBlank = 1;
                    List<int> blankPageIndices = new List<int>();
                    // Reset here because the property is static and may still hold a previous
                    // scan's count.
                    ScanJobExecutor.BlankPageCount = 0;
                    ElravoCoreErrorCode elravoErrorCode = 0;
                    List<int> twoInOneBlankPageIndices = new List<int>();

                    // Only the two-in-one dialog flag is reset on this path.
                    isDisplay2in1NextScanDailog = false;
                    // 区切り具合を取得
                    var separationSettingBuilder = SeparationSetting.CreateBuilder(param.ScanParam?.ScanAdvancedSettings?.SeparationSetting);
                    // 画像を分割したい時（写真のみ, 写真と原稿）に文書サイズが長尺, 最大長尺の場合
                    if (separationSettingBuilder != null &&
                        (param.ScanParam?.ScanDocument.DocumentSize == DocumentSize.LongLong || param.ScanParam?.ScanDocument.DocumentSize == DocumentSize.MaxLongLong))
                    {
                        // 分割しない画像分離種類の場合
                        if (param.ScanParam.ScanAdvancedSettings.AutoDiscardBlank == true &&
                            separationSettingBuilder.Type == SeparationType.PhotoAndDocument)
                        {
                            // 種類を原稿のみに変更する
                            separationSettingBuilder.SetType(SeparationType.DocumentOnly);
                        }
                    }

                    // （スキャン原稿を捲るごと、原稿選択した場合）
                    if (separationSettingBuilder != null &&
                        (separationSettingBuilder.Type == SeparationType.PerDocument || separationSettingBuilder.Type == SeparationType.PerSheet) &&
                        (param.ScanParam?.ScanAdvancedSettings?.MetadataSetting?.ShouldUseMetadata == false))
                    {
                        // PerDocument or PerSheet separation falls back to DocumentOnly only when
                        // metadata use is explicitly false; a missing MetadataSetting yields null,
                        // not false, and keeps the type. Earlier, long documents with blank
                        // discarding turned PhotoAndDocument into DocumentOnly in the same way.
                        separationSettingBuilder.SetType(SeparationType.DocumentOnly);
                    }

                    // 印影付加が有効かどうか
                    var imprinterAfterSeparation = WorkflowMetadata.ContainsKey(MetadataKey.MultiPageFile) && (separationSettingBuilder.Type == SeparationType.PhotoAndDocument);

                    // imprinterAfterSeparation is true only when WorkflowMetadata has a
                    // MultiPageFile entry and the final type is PhotoAndDocument; it is passed as
                    // the last Scan argument and also disables the imprinter per page when false.
                    var scanResult = await scanProvider.Scan(scanProviderParam
                        , scanCapability
                        ,
                        (BaseFuncStatus baseFuncStaus) =>
                        {
                            // Same capture rule as in DoExecute: only finished or failed statuses
                            // overwrite the code used by the two procedures.
                            if (baseFuncStaus.State != BaseFuncState.InProgress)
                            {
                                elravoErrorCode = baseFuncStaus.ErrorInfo.ElravoCoreErrorCode;
                            }
                        }
                        ,
                        (scanCallbackResult) =>
                        {
                            //白黒 2値画像ファイルを白黒反転指定がある場合
                            bool isWhiteRev = false;
                            // 自動送りでスキャンした場合
                            if ((scanCallbackResult?.PushScanInformation?.IsDuplex == true) || scanProviderParam.ScanParam.Duplex != Duplex.SIMPLEX)
                            {
                                // Set for pages from a duplex push scan or a non-simplex scan; the
                                // two checks below clear it for two-in-one and plastic card,
                                // matching the rule used for isPullworkflow in DoExecute, plus the
                                // push-scan duplex flag.
                                isWhiteRev = true;
                            }

                            if (scanProviderParam.ScanParam?.ScanAdvancedSettings?.ElravoTwoinoneFlag == true)
                            {
                                isWhiteRev = false;
                            }

                            // プラスチックカード原稿の場合は、片面2分割原稿のようにみなす
                            if (scanProviderParam.ScanParam?.ScanAdvancedSettings?.PlasticCardFlag == true)
                            {
                                isWhiteRev = false;
                            }

                            // 白黒 2値画像ファイルを白黒反転指定がある場合
                            if (!scanCallbackResult.IsBlankPage && scanProviderParam.ScanParam?.ScanColorType == ScanColorType.COLORTYPE_BLACK_AND_WHITE &&
                                scanProviderParam.ScanParam?.ScanAdvancedSettings?.BlackWhiteInversion == true)
                            {
                                // Same in-place inversion as in DoExecute; the blocking .Result
                                // keeps the file from being handed on before conversion ends.
                                _ = RDI.Resolve<IImageConverter>()
                                    .ConvertTiffToInvertBlackAndWhite(scanCallbackResult.ImagePath)
                                    .Result;
                            }

                            //２画面機能脚色時の解析のON/OFF
                            var completion1To2 = param.ScanParam?.ScanAdvancedSettings?.Completion1To2 == true;
                            // A ScanDetail per page, so each page's data carries its own
                            // duplex-derived flag together with the completion setting.
                            var scanDetail = new ScanDetail(isWhiteRev, completion1To2);
                            // Sequence number, page index and metadata bytes are built the same
                            // way as in DoExecute.
                            var imageInfoDetail = new ImageInfoDetail(pageCountWithBlank,
                                                    scanCallbackResult.PageIndex,
                                                    scanCallbackResult.IsBlankPage,
                                                    false,
                                                    IsDeviceBarcodeUtilitySupported,
                                                    param?.DeviceInfo?.ModelName ?? string.Empty,
                                                    scanCallbackResult.ImageColorDepth,
                                                    ConvertToMetadataByteArray(scanCallbackResult.ImagePath,
                                                                             scanCallbackResult.IsBlankPage,
                                                                             scanCallbackResult.BarcodeList,
                                                                             scanCallbackResult.BarcodeResultList,
                                                                             scanCallbackResult.ZonalOcrResultList));

                            var imageInfo = new ImageInfo()
                            {
                                ImagePath = scanCallbackResult.IsBlankPage ? string.Empty : scanCallbackResult.ImagePath
                            };

                            imageInfo.AddtionalInfo.Add(AdditionalInfoType.IMAGEINFODETAIL.ToString(), imageInfoDetail.SerializeToJson());

                            // A new WorkflowData per page holds exactly one ImageInfo, plus the
                            // ScanDetail and settings below.
                            var data = new WorkflowData();
                            data.ImageInfoList.Add(imageInfo);
                            data.Metadata.Add(MetadataKey.ScanDetail, ScanDetail.SerializeToJson(scanDetail));

                            // Index化情報をMetadataに設定を追加
                            if (scanProviderParam.ScanParam?.ScanAdvancedSettings?.IndexFileSetting?.ShouldSaveIndex == true)
                            {
                                var inedxSetting = new IndexSetting(scanProviderParam.ScanParam.ScanAdvancedSettings.IndexFileSetting);
                                WorkflowMetadata.Add(MetadataKey.IndexSetting, inedxSetting.SerializeToJson());

                                if (!WorkflowMetadata.ContainsKey(MetadataKey.IndexUsedImageInfoList))
                                {
                                    var indexUsedImageInfoList = new List<ImageInfo>();
                                    indexUsedImageInfoList.Add(imageInfo);

                                    WorkflowMetadata.Add(MetadataKey.IndexUsedImageInfoList, IndexUsedImageInfoList.SerializeToJson(new IndexUsedImageInfoList(indexUsedImageInfoList)));
                                }
                                else
                                {
                                    var indexUsedImageInfoList = IndexUsedImageInfoList.DeserializeFromJson(WorkflowMetadata.GetValue(MetadataKey.IndexUsedImageInfoList)).ImageInfoList;
                                    indexUsedImageInfoList.Add(imageInfo);

                                    WorkflowMetadata.Update(MetadataKey.IndexUsedImageInfoList, IndexUsedImageInfoList.SerializeToJson(new IndexUsedImageInfoList(indexUsedImageInfoList)));
                                }
                            }

                            // Copies the model flag read in DoPreExecute into every per-page data
                            // object.
                            data.IsHighEndModel = _IsHighEndModel;

                            // The separation type was fixed before the scan, so every page gets
                            // the same separation setting.
                            data.SeparationSetting = separationSettingBuilder.Build();

                            // Starts from a copy of the job's scan parameters so the imprinter
                            // change below only affects this page's data.
                            var scanParamBuilder = ScanParam.CreateBuilder(param.ScanParam);

                            // 分離後に印影付加しない場合は印影付加を無効にする
                            if (imprinterAfterSeparation == false && scanProviderParam.ScanParam?.ScanAdvancedSettings?.HasImprinter == true && scanProviderParam.ScanParam?.ScanAdvancedSettings?.Imprinter == true)
                            {
                                // The imprinter is turned off in the page's parameters when the
                                // device has one and it is on, but imprinting after separation
                                // does not apply.
                                scanParamBuilder.SetScanAdvancedSettings(param.ScanParam.ScanAdvancedSettings.ToBuilder().SetImprinter(false).Build());
                            }

                            // Each page carries the possibly adjusted copy; param.ScanParam itself
                            // is not changed.
                            data.ScanParam = scanParamBuilder.Build();

                            if (scanCallbackResult.IsBlankPage)
                            {
                                blankPageIndices.Add(scanCallbackResult.PageIndex);
                                // PageCountはBlankPageのため、カウントしない
                            }
                            else
                            {
                                pageCount++;
                            }
                            pageCountWithBlank++;
                            // Updated after the blank index is added, so it always equals the
                            // number of blank pages seen so far in this scan.
                            ScanJobExecutor.BlankPageCount = blankPageIndices.Count;

                            var progress = new JobProgress
                            {
                                TotalNum = scanCallbackResult.Count,
                                CurrentNum = scanCallbackResult.PageIndex,
                                ImageInfo = scanCallbackResult.ImagePath
                            };

                            // 送りスキャンと情報をWF登録する
                            if (scanProviderParam.ScanParam.IsPushScan && scanCallbackResult.PushScanInformation != null)
                            {
                                // Taken from the per-page callback result, whereas DoExecute reads
                                // push-scan info from the final scan result.
                                var pushScanInfo = new PushScanInfo()
                                {
                                    ScanWithDeviceParameters = scanCallbackResult.PushScanInformation.ScanWithDeviceParameters,
                                    HasUnsupportedParameters = scanCallbackResult.PushScanInformation.HasUnsupportedParameters,
                                    IsDuplex = scanCallbackResult.PushScanInformation.IsDuplex,
                                    FileSettings = scanCallbackResult.PushScanInformation.OutputFileSettings
                                };

                                // The same Office-to-non-searchable-PDF conversion as in
                                // DoExecute, applied per page.
                                if (this.param.IsOCRDisabled)
                                {
                                    if (pushScanInfo.ScanWithDeviceParameters && pushScanInfo.FileSettings?.FileType != null)
                                    {
                                        switch (pushScanInfo.FileSettings.FileType)
                                        {
                                            // 検索可能PDF or Office系Docの場合は、OCR文字がないため、pdfオプションで検索可能をfalseに変更
                                            case FileType.Docx:
                                            case FileType.Xlsx:
                                            case FileType.Pptx:
                                                var pushScan = pushScanInfo.FileSettings.ToBuilder();
                                                var pdfOption = pushScanInfo.FileSettings.PdfOption.ToBuilder();
                                                pdfOption.SetSearchable(false);
                                                pushScan.SetPdfOption(pdfOption.Build());
                                                pushScan.SetFileType(FileType.PDF);
                                                pushScanInfo.FileSettings = pushScan.Build();
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }

                                data.Metadata.Add(MetadataKey.PushScanInfo, PushScanInfo.SerializeToJson(pushScanInfo));
                            }

                            // The page is handed to the consumer before progress is reported for
                            // it.
                            callback.Invoke(data);

                            CallProgressCallback(progress);

                        }, (scanProgress) =>
                        {

                        }, (remainingWaitTime) =>
                        {
                        },
                        (count, isMergeError, bi) =>
                        {
                            // Blank indices from the two-in-one callback later decide whether an
                            // empty result ends quietly.
                            twoInOneBlankPageIndices.AddRange(bi);
                            return TwoInOneProcedure(isMergeError, pageCount, elravoErrorCode);
                        },
                        (bi) =>
                        {
                            // The pull-workflow flag comes from workflowProgress here, not from
                            // the duplex test used in DoExecute.
                            return ContinuousScanProcedure(pageCount, elravoErrorCode, workflowProgress.IsPullWorkflow);
                        }, imprinterAfterSeparation);

                    // Cleared once the scan returns, so a late cancel finds no provider to cancel.
                    lock (lockObj)
                    {
                        duringExecutionProvider = null;
                    }

                    // ２画面確認Waitingの特殊状態の場合、エラー解除し完了状態を作る
                    if (scanResult.State == BaseFuncState.Error && scanResult.ErrorInfo.ElravoCoreErrorCode == ElravoCoreErrorCode.MergeErrorOfPartOfPages)
                    {
                        var twoInOneFlag = param.ScanParam.ScanAdvancedSettings.ElravoTwoinoneFlag;
                        if (twoInOneFlag == true)
                        {
                            // With two-in-one on, the partial merge error becomes Complete; if no
                            // image paths remain and two-in-one blank pages were reported, the
                            // method returns false right away, without setting LastErrorInfo or
                            // running the image check below.
                            scanResult = new ScanResult(BaseFuncState.Complete, scanResult.ImagePathList, scanResult.ErrorInfo, scanResult.PushScanInformation);
                            if (scanResult.ImagePathList == null || scanResult.ImagePathList.Count == 0)
                            {
                                // ２画面の際にブランク画像しかないので正常終了する
                                if (twoInOneBlankPageIndices.Count != 0)
                                {
                                    // ブランク画像のみの取り込みのため、正常終了する
                                    return false;
                                }
                            }
                        }
                    }

                    // A completed scan must leave at least one non-blank path; the two-in-one
                    // exception for empty lists matches DoExecute.
                    if (scanResult.State == BaseFuncState.Complete)
                    {
                        if ((scanResult.ImagePathList != null) && (scanResult.ImagePathList.Count > 0))
                        {
                            int index = 1;
                            // Same 1-based pairing of paths with blank page indices as in
                            // DoExecute.
                            var cacheFileList = new List<string>(scanResult.ImagePathList.Where(img =>
                            {
                                return !blankPageIndices.Contains(index++);
                            }));

                            // All remaining paths were blank pages, so the job fails with
                            // JobErrorImagePtah.
                            if (cacheFileList.Count == 0)
                            {
                                LastErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.JobErrorImagePtah);
                                throw new ElravoCoreException(ElravoCoreErrorCode.JobErrorImagePtah);
                            }
                        }
                        else
                        {
                            // An empty list passes only with two-in-one on and no two-in-one blank
                            // indices; the case with blank indices has already returned false
                            // above.
                            if (param.ScanParam.ScanAdvancedSettings.ElravoTwoinoneFlag == true && twoInOneBlankPageIndices.Count == 0)
                            {
                                // ２画面を検出した場合は、このエラーは除外する
                            }

                            else
                            {
                                LastErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.JobErrorImagePtah);
                                throw new ElravoCoreException(ElravoCoreErrorCode.JobErrorImagePtah);
                            }
                        }

                        // No push-scan metadata is added here because each page's data already
                        // carried its own.
                        return true;
                    }
                    else
                    {
                        // As in DoExecute, P05 counts as cancellation only if the token is
                        // actually cancelled; otherwise the failure is returned as false.
                        if (scanProvider.LastErrorInfo.ElravoCoreErrorCode.GetMinorCode() == MinorCode.P05)
                        {
                            //キャンセル
                            cts.Token.ThrowIfCancellationRequested();
                        }

                        // The provider's error becomes this job's LastErrorInfo for the failed
                        // scan.
                        LastErrorInfo = scanProvider.LastErrorInfo;
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // Every exception, including cancellation, reaches the caller converted with
                    // the Scan function code.
                    throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.Scan);
                }
                finally
                {
                    // Disposed on every path, matching DoExecute.
                    scanProvider.Dispose();
                    lock (lockObj)
                    {
                        duringExecutionProvider = null;
                    }
                }
            });
        }

        /// <summary>
        /// No post-processing: it awaits a task that only returns true, then returns true.
        /// </summary>
        protected override async Task<bool> DoPostExecute(WorkflowData workflowData)
        {
            await Task.Run(() => true);
            return true;
        }

        /// <summary>
        /// Parsing is delegated to the shared protocol buffers helper.
        /// </summary>
        protected override ScanJobParam DoDeserialize(ByteString protocolBuffersParam)
        {
            return PBDeserializeHelper.DeserializeToScanJobParam(protocolBuffersParam);
        }

        /// <summary>
        /// Cancels the provider only while an execute or pre-execute call has published it; returns
        /// true whether or not anything was cancelled. The lock keeps the read and the cancel from
        /// interleaving with the clearing in the execute methods.
        /// </summary>
        protected override bool DoCancel()
        {
            lock (lockObj)
            {
                duringExecutionProvider?.Cancel(false);
            }
            return true;
        }

        /// <summary>
        /// Builds the provider parameters from the job's ScanParam, the workflow cache directory,
        /// optional decrypted credentials and the barcode switch.
        /// </summary>
        private ScanProviderParam CreateScanProviderParam(ScanJobParam jobParam, WorkflowProgress workflowProgress = null)
        {
            var scanProviderParamBuilder = ScanProviderParam.CreateBuilder();
            scanProviderParamBuilder.SetScanParam(jobParam.ScanParam);

            // Scanned files use the base name "wfscan" and go to the workflow cache directory, the
            // same directory also set as CacheDir below.
            var fileTransferSettings = ScanFileTransferSetting.CreateBuilder()
                    .SetBaseFileName("wfscan")
                    .SetSaveFolder(WorkflowMetadata.GetValue(MetadataKey.CacheDirectory))
                    .Build();
            scanProviderParamBuilder.SetFileTransferSetting(fileTransferSettings);

            scanProviderParamBuilder.SetCacheDir(WorkflowMetadata.GetValue(MetadataKey.CacheDirectory));

            // Credentials are added only when a WorkflowProgress with authentication info is
            // given; the password is decrypted with the registered IEncryptionService and the user
            // name is copied as is.
            if (workflowProgress?.userAuthenticationInfo != null)
            {
                var dui = workflowProgress.userAuthenticationInfo;
                IEncryptionService encryptionService = RDI.Resolve<IEncryptionService>();

                var dec = DecryptedUserAuthenticationInfo.CreateBuilder()
                     .SetUserName(dui.UserName)
                     .SetPassword(encryptionService.Decrypt(dui.Password.ToByteArray()))
                     .Build();

                scanProviderParamBuilder.SetDecryptedUserAuthenticationInfo(dec);
            }

            // 高性能バーコード認識
            scanProviderParamBuilder.SetShouldUseBarcode(_IsHighEndModel);

            // Barcode use follows _IsHighEndModel as it stands at call time, so a call before
            // DoPreExecute, such as one from GetJobLogs, sees false.
            return scanProviderParamBuilder.Build();
        }

        private byte[] ConvertToMetadataByteArray(string imagePath, bool isBlankPage, List<MetadataAreaSetting> barcodeList, List<MetadataAreaSetting> barcodeResultList, List<MetadataAreaSetting> zonalOcrResultList)
        {
            // Returns the page's metadata settings as protocol buffer bytes for ImageInfoDetail.
            var metadataSettingBuilder = new MetadataSetting.Builder();

            // 読取機能（ダイレクトスキャンの場合のみ）
            MetadataSetting metadataSetting = param.ScanParam.ScanAdvancedSettings.MetadataSetting;

            // Non-high-end models, blank pages and jobs without a MetadataSetting all get the
            // bytes of an empty MetadataSetting, so the detail always carries a value.
            if (!_IsHighEndModel || isBlankPage || metadataSetting == null)
            {
                return metadataSettingBuilder.Build().ToByteArray();
            }
            //属性設定をする
            metadataSettingBuilder.SetShouldUseMetadata(metadataSetting.ShouldUseMetadata);
            // The usage, auto-discovery and OCR language flags are copied from the job's setting;
            // the area lists come from the scan callback result.
            metadataSettingBuilder.SetIsAutoDiscovery(metadataSetting.IsAutoDiscovery)
                                    .SetOcrLanguage(metadataSetting.OcrLanguage);

            //バーコード（LicenseがBarcodeOCR）
            barcodeList?.ForEach(item =>
            {
                // Null lists are skipped through the null-conditional ForEach; each entry is added
                // in list order.
                metadataSettingBuilder.AddScanBarcodeArea(item);
            });

            //バーコード結果（属性設定情報）
            barcodeResultList?.ForEach(item =>
            {
                // Barcode result areas are added as area settings, separately from the scan
                // barcode areas above.
                metadataSettingBuilder.AddBarcodeAreaSetting(item);
            });

            //ゾーンOCR結果（属性設定情報）
            zonalOcrResultList?.ForEach(item =>
            {
                // Zonal OCR result areas are added the same way, and a null list adds nothing.
                metadataSettingBuilder.AddZonalOcrAreaSetting(item);
            });

            // Serialized so it can be passed into ImageInfoDetail as a byte array.
            return metadataSettingBuilder.Build().ToByteArray();
        }
    }
}
