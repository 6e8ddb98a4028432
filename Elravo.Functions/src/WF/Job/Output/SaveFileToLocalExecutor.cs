/*
 * Saves scanned page images to a local directory as the output step of a workflow, then writes
 * optional index files that describe what was saved. DoPreExecute checks that the injected image
 * converter supports the chosen file type and makes sure the output directory exists. DoExecute
 * builds an ImageFormatConvertParam with GetImageFormatConvertParam and passes it to SaveImages.
 * SaveImages runs the conversion, gathers per-file callback results in resultList, writes text,
 * CSV or XML index files when workflow metadata asks for them, and stores the produced paths in
 * the workflow metadata. Along the way, file name rules have their date and macro blocks expanded
 * and number blocks added or removed to match the split setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using Google.ProtocolBuffers;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Common.Log;
using Elravo.Common.Util;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Converter;
using Elravo.Common.Descriptor.element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Functions.WF.Job.Input;
using Elravo.Functions.WF.Metadata;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Common.Util;
using Elravo.Libraries.Common;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Functions.Log;
using System.Text;
using System.Xml;

namespace Elravo.Functions.WF.Job.Output
{
	/// <summary>
	/// Every setting read for the active file type comes from the FileActionParam entry whose
	/// FileTypeOption equals the job parameter's CurrentFileType.
	/// </summary>
	public class SaveFileToLocalExecutor : OutputJobBase<SaveFileToLocalJobParam>
	{
		/// <summary>
		/// Public constants that tie this job to its function code and to its job-specific error
		/// codes for partial success, overlong paths, denied permissions, low memory and a full
		/// disk.
		/// </summary>
		public const global::Elravo.Common.Error.FunctionCode FUNCTION_CODE = global::Elravo.Common.Error.FunctionCode.SaveFileToLocal;
		public const global::Elravo.Common.Error.ElravoCoreErrorCode ELRAVO_CORE_ERROR_CODE_PARTIAL_SUCCESS = global::Elravo.Common.Error.ElravoCoreErrorCode.SaveFileToLocalPartialSuccess;
		public const global::Elravo.Common.Error.ElravoCoreErrorCode ELRAVO_CORE_ERROR_CODE_FILE_NAME_LENGTH = global::Elravo.Common.Error.ElravoCoreErrorCode.SaveFileToLocalPathTooLong;
		public const global::Elravo.Common.Error.ElravoCoreErrorCode ELRAVO_CORE_ERROR_CODE_FILE_DIRECTORY_INSUFFICIENT_ACCESS_RIGHTS = global::Elravo.Common.Error.ElravoCoreErrorCode.SaveFileToLocalPermissionDenied;
		public const global::Elravo.Common.Error.ElravoCoreErrorCode ELRAVO_CORE_ERROR_CODE_OUT_OF_MEMORY = global::Elravo.Common.Error.ElravoCoreErrorCode.SaveFileToLocalLowMemory;
		public const global::Elravo.Common.Error.ElravoCoreErrorCode ELRAVO_CORE_ERROR_CODE_NOT_ENOUGH_DISK_SPACE = global::Elravo.Common.Error.ElravoCoreErrorCode.SaveFileToLocalDiskFull;
		/// <summary>
		/// Job kinds this executor is declared for: it can act as an output job and as a filter
		/// job.
		/// </summary>
		private static JobType[] _jobType = new[] {
			JobType.OutputJob,
			JobType.FilterJob
		};
		/// <summary>
		/// Resolved in the constructor. Used for the output directory checks and for creating and
		/// opening index files.
		/// </summary>
		private IFileIO fileIO = null;
		/// <summary>
		/// Resolved when the instance is built. It supplies the capability check in DoPreExecute
		/// and the actual conversion in SaveImages.
		/// </summary>
		protected IImageConverter imageConverter = RDI.Resolve<IImageConverter>();
		/// <summary>
		/// Stays null until DoPreExecute resolves it, so DoExecute's OpenFiler call depends on
		/// DoPreExecute having run first.
		/// </summary>
		protected IExternalApplicationService externalApplicationService = null;
		/// <summary>
		/// Decrypts barcode and zonal OCR values taken from page metadata before they are written
		/// into index files.
		/// </summary>
		private IMetadataValueEncryptService metadataValueEncryptService = RDI.Resolve<IMetadataValueEncryptService>();


		/// <summary>
		/// Holds one callback result per distinct file path inside the output directory. It lives
		/// as long as the executor, so results from successive sequential-PDF calls of SaveImages
		/// accumulate here. Index writing reads each file's TotalPage from it.
		/// </summary>
		private List<ImageConvertCallbackResult> resultList;

		/// <summary>
		/// Recomputed on every access by a linear search. It returns null when no entry matches
		/// CurrentFileType, and each caller here dereferences the result straight away.
		/// </summary>
		private FileActionParam currentFileActionParam {
			get {
				return param.FileActionSetting.ParamsByFileTypeList.Where(e => e.FileSaveSetting.FileTypeOption == param.FileActionSetting.CurrentFileType).FirstOrDefault();
			}
		}

		/// <summary>
		/// File type of the active FileActionParam entry, so it fails in the same way when no entry
		/// matches.
		/// </summary>
		public FileType OutputFileType {
			get {
				return currentFileActionParam.FileSaveSetting.FileTypeOption;
			}
		}

		public override JobKind JobKind => JobKind.SaveFileToLocal;

		/// <summary>
		/// Function code used whenever exceptions are converted by ConvertToElravoCoreException in
		/// this class.
		/// </summary>
		protected override FunctionCode FunctionCode
		{
			get
			{
				return FunctionCode.F_OUPUT_SAVE_FILE_TO_LOCAL_CODE;
			}
		}

		/// <summary>
		/// MIME groups accepted when this job runs as an output job: JPEG, PDF and PNG.
		/// </summary>
		public override string[][] InputMIMEListAsOutputJob
		{
			get
			{
				return new string[][] { STDMIME.JPEG, STDMIME.PDF, STDMIME.PNG };
			}
		}

		/// <summary>
		/// Prefixes each setting from CreateScanToPCDictionary with the caller's prefix and the
		/// runtime type name. For example, prefix "wf" and key "Dir" yield
		/// "wf.SaveFileToLocalExecutor.Dir" for this class itself.
		/// </summary>
		public override IEnumerable<(string, string)> GetJobLogs(string prefix)
		{
			foreach (var item in JalveVikUtil.CreateScanToPCDictionary(this.currentFileActionParam)) {
				yield return (prefix + "." + this.GetType().Name + "." + item.Key, item.Value);
			}
		}

		/// <summary>
		/// The base constructor receives and deserializes the job parameter. The file I/O service
		/// and an empty result list are set up here.
		/// </summary>
		public SaveFileToLocalExecutor(ByteString param, IMetadata metadata, Action<WorkflowStateResult> workflowStateCallback, Action<WorkflowProgress> workflowProgressCallback, CancellationTokenSource cts)
			: base(param, metadata, workflowStateCallback, workflowProgressCallback, cts)
		{
			this.fileIO = RDI.Resolve<IFileIO>();
			this.resultList = new List<ImageConvertCallbackResult>();
		}
		/// <summary>
		/// Tells the workflow how much page data to gather before DoExecute runs. PDF output
		/// without separation is marked sequential, so pages can be converted as they arrive. TIFF,
		/// MULTI_TIFF and separated PDF wait for all pages, with blank pages counted. HTML, RTF and
		/// TXT wait for all pages without counting blanks. Any other file type leaves DataType and
		/// count at JobRequiredDataInfo's defaults.
		/// </summary>
		protected override JobRequiredDataInfo DoGetJobRequiredDataInfo(WorkflowData workflowData)
		{
			var outputFileParam = this.currentFileActionParam;
			var info = new JobRequiredDataInfo();
			info.OutputFileType = this.currentFileActionParam.FileSaveSetting.FileTypeOption;
			switch (outputFileParam.FileSaveSetting.FileTypeOption) {
				case FileType.TIFF:
				case FileType.MULTI_TIFF:
				case FileType.PDF:
				case FileType.FullTextPdf:
					// A null SeparationSetting is treated the same as separation switched OFF.
					if (((outputFileParam.FileSaveSetting.FileTypeOption == FileType.PDF || outputFileParam.FileSaveSetting.FileTypeOption == FileType.FullTextPdf)
						&& ((workflowData.SeparationSetting == null) || (workflowData.SeparationSetting?.Type == SeparationType.OFF)))) {
						info.DataType = JobRequiredDataInfo.JobDataExecutionType.SequentialDataConditions;
					}
					else {
						info.DataType = JobRequiredDataInfo.JobDataExecutionType.AllDataRequired;
						// int.MaxValue sets no upper limit, so the job waits until every page has
						// been delivered.
						info.RequiredDataCount = int.MaxValue;
						info.CountBlankPageAsRequiredData = true;
					}
					break;
				case FileType.HTML:
				case FileType.RTF:
				case FileType.TXT:
					info.DataType = JobRequiredDataInfo.JobDataExecutionType.AllDataRequired;
					info.RequiredDataCount = int.MaxValue;
					info.CountBlankPageAsRequiredData = false;
					break;
			}
			return info;
		}

		/// <summary>
		/// Returns the number of pages per output file and whether blank pages count toward that
		/// number. Document counts become page counts: duplex doubles them, and IsOneToTwo doubles
		/// them again. For example, 3 documents scanned duplex and one-to-two give 12 pages;
		/// simplex and one-to-two give 6. NoSplit, and any other type, gives int.MaxValue with
		/// blanks not counted.
		/// </summary>
		internal static Tuple<int, bool> CalcRequiredDataInfo(WorkflowData workflowData, FileSaveSplit splitOption)
		{
			switch (splitOption.Type) {
				case FileSaveSplit.Types.SplitType.PagesCountSpecified:
					return Tuple.Create(splitOption.PagesCount, false);
				case FileSaveSplit.Types.SplitType.DocumentsCountSpecified:
					if (workflowData.Metadata.ContainsKey(MetadataKey.ScanDetail)) {
						var scanDetail = ScanDetail.DeserializeFromJson(workflowData.Metadata.GetValue(MetadataKey.ScanDetail));
						// The null-conditional lets a missing ScanDetail fall through to the
						// simplex branch instead of failing here.
						if (scanDetail?.IsDuplex == true) {
							if (scanDetail.IsOneToTwo) {
								return Tuple.Create(splitOption.DocumentsCount * 4, true);
							}
							return Tuple.Create(splitOption.DocumentsCount * 2, true);
						}
						else {
							if (scanDetail.IsOneToTwo) {
								return Tuple.Create(splitOption.DocumentsCount * 2, true);
							}
							return Tuple.Create(splitOption.DocumentsCount, true);
						}
					}
					// Without ScanDetail metadata, the document count is used directly as the page
					// count.
					return Tuple.Create(splitOption.DocumentsCount, true);
				default: // FileSaveSplit.Types.SplitType.NoSplit
					return Tuple.Create(int.MaxValue, false);
			}
		}
		/// <summary>
		/// Runs on a thread-pool task. It returns false, with no error, when no
		/// IExternalApplicationService is registered. Otherwise it checks the converter's
		/// capability and ensures the output directory exists, returning the directory result.
		/// Every exception is re-labelled with this job's function code. Errors carrying the core
		/// function code are converted on their own, even when wrapped in an AggregateException;
		/// only exact ElravoCoreException types are matched there, not subclasses.
		/// </summary>
		protected override async Task<bool> DoPreExecute(WorkflowData workflowData)
		{
			return await Task.Run(async () => {
				try {
					if (!RDI.IsRegistered<IExternalApplicationService>()) {
						return false;
					}
					this.externalApplicationService = RDI.Resolve<IExternalApplicationService>();
					// imageConverterがサポートしているFileTypeで無い場合は、例外をスローする
					var capability = await this.imageConverter.GetCapability().ConfigureAwait(false);
					if (!capability.supportedFileTypes.IsSupportedOutput(this.param.FileActionSetting.CurrentFileType)) {
						throw new ElravoCoreException($"File type {this.param.FileActionSetting.CurrentFileType} is not supported.", ElravoCoreErrorCode.SaveFileNotSupportedSaveType);
					}
					// Uses the active entry's OutputDirectory and the parameter's
					// AutoCreateDirectory flag. Its true or false result becomes the pre-execute
					// result.
					return await this.AutoDirectoryCreater(this.currentFileActionParam.FileSaveSetting.OutputDirectory, this.param.AutoCreateDirectory).ConfigureAwait(false);
				}
				catch (AggregateException ex) {
					var exceptions = ex.Flatten().InnerExceptions;
					foreach (var exception in exceptions) {
						if (exception.GetType() == typeof(ElravoCoreException)) {
							ElravoCoreException rcex = exception as ElravoCoreException;
							if (rcex.elravoCoreErrorCode.GetFunctionCode() == FunctionCode.CORE_FUNCTION_CODE) {
								throw ElravoCoreException.ConvertToElravoCoreException(rcex, FunctionCode);
							}
						}
					}
					// Reached when no inner exception carries the core function code, so the whole
					// aggregate is converted.
					throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode);

				}
				catch (ElravoCoreException rcex) when (rcex.elravoCoreErrorCode.GetFunctionCode() == FunctionCode.CORE_FUNCTION_CODE) {
					throw ElravoCoreException.ConvertToElravoCoreException(rcex, FunctionCode);
				}
				catch (Exception ex) {
					throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode);
				}
			});
		}

		/// <summary>
		/// Returns true as soon as the active output directory exists. Otherwise it creates
		/// directoryPath when auto-creation is allowed and returns CreateDirectory's result, or
		/// throws SaveFileIONotExistTargetDirectory when it is not. Both callers pass the same
		/// OutputDirectory that the existence check reads.
		/// </summary>
		protected async Task<bool> AutoDirectoryCreater(string directoryPath, bool autoCreateDirectory)
		{
			if (await this.fileIO.DirectoryExists(this.currentFileActionParam.FileSaveSetting.OutputDirectory)) {
				return true;
			} else {
				if (autoCreateDirectory) {
					return await this.fileIO.CreateDirectory(directoryPath);
				} else {
					throw new ElravoCoreException(ElravoCoreErrorCode.SaveFileIONotExistTargetDirectory);
				}
			}
		}

		/// <summary>
		/// Ensures the directory again before the try block, so a missing-directory error
		/// propagates without re-labelling. The work then runs in an inner task that is waited on
		/// with the job's cancellation token. Cancellation raises OperationCanceledException, which
		/// the final catch converts. The result travels back through the captured excuteResult.
		/// </summary>
		protected override async Task<bool> DoExecute(WorkflowData workflowData)
		{
			await AutoDirectoryCreater(this.currentFileActionParam.FileSaveSetting.OutputDirectory, this.param.AutoCreateDirectory);
			return await Task.Run(() => {
				var excuteResult = false;
				try {
					Task.Run(() => {
						// SAVE_TO_LOCAL decides whether macro page numbers are fixed at 1, whether
						// the CC counter is updated, and whether index files go into GUID
						// subfolders.
						var isSaveFileToLocal = this.param.FileActionSetting.FileActionType == FileActionSetting.Types.FileActionType.SAVE_TO_LOCAL;
						var capability = this.imageConverter.GetCapability().Result;
						// Passes no push-scan settings and uses the workflow's DateTime to expand
						// name blocks. A pre-folder is requested only for actions other than
						// SAVE_TO_LOCAL.
						var imageFormatConvertParam = GetImageFormatConvertParam(this.currentFileActionParam, workflowData.ImageInfoList, null, WorkflowMetadata.DateTime, workflowData, isSaveFileToLocal,
								this.param.JobCommon.ShouldOverwrite, this.param.FileActionSetting.FileActionType != FileActionSetting.Types.FileActionType.SAVE_TO_LOCAL, false);
						excuteResult = this.SaveImages(workflowData, imageFormatConvertParam);
						// In sequential PDF mode, intermediate chunks stop here, so the CC counter
						// update and folder opening happen only once, on the last data.
						if (imageFormatConvertParam.ShouldConvertPdfSequentially && !workflowData.LastData) {
							return;
						}
						if (excuteResult) {
							// Increases the CC counter by the number of saved files in the
							// FilePathList metadata that SaveImages wrote, but only when the name
							// rule uses a CC macro.
							workflowData.ContainsCcCounter = ContainsCcCounterInMacroBlock(this.currentFileActionParam);
							if (workflowData.ContainsCcCounter && isSaveFileToLocal && RDI.IsRegistered<ICcCounterService>()) {
								var ccCounterService = RDI.Resolve<ICcCounterService>();
								if (!String.IsNullOrEmpty(workflowData.Metadata.GetValue(MetadataKey.FilePathList))) {
									ccCounterService.UpdateCcCount(FilePathList.DeserializeFromJson(workflowData.Metadata.GetValue(MetadataKey.FilePathList)).FileList.Count);
								}
							}
						}
						// Runs regardless of excuteResult. SaveImages either returns true or
						// throws, so this line is reached only after a save that did not throw.
						if (this.param.FileActionSetting.ShouldOpenDirectory) {
							this.externalApplicationService.OpenFiler(this.currentFileActionParam.FileSaveSetting.OutputDirectory);
						}
					}).Wait(this.cts.Token);
				}
				catch (AggregateException ex) {
					// Same mapping as in DoPreExecute: a wrapped core-code error is converted
					// first, and anything else is converted as a whole.
					var exceptions = ex.Flatten().InnerExceptions;
					foreach (var exception in exceptions) {
						if (exception.GetType() == typeof(ElravoCoreException)) {
							ElravoCoreException rcex = exception as ElravoCoreException;
							if (rcex.elravoCoreErrorCode.GetFunctionCode() == FunctionCode.CORE_FUNCTION_CODE) {
								throw ElravoCoreException.ConvertToElravoCoreException(rcex, FunctionCode);
							}
						}
					}
					throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode);

				}
				catch (ElravoCoreException rcex) when (rcex.elravoCoreErrorCode.GetFunctionCode() == FunctionCode.CORE_FUNCTION_CODE) {
					throw ElravoCoreException.ConvertToElravoCoreException(rcex, FunctionCode);
				}
				catch (Exception ex) {
					throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode);
				}
				return excuteResult;
			});
		}

		/// <summary>
		/// Returns false when no macro replace service is registered. CreateService must be called
		/// with the rule's IncludesInvariantDateTime flag before HasCCMacro is queried.
		/// </summary>
		protected static bool ContainsCcCounterInMacroBlock(FileActionParam fileActionParam)
		{
			if (RDI.IsRegistered<IMacroReplaceServiceWrapper>()) {
				var fileNameRule = fileActionParam.FileSaveSetting.FileNameRule;
				var macroReplaceService = RDI.Resolve<IMacroReplaceServiceWrapper>();

				macroReplaceService.CreateService(fileNameRule.IncludesInvariantDateTime);
				return macroReplaceService.HasCCMacro(fileNameRule);
			}
			return false;
		}

		/// <summary>
		/// Builds the converter request from the file action settings and the page images, with
		/// optional push-scan overrides. It expands the name rule, settles split and separation
		/// page counts, fills OCR, PDF and text options, and adds one InputFileInfo per image.
		/// srcArray is sorted in place by page index, so the caller's list order changes. Split,
		/// overwrite and separation handling all read the workflow argument.
		/// </summary>
		protected static ImageFormatConvertParam GetImageFormatConvertParam(FileActionParam fileActionParam, List<ImageInfo> srcArray, PushScanOutputFileSettings fileSettings = null, DateTime? dateTime = null, 
			WorkflowData workflow = null, bool isSaveFileToLocal = true, bool isOverwrite = false, bool shouldCreatePreFolder = false, bool isPushScanJob = false)
		{
			var fileType = fileActionParam.FileSaveSetting.FileTypeOption;
			var fileNameRule = fileActionParam.FileSaveSetting.FileNameRule;
			// True for PDF, FullTextPdf, MULTI_TIFF and TIFF. ExpandNameBlock receives it as
			// isMutliData and then keeps macro text unexpanded instead of replacing it.
			var includesText = fileType == FileType.PDF || fileType == FileType.FullTextPdf || fileType == FileType.MULTI_TIFF || fileType == FileType.TIFF;
			// Name blocks are expanded only when a date is given. Full macro expansion needs the
			// workflow and both services; otherwise only date blocks are replaced and macro blocks
			// are copied as they are.
			if (dateTime != null) {
				if (workflow != null && RDI.IsRegistered<IMacroReplaceServiceWrapper>() && RDI.IsRegistered<ICcCounterService>()) {
					var ccCount = RDI.Resolve<ICcCounterService>().GetCcCount();
					var macroReplaceService = RDI.Resolve<IMacroReplaceServiceWrapper>();
					macroReplaceService.CreateService(fileNameRule.IncludesInvariantDateTime);
					fileNameRule = ExpandNameBlock(dateTime.Value, fileNameRule, includesText, workflow.SaveFileExecuteCount, ccCount, macroReplaceService, isSaveFileToLocal);
				}
				else {
					fileNameRule = ExpandNameBlock(dateTime.Value, fileNameRule, includesText);
				}
			}
			
			// Defaults come from the file action; push-scan PDF options below can override OCR,
			// high compression and password.
			var shouldUseOCR = fileActionParam.FileConvertOption.IsSearchable;
			var shouldUseMRC = fileActionParam.FileConvertOption.EnableMrc;
			var shouldUseHighCompressionModeForPdf = fileActionParam.UseHighCompressionModeForPdf;
			var shouldUsePassword = fileActionParam.FileSaveSetting.IsPassword;
			
			int? pagesPerFile = null;
			var shouldCountBlankPageAsPagesPerFile = false;

			if (fileSettings != null) {
				// Push-scan HTML is converted as RTF. The extension is then reset from
				// GetExtension, whose table covers only BMP, JPEG, GIF, PDF, PNG, TIFF, TXT, RTF
				// and HTML.
				fileType = fileSettings.FileType == Elravo.Common.Descriptor.Element.FileType.HTML ? Elravo.Common.Descriptor.Element.FileType.RTF : fileSettings.FileType;
				if (fileSettings.HasPdfOption) {
					shouldUseOCR = fileSettings.PdfOption.Searchable;
					shouldUseHighCompressionModeForPdf = fileSettings.PdfOption.HighCompression;
					shouldUsePassword = fileSettings.PdfOption.Secure;
				}
				fileNameRule = fileNameRule.ToBuilder().SetExtension(GetExtension(fileType)).Build();
				// fileSettings.SplitOption supplies only the Enabled flag. The page count still
				// comes from fileActionParam's SplitOption, and a number block is added so that
				// split parts get distinct names.
				if (fileSettings.HasSplitOption) {
					if (fileSettings.SplitOption.Enabled) {
						fileNameRule = AddNumberBlockIfNeeded(fileNameRule);
						var splitInfo = CalcRequiredDataInfo(workflow, fileActionParam.FileSaveSetting.SplitOption);
						pagesPerFile = splitInfo.Item1;
						shouldCountBlankPageAsPagesPerFile = splitInfo.Item2;
					}
					else {
						pagesPerFile = null;
						// With splitting switched off in the push settings, number blocks are
						// removed and no page limit is set.
						fileNameRule = RemoveNumberBlock(fileNameRule);
					}
				}
			} else if (fileActionParam.FileSaveSetting.HasSplitOption && fileActionParam.FileSaveSetting.SplitOption.Enabled) {
				var splitInfo = CalcRequiredDataInfo(workflow, fileActionParam.FileSaveSetting.SplitOption);
				pagesPerFile = splitInfo.Item1;
				shouldCountBlankPageAsPagesPerFile = splitInfo.Item2;
			}
			// Copies OCR, MRC, PDF compatibility and document properties, text encoding, HTML and
			// RTF options, and every OCR language into the converter's CSDK parameter.
			var csdkParameter = CSDKParam.CreateBuilder();
			csdkParameter.SetIsSearchable(shouldUseOCR);
			csdkParameter.SetEnableMrc(shouldUseMRC);
			csdkParameter.SetPdfCompatibility(fileActionParam.FileConvertOption.PdfCompatibility);
			csdkParameter.SetPDFAuthor(fileActionParam.FileConvertOption.PDFAuthor);
			csdkParameter.SetPDFCreator(fileActionParam.FileConvertOption.PDFCreator);
			csdkParameter.SetPDFKeywords(fileActionParam.FileConvertOption.PDFKeywords);
			csdkParameter.SetPDFProducer(fileActionParam.FileConvertOption.PDFProducer);
			csdkParameter.SetPDFTitle(fileActionParam.FileConvertOption.PDFTitle);
			csdkParameter.SetPDFSubject(fileActionParam.FileConvertOption.PDFSubject);
			csdkParameter.SetTxtEncode(fileActionParam.FileConvertOption.TxtEncode);
			csdkParameter.SetIsHTML40(fileActionParam.FileConvertOption.IsHTML40);
			csdkParameter.SetRtfCompatibility(fileActionParam.FileConvertOption.RtfCompatibility);
			foreach (var ocrLanguages in fileActionParam.FileConvertOption.OCRLanguagesList) 
			{
				csdkParameter.AddOCRLanguages(ocrLanguages);
			}
			var imageFormatConvertParamBuilder = ImageFormatConvertParam.CreateBuilder();
			imageFormatConvertParamBuilder.SetOutputDirectory(fileActionParam.FileSaveSetting.OutputDirectory);
			imageFormatConvertParamBuilder.SetOutputFileType(fileType);
			imageFormatConvertParamBuilder.SetShouldOverwrite(isOverwrite);
			imageFormatConvertParamBuilder.SetShouldCreatePrefolder(shouldCreatePreFolder);
			// The password is sent only when the active settings mark the file as secured.
			if (shouldUsePassword) {
				imageFormatConvertParamBuilder.SetPassword(fileActionParam.FileSaveSetting.Password);
			}
			imageFormatConvertParamBuilder.SetCompressionLevel(fileActionParam.FileSaveSetting.CompressionLevel);
			imageFormatConvertParamBuilder.SetCsdkParameter(csdkParameter.Build());
			imageFormatConvertParamBuilder.SetUseHighCompressionModeForPdf(shouldUseHighCompressionModeForPdf);
			imageFormatConvertParamBuilder.SetTiffCompressionType(fileActionParam.FileSaveSetting.TiffCompressionType);
			// When overwriting, files saved by earlier runs of the workflow are handed to the
			// converter.
			if (isOverwrite)
			{
				foreach (var file in workflow.SavedFileList) {
					imageFormatConvertParamBuilder.AddSavedFileList(file);
				}
			}

			if (pagesPerFile.HasValue) {
				imageFormatConvertParamBuilder.SetPagesPerFile(pagesPerFile.Value);
			}
			// Keeps the number block only when more than one file can result. For example, 5 pages
			// per file with 12 images keeps it; 5 with 3 images removes it; no split with a single
			// image removes it. Blank images count toward srcArray.Count here.
			if ((pagesPerFile.HasValue && pagesPerFile.Value < srcArray.Count) || (!pagesPerFile.HasValue && srcArray.Count > 1)) {
				imageFormatConvertParamBuilder.SetOutputFileNameRule(fileNameRule);
			}
			else {
				imageFormatConvertParamBuilder.SetOutputFileNameRule(RemoveNumberBlock(fileNameRule));
			}
			// Tests the original rule, because ExpandNameBlock may already have turned the macro
			// into a Custom block. Macro names drop number blocks and use a "(#)" duplicate suffix
			// instead.
			if (fileActionParam.FileSaveSetting.FileNameRule.NameBlockList.Count(nb => nb.NamingType == NameBlock.Types.NamingTypeEnum.Macro) > 0) {
				fileNameRule = RemoveNumberBlock(fileNameRule);
				fileNameRule  = SetNameDuplicateSuffix(fileNameRule);
				imageFormatConvertParamBuilder.SetOutputFileNameRule(fileNameRule);
			}

			imageFormatConvertParamBuilder.SetCountBlankPageForPagesPerFile(shouldCountBlankPageAsPagesPerFile);

			// Orders images by PageIndex. When the second image lacks details it compares as
			// int.MaxValue and sorts after, while a first image without details compares equal to
			// anything.
			srcArray.Sort((i1, i2) => {
				var imageInfo1 = i1.GetImageInfoDetail();
				var imageInfo2 = i2.GetImageInfoDetail();
				if (imageInfo1 == null) {
					return 0;
				}
				var index = imageInfo1.PageIndex;
				return index.CompareTo(imageInfo2?.PageIndex ?? int.MaxValue);
			});
			// The barcode-utility PDF flag stays set only if every image reports a supported
			// device. The key holds the device name of the last image in sorted order.
			var barcodeUtility = true;
			var key = string.Empty;
			foreach (var image in srcArray) {
				var isBlank = false;
				var imageInfoDetail = image.GetImageInfoDetail();
				isBlank = imageInfoDetail?.IsBlank ?? false;
				// Images without details count as non-blank, 24-bit, with empty metadata.
				var colorDepthNumber = imageInfoDetail?.ColorDepth ?? 24;
				var inputFileInfo = InputFileInfo.CreateBuilder()
					.SetIsBlank(isBlank)
					.SetFilePath(isBlank ? string.Empty : image.ImagePath)
					.SetColorDepth((uint)colorDepthNumber)
					.SetMetadata(MetadataSetting.ParseFrom(imageInfoDetail?.MetadataBytes ?? new Byte[0]));

				imageFormatConvertParamBuilder.AddInputFiles(inputFileInfo.Build());
				key = image.GetImageInfoDetail()?.ScannedDeviceName ?? string.Empty;
				if (!(image.GetImageInfoDetail()?.IsScannedWithBarcodeUtilitySupportedDevice ?? false)) {
					barcodeUtility = false;
				}
			}
			if (barcodeUtility) {
				imageFormatConvertParamBuilder.SetCreateBarcodeUtilitySupportedPdf(true);
				imageFormatConvertParamBuilder.SetBarcodeUtilityKey(key);
			}
			// Unsplit PDF output is marked sequential here; for non-push jobs the block near the
			// end sets this flag again.
			if (fileActionParam.FileSaveSetting.FileTypeOption == FileType.PDF || fileActionParam.FileSaveSetting.FileTypeOption == FileType.FullTextPdf) {
				if (pagesPerFile == null) {
					imageFormatConvertParamBuilder.SetShouldConvertPdfSequentially(true);
				}
			}
			// Active separation overrides any split count set earlier with the count from its
			// PageNumberSplitSetting, which is never null here. The duplex flag is taken from
			// ScanDetail when that metadata is present.
			if (workflow.SeparationSetting != null && workflow.SeparationSetting.Type != SeparationType.OFF) {
				var splitInfo = CalcRequiredDataInfo(workflow, workflow.SeparationSetting.PageNumberSplitSetting);
				pagesPerFile = splitInfo.Item1;
				shouldCountBlankPageAsPagesPerFile = splitInfo.Item2;
				if (pagesPerFile != null) {
					imageFormatConvertParamBuilder.SetPagesPerFile(pagesPerFile.Value);
				}
				imageFormatConvertParamBuilder.SetCountBlankPageForPagesPerFile(shouldCountBlankPageAsPagesPerFile);

				imageFormatConvertParamBuilder.SetSeparationSetting(workflow.SeparationSetting);
				if (workflow.Metadata.ContainsKey(MetadataKey.ScanDetail)) {
					var scanDetail = ScanDetail.DeserializeFromJson(workflow.Metadata.GetValue(MetadataKey.ScanDetail));
					imageFormatConvertParamBuilder.SetIsDuplex(scanDetail?.IsDuplex ?? false);
				}
			} else {
				// Without separation, an explicit OFF setting is still sent, so the later check of
				// the builder's separation type has a value to read.
				var defaultSeparationSetting = SeparationSetting.CreateBuilder()
													.SetType(SeparationType.OFF);
				imageFormatConvertParamBuilder.SetSeparationSetting(defaultSeparationSetting.Build());
			}
			// When the workflow has no scan parameters, the converter gets optimum document size
			// with the imprinter off.
			imageFormatConvertParamBuilder.SetScanParam(
				workflow.ScanParam != null ?
				workflow.ScanParam :
				ScanParam.CreateBuilder()
						.SetScanDocument(ScanDocument.CreateBuilder()
										.SetDocumentSize(DocumentSize.SIZE_OPTIMUM)
										.Build())
						.SetScanAdvancedSettings(ScanAdvancedOption.CreateBuilder().SetImprinter(false).Build())
						.Build());
			// For non-push jobs, settles sequential conversion and separation use from the file
			// type and the separation type set above. PDF with separation OFF is sequential
			// without separation; PDF with separation ON and any TIFF use separation; every other
			// type, such as TXT, uses neither.
			if (!isPushScanJob) {
				var existShouldConvertSettingFileTypeList = new HashSet<FileType>() {
					FileType.PDF,
					FileType.FullTextPdf,
					FileType.TIFF,
					FileType.MULTI_TIFF
				};
				var shouldUsingSeparationSetting = !existShouldConvertSettingFileTypeList.Contains(fileActionParam.FileSaveSetting.FileTypeOption);
				var shouldConvertPdfSequentially = (fileActionParam.FileSaveSetting.FileTypeOption == FileType.PDF || fileActionParam.FileSaveSetting.FileTypeOption == FileType.FullTextPdf) &&
				imageFormatConvertParamBuilder.SeparationSetting.Type == SeparationType.OFF;
				imageFormatConvertParamBuilder.SetShouldUsingSeparationSetting(!(shouldConvertPdfSequentially || shouldUsingSeparationSetting));
				imageFormatConvertParamBuilder.SetShouldConvertPdfSequentially(shouldConvertPdfSequentially);
			}
			return imageFormatConvertParamBuilder.Build();
		}

		/// <summary>
		/// In macro mode only the first macro block is kept and all other blocks are dropped. With
		/// a service it becomes a Custom block, expanded unless isMutliData is set; without a
		/// service it is copied unchanged. Otherwise date blocks are formatted from dateTime and
		/// number blocks also become the duplicate suffix. The page argument passed to the macro
		/// service is 1 for local saves and index otherwise.
		/// </summary>
		private static FileNameRule ExpandNameBlock(System.DateTime dateTime, FileNameRule fileNameRule, bool isMutliData, int index = 0,
			long scanTotalCountForMacro = 0, IMacroReplaceServiceWrapper macroReplaceService = null, bool isSaveFileToLocal = true)
		{
			var fileNameRuleBuilder = FileNameRule.CreateBuilder();

			if (fileNameRule.NameBlockList.Count(nb => nb.NamingType == NameBlock.Types.NamingTypeEnum.Macro) > 0) {
				foreach (var nameBlock in fileNameRule.NameBlockList.Where(nb => nb.NamingType == NameBlock.Types.NamingTypeEnum.Macro)) {
					if (macroReplaceService != null) {
						var tmpMacroName = isMutliData ? ConvertToBaseFileName(nameBlock.Body) : macroReplaceService.GetReplacedString(ConvertToBaseFileName(nameBlock.Body), index, scanTotalCountForMacro, isSaveFileToLocal ? 1 : index, dateTime);
						fileNameRuleBuilder.AddNameBlock(NameRuleUtility.CreateNameBlock(NameBlock.Types.NamingTypeEnum.Custom, tmpMacroName, nameBlock.PreSeparator, nameBlock.PostSeparator));
						break;
					}
					else {
						fileNameRuleBuilder.AddNameBlock(nameBlock);
						break;
					}
				}
			}
			else {
				foreach (var block in fileNameRule.NameBlockList) {
					switch (block.NamingType) {
						case NameBlock.Types.NamingTypeEnum.Date:
							// The block body is used as a .NET date format string, so a body of
							// "yyyyMMdd" yields text such as 20240131.
							fileNameRuleBuilder.AddNameBlock(NameRuleUtility.CreateNameBlock(NameBlock.Types.NamingTypeEnum.Custom, dateTime.ToString(block.Body), block.PreSeparator, block.PostSeparator));
							break;
						case NameBlock.Types.NamingTypeEnum.Number:
							fileNameRuleBuilder.SetNameDuplicateSuffix(block);
							fileNameRuleBuilder.AddNameBlock(block);
							break;
						default:
							fileNameRuleBuilder.AddNameBlock(block);
							break;
					};
				}
			}
			// Extension and invariant-date flag are carried over in both modes, since the builder
			// starts empty.
			fileNameRuleBuilder.SetExtension(fileNameRule.Extension);
			fileNameRuleBuilder.SetIncludesInvariantDateTime(fileNameRule.IncludesInvariantDateTime);
			return fileNameRuleBuilder.Build();
		}
		/// <summary>
		/// Runs one conversion and handles its outcome. It may skip empty input, records progress
		/// and output files from the callbacks, writes index files on the last data, and stores the
		/// file lists in workflow metadata. It returns true on handled success and throws on
		/// conversion failure.
		/// </summary>
		protected bool SaveImages(WorkflowData workflowData, ImageFormatConvertParam imageFormatConvertParam)
		{
			// Simplifies to "not sequential, or not the last chunk". The last sequential chunk
			// always reaches Convert so the open PDF can be finished. Empty or all-blank input is
			// skipped, except on last data when IndexUsedImageInfoList exists, so index files can
			// still be produced.
			if (!imageFormatConvertParam.ShouldConvertPdfSequentially || (imageFormatConvertParam.ShouldConvertPdfSequentially && !workflowData.LastData)) {
				//入力ファイルが無い、または空白ページのみである場合、保存しない
				if (imageFormatConvertParam.InputFilesCount == 0 || imageFormatConvertParam.InputFilesList.Count(e => !e.IsBlank) == 0) {
					if (!workflowData.LastData || !WorkflowMetadata.ContainsKey(MetadataKey.IndexUsedImageInfoList)) {
						LogOutput.LogWriteAsync(LogOutput.Event.NoFilesToSave, "No files to save in SaveImages()", LogOutput.TypeDebug, null, new object[] { workflowData, imageFormatConvertParam }).Wait();
						return true;
					}
				}
			}
			List<string> outputFiles = new List<string>();
			var lastJobProgress = new JobProgress();
			// The first call and the last-data flag let the converter open and close output that
			// spans several calls.
			var isFirstData = workflowData.SaveFileExecuteCount == 1;
			var result = this.imageConverter.Convert(imageFormatConvertParam, callbackResult => {
				// A callback with TotalPage 0 clears the matching page's ImagePath in
				// IndexUsedImageInfoList. The index counters later treat pages with an empty path
				// as deleted.
				if (callbackResult.TotalPage == 0) {
					if (WorkflowMetadata.ContainsKey(MetadataKey.IndexUsedImageInfoList)) {
						var imageInfoList = IndexUsedImageInfoList.DeserializeFromJson(WorkflowMetadata.GetValue(MetadataKey.IndexUsedImageInfoList)).ImageInfoList;
						imageInfoList.FirstOrDefault(i => i.ImagePath == callbackResult.FilePath).ImagePath = string.Empty;
						WorkflowMetadata.Update(MetadataKey.IndexUsedImageInfoList, IndexUsedImageInfoList.SerializeToJson(new IndexUsedImageInfoList(imageInfoList)));
					}
					return;
				}
				// Records each output file inside the output directory only once, even when
				// several callbacks report the same path.
				if (callbackResult.FilePath.StartsWith(imageFormatConvertParam.OutputDirectory) && !resultList.Any(r => r.FilePath == callbackResult.FilePath)) {
					resultList.Add(callbackResult);
				}
				JobProgress progress = new JobProgress() {
					TotalNum = callbackResult.TotalPage,
					CurrentNum = callbackResult.CurPage,
					ImageInfo = null
				};
				// Intermediate progress is reported at once. The final step is held back in
				// lastJobProgress until the conversion result is known.
				if (progress.CurrentNum != progress.TotalNum) {
					CallProgressCallback(progress);
				}
				else {
					lastJobProgress.TotalNum = callbackResult.TotalPage;
					lastJobProgress.CurrentNum = callbackResult.CurPage;
				}
			}, isFirstData, workflowData.LastData).Result;
			// Besides real success, a failed non-sequential conversion on last data with index
			// metadata is also treated as handled. In that case index files are written from what
			// was produced, and the final progress is not reported.
			if (result.ErrorInfo.ElravoCoreErrorCode == ElravoCoreErrorCode.Success || 
				(!imageFormatConvertParam.ShouldConvertPdfSequentially && workflowData.LastData && WorkflowMetadata.ContainsKey(MetadataKey.IndexUsedImageInfoList))) {
				// Any action other than SAVE_TO_LOCAL gets GUID subfolders for same-directory
				// index files and no "(n)" suffix for duplicate names.
				var isDescendingOrder = this.param.FileActionSetting.FileActionType == FileActionSetting.Types.FileActionType.SAVE_TO_LOCAL ? false : true;
				// Index files are written only on last data, only with IndexUsedImageInfoList
				// present, and never for the Overwrite action.
				if (workflowData.LastData && WorkflowMetadata.ContainsKey(MetadataKey.IndexUsedImageInfoList) && this.param.FileActionSetting.FileActionType != FileActionSetting.Types.FileActionType.Overwrite) {
					if (resultList.Count > 0 || result.FileList?.Count > 0) {
						var indexSetting = IndexSetting.DeserializeFromJson(WorkflowMetadata.GetValue(MetadataKey.IndexSetting));
						List<ImageInfo> imageInfoList = IndexUsedImageInfoList.DeserializeFromJson(WorkflowMetadata.GetValue(MetadataKey.IndexUsedImageInfoList)).ImageInfoList;
						// The converter's FileList is preferred over the callback results.
						// EVERY_WORKFLOW writes one index file in total; the other output types
						// write one per output file.
						var fileCount = result.FileList != null ? result.FileList.Count : resultList.Count;
						var forCount = indexSetting.OutputType == IndexFileSetting.Types.OutputSettingsType.EVERY_WORKFLOW ? 1 : fileCount;
						IIndexFileService iifs = RDI.Resolve<IIndexFileService>();
						IStringService ss = RDI.Resolve<IStringService>();
						IMacroReplaceServiceWrapper mrss = RDI.Resolve<IMacroReplaceServiceWrapper>();
						mrss.CreateService(indexSetting.ShouldUseEnglishCalendar);
						// This starting count is overwritten each iteration from the StartCount
						// metadata before it is used.
						long fileNameStartCount = RDI.Resolve<ICcCounterService>().GetCcCount();
						UserInfo userInfo = null;
						// User details are looked up only when a user name or computer name column
						// is requested, and GetIndexData reads them only for those columns.
						if (indexSetting.DataTypeList.Contains(IndexFileSetting.Types.IndexDataType.USERNAME) || indexSetting.DataTypeList.Contains(IndexFileSetting.Types.IndexDataType.COMPUTER_NAME)) {
							userInfo = RDI.Resolve<IExecutionEnvironmentInfo>().GetUserInfo();
						}
						var Paths = new List<String>();
						var usedFileNames = new List<String>();
						try {
							for (var o = 0; o < forCount; o++) {
								var path = result.FileList != null ? result.FileList[o] : resultList[o].FilePath;
								// TEXT and unknown types use .txt, CSV uses .csv, and XML uses
								// .xml.
								var extension = indexSetting.FileType == IndexFileSetting.Types.IndexFileType.TEXT ? ".txt" :
								(indexSetting.FileType == IndexFileSetting.Types.IndexFileType.CSV ? ".csv" :
								(indexSetting.FileType == IndexFileSetting.Types.IndexFileType.XML ? ".xml" :
								".txt"));
								// Converted outputs hold many pages per file, so page ranges come
								// from TotalPage. Outputs that are not converted, such as JPEG,
								// PNG or HTML, map one page to each file by position.
								var isConverted = imageFormatConvertParam.OutputFileType == FileType.PDF || imageFormatConvertParam.OutputFileType == FileType.FullTextPdf ||
								imageFormatConvertParam.OutputFileType == FileType.MULTI_TIFF || imageFormatConvertParam.OutputFileType == FileType.TIFF ||
								imageFormatConvertParam.OutputFileType == FileType.RTF ||imageFormatConvertParam.OutputFileType == FileType.TXT ||
								indexSetting.OutputType == IndexFileSetting.Types.OutputSettingsType.EVERY_WORKFLOW;
								// Pages firstIndex up to lastIndex, end excluded, feed this index
								// file. For converted files, TotalPage values of 3 and 7 give
								// ranges 0 to 3 and 3 to 7, which means TotalPage is read as a
								// running total.
								var firstIndex = 0;
								var lastIndex = 1;
								if (indexSetting.OutputType == IndexFileSetting.Types.OutputSettingsType.EVERY_WORKFLOW || (isConverted && forCount == 1)) {
									lastIndex = imageInfoList.Count;
								} else if (isConverted) {
									lastIndex = resultList[o].TotalPage;
									if (o > 0) {
										firstIndex = resultList[o - 1].TotalPage;
									}
								} else if (!isConverted) {
									firstIndex = o;
									lastIndex = o + 1;
								}
								// The first page in the range with a file supplies the metadata
								// for name macros; it stays null if every page in the range was
								// dropped.
								ImageInfoDetail indexImageInfoDetail = null;
								for (var n = firstIndex; n < lastIndex; n++) {
									if (!string.IsNullOrEmpty(imageInfoList[n].ImagePath)) {
										indexImageInfoDetail = imageInfoList[n].GetImageInfoDetail(); //各Index Data取得のためにImageInfo、ImageInfoDetail取得
										break;
									}
								}
								//使用した枚数を更新
								long.TryParse(WorkflowMetadata.GetValue(MetadataKey.StartCount), out fileNameStartCount);
								// A missing or non-numeric StartCount parses as 0, so the stored
								// value becomes 1.
								WorkflowMetadata.Update(MetadataKey.StartCount, (fileNameStartCount + 1).ToString());

								var fileName = string.Empty;
								// For one index per workflow, the counter moves ahead by the file
								// count and the page argument is 0. Per-file indexes pass file
								// number o+1 and page 1.
								if (indexSetting.OutputType == IndexFileSetting.Types.OutputSettingsType.EVERY_WORKFLOW) {
									fileNameStartCount += fileCount;
									fileName = mrss.GetReplacedString(ConvertToBaseFileName(indexSetting.FileName), 1, fileNameStartCount, 0, WorkflowMetadata.DateTime, MetadataSetting.ParseFrom(indexImageInfoDetail?.MetadataBytes ?? new Byte[0]));
								} else {
									fileName = mrss.GetReplacedString(ConvertToBaseFileName(indexSetting.FileName), o + 1, fileNameStartCount, 1, WorkflowMetadata.DateTime, MetadataSetting.ParseFrom(indexImageInfoDetail?.MetadataBytes ?? new Byte[0]));
								}
								// A name repeated within this loop gets "(o)" before the extension
								// for local saves after the first file. For example, the second
								// file named "scan" becomes "scan(1).csv". Clashes with files
								// already on disk are resolved below.
								var f = usedFileNames.Contains(fileName) ? fileName + (isDescendingOrder || o == 0 ? "" : string.Format("({0})", o)) + extension : fileName + extension;
								usedFileNames.Add(fileName);
								if (indexSetting.FolderPathType == IndexFileSetting.Types.FolderPathType.OTHER_DIRECTORY && !fileIO.DirectoryExists(indexSetting.FolderPath).Result) {
									_ = Task.Run(async () => await fileIO.CreateDirectory(indexSetting.FolderPath).ConfigureAwait(false)).Result;
								}
								// Path.Combine with an empty second part returns the folder
								// unchanged. Only non-local actions writing to the same directory
								// get a fresh GUID subfolder for each index file.
								var outPutdir = Path.Combine(indexSetting.FolderPathType == IndexFileSetting.Types.FolderPathType.OTHER_DIRECTORY ?
									indexSetting.FolderPath : imageFormatConvertParam.OutputDirectory,
									isDescendingOrder && indexSetting.FolderPathType == IndexFileSetting.Types.FolderPathType.SAME_DIRECTORY ? Guid.NewGuid().ToString() : string.Empty);
								var outputFilePath = Path.Combine(outPutdir, f);
								if (!fileIO.FileExists(outPutdir).Result) {
									_ = Task.Run(async () => await fileIO.CreateDirectory(outPutdir).ConfigureAwait(false)).Result;
								}
								// With ShouldOverwrite, only names written earlier in this loop
								// are avoided, so existing files on disk are replaced. Otherwise
								// numbers are tried until a free name is found. For example, if
								// idx.txt and idx(1).txt exist, idx(2).txt is used.
								var count = 1;
								while (indexSetting.ShouldOverwrite ? Paths.FirstOrDefault(x => Path.GetFileName(x).Equals(f)) != null : fileIO.FileExists(outputFilePath).Result) {
									f = string.Format("{0}({1}){2}", fileName, count, extension);
									outputFilePath = Path.Combine(outPutdir, f);
									count++;
								}
								// Create mode truncates any existing file. The stream is closed
								// when the StreamWriter or the XmlWriter (with CloseOutput) is
								// disposed.
								Stream fs = fileIO.GetFileStream(outputFilePath, FileOpenMode.Create, FileAccessMode.ReadWrite).Result;
								if (indexSetting.FileType == IndexFileSetting.Types.IndexFileType.TEXT || indexSetting.FileType == IndexFileSetting.Types.IndexFileType.CSV) {
									using (StreamWriter sw = new StreamWriter(fs)) {
										// TEXT separates values with a space and CSV with a comma.
										// Every value is followed by the separator, including the
										// last one in a row.
										var space = indexSetting.FileType == IndexFileSetting.Types.IndexFileType.TEXT ? " " : ",";
										if (indexSetting.ShouldAddIndexDataName) {
											var indexDataNameSb = new StringBuilder();
											foreach (var type in indexSetting.DataTypeList) {
												// Barcode, barcode type and zonal OCR each expand to
												// ten numbered columns, for example "Barcode 1," up
												// to "Barcode 10," in CSV.
												if (type == IndexFileSetting.Types.IndexDataType.BARCODE || type == IndexFileSetting.Types.IndexDataType.BARCODE_TYPE || type == IndexFileSetting.Types.IndexDataType.ZONALOCR) {
													var format = GetIndexDataName(type, ss) + " {0}{1}";
													for (int i = 1; i <= 10; i++) {
														indexDataNameSb.Append(string.Format(format, i, space));
													}
												} else {
													indexDataNameSb.Append(GetIndexDataName(type, ss) + space);
												}
											}
											sw.WriteLine(indexDataNameSb.ToString());
										}

										// Numbers the rows written to this file; GetIndexData
										// reports it as DOCUMENT_NUMBER.
										var pageNum = 1;
										for (int i = firstIndex; i < lastIndex; i++) {
											// For converted files, pages whose image was dropped
											// produce no row.
											if (isConverted && string.IsNullOrEmpty(imageInfoList[i].ImagePath)) {
												continue;
											}
											var index = i;
											// For files that are not converted, the o-th page that
											// still has a file is used, and its position in the
											// full list is looked up.
											if (!isConverted) {
												var singleImageInfo = imageInfoList.Where(info => !string.IsNullOrEmpty(info.ImagePath )).ToList()[o];
												index = imageInfoList.IndexOf(singleImageInfo);
											}
											ImageProperty imageProperty = null;
											// Image dimensions are read only when width, height or
											// resolution is requested, and GetIndexData
											// dereferences them only for those columns.
											if (indexSetting.DataTypeList.Contains(IndexFileSetting.Types.IndexDataType.IMAGE_WIDTH) || indexSetting.DataTypeList.Contains(IndexFileSetting.Types.IndexDataType.IMAGE_HEIGHT) || indexSetting.DataTypeList.Contains(IndexFileSetting.Types.IndexDataType.IMAGE_RESOLUTION)) {
												imageProperty = iifs.GetImageProperty(imageInfoList[index].ImagePath);
											}
											ImageInfoDetail imageInfoDetail = imageInfoList[index].GetImageInfoDetail();
											StringBuilder sb = new StringBuilder();
											var metaSetting = MetadataSetting.ParseFrom(imageInfoDetail.MetadataBytes);
											var barcodeAreaList = metaSetting.ScanBarcodeAreaList;
											var settingBarcodeAreaList = metaSetting.BarcodeAreaSettingList;
											var ZonalOcrAreaList = metaSetting.ZonalOcrAreaSettingList;
											foreach (var type in indexSetting.DataTypeList) {
												switch (type) {
													case IndexFileSetting.Types.IndexDataType.BARCODE:
														// With auto-discovery, only the first scanned
														// barcode fills column 1 and the other nine are "-".
														// Otherwise up to ten configured areas fill the
														// columns in order. Values appear only when
														// ShouldUseMetadata is set and the value is
														// non-empty.
														if (metaSetting.IsAutoDiscovery) {
															for (var j = 0; j < 10; j++) {
																var value = (j == 0 ? metadataValueEncryptService.Decrypt(barcodeAreaList.FirstOrDefault()?.Value) : String.Empty) ?? String.Empty;

																var outputValue = metaSetting.ShouldUseMetadata && !String.IsNullOrEmpty(value) ? value : "-";
																sb.Append(outputValue + space);
															}
														} else {
															for (var j = 0; j < 10; j++) {
																var value = j < settingBarcodeAreaList.Count ? metadataValueEncryptService.Decrypt(settingBarcodeAreaList[j].Value) : String.Empty;

																var outputValue = metaSetting.ShouldUseMetadata && !String.IsNullOrEmpty(value) ? value : "-";
																sb.Append(outputValue + space);
															}
														}
														break;
													case IndexFileSetting.Types.IndexDataType.BARCODE_TYPE:
														if (metaSetting.IsAutoDiscovery) {
															for (var j = 0; j < 10; j++) {
																var barcodeType = j == 0 ? (barcodeAreaList.FirstOrDefault()?.BarcodeType ?? MetadataBarcodeType.UNKNOWN_TYPE) : MetadataBarcodeType.UNKNOWN_TYPE;
																var value = Enum.GetName(typeof(MetadataBarcodeType), barcodeType);

																// The UNKNOWN_TYPE enum name, like an empty value,
																// is written as "-".
																var outputValue = metaSetting.ShouldUseMetadata && !String.IsNullOrEmpty(value) && value != "UNKNOWN_TYPE" ? value : "-";
																sb.Append(outputValue + space);
															}
														} else {
															for (var j = 0; j < 10; j++) {
																var barcodeType = j < settingBarcodeAreaList.Count ? settingBarcodeAreaList[j].BarcodeType : MetadataBarcodeType.UNKNOWN_TYPE;
																var value = Enum.GetName(typeof(MetadataBarcodeType), barcodeType);

																var outputValue = metaSetting.ShouldUseMetadata && !String.IsNullOrEmpty(value) && value != "UNKNOWN_TYPE" ? value : "-";
																sb.Append(outputValue + space);
															}
														}
														break;
													case IndexFileSetting.Types.IndexDataType.ZONALOCR:
														for (var j = 0; j < 10; j++) {
															// Zonal OCR values are written only when metadata
															// use is on and auto-discovery is off; every other
															// slot is "-".
															var value = metaSetting.ShouldUseMetadata && !metaSetting.IsAutoDiscovery && j < ZonalOcrAreaList.Count ? metadataValueEncryptService.Decrypt(ZonalOcrAreaList[j].Value) : "-";
															sb.Append(value + space);
														}
														break;
													default:
														var s = GetIndexData(type, indexSetting, imageInfoList, imageFormatConvertParam, userInfo, imageProperty, imageInfoDetail, isConverted, path, pageNum, firstIndex, lastIndex);
														sb.Append(s + space);
														break;
												}
											}
											sw.WriteLine(sb.ToString());
											// Only one data row is written after the optional
											// header.
											if (indexSetting.ShouldOnlyAddFirstPage) {
												break;
											}
											pageNum++;
										}
									}
								}
								else {
									// Writes Index/File/Page elements with one "index" child per
									// data type, named through an optional attribute. Disposing
									// the writer closes any open elements and, because of
									// CloseOutput, the file stream.
									var writerSettings = new XmlWriterSettings {
										Indent = true,
										CloseOutput = true,
									};
									using (var writer = XmlWriter.Create(fs, writerSettings)) {
										writer.WriteStartDocument();
										writer.WriteStartElement("Index");
										writer.WriteStartElement("File");

										var pageNum = 1;
										for (int i = firstIndex; i < lastIndex; i++) {
											if (isConverted && string.IsNullOrEmpty(imageInfoList[i].ImagePath)) {
												continue;
											}
											var index = i;
											if (!isConverted) {
												var singleImageInfo = imageInfoList.Where(info => !string.IsNullOrEmpty(info.ImagePath)).ToList()[o];
												index = imageInfoList.IndexOf(singleImageInfo);
											}
											ImageProperty imageProperty = null;
											if (indexSetting.DataTypeList.Contains(IndexFileSetting.Types.IndexDataType.IMAGE_WIDTH) || indexSetting.DataTypeList.Contains(IndexFileSetting.Types.IndexDataType.IMAGE_HEIGHT) || indexSetting.DataTypeList.Contains(IndexFileSetting.Types.IndexDataType.IMAGE_RESOLUTION)) {
												imageProperty = iifs.GetImageProperty(imageInfoList[index].ImagePath);
											}
											ImageInfoDetail imageInfoDetail = imageInfoList[index].GetImageInfoDetail();

											writer.WriteStartElement("Page");
											foreach (var type in indexSetting.DataTypeList) {
												writer.WriteStartElement("index");
												if (indexSetting.ShouldAddIndexDataName) {
													var indexDataName = GetIndexDataName(type, ss, true);
													writer.WriteStartAttribute("name");
													writer.WriteString(indexDataName);
													writer.WriteEndAttribute();
												}
												switch (type) {
													case IndexFileSetting.Types.IndexDataType.BARCODE:
														// Unlike the text path, XML always lists the
														// configured barcode areas, ignoring auto-discovery
														// and ShouldUseMetadata. Missing slots are "-".
														var barcodeAreaSettingList = MetadataSetting.ParseFrom(imageInfoDetail.MetadataBytes).BarcodeAreaSettingList;
														for (var j = 0; j < 10; j++) {
															var value = j < barcodeAreaSettingList.Count ? metadataValueEncryptService.Decrypt(barcodeAreaSettingList[j].Value) : "-";
															var tagName = String.Format("Barcode-{0}", j + 1);

															writer.WriteStartElement(tagName);
															writer.WriteString(value);
															writer.WriteEndElement();
														}
														break;
													case IndexFileSetting.Types.IndexDataType.BARCODE_TYPE:
														var barcodeAreaTypeSettingList = MetadataSetting.ParseFrom(imageInfoDetail.MetadataBytes).BarcodeAreaSettingList;
														for (var j = 0; j < 10; j++) {
															// XML writes the enum name, including UNKNOWN_TYPE,
															// for each configured area.
															var value = j < barcodeAreaTypeSettingList.Count ? Enum.GetName(typeof(MetadataBarcodeType), barcodeAreaTypeSettingList[j].BarcodeType) : "-";
															var tagName = String.Format("Barcodetype-{0}", j + 1);
															writer.WriteStartElement(tagName);
															writer.WriteString(value);
															writer.WriteEndElement();
														}
														break;
													case IndexFileSetting.Types.IndexDataType.ZONALOCR:
														var zonalOcrAreaList = MetadataSetting.ParseFrom(imageInfoDetail.MetadataBytes).ZonalOcrAreaSettingList;
														for (var j = 0; j < 10; j++) {
															var value = j < zonalOcrAreaList.Count ? metadataValueEncryptService.Decrypt(zonalOcrAreaList[j].Value) : "-";
															var tagName = String.Format("ZonalOCR-{0}", j + 1);
															writer.WriteStartElement(tagName);
															writer.WriteString(value);
															writer.WriteEndElement();
														}
														break;
													default:
														var str = GetIndexData(type, indexSetting, imageInfoList, imageFormatConvertParam, userInfo, imageProperty, imageInfoDetail, isConverted, path, pageNum, firstIndex, lastIndex);
														writer.WriteString(str);
														break;
												}
												writer.WriteEndElement();
											}
											writer.WriteEndElement();
											if (indexSetting.ShouldOnlyAddFirstPage) {
												break;
											}
											pageNum++;
										}
									}
								}
								// Only same-directory index files are kept. They alone feed the
								// overwrite name check and the IndexFileList metadata.
								if (indexSetting.FolderPathType == IndexFileSetting.Types.FolderPathType.SAME_DIRECTORY) {
									Paths.Add(outputFilePath);
								}
							}
						}
						catch (Exception ex) {
							// Any failure while writing index files is wrapped as
							// SaveFileCreateIndexFileFailed.
							throw new ElravoCoreException(ex, ElravoCoreErrorCode.SaveFileCreateIndexFileFailed);
						}
						outputFiles.AddRange(Paths);
					}
				}
				// Workflow metadata is updated once per non-sequential call, or on the last
				// sequential chunk. IndexFileList is written only when index files exist;
				// FilePathList only when the converter returned a file list.
				if (!imageFormatConvertParam.ShouldConvertPdfSequentially ||
					(imageFormatConvertParam.ShouldConvertPdfSequentially && workflowData.LastData)) {
					if (outputFiles.Count > 0) {
						if (workflowData.Metadata.ContainsKey(MetadataKey.IndexFileList)) {
							workflowData.Metadata.Update(MetadataKey.IndexFileList, FilePathList.SerializeToJson(new FilePathList(outputFiles)));
						}
						else {
							workflowData.Metadata.Add(MetadataKey.IndexFileList, FilePathList.SerializeToJson(new FilePathList(outputFiles)));
						}
					}
					if (result.FileList != null) {
						if (workflowData.Metadata.ContainsKey(MetadataKey.FilePathList)) {
							workflowData.Metadata.Update(MetadataKey.FilePathList, FilePathList.SerializeToJson(new FilePathList(result.FileList)));
						}
						else {
							workflowData.Metadata.Add(MetadataKey.FilePathList, FilePathList.SerializeToJson(new FilePathList(result.FileList)));
						}
					}
				}
				//final progressの調整
				if (result.ErrorInfo.ElravoCoreErrorCode == ElravoCoreErrorCode.Success ) {
					// Reached only on real success: the held-back final progress is reported with
					// the last output path as its ImageInfo.
					lastJobProgress.ImageInfo = result.FileList.LastOrDefault();
					CallProgressCallback(lastJobProgress);
				}
				return true;
			}
			else {
				// Unsupported MP and CC conversions map to PDF-version errors. With index settings
				// on a non-Overwrite action, a generic index failure is raised; otherwise the
				// converter's own exception is rethrown.
				if (result.ErrorInfo.ElravoCoreErrorCode == ElravoCoreErrorCode.UnsupportedConvertionTypeMP) {
					throw new ElravoCoreException(ElravoCoreErrorCode.SaveFilePDFVersionNotSupportedMP);
				}
				else if (result.ErrorInfo.ElravoCoreErrorCode == ElravoCoreErrorCode.UnsupportedConvertionTypeCC) {
					throw new ElravoCoreException(ElravoCoreErrorCode.SaveFilePDFVersionNotSupportedCC);
				}
				else {
					if (WorkflowMetadata.ContainsKey(MetadataKey.IndexSetting) && this.param.FileActionSetting.FileActionType != FileActionSetting.Types.FileActionType.Overwrite) {
						throw new ElravoCoreException(ElravoCoreErrorCode.SaveFileCreateIndexFilePastOperationFailed);
					}
					throw result.ErrorInfo.Exception;
				}
			}
		}

		/// <summary>
		/// Finds each '$' followed by a character other than '$' and removes the first space after
		/// it. A "$$" pair is skipped without change. For example, "$Date Report" becomes
		/// "$DateReport". If no space follows, the rest of the string is returned unchanged, and
		/// null input returns null.
		/// </summary>
		public static string ConvertToBaseFileName(string str)
		{
			var zenkaku_start = 0;
			while (zenkaku_start < str?.Length) {
				if (str[zenkaku_start] == '$') {
					if (++zenkaku_start < str.Length && str[zenkaku_start] != '$') {
						int roma_end = str.IndexOf(' ', zenkaku_start);
						if (roma_end < 0)
							return str;
						// 基本的に、半角英字は後ろにブランク（半角空白）が置かれれることになっているが、
						// 置かれていない場合もあるので置かれていない場合はそのまま通す
						str = str.Remove(roma_end, 1);
					}
				}
				zenkaku_start++;
			}
			return str;
		}

		/// <summary>
		/// The duplicate suffix is a Number block "#" wrapped in parentheses, giving names such as
		/// "name(1)".
		/// </summary>
		protected static FileNameRule SetNameDuplicateSuffix(FileNameRule fileNameRule)
		{
			var fileNameRuleBuilder = fileNameRule.ToBuilder();
			fileNameRuleBuilder.SetNameDuplicateSuffix(NameRuleUtility.CreateNameBlock(NameBlock.Types.NamingTypeEnum.Number, "#", "(", ")"));
			return fileNameRuleBuilder.Build();
		}

		/// <summary>
		/// Keeps every block except Number blocks, in their original order. ToBuilder keeps the
		/// extension and duplicate suffix.
		/// </summary>
		protected static FileNameRule RemoveNumberBlock(FileNameRule fileNameRule)
		{
			FileNameRule.Builder fileNameRuleBuilder = fileNameRule.ToBuilder();
			fileNameRuleBuilder.ClearNameBlock();
			foreach (var block in fileNameRule.NameBlockList.Where(nb => nb.NamingType != NameBlock.Types.NamingTypeEnum.Number)) {
				fileNameRuleBuilder.AddNameBlock(block);
			}

			return fileNameRuleBuilder.Build();
		}

		/// <summary>
		/// When no Number block exists, appends a "000" block with a "_" pre-separator at the end
		/// of the name.
		/// </summary>
		protected static FileNameRule AddNumberBlockIfNeeded(FileNameRule fileNameRule)
		{
			if (fileNameRule.NameBlockList.Any(nameBlock => nameBlock.NamingType == NameBlock.Types.NamingTypeEnum.Number)) {
				return fileNameRule;
			}

			var numberNameBlock = NameRuleUtility.CreateNameBlock(NameBlock.Types.NamingTypeEnum.Number, "000", "_", "");
			var newFileNameRuleBuilder = fileNameRule.ToBuilder().AddNameBlock(numberNameBlock);
			return newFileNameRuleBuilder.Build();
		}

		/// <summary>
		/// No post-processing is needed; it always reports success.
		/// </summary>
		protected override async Task<bool> DoPostExecute(WorkflowData workflowData)
		{
			return await Task.Run(() => {
				return true;
			});
		}

		/// <summary>
		/// Parameter parse failures are converted using this job's function code.
		/// </summary>
		protected override SaveFileToLocalJobParam DoDeserialize(ByteString protocolBuffersParam)
		{
			try {
				return PBDeserializeHelper.DeserializeToSaveFileToLocalJobParam(protocolBuffersParam);
			}
			catch (Exception ex) {
				throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode);
			}
		}

		/// <summary>
		/// Reports success without doing any work; running work stops through the token waited on
		/// in DoExecute.
		/// </summary>
		protected override bool DoCancel()
		{
			return true;
		}

		/// <summary>
		/// The table is rebuilt on each call. A type not listed, such as FullTextPdf or MULTI_TIFF,
		/// throws KeyNotFoundException.
		/// </summary>
		private static string GetExtension(FileType type) {
			var extensionList = new Dictionary<FileType, string>() {
				{ FileType.BMP, "bmp" },
				{ FileType.JPEG, "jpg" },
				{ FileType.GIF, "gif" },
				{ FileType.PDF, "pdf" },
				{ FileType.PNG, "png" },
				{ FileType.TIFF, "tif" },
				{ FileType.TXT, "txt" },
				{ FileType.RTF, "rtf" },
				{ FileType.HTML, "htm" }
			};
			return extensionList[type];
		}

		/// <summary>
		/// Column and attribute names are localised through the string service. Barcode, barcode
		/// type and zonal OCR use fixed English names in text and CSV, and localised names in XML.
		/// A type not listed throws KeyNotFoundException.
		/// </summary>
		private static string GetIndexDataName(IndexFileSetting.Types.IndexDataType type, IStringService stringService, Boolean isXmlName = false) {
			var indexDataNameList = new Dictionary<IndexFileSetting.Types.IndexDataType, string>() {
				{ IndexFileSetting.Types.IndexDataType.SCAN_FLOW_NAME, stringService.GetString("WFL_INDEX_DATA_WORKFLOW_NAME") },
				{ IndexFileSetting.Types.IndexDataType.DATETIME, stringService.GetString("WFL_INDEX_DATA_DATE_TIME") },
				{ IndexFileSetting.Types.IndexDataType.USERNAME, stringService.GetString("WFL_INDEX_DATA_USERNAME") },
				{ IndexFileSetting.Types.IndexDataType.COMPUTER_NAME, stringService.GetString("WFL_INDEX_DATA_PC_NAME") },
				{ IndexFileSetting.Types.IndexDataType.MODEL_NAME, stringService.GetString("WFL_INDEX_DATA_MACHINE_NAME") },
				{ IndexFileSetting.Types.IndexDataType.SCANNED_TOTAL_NUMBER, stringService.GetString("WFL_INDEX_DATA_TOTAL_SCANNED_PAGE") },
				{ IndexFileSetting.Types.IndexDataType.DOCUMENT_TOTAL_NUMBER, stringService.GetString("WFL_INDEX_DATA_TOTAL_DOCUMENT_PAGE") },
				{ IndexFileSetting.Types.IndexDataType.SCANNING_NUMBER, stringService.GetString("WFL_INDEX_DATA_SCANNING_PAGE_NUM") },
				{ IndexFileSetting.Types.IndexDataType.DOCUMENT_NUMBER, stringService.GetString("WFL_INDEX_DATA_DOCUMENT_PAGE_NUM") },
				{ IndexFileSetting.Types.IndexDataType.FILE_NAME, stringService.GetString("WFL_INDEX_DATA_FILE_NAME") },
				{ IndexFileSetting.Types.IndexDataType.FILE_PATH, stringService.GetString("WFL_INDEX_DATA_FILE_PATH") },
				{ IndexFileSetting.Types.IndexDataType.DELETION_PAGE_NUMBER, stringService.GetString("WFL_INDEX_DATA_DELETED_PAGE_NUM") },
				{ IndexFileSetting.Types.IndexDataType.IMAGE_WIDTH, stringService.GetString("WFL_INDEX_DATA_IMAGE_WIDTH") },
				{ IndexFileSetting.Types.IndexDataType.IMAGE_HEIGHT, stringService.GetString("WFL_INDEX_DATA_IMAGE_HEIGHT") },
				{ IndexFileSetting.Types.IndexDataType.IMAGE_RESOLUTION, stringService.GetString("WFL_INDEX_DATA_IMAGE_DPI") },
				{ IndexFileSetting.Types.IndexDataType.IMAGE_BIT_NUMBER, stringService.GetString("WFL_INDEX_DATA_IMAGE_BIT_NUM") },
				{ IndexFileSetting.Types.IndexDataType.BARCODE, isXmlName ? stringService.GetString("WFL_INDEX_DATA_BARCODE") : "Barcode" },
				{ IndexFileSetting.Types.IndexDataType.BARCODE_TYPE, isXmlName ? stringService.GetString("WFL_INDEX_DATA_BARCODE_TYPE") : "Barcode type" },
				{ IndexFileSetting.Types.IndexDataType.ZONALOCR, isXmlName ? stringService.GetString("WFL_INDEX_DATA_ZONALOCR") : "Zonal OCR" },
				{ IndexFileSetting.Types.IndexDataType.STRING1, stringService.GetString("WFL_INDEX_DATA_STRING1") },
				{ IndexFileSetting.Types.IndexDataType.STRING2, stringService.GetString("WFL_INDEX_DATA_STRING2") },
			};
			return indexDataNameList[type];
		}
		/// <summary>
		/// Produces one index value for a page. DOCUMENT_TOTAL_NUMBER and DELETION_PAGE_NUMBER
		/// count pages with and without a file, across the whole workflow or within this file's
		/// range. For example, a range 3 to 7 with one dropped page gives 3 and 1; single-page
		/// files give 1 and 0. Types handled elsewhere or unknown return an empty string.
		/// </summary>
		private String GetIndexData(
			IndexFileSetting.Types.IndexDataType dataType, IndexSetting indexSetting, List<ImageInfo> imageInfoList,
			ImageFormatConvertParam imageFormatConvertParam, UserInfo userInfo, ImageProperty imageProperty, ImageInfoDetail imageInfoDetail, Boolean isMutliData, String path,
			int docuPage, int firstIndex, int lastIndex) {
			switch (dataType) {
				case IndexFileSetting.Types.IndexDataType.SCAN_FLOW_NAME:
					return WorkflowMetadata.GetValue(MetadataKey.WorkFlowName);
				case IndexFileSetting.Types.IndexDataType.DATETIME:
					// Uses the time of writing rather than scan time; the '/' separators follow
					// the current culture's date separator.
					return DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
				case IndexFileSetting.Types.IndexDataType.USERNAME:
					return userInfo.UserName;
				case IndexFileSetting.Types.IndexDataType.COMPUTER_NAME:
					return userInfo.MachineName;
				case IndexFileSetting.Types.IndexDataType.MODEL_NAME:
					return imageInfoDetail.ScannedDeviceName;
				case IndexFileSetting.Types.IndexDataType.SCANNED_TOTAL_NUMBER:
					return imageInfoList.Count.ToString();
				case IndexFileSetting.Types.IndexDataType.DOCUMENT_TOTAL_NUMBER:
					return (indexSetting.OutputType == IndexFileSetting.Types.OutputSettingsType.EVERY_WORKFLOW ? imageInfoList.Count(f => !String.IsNullOrEmpty(f.ImagePath)) :
					(isMutliData ? imageInfoList.Skip(firstIndex).Take(lastIndex - firstIndex).Count(f => !String.IsNullOrEmpty(f.ImagePath)) : 1)).ToString();
				case IndexFileSetting.Types.IndexDataType.SCANNING_NUMBER:
					return imageInfoDetail.DocumentIndex.ToString();
				case IndexFileSetting.Types.IndexDataType.DOCUMENT_NUMBER:
					return docuPage.ToString();
				case IndexFileSetting.Types.IndexDataType.FILE_NAME:
					return Path.GetFileName(path);
				case IndexFileSetting.Types.IndexDataType.FILE_PATH:
					// Returns the output directory only; FILE_NAME supplies the file part.
					return imageFormatConvertParam.OutputDirectory;
				case IndexFileSetting.Types.IndexDataType.DELETION_PAGE_NUMBER:
					return (indexSetting.OutputType == IndexFileSetting.Types.OutputSettingsType.EVERY_WORKFLOW ? imageInfoList.Count(f => String.IsNullOrEmpty(f.ImagePath)) :
					(isMutliData ? imageInfoList.Skip(firstIndex).Take(lastIndex - firstIndex).Count(f => String.IsNullOrEmpty(f.ImagePath)) : 0)).ToString();
				case IndexFileSetting.Types.IndexDataType.IMAGE_WIDTH:
					return imageProperty.Width.ToString();
				case IndexFileSetting.Types.IndexDataType.IMAGE_HEIGHT:
					return imageProperty.Height.ToString();
				case IndexFileSetting.Types.IndexDataType.IMAGE_RESOLUTION:
					return imageProperty.DPI.ToString();
				case IndexFileSetting.Types.IndexDataType.IMAGE_BIT_NUMBER:
					return imageInfoDetail.ColorDepth.ToString();
				case IndexFileSetting.Types.IndexDataType.STRING1:
					return indexSetting.String1;
				case IndexFileSetting.Types.IndexDataType.STRING2:
					return indexSetting.String2;
				default:
					return String.Empty;
			}
		}
	}
}
