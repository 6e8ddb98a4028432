/*
 * Saves scanned images for a push-scan job by adapting the inherited local-save executor to
 * per-job file settings, which arrive as JSON under the PushScanInfo metadata key.
 * DoGetJobRequiredDataInfo and DoExecute resolve the configured FileActionParam the same way. They
 * take the entry matching the requested file type, with PushScanHTML mapped to PushScanHTML_PDF,
 * and otherwise fall back to the entry for the setting's current file type. The first reports how
 * much image data the job must collect, based on file type and split option. The second applies
 * compression overrides, prepares the output directory and saves through the base SaveImages on a
 * worker task.
 */
using Google.ProtocolBuffers;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Converter;
using Elravo.Common.Descriptor.Element;
using Elravo.Functions.WF.Metadata;
using Elravo.Libraries.Common.Util;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
namespace Elravo.Functions.WF.Job.Output
{
    public class PushScanSaveFileExecutor : SaveFileToLocalExecutor
    {
        /// <summary>
        /// The new modifier hides the base constants, so code that reads them through this type
        /// gets the push-scan function code and partial-success error code.
        /// </summary>
        public new const global::Elravo.Common.Error.FunctionCode FUNCTION_CODE = global::Elravo.Common.Error.FunctionCode.PushScanSaveFile;
        public new const global::Elravo.Common.Error.ElravoCoreErrorCode ELRAVO_CORE_ERROR_CODE_PARTIAL_SUCCESS = global::Elravo.Common.Error.ElravoCoreErrorCode.PushScanSaveFilePartialSuccess;
        /// <summary>
        /// Used as the WarningsOnJob metadata value when a job requests PushScanHTML; that job is
        /// then saved with the PushScanHTML_PDF settings.
        /// </summary>
        public static readonly string JobEventValue_UnsupportedHTMLPassed = "JobEventKey_UnsupportedHTMLPassed";
        private Libraries.Common.Converter.IFileConverter _converter;

        /// <summary>
        /// Recomputed on every access. It yields null when no entry's FileTypeOption equals
        /// CurrentFileType, so callers must handle a missing configuration.
        /// </summary>
        private FileActionParam currentFileActionParam { get => param.FileActionSetting.ParamsByFileTypeList.Where(e => e.FileSaveSetting.FileTypeOption == param.FileActionSetting.CurrentFileType).FirstOrDefault(); }

        public PushScanSaveFileExecutor(ByteString param
            , IMetadata metadata
            , Action<WorkflowStateResult> workflowStateCallback
            , Action<WorkflowProgress> workflowProgressCallback
            , CancellationTokenSource cts) : base(param, metadata, workflowStateCallback, workflowProgressCallback, cts)
        {
            this._converter = RDI.Resolve<Libraries.Common.Converter.IFileConverter>();
        }

        /// <summary>
        /// Returns a modified copy built from the base message, which stays unchanged. Split option
        /// and TIFF compression type are replaced only when the push-scan settings carry them, so
        /// absent fields keep the configured values.
        /// </summary>
        private FileActionParam CretePushScanFileActionParam(PushScanInfo pushScanInfo, FileActionParam baseFileActionParam)
        {
            FileActionParam.Builder builderFAP = FileActionParam.CreateBuilder(baseFileActionParam);

            FileSaveSetting.Builder builderFSS = FileSaveSetting.CreateBuilder(baseFileActionParam.FileSaveSetting);
            if (pushScanInfo.FileSettings.HasSplitOption)
            {
                builderFSS.SetSplitOption(pushScanInfo.FileSettings.SplitOption);
            }
            if (pushScanInfo.FileSettings.HasTiffCompressionType)
            {
                builderFSS.SetTiffCompressionType(pushScanInfo.FileSettings.TiffCompressionType);
            }
            builderFAP.SetFileSaveSetting(builderFSS.Build());

            return builderFAP.Build();
        }

