/*
 * Converts one image with the CSDK OCR engine into a PDF, compact PDF, text, RTF or HTML file. It
 * picks the output name, fills a SettingCollection for the format and image options, then runs
 * converter.ConvertByCSDKProc. When PDF output is split by PagesPerFile, the engine writes
 * numbered part files. Each part is checked, renamed by the file-name rule, reported through the
 * callback and added to result.FileList. Otherwise the single output file is checked, with one
 * retry at file output level for RTF. Any failure cleans up the engine and marks the converter
 * unavailable, and the temporary OPD and RTF files are deleted in the finally block.
 */
using Kofax.OmniPageCSDK.ArgTypes;
using Kofax.OmniPageCSDK.Objects;
using Elravo.Common.Base;
using Elravo.Common.Descriptor;
using Elravo.Common.Descriptor.Converter;
using Elravo.Common.Descriptor.element;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Common.Util;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Common.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.Libraries.Converter
{
	/// <summary>
	/// 画像ファイルの各形式変換ライブラリ
	/// </summary>
	/// <remarks>Implemetnts the IImageConverter interface</remarks>
	public partial class ImageConverter : ErrorBase, IImageConverter
	{
		/// <summary>
		/// param is reassigned locally through its builder as files are saved, so the caller's
		/// param does not see the added saved-file entries; only result and the callback carry the
		/// outputs back.
		/// </summary>
		async Task InternalConvertToOCRedFileByCSDK(ImageFormatConvertParam param, DateTime dateTime, string fileBody, string tempOPDfile,
			ImageConvertResult result, Action<ImageConvertCallbackResult> callback,
			ImageConverter converter, CancellationToken token)
		{
			int totalPages = 0;

			string outputFile = null;

			SettingCollection settings = null;
			FileNameRule outputFileNameRule = null;

			List<string> tempRtfFileList = new List<string>();

			try
			{
				// 出力ファイル名の決定
				{
					// With no name blocks, a rule is built from fileBody alone; PDF_COMPACT takes
					// the plain PDF extension because its output is still a PDF file.
					if (param.OutputFileNameRule.NameBlockCount == 0)
					{
						outputFileNameRule = NameRuleUtility.CreateFileNameRule( // 拡張子を対象ファイルから決める
							NameRuleUtility.CreateTypicalNameBlockList(null, fileBody, null),
							(param.OutputFileType != FileType.PDF_COMPACT) ? GetExtension(param.OutputFileType) : GetExtension(FileType.PDF),
							null);
					}
					else
					{
						outputFileNameRule = param.OutputFileNameRule;
					}

					// Index 0 names the first or only file, and the saved list gathered so far is
					// passed to the name generator.
					outputFile = Path.Combine(param.OutputDirectory,
						FileNameUtility.CreateFileName(outputFileNameRule, param.OutputDirectory, dateTime, 0, param.ShouldOverwrite,
							param.ScanTotalCountForMacro, param.ShouldCreatePrefolder, param.InputFilesList?.FirstOrDefault().Metadata, param.SavedFileListList.ToList()));

					// outputFile is recorded here so that the CreateFileName calls in the split
					// loop below receive it in SavedFileListList.
					param = param.ToBuilder().AddSavedFileList(outputFile).Build();

					// settings is created inside the try so that the using block below disposes it
					// even when a later step throws.
					settings = new SettingCollection();
				}

				using (settings)
				{
					// Setup parameters.
					settings.SetDefaults();

					// Only set a few specifically for our use (if user specifies)
					// Define formate Parameter
					switch (param.OutputFileType)
					{
						case FileType.PDF:
						case FileType.PDF_COMPACT:
							settings.SetPdfParameters(param);
							break;

						case FileType.TXT:
							settings.SetTxtParameters(param);
							break;

						case FileType.RTF:
							settings.SetRtfParameters(param, OUTPUTLEVEL.WORD);
							break;

						case FileType.HTML:
							settings.SetHtmlParameters(param);
							break;

						// Other output types throw UnSupportedFileType, which the
						// ElravoCoreException handler logs, cleans up and rethrows.
						default:
							throw new ElravoCoreException(ElravoCoreErrorCode.UnSupportedFileType);
					}

					if (param.CsdkParameter.AutoRotate)
					{
						settings.ImageRotation = IMG_ROTATE.AUTO;
					}
					else
					{
						settings.ImageRotation = IMG_ROTATE.NONE;
					}

					if (param.CsdkParameter.AutoDeskew)
					{
						settings.ImageDeskew = IMG_DESKEW.AUTO;
					}
					else
					{
						settings.ImageDeskew = IMG_DESKEW.NONE;
					}

					// 言語指定
					settings.Languages.Current = converter.CreateLanguageParameter(param.CsdkParameter.OCRLanguagesList, LANGUAGE_CODE.LANGUAGE_DEFAULT);

					//大きな画像サイズでも処理するよう変更
					settings.SetImageMaxPixelParameters();

					// Cancellation is checked once before the long engine run; after that the
					// token is only observed inside ConvertByCSDKProc.
					token.ThrowIfCancellationRequested();
					await LogOutput.LogWriteAsync(LogOutput.Event.Info, "Start Convert", LogOutput.TypeMethodTrace, null, tempOPDfile, param).ConfigureAwait(false);

					// Convert for a selected image file tempOPDfile and the result is saved tempOPDfile *.opd
					totalPages = await converter.ConvertByCSDKProc(settings, param, outputFile, tempOPDfile, tempRtfFileList, callback, token).ConfigureAwait(false);

					await LogOutput.LogWriteAsync(LogOutput.Event.Info, "Document convert is done", LogOutput.TypeMethodTrace, null, LogOutput.oc(param, callback, token, settings)).ConfigureAwait(false);

					// OutputFormatを複数ファイル作成するのがPDFと決まっているので、pdf化のみ考慮する。
					if ((param.OutputFileType == FileType.PDF || param.OutputFileType == FileType.PDF_COMPACT) && param.PagesPerFile != int.MaxValue)
					{
						// Get the number of output files.
						var outputFileCount = (totalPages / param.PagesPerFile)
						                      + (((totalPages % param.PagesPerFile) == 0) ? 0 : 1);

						// The file count is the ceiling of totalPages / PagesPerFile, e.g. 10
						// pages at 4 per file gives 2 + 1 = 3 files, while PagesPerFile of
						// int.MaxValue means no split and goes to the else branch.
						for (int pageCount = 0; pageCount < outputFileCount; pageCount++)
						{
							// The engine's part files are expected at outputFile plus a
							// four-digit, 1-based suffix, e.g. part 3 of "a.pdf" is
							// "a.pdf.0003.pdf".
							string temppdff = string.Format("{0}.{1:d4}.pdf", outputFile, pageCount + 1);

							// A missing part is treated as an engine failure and reported with the
							// current RECERR value.
							if (!File.Exists(temppdff))
							{
								await LogOutput.LogWriteAsync(LogOutput.Event.Error, "File is not converted by CSDK", LogOutput.TypeCritical, null, outputFile, Engine.RECERR, temppdff).ConfigureAwait(false);
								throw new ElravoCoreException(string.Format("Engine.RECERR is {0}", Engine.RECERR), ElravoCoreErrorCode.CsdkConvertFailed);
							}

							// The final name uses the same rule with the 0-based part index and
							// the saved list, which grows by one entry each iteration.
							string pdff = Path.Combine(param.OutputDirectory,
								FileNameUtility.CreateFileName(outputFileNameRule, param.OutputDirectory, dateTime, pageCount, param.ShouldOverwrite,
									param.ScanTotalCountForMacro, param.ShouldCreatePrefolder, param.InputFilesList?.FirstOrDefault().Metadata, param.SavedFileListList.ToList())
							);

							param = param.ToBuilder().AddSavedFileList(pdff).Build();

							// The move is skipped when the names already match; File.Move throws
							// if another file already has the target name.
							if (!temppdff.Equals(pdff))
							{
								File.Move(temppdff, pdff);
							}

							// CurPage holds the 1-based part number, while TotalPage holds the
							// page count, not the number of files.
							ImageConvertCallbackResult perPage = new ImageConvertCallbackResult();
							perPage.CurPage = pageCount + 1;
							perPage.TotalPage = totalPages;
							perPage.FilePath = pdff;
							result.FileList.Add(perPage.FilePath);
							await LogOutput.LogWriteAsync(LogOutput.Event.Callback, "Callback for Output file", LogOutput.TypeMethodTrace, null, pdff, perPage).ConfigureAwait(false);

							callback?.Invoke(perPage);

							perPage = null;
						}
					}
					else
					{
						await LogOutput.LogWriteAsync(LogOutput.Event.Info, "Output file", LogOutput.TypeMethodTrace, null, outputFile).ConfigureAwait(false);
						// Single-file path: a missing output is an error, except for RTF, which
						// gets one retry.
						if (!File.Exists(outputFile))
						{
							bool isRetry = false;
							// The RTF retry deletes the OPD and the RTF fragments, switches to
							// file-level output and converts again; success is judged only by
							// Engine.RECERR, not by checking the output file again.
							if (param.OutputFileType == FileType.RTF)
							{
								// ①opdを削除する。
								File.Delete(tempOPDfile);

								// ②rtfを削除する。
								foreach (var f in tempRtfFileList)
								{
									File.Delete(f);
								}
								// Cleared so the list holds only the files that the second run
								// adds; the finally block deletes those.
								tempRtfFileList.Clear();

								// ③file output to rtfの設定をする。
								settings.SetRtfParameters(param, OUTPUTLEVEL.FILE);

								// ④②と③とDocumentを指定してConvertを実施する。
								totalPages = await converter.ConvertByCSDKProc(settings, param, outputFile, tempOPDfile, tempRtfFileList, callback, token).ConfigureAwait(false);
								if (Engine.RECERR == RECERR.RECERR_OK)
								{
									isRetry = true;
								}
							}

							// リトライしても追加されていない場合は本エラーを返却する
							if (!isRetry)
							{
								await LogOutput.LogWriteAsync(LogOutput.Event.Error, "File is not converted by CSDK", LogOutput.TypeMethodTrace, null, outputFile, Engine.RECERR).ConfigureAwait(false);
								throw new ElravoCoreException(string.Format("Engine.RECERR is {0}", Engine.RECERR), ElravoCoreErrorCode.CsdkConvertFailed);
							}
						}

						// No callback is raised on this path; the file is only added to
						// result.FileList.
						ImageConvertCallbackResult temppResult = new ImageConvertCallbackResult();
						temppResult.CurPage = totalPages;
						temppResult.TotalPage = totalPages;
						temppResult.FilePath = outputFile;
						result.FileList.Add(temppResult.FilePath);
					}

					await LogOutput.LogWriteAsync(LogOutput.Event.Info, "End", LogOutput.TypeMethodTrace, null, outputFile).ConfigureAwait(false);
				}
			}
			catch (CSDKException e)
			{
				// The engine error is read before CleanupCSDK so that the switch below maps the
				// error from the failed call.
				RECERR engineError = Engine.RECERR;
				await LogOutput.LogWriteAsync(LogOutput.Event.Error, "CSDK exception has occurd.[ " + engineError.ToString() + " ]", LogOutput.TypeCritical, null, e, param).ConfigureAwait(false);

				converter.CleanupCSDK();

				converter.isOCRAvailable = false; // Set a conversion instance is unavailable and wait for recreate.

				// Only the memory and image-size errors get their own codes; every other engine
				// error becomes CsdkConvertFailed.
				switch (engineError)
				{
					case RECERR.RECERR_NO_MEMORY:
						throw new ElravoCoreException(e, ElravoCoreErrorCode.MemoryAllocationFailed,
							"CSDK operation is failed [ " + "Not enough memory for this memory operation." + " ]");

					case RECERR.RECERR_UNSUPPORTED_FILE_SIZE:
						throw new ElravoCoreException(e, ElravoCoreErrorCode.UnSupportedImageSize,
							"CSDK operation is failed [ " + "Non-supported image size." + " ]");

					default:
						throw new ElravoCoreException(e, ElravoCoreErrorCode.CsdkConvertFailed, "CSDK Erorr Code : " + Engine.RECERR);
				}

			}
			catch (OperationCanceledException ex)
			{
				// Cancellation also resets the engine, and the original exception is rethrown
				// unchanged.
				await LogOutput.LogWriteAsync(LogOutput.Event.Error, "Canceled", LogOutput.TypeMethodTrace).ConfigureAwait(false);

				converter.CleanupCSDK();

				converter.isOCRAvailable = false; // Set a conversion instance is unavailable and wait for recreate.

				throw;
			}
			catch (ElravoCoreException e)
			{
				await LogOutput.LogWriteAsync(LogOutput.Event.Error, "Elravo Core Exception", LogOutput.TypeCritical, null, e, param).ConfigureAwait(false);

				converter.CleanupCSDK();

				converter.isOCRAvailable = false; // Set a conversion instance is unavailable and wait for recreate.

				throw;
			}
			catch (Exception e)
			{
				// Any other exception is logged, the engine is reset, and the exception is wrapped
				// as a document-conversion ElravoCoreException.
				await LogOutput.LogWriteAsync(LogOutput.Event.Error, "Some Exception", LogOutput.TypeCritical, null, e, param).ConfigureAwait(false);

				converter.CleanupCSDK();

				converter.isOCRAvailable = false; // Set a conversion instance is unavailable and wait for recreate.

				throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.DocumentConvert, MinorCode.DocumentConversion);
			}
			finally
			{
				// Cleanup temp files
				File.Delete(tempOPDfile);

				// The fragments left in the list are deleted here on success and on failure alike.
				foreach (string tFile in tempRtfFileList)
				{
					File.Delete(tFile);
				}
			}
		}
	}
}
