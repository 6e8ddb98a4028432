/*
 * Runs an image format conversion request. It checks that the output folder is writable, that
 * input is present, that the output type is supported and that at least one input is a readable
 * image, then hands off to a token-taking Convert overload. Afterwards it checks that the result
 * files exist and are non-empty. Cancel and Convert share the cancellationTokenSource field:
 * Cancel triggers it, and Convert replaces it after a cancelled run. Helpers drop unreadable
 * inputs, render inputs into temporary single-page TIFF or JPEG files, and lazily group pages into
 * batches that a supplied function turns into multi-page files.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Elravo.Libraries.Common.Converter;
using Elravo.Common.Error;
using Elravo.Common.Log;
using System.Net.Http;
using Elravo.Common.Descriptor.element;
using Elravo.Common.Descriptor.Converter;
using System.IO;
using Elravo.Common.Descriptor.Element;
using System.Threading.Tasks;
using System.Linq;
using Elravo.Common.Util;
using Elravo.Common.DI;
using Elravo.Common.ExecutionEnvironment;

namespace Elravo.Libraries.Converter
{
	public partial class ImageConverter : Elravo.Common.Base.ErrorBase, IImageConverter
	{
		/// <summary>
		/// Exceptions raised inside the try never escape. Cancellation becomes ErrorCode Cancel and
		/// anything else is converted with FunctionCode. Either way the caught result carries the
		/// error and SetLastErrorInfo records it. With ShouldConvertPdfSequentially, several calls
		/// feed one job, and isLastData marks the final call.
		/// </summary>
		public async Task<ImageConvertResult> Convert(ImageFormatConvertParam param, Action<ImageConvertCallbackResult> callback , bool isFirstSaveFileExecutor = false , bool isLastData = false)
		{
			ImageConvertResult result;
			try
			{
				await LogOutput.LogWriteAsync(LogOutput.Event.ProcessStart, "Convert", LogOutput.TypeMethodTrace, null, LogOutput.oc(param, callback)).ConfigureAwait(false);

				// Capability is loaded lazily on the first call and reused afterwards; the
				// output-type check below depends on it.
				if (capability == null)
				{
					await GetCapability();
				}

				// The writability check only happens when an IFileIO is registered; without one
				// the call is logged and conversion proceeds unchecked.
				if (RDI.IsRegistered<IFileIO>())
				{
					if (!await RDI.Resolve<IFileIO>().FolderWriteablity(param.OutputDirectory))
					{
						throw new ElravoCoreException(ElravoCoreErrorCode.ParamError);
					}
				}
				else
				{
					await LogOutput.LogWriteAsync(LogOutput.Event.ProcessExit , "IFileIO is not registerd, can not confirm folder", LogOutput.TypeDebug , null , LogOutput.oc(param)).ConfigureAwait(false);
				}
				
				if (param.InputFilesList.Count == 0)
				{
					// An empty list is rejected, except in sequential mode on the isLastData call.
					// A final call carrying no files may only close the job.
					if (!param.ShouldConvertPdfSequentially || param.ShouldConvertPdfSequentially && !isLastData)
					{
						SetLastErrorInfo(ElravoCoreErrorCode.ParamError);
						await LogOutput.LogWriteAsync(LogOutput.Event.Error, "No valid input files", LogOutput.TypeCritical, GetLastErrorInfo()).ConfigureAwait(false);
						throw new ElravoCoreException(GetLastErrorInfo().ElravoCoreErrorCode);
					}
				}
				// A cancellation that arrived before this point surfaces here as
				// OperationCanceledException and is handled by the first catch.
				cancellationTokenSource.Token.ThrowIfCancellationRequested();

				if (capability.supportedFileTypes.IsSupportedOutput(param.OutputFileType))
				{
					// This is counted on the original param, before it is replaced by the filtered
					// copy. Example: 4 inputs with 1 blank give 3; if all 3 non-blank files are
					// unreadable, 3 == 3 and the request fails as UnsupportedFormat.
					var srcImageFilesCountExceptBlankPage = param.InputFilesList.Where(s => !s.IsBlank).Count();
					(param ,var countOfInvalidImageFiles) = await ConfirmImageFormatConverterParam(param).ConfigureAwait(false);
					if (countOfInvalidImageFiles == srcImageFilesCountExceptBlankPage)
					{
						if (!param.ShouldConvertPdfSequentially || param.ShouldConvertPdfSequentially && !isLastData)
						{
							SetLastErrorInfo(ElravoCoreErrorCode.UnsupportedFormat);
							await LogOutput.LogWriteAsync(LogOutput.Event.Error, "Unsuppored files are passed", LogOutput.TypeCritical, GetLastErrorInfo()).ConfigureAwait(false);
							throw new ElravoCoreException(GetLastErrorInfo().ElravoCoreErrorCode);
						}
					}

					await EnableOCR().ConfigureAwait(false);

					// A non-success result is rethrown so that it passes through the general catch
					// below. That catch builds a fresh ImageConvertResult, so any FileList from
					// the failed call is not returned.
					result = await Convert(param, callback, cancellationTokenSource.Token , isFirstSaveFileExecutor , isLastData).ConfigureAwait(false);
					if (result.ErrorInfo.ElravoCoreErrorCode != ElravoCoreErrorCode.Success)
					{
						SetLastErrorInfo(result.ErrorInfo.ElravoCoreErrorCode);
						await LogOutput.LogWriteAsync(LogOutput.Event.Error, "Convert failed", LogOutput.TypeCritical, GetLastErrorInfo()).ConfigureAwait(false);
						throw new ElravoCoreException(result.ErrorInfo.ToString(), result.ErrorInfo.ElravoCoreErrorCode);

					}
				}
				else
				{
					SetLastErrorInfo(ElravoCoreErrorCode.UnsupportedFormat);
					await LogOutput.LogWriteAsync(LogOutput.Event.Error, "Unsupported file type is specified", LogOutput.TypeCritical, GetLastErrorInfo()).ConfigureAwait(false);
					throw new ElravoCoreException(GetLastErrorInfo().ElravoCoreErrorCode);
				}
			}
			catch (OperationCanceledException ex)
			{
				// The cancelled source is disposed and replaced so the next Convert call does not
				// start with an already-cancelled token.
				result = new ImageConvertResult();
				result.ErrorInfo = new ElravoErrorInfo(new ElravoCoreException(ex, ElravoCoreErrorCode.Cancel));
				SetLastErrorInfo(ElravoCoreErrorCode.Cancel);
				cancellationTokenSource.Dispose();
				cancellationTokenSource = null;
				cancellationTokenSource = new CancellationTokenSource();
			}
			catch (Exception ex)
			{
				result = new ImageConvertResult();
				var errInfo = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode));
				result.ErrorInfo = errInfo;
				SetLastErrorInfo(errInfo);
			}

			await LogOutput.LogWriteAsync(LogOutput.Event.ProcessExit, "Convert", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(result)).ConfigureAwait(false);
			// The file check runs only for a non-sequential job or the last sequential call. A
			// reported success whose files are missing or empty is turned into
			// ConvertedFileInvalid.
			if (!param.ShouldConvertPdfSequentially || param.ShouldConvertPdfSequentially & isLastData)
			{
				if (result.ErrorInfo.ElravoCoreErrorCode == ElravoCoreErrorCode.Success && !CheckFileCorrectness(result.FileList))
				{
					result.ErrorInfo = new(ElravoCoreErrorCode.ConvertedFileInvalid);
				}
			}
			return result;
		}
		/// <summary>
		/// すべての結果ファイルが存在し、さらに１ファイル以上のファイルサイズが１バイト以上かチェックする。
		/// </summary>
		private bool CheckFileCorrectness(List<string> resultFileList)
		{
			// This stops at the first bad entry. A zero-length file is deleted before returning
			// false, so later entries are never inspected. An empty list yields true, and any
			// exception, such as a null entry or list, yields false.
			try
			{
				foreach (var item in resultFileList)
				{
					var file = new FileInfo(item);
					if (!file.Exists)
						return false;

					if (file.Length == 0)
					{
						File.Delete(item);
						return false;
					}
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// This returns a copy of param holding only inputs that IsValidImageFileAsync accepts,
		/// using the file info it returns, plus the number rejected. Callers deconstruct the tuple
		/// into the new param and that count.
		/// </summary>
		internal async Task<Tuple<ImageFormatConvertParam, int>> ConfirmImageFormatConverterParam(ImageFormatConvertParam param)
		{
			await LogOutput.LogWriteAsync(LogOutput.Event.ProcessStart, "RemoveUnsupportedFormatFile", LogOutput.TypeMethodTrace, null, LogOutput.oc(param)).ConfigureAwait(false);
			var paramForValidImagesBuilder = param.ToBuilder();
			paramForValidImagesBuilder.InputFilesList.Clear();
			// For PDF output the high-compression flag is cleared here, and the loop below only
			// ever clears it. PDF requests therefore always leave this method with it off.
			if (param.OutputFileType == FileType.PDF)
			{
				_ = paramForValidImagesBuilder.SetUseHighCompressionModeForPdf(false);
			}
			var countOfInvalidImageFiles = 0;
			foreach (var file in param.InputFilesList)
			{
				var format = await IsValidImageFileAsync(file).ConfigureAwait(false);
				if (format.Item1)
				{
					_ = paramForValidImagesBuilder.AddInputFiles(format.Item2);
					// Blank pages are not checked. One non-blank page whose resolution fails
					// IsCheckHighCompModeAvailable turns the mode off for the whole request.
					if (paramForValidImagesBuilder.UseHighCompressionModeForPdf && !format.Item2.IsBlank)
					{
							if (!IsCheckHighCompModeAvailable(format.Item2.HorizontalResolution, format.Item2.VerticalResolution))
							{
								_ = paramForValidImagesBuilder.SetUseHighCompressionModeForPdf(false);
							}
					}
				}
				else
				{
					countOfInvalidImageFiles++;
				}
			}

			await LogOutput.LogWriteAsync(LogOutput.Event.ProcessExit, "RemoveUnSupportedFormatFile", LogOutput.TypeMethodTrace, null, LogOutput.oc(countOfInvalidImageFiles, paramForValidImagesBuilder)).ConfigureAwait(false);
			return Tuple.Create(paramForValidImagesBuilder.Build(), countOfInvalidImageFiles);
		}

		/// <summary>
		/// This blocks on its log writes. It cancels the shared source whose token Convert passes
		/// to the conversion, and the running Convert then recreates the source. If the field is
		/// null, nothing is cancelled.
		/// </summary>
		public void Cancel()
		{
			LogOutput.LogWriteAsync(LogOutput.Event.ProcessStart, "Cancel", LogOutput.TypeMethodTrace, null, null).Wait();
			if (cancellationTokenSource != null)
			{
				cancellationTokenSource.Cancel();
				SetLastErrorInfo(ElravoCoreErrorCode.Cancel);
			}
			LogOutput.LogWriteAsync(LogOutput.Event.ProcessExit, "Cancel", LogOutput.TypeMethodTrace, null, null).Wait();
		}

		public void DoPostAction()
		{
			DoPostActionForPDFConvert();
		}

		/// <summary>
		/// Each input is converted alone into its own TIFF inside a new GUID-named temp folder. The
		/// folder path is returned with the list so the caller can find and remove the files. A
		/// colorDepth of 1 selects Binary compression; any other value writes uncompressed TIFF.
		/// </summary>
		public async Task<Tuple<List<InputFileInfo>, string>> ConvertToValidSingleTiffFiles(ImageFormatConvertParam param, CancellationToken token, Action<ImageConvertCallbackResult> callback = null , uint colorDepth = 24 )
		{
			var TiffFileList = new List<InputFileInfo>();
			var TiffTemppath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

			var outputFileNameRule = param.OutputFileNameRule.ToBuilder().ClearExtension().SetExtension("tiff");
			var convertToTiffParamBuilder = param
				.ToBuilder().SetOutputFileType(FileType.TIFF).SetOutputDirectory(TiffTemppath).SetOutputFileNameRule(outputFileNameRule.Build());
			if (colorDepth == 1)
			{

				convertToTiffParamBuilder.SetCompressionLevel(100);
				convertToTiffParamBuilder.SetTiffCompressionType(TiffCompressionType.Binary);
			}
			else
			{
				convertToTiffParamBuilder.SetCompressionLevel(100);
				convertToTiffParamBuilder.SetTiffCompressionType(TiffCompressionType.TIFF_COMPRESSION_NONE);
			}
			foreach (var item in param.InputFilesList)
			{
				convertToTiffParamBuilder.ClearInputFiles();
				convertToTiffParamBuilder.AddInputFiles(item);
				// This runs on every pass; creating an existing directory is a no-op.
				_ = Directory.CreateDirectory(TiffTemppath);

				// The callback throws when the token is cancelled, aborting the conversion from
				// inside its progress reporting.
				var multiTiffResult = await ConvertToMultipageTiffImage(convertToTiffParamBuilder.Build(), (cr) =>
				{
					callback?.Invoke(new ImageConvertCallbackResult { FilePath = cr.FilePath, CurPage = cr.CurPage, TotalPage = cr.TotalPage });
					token.ThrowIfCancellationRequested();
				}, token)
					.ConfigureAwait(false);
				if (multiTiffResult.FileList.Count != 0)
				{
					var filepath = multiTiffResult.FileList.First();
					var inputFile = InputFileInfo.CreateBuilder().SetFilePath(filepath).SetIsBlank(false).SetColorDepth(colorDepth);
					TiffFileList.Add(inputFile.Build());
				}
				else
				{
					// An input that produced no file still gets a blank entry with an empty path,
					// so the list keeps one entry per input in input order.
					var inputFile = InputFileInfo.CreateBuilder().SetFilePath(string.Empty).SetIsBlank(true).SetColorDepth(colorDepth);
					TiffFileList.Add(inputFile.Build());
				}

				// This is checked after the entry is added, and the stored exception is rethrown
				// directly to the caller.
				if (multiTiffResult.ErrorInfo.ElravoCoreErrorCode != ElravoCoreErrorCode.Success)
				{
					throw multiTiffResult.ErrorInfo.Exception;
				}
			}

			return Tuple.Create(TiffFileList, TiffTemppath);

		}
		/// <summary>
		/// This returns 1 whatever the list contains.
		/// </summary>
		private int CheckImageColorDepth (IList<InputFileInfo> inputFilesList) {
			return 1;
		}
		private async Task<Tuple<List<InputFileInfo>, string>> ConvertToValidJpegFiles(ImageFormatConvertParam param, CancellationToken token, Action<ImageConvertCallbackResult> callback = null)
		{
			var JpegTemppath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			// PDF output whose inputs mix color depths is handed to a separate JPEG path that uses
			// the same temp folder.
			if (param.OutputFileType == FileType.PDF && HasMixedColorDepth(param.InputFilesList.ToList()))
			{
				return ConvertToJpegImagesForBrImgPDF(param, token, callback, JpegTemppath);
			}
			var JpegFileList = new List<InputFileInfo>();
			var outputFileNameRule = param.OutputFileNameRule.ToBuilder().ClearExtension().SetExtension("jpg");
			var convertToJpegParamBuilder = param.ToBuilder().SetOutputFileType(FileType.JPEG).SetOutputDirectory(JpegTemppath).SetOutputFileNameRule(outputFileNameRule.Build());
			// Compression level 0 is used when the request is in high-compression PDF mode or
			// targets TIFF; otherwise the caller's level is kept.
			if (param.UseHighCompressionModeForPdf)
			{
				convertToJpegParamBuilder.SetCompressionLevel(0);
			}

			if (param.OutputFileType == FileType.TIFF)
			{
				convertToJpegParamBuilder.SetCompressionLevel(0);
			}

			_ = Directory.CreateDirectory(JpegTemppath);
			// The list is filled from the progress callback, so entries follow callback order.
			// With ignoreBlank false, blank pages are reported and keep their IsBlank flag.
			var jpegConvertResult = await ConvertToSingleCommonImages(convertToJpegParamBuilder.Build(), (cr) =>
			{
				callback?.Invoke(new ImageConvertCallbackResult { FilePath = cr.FilePath, CurPage = cr.CurPage, TotalPage = cr.TotalPage });
				token.ThrowIfCancellationRequested();
				var inputfile = InputFileInfo.CreateBuilder().SetFilePath(cr.FilePath).SetIsBlank(cr.inputFileInfo.IsBlank).SetFilePath(cr.FilePath);

				JpegFileList.Add(inputfile.Build());
			}, token, ignoreBlank: false).ConfigureAwait(false);
			if (jpegConvertResult.ErrorInfo.ElravoCoreErrorCode != ElravoCoreErrorCode.Success)
			{

				throw jpegConvertResult.ErrorInfo.Exception;
			}

			return Tuple.Create(JpegFileList, JpegTemppath);

		}

		/// <summary>
		/// This is an iterator, so nothing runs, not even the start log, until the result is
		/// enumerated. Each yielded path is one multi-page file produced by convertFunc for a batch
		/// of pages.
		/// </summary>
		internal IEnumerable<string> ConvertImageStreamFileListToMultiPageFormatFileByFileSaveSplit(IEnumerable<InputFileInfo> srcInputFiles, ImageFormatConvertParam param, CancellationToken token, Func<ImageFormatConvertParam, Tuple<ElravoCoreErrorCode, string>> convertFunc, Action<ImageConvertCallbackResult> callback = null)
		{
			LogOutput.LogWriteAsync(LogOutput.Event.ProcessStart, string.Empty, LogOutput.TypeMethodTrace, null, LogOutput.oc(srcInputFiles, param, token, convertFunc)).Wait();
			var tmpTempDirectory = GetFirstValidImageFilePath(param);
			if (param.OutputFileNameRule.NameBlockCount == 0)
			{
				_ = NameRuleUtility.CreateFileNameRule(NameRuleUtility.CreateTypicalNameBlockList(null, Path.GetFileNameWithoutExtension(tmpTempDirectory), null), param.OutputFileType != FileType.PDF ? GetExtension(param.OutputFileType) : GetExtension(FileType.JPEG));
			}
			var processedFilesCountExceptBlankImage = 0;
			var convertedTotalPagesCount = 0;
			var processedPageWithBlankCount = 0;

			ImageSourceContainer container = null;

			foreach (var file in srcInputFiles)
			{
				if (processedFilesCountExceptBlankImage == 0)
				{
					container = new ImageSourceContainer();
				}
				token.ThrowIfCancellationRequested();
				// Blank pages never enter a batch. They count toward PagesPerFile only when
				// CountBlankPageForPagesPerFile is set.
				if (!file.IsBlank)
				{
					container.intputFiles.Add(file);
					processedFilesCountExceptBlankImage++;
					convertedTotalPagesCount++;
				}
				else if (param.CountBlankPageForPagesPerFile)
				{
					processedFilesCountExceptBlankImage++;
					convertedTotalPagesCount++;
				}
				processedPageWithBlankCount++;
				token.ThrowIfCancellationRequested();
				// Example with PagesPerFile 2 and inputs A, blank, B, C. Counting blanks gives
				// batches [A] and [B,C]; not counting them gives [A,B] and [C], because the last
				// input always flushes.
				if (processedFilesCountExceptBlankImage >= param.PagesPerFile || processedPageWithBlankCount == srcInputFiles.Count())
				{
					// A batch made only of blank pages produces no output file and no callback.
					if (container.intputFiles.Count != 0)
					{
						var batch_param = param.ToBuilder();
						_ = batch_param.ClearInputFiles();
						_ = batch_param.AddRangeInputFiles(container.intputFiles);
						token.ThrowIfCancellationRequested();
						(var errorCode , var convertedFilePath) = convertFunc.Invoke(batch_param.Build());

						var result = new { errorCode, convertedFilePath };
						if (result.errorCode == ElravoCoreErrorCode.Success)
						{
							// CurPage is the page count of this batch; TotalPage is the running
							// total across all batches so far.
							callback?.Invoke(new ImageConvertCallbackResult { CurPage = processedFilesCountExceptBlankImage, FilePath = result.convertedFilePath, TotalPage = convertedTotalPagesCount });
							yield return result.convertedFilePath;
						}
						else
						{
							// A failing batch stops enumeration with this exception; files already
							// yielded remain on disk.
							throw new ElravoCoreException(result.errorCode);
						}
					}
					processedFilesCountExceptBlankImage = 0;
				}
			}
			LogOutput.LogWriteAsync(LogOutput.Event.ProcessExit, "End of all files", LogOutput.TypeMethodTrace, null, LogOutput.oc(srcInputFiles)).Wait();
		}

		internal IEnumerable<string> ConvertImageStreamFileListToMultiPageFormatFile(IEnumerable<InputFileInfo> srcInputFiles, ImageFormatConvertParam param, CancellationToken token, Func<ImageFormatConvertParam, Tuple<ElravoCoreErrorCode, string>> convertFunc, Action<ImageConvertCallbackResult> callback = null)
		{
			// ShouldUsingSeparationSetting chooses between separation-setting grouping and the
			// PagesPerFile batching above; both receive the same arguments.
			if(param.ShouldUsingSeparationSetting)
			{
				return ConvertImageStreamFileListToMultiPageFormatFileBySeparationSetting(srcInputFiles, param, token, convertFunc, callback);
			}
			else
			{
				return ConvertImageStreamFileListToMultiPageFormatFileByFileSaveSplit(srcInputFiles, param, token, convertFunc, callback);
			}
		}
	}

}