        protected override JobRequiredDataInfo DoGetJobRequiredDataInfo(WorkflowData workflowData)
        {
            FileActionParam fileActionParam = null;
            if (workflowData.Metadata.ContainsKey(MetadataKey.PushScanInfo))
            {
                var pushScanInfo = PushScanInfo.DeserializeFromJson(workflowData.Metadata.GetValue(MetadataKey.PushScanInfo));
                if (pushScanInfo.FileSettings != null)
                {
                    // A PushScanHTML request is served by the PushScanHTML_PDF entry. For example,
                    // the requested type HTML looks up HTML_PDF, and if no such entry exists the
                    // current-type entry is used.
                    FileType outputFileType = pushScanInfo.FileSettings.FileType == FileType.PushScanHTML ? FileType.PushScanHTML_PDF : pushScanInfo.FileSettings.FileType;
                    FileActionParam faParam = this.param.FileActionSetting.ParamsByFileTypeList.Where(e => e.FileSaveSetting.FileTypeOption == outputFileType).FirstOrDefault() ?? this.currentFileActionParam;
                    if (faParam != null)
                    {
                        fileActionParam = this.CretePushScanFileActionParam(pushScanInfo, faParam);
                    }
                }
            }

            // This covers jobs with no push-scan metadata, with no FileSettings, or whose
            // requested type and current type both had no matching entry.
            fileActionParam = fileActionParam ?? this.currentFileActionParam;

            JobRequiredDataInfo jobRequiredDataInfo = new JobRequiredDataInfo()
            {
                OutputFileType = fileActionParam.FileSaveSetting.FileTypeOption
            };

            // File types not listed here leave DataType and the counts as the JobRequiredDataInfo
            // initializer left them.
            switch (fileActionParam.FileSaveSetting.FileTypeOption)
            {
                case FileType.PDF:
                case FileType.DocumentPDF:
                case FileType.TIFF:
                case FileType.JPEG:
                    // Without splitting, PDF and JPEG can be processed as data arrives (the save
                    // converts a PDF sequentially), while DocumentPDF and TIFF wait for all data.
                    // With splitting, the number of pages per output comes from the split option.
                    if (!fileActionParam.FileSaveSetting.SplitOption.Enabled)
                    {
                        if (fileActionParam.FileSaveSetting.FileTypeOption == FileType.PDF || fileActionParam.FileSaveSetting.FileTypeOption == FileType.JPEG)
                        {
                            jobRequiredDataInfo.DataType = JobRequiredDataInfo.JobDataExecutionType.SequentialDataConditions;
                        }
                        else
                        {
                            jobRequiredDataInfo.DataType = JobRequiredDataInfo.JobDataExecutionType.AllDataRequired;
                        }
                    }
                    else
                    {
                        jobRequiredDataInfo.DataType = JobRequiredDataInfo.JobDataExecutionType.DataCountSpecified;
                        // Item1 is the number of pages per split output, and Item2 says whether
                        // blank pages count toward that number.
                        var requiredDataInfo = CalcRequiredDataInfo(workflowData, fileActionParam.FileSaveSetting.SplitOption);
                        jobRequiredDataInfo.RequiredDataCount = requiredDataInfo.Item1;
                        jobRequiredDataInfo.CountBlankPageAsRequiredData = requiredDataInfo.Item2;
                    }
                    break;

                // HTML and XPS outputs need the whole job at once. RequiredDataCount is set to
                // int.MaxValue instead of a page count, and blank pages are not counted.
                case FileType.PushScanHTML:
                case FileType.PushScanHTML_PDF:
                case FileType.PushScanXPS:
                    jobRequiredDataInfo.DataType = JobRequiredDataInfo.JobDataExecutionType.AllDataRequired;
                    jobRequiredDataInfo.RequiredDataCount = int.MaxValue;
                    jobRequiredDataInfo.CountBlankPageAsRequiredData = false;
                    break;
            }

            return jobRequiredDataInfo;
        }

        protected async override Task<bool> DoExecute(WorkflowData workflowData)
        {
            var excuteResult = false;
            // Everything runs on a pool thread. Any exception, including cancellation, is rethrown
            // as an ElravoCoreException tagged with the JobOutput function code rather than this
            // class's FUNCTION_CODE.
            await Task.Run(async () =>
            {
                try
                {
                    PushScanInfo pushScanInfo = null;
                    var fileActionParam = this.currentFileActionParam;
                    if (workflowData.Metadata.ContainsKey(MetadataKey.PushScanInfo))
                    {
                        pushScanInfo = PushScanInfo.DeserializeFromJson(workflowData.Metadata.GetValue(MetadataKey.PushScanInfo));
                        if (pushScanInfo.FileSettings != null)
                        {
                            // Only the warning event is raised here; the job still continues and
                            // saves using the PDF-based HTML settings.
                            if (pushScanInfo.FileSettings.FileType == FileType.PushScanHTML)
                            {
                                WorkflowMetadata wfMetadata = new WorkflowMetadata();
                                wfMetadata.Add(MetadataKey.WarningsOnJob, JobEventValue_UnsupportedHTMLPassed);
                                this.CallNotifyEventCallback(JobEventType.Warning, wfMetadata);
                            }

                            FileType outputFileType = pushScanInfo.FileSettings.FileType == FileType.PushScanHTML ? FileType.PushScanHTML_PDF : pushScanInfo.FileSettings.FileType;
                            fileActionParam = this.param.FileActionSetting.ParamsByFileTypeList.Where(e => e.FileSaveSetting.FileTypeOption == outputFileType).FirstOrDefault() ?? this.currentFileActionParam;

                            // This checks the requested type, not the resolved output type.
                            // Protocol buffer messages are immutable, so the override goes through
                            // builders and replaces the local fileActionParam only.
                            if (pushScanInfo.FileSettings.FileType == FileType.PDF || pushScanInfo.FileSettings.FileType == FileType.TIFF)
                            {
                                var subBuilderFSS = fileActionParam.FileSaveSetting.ToBuilder();
                                // Compression level becomes 1 when TiffCompression is true and 0
                                // otherwise. G4 and LZW are copied across; any other value,
                                // including an unset one, becomes TIFF_COMPRESSION_NONE.
                                subBuilderFSS.SetCompressionLevel(pushScanInfo.FileSettings.TiffCompression ? 1 : 0);
                                switch (pushScanInfo?.FileSettings?.TiffCompressionType ?? null)
                                {
                                    case TiffCompressionType.G4:
                                        subBuilderFSS.SetTiffCompressionType(TiffCompressionType.G4);
                                        break;
                                    case TiffCompressionType.LZW:
                                        subBuilderFSS.SetTiffCompressionType(TiffCompressionType.LZW);
                                        break;
                                    default:
                                        subBuilderFSS.SetTiffCompressionType(TiffCompressionType.TIFF_COMPRESSION_NONE);
                                        break;
                                }
                                var subBuilderFAP = fileActionParam.ToBuilder();
                                subBuilderFAP.SetFileSaveSetting(subBuilderFSS.Build());
                                fileActionParam = subBuilderFAP.Build();
                            }
                        }
                    }
                    // Awaited before any image is written, using the output directory of the
                    // resolved, possibly overridden, parameters.
                    await AutoDirectoryCreater(fileActionParam.FileSaveSetting.OutputDirectory, this.param.AutoCreateDirectory);

                    // Wait with the token only stops the waiting: cancelling throws
                    // OperationCanceledException into the catch, while the inner task is not given
                    // the token.
                    Task.Run(() =>
                    {
                        // Filename updates and the CC counter apply only to SAVE_TO_LOCAL; the
                        // argument after ShouldOverwrite passes the opposite flag.
                        bool shouldUpdateFilename = this.param.FileActionSetting.FileActionType == FileActionSetting.Types.FileActionType.SAVE_TO_LOCAL;

                        // Blocks until the converter's capability query completes and discards its
                        // value.
                        _ = this.imageConverter.GetCapability().Result;

                        ImageFormatConvertParam imageFormatConvertParam = SaveFileToLocalExecutor.GetImageFormatConvertParam(fileActionParam, workflowData.ImageInfoList, pushScanInfo?.FileSettings, this.WorkflowMetadata.DateTime, workflowData, shouldUpdateFilename, param.FileActionSetting.ShouldOverwrite, this.param.FileActionSetting.FileActionType != FileActionSetting.Types.FileActionType.SAVE_TO_LOCAL, true);

                        excuteResult = this.SaveImages(workflowData, imageFormatConvertParam);
                        // With sequential PDF conversion, every chunk is saved as it arrives, but
                        // the follow-up steps wait for the last chunk. For example, with three
                        // chunks the first two return here, and the third updates the counter and
                        // opens the directory.
                        if (imageFormatConvertParam.ShouldConvertPdfSequentially && !workflowData.LastData)
                        {
                            return;
                        }
                        if (excuteResult)
                        {
                            // The counter increases by the number of entries in the FilePathList
                            // metadata, and only when an ICcCounterService is registered.
                            workflowData.ContainsCcCounter = SaveFileToLocalExecutor.ContainsCcCounterInMacroBlock(fileActionParam);

                            if (workflowData.ContainsCcCounter && shouldUpdateFilename)
                            {
                                if (RDI.IsRegistered<ICcCounterService>())
                                {
                                    var ccCounterService = RDI.Resolve<ICcCounterService>();
                                    ccCounterService.UpdateCcCount(FilePathList.DeserializeFromJson(workflowData.Metadata.GetValue(MetadataKey.FilePathList)).FileList.Count);
                                }
                            }
                        }
                        // This runs even when SaveImages reported failure.
                        if (this.param.FileActionSetting.ShouldOpenDirectory)
                        {
                            externalApplicationService.OpenFiler(fileActionParam.FileSaveSetting.OutputDirectory);
                        }
                    }).Wait(this.cts.Token);
                }
                catch (Exception ex)
                {
                    throw Common.Error.ElravoCoreException.ConvertToElravoCoreException(ex, Common.Error.FunctionCode.JobOutput);
                }
            });
            // Holds the value SaveImages set inside the inner task, including the result for a
            // non-final sequential PDF chunk.
            return excuteResult;
        }

        /// <summary>
        /// Takes the text after the last dot. For example, "scan.001.pdf" gives "pdf", "file."
        /// gives an empty string, and a path without a dot also gives an empty string.
        /// </summary>
        private static string GetFileExtension(string filePath)
        {
            var extension = string.Empty;
            var deliMiterIndex = filePath.LastIndexOf('.');
            if (deliMiterIndex >= 0)
            {
                extension = filePath.Substring(deliMiterIndex + 1);
            }
            return extension;
        }
    }
}
