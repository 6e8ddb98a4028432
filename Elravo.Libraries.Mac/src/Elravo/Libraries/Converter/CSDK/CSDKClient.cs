using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Elravo.Common.Descriptor;
using Elravo.Common.Log;
using Elravo.Common.Descriptor.element;
using Elravo.Common.Descriptor.Element;

namespace Elravo.Libraries.Converter.CSDK {
	/// <summary>
	/// Static wrapper state: HasInitialized is shared by every instance, so the engine is set up at
	/// most once per process.
	/// </summary>
	public class CSDKClient {
		public static bool HasInitialized { get; private set; }

		/// <summary>
		/// Returns true at once if already initialised. If SetLicense fails, InitPlus is not
		/// called. On any failure the flag stays false, so a later call tries both steps again.
		/// </summary>
		public static bool Initialize(string licenseFile, string key, string companyName, string productName) {
			if (HasInitialized) {
				// 라이브러리 내부에서 초기화 완료. Exit
				return true;
			}
			/// 초기화 1
			if (KernelAPI.SetLicense(licenseFile, key) != KernelAPI.SUCCESS) {
				return false;
			}
			/// 초기화 2
			if (ApiPlus.InitPlus(companyName, productName) != KernelAPI.SUCCESS) {
				return false;
			}
			// Set only after both the license step and InitPlus succeed.
			HasInitialized = true;
			return true;
		}

		#region Word 
		// For CSDKModuleParameter
		public CSDKResult Convert(CSDKImageModuleParam param, ShouldContinue shouldContinue, ConvertProgress convertProgress) {
			/// 설정 객체 생성
			var hSettingsCollection = KernelAPI.CreateSettingsCollection(-1);
			
			/// 이미지 옵션
			SetImageMaxPixelParameters(hSettingsCollection, 1200, 14);
			
			/// 변환
			int currentFile = 1;    // Progress 용도에 쓰임.
			// Progress is reported once per input file, not per page.
			int totalFiles = param.InputFiles.Count();
			foreach (var inputFile in param.InputFiles) {
				IntPtr ipIFile;
				int res = KernelAPI.OpenImgFile(inputFile.FilePath, out ipIFile, KernelAPI.IMGF_READ, IMFFormat.FF_SIZE);
				if (res != KernelAPI.SUCCESS) {
					KernelAPI.DeleteSettingsCollection(hSettingsCollection);
					return CSDKResult.ErrorResult(KernelAPI.GetError(res));
				}

				/// 한 입력 파일에 필요한 페이지만큼 오토로테이트 실행
				bool hasCanceled;
				// append is true, so the pages of every input file go, in order, into the single
				// OutputFile.
				res = ConvertPagesInFile(hSettingsCollection, ipIFile, param.Format, param.CompressionLevel,
					param.OutputFile, param.ImageIndex, true, shouldContinue, out hasCanceled);
				if (res != KernelAPI.SUCCESS) {
					// The image file is closed before each early return so its handle is not left
					// open.
					KernelAPI.CloseImgFile(ipIFile);
					KernelAPI.DeleteSettingsCollection(hSettingsCollection);
					return CSDKResult.ErrorResult(KernelAPI.GetError(res));
				}
				if (hasCanceled) {
					KernelAPI.CloseImgFile(ipIFile);
					KernelAPI.DeleteSettingsCollection(hSettingsCollection);
					return CSDKResult.CancelResult();
				}
				
				/// Free IFile
				res = KernelAPI.CloseImgFile(ipIFile);
				if (res != KernelAPI.SUCCESS) { 
					KernelAPI.DeleteSettingsCollection(hSettingsCollection);
					return CSDKResult.ErrorResult(KernelAPI.GetError(res));
				}

				/// Progress
				convertProgress(currentFile++, totalFiles);
			}

			KernelAPI.DeleteSettingsCollection(hSettingsCollection);
			/// Return Result
			var succeededLangs = new List<string>();
			succeededLangs.Add(param.OutputFile);
			return CSDKResult.SuccessResult(succeededLangs);
		}

		/// <summary>
		/// Loads each page in turn with IMGF_NEXTPAGE and saves it to outputFilePath. A cancel
		/// returns SUCCESS with hasCanceled set. Pages saved so far stay in the output file.
		/// </summary>
		private int ConvertPagesInFile(int sid, IntPtr hIFile, IMFFormat format, int compressionLevel, string outputFilePath, ImageIndex imageIndex, bool append, ShouldContinue shouldContinue, out bool hasCanceled) {
			hasCanceled = false;
			
			int pageCountInFile;
			int res = KernelAPI.GetImgFilePageCount(hIFile, out pageCountInFile);
			if (res != KernelAPI.SUCCESS) {
				return res;
			}
			for (int pageIndex = 0; pageIndex < pageCountInFile; pageIndex++) {
				IntPtr hPage;
				res = KernelAPI.LoadImg(sid, hIFile, out hPage, KernelAPI.IMGF_NEXTPAGE);
				if (KernelAPI.GetError(res) != RecErr.IMG_DPI_WARN && res != KernelAPI.SUCCESS) {
					/// DPI가 MaxDPI보다 크더라도 정상적으로 로드된 후 WARN상태로 리턴된다.
					/// 이는 success로 처리해도 무방한 오류이다. 오류 체크는 one-touch 변환시 서버에서 로그로 남기도 하고 있지만, 
					/// CSDK 사용부에서도 이를 구분해주도록 한다.
					return res;
				};
				/// Per Page
				res = SetCompressionLevel(sid, format, compressionLevel);
				if (res != KernelAPI.SUCCESS) {
					KernelAPI.FreeImg(hPage);
					return res;
				}
				// Compression settings must be applied before SaveImgF, because the save uses the
				// current settings of sid.
				res = KernelAPI.SaveImgF(sid, outputFilePath, format, hPage, imageIndex, append);
				if (res != KernelAPI.SUCCESS) {
					KernelAPI.FreeImg(hPage);
					return res;
				}
				res = KernelAPI.FreeImg(hPage);
				if (res != KernelAPI.SUCCESS) {
					return res;
				}
				// Cancel is checked only after the page has been saved and freed, so the output
				// file never holds a half-written page.
				if (shouldContinue() == false) {
					hasCanceled = true;
					return KernelAPI.SUCCESS;
				}
			}
			return KernelAPI.SUCCESS;
		}
		#endregion

		#region ApiPlus
		/// <summary>
		/// PDF to Searchable PDF
		/// </summary>
		public CSDKResult Convert(CSDKApiPlusModuleParam param, ShouldContinue shouldContinue, ConvertProgress convertProgress, bool retry = false) {
			/// 설정 객체 생성
			var hSettingsCollection = KernelAPI.CreateSettingsCollection(-1);
			
			/// OutputFormat
			var res = ApiPlus.SetOutputFormat(hSettingsCollection, param.FormatName);
			
			/// DPI MAX
			SetImageMaxPixelParameters(hSettingsCollection, 1200, 14);
			
			// Check
			if (res != KernelAPI.SUCCESS) {
				KernelAPI.DeleteSettingsCollection(hSettingsCollection);
				return CSDKResult.ErrorResult(KernelAPI.GetError(res));
			}
			
			res = ApiPlus.SetOutputLevel(hSettingsCollection, param.OutputLevel);
			
			// Check
			if (res != KernelAPI.SUCCESS) {
				KernelAPI.DeleteSettingsCollection(hSettingsCollection);
				return CSDKResult.ErrorResult(KernelAPI.GetError(res));
			}

			/// Languages
			// 이 Csdk 인스턴스는 1번만 사용되기 때문에 굳이 langClass 인스턴스를 쓰지 않는다.
			var ipLangArray = KernelAPI.CreateLanguagesPtr(StrToLanguages(param.Languages));
			res = KernelAPI.SetLanguages(hSettingsCollection, ipLangArray);
			if (res != KernelAPI.SUCCESS) {
				KernelAPI.FreeLanguagesPtr(ipLangArray);
				KernelAPI.DeleteSettingsCollection(hSettingsCollection);
				return CSDKResult.ErrorResult(KernelAPI.GetError(res));
			}

			// Using Closure
			var hasCanceled = false;
			var currentFile = 1;    // Progress 용도에 쓰임.
			// totalFiles also counts blank entries, which are never passed to the engine.
			var totalFiles = param.InputFiles.Count();

			// Filter blank file as "\0"
			var cInputFiles = new List<string>();
			foreach (var fi in param.InputFiles.Where(ifi => ifi.IsBlank == false)) {
				cInputFiles.Add(fi.FilePath);
			}
			// The trailing null entry ends the path array passed to ProcessPagesEx.
			cInputFiles.Add(null);
			
			/// 처리 시작처리 시작
			var outputFileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			// The engine writes to a random temp path. The result is moved to OutputFile only when
			// it is accepted, so a rejected run leaves nothing at the destination. Returning false
			// from the callback stops processing. The callback captures hasCanceled and
			// currentFile.
			res = ApiPlus.ProcessPagesEx(hSettingsCollection, outputFileName, cInputFiles.ToArray(), (hasMore, context, notUsed) => {
				if ((shouldContinue() == false)) {
					hasCanceled = true;
					return false;    // Exit
				}
				convertProgress(currentFile++, totalFiles);
				return true;
			});
			if (res != KernelAPI.SUCCESS) {
				LogOutput.LogWriteAsync(
					LogOutput.Event.Error,
					$"Possibility of Error / Warning, might be enable to ignore [ {KernelAPI.GetError(res)} ]",
					8u, null, LogOutput.oc(res)).Wait();
			}
			if (res == KernelAPI.SUCCESS) {
				// File.Move throws if OutputFile already exists.
				File.Move(outputFileName, param.OutputFile);
			} else if ((KernelAPI.GetError(res) == RecErr.API_ERRORS_HAPPENED_WARN)
				|| (KernelAPI.GetError(res) == RecErr.API_WARNINGS_HAPPENED_WARN) || (KernelAPI.GetError(res) == RecErr.IMG_SIZE_ERR)) {
				/// 몇몇 CSDK 오류들은 variable rpp 에 덧쓰기되어 정상적으로 작업 시도 결과물이 저장된다.
				/// API_ERRORS_HAPPENED_WARN, API_WARNINGS_HAPPENED_WARN, IMG_DPI_WARN 등
				IntPtr errList;
				// The error list is a linked list followed through info.next. When it ends, res
				// holds the rc of the last entry. If the list is empty, res keeps the warning code
				// from ProcessPagesEx.
				ApiPlus.GetRPPErrorList(out errList);

				while (errList != IntPtr.Zero) {
					var info = ApiPlus.RPPERRORS.PtrToThis(errList);
					LogOutput.LogWriteAsync(
						LogOutput.Event.Error,
						$"{KernelAPI.GetError(info.rc)} On P.{info.page} - {info.messageStr}",
						8u, null, LogOutput.oc(res, info)).Wait();

					errList = info.next;
					/// 오류 처리는 가장 마지막 오류 메시지 코드로 하도록 되어 있기 때문에, 
					/// last 로 계속 덮어씌운다. 
					res = info.rc; 
				}
				KernelAPI.FreeLanguagesPtr(ipLangArray);

				// Codes with the sign bit clear count as success, and the partial output is kept.
				if (IgnoreWarningsHandleAsSuccess(res) == KernelAPI.SUCCESS) {
					/// 이하 Exception Code는 Success 처리해준다
					File.Move(outputFileName, param.OutputFile);
				} else {
					/// 불완전한 결과물 파일 삭제
					if (File.Exists(outputFileName)) {
						// The rejected output is deleted first, because the retry writes to the
						// same temp path.
						File.Delete(outputFileName);
					}

					/// 디폴트 설정으로 변환 시도
					if (retry) {
						/// reset progress
						currentFile = 0;

						/// 옵션 재지정 - BestOCR
						SetImageMaxPixelParameters(hSettingsCollection, 300, 196);
						// Retry settings: max pixels 300 * 196 = 58,800 per axis instead of 1200 *
						// 14 = 16,800, and the output level is OL_NOFORMAT.
						res = ApiPlus.SetOutputLevel(hSettingsCollection, OutputLevel.OL_NOFORMAT);
						if (res != KernelAPI.SUCCESS) {
							KernelAPI.DeleteSettingsCollection(hSettingsCollection);
							return CSDKResult.ErrorResult(KernelAPI.GetError(res));
						}

						/// 변환 재시도
						res = ApiPlus.ProcessPagesEx(hSettingsCollection, outputFileName, cInputFiles.ToArray(), (hasMore, context, notUsed) => {
							if ((shouldContinue() == false)) {
								hasCanceled = true;
								return false;    // Exit
							}
							// After the reset to 0, the retry's first progress report is 0 rather
							// than 1.
							convertProgress(currentFile++, totalFiles);
							return true;
						});
						if (res != KernelAPI.SUCCESS) {
							/// 몇몇 CSDK 오류들은 variable rpp 에 덧쓰기되어 정상적으로 작업 시도 결과물이 저장된다.
							/// API_ERRORS_HAPPENED_WARN, API_WARNINGS_HAPPENED_WARN, IMG_DPI_WARN 등
							IntPtr errList_retry;
							ApiPlus.GetRPPErrorList(out errList_retry);

							while (errList_retry != IntPtr.Zero) {
								var info = ApiPlus.RPPERRORS.PtrToThis(errList_retry);
								LogOutput.LogWriteAsync(
									LogOutput.Event.Error,
									$"{KernelAPI.GetError(info.rc)} On P.{info.page} - {info.messageStr}",
									8u, null, LogOutput.oc(res, info)).Wait();

								errList_retry = info.next;
								/// 오류 처리는 가장 마지막 오류 메시지 코드로 하도록 되어 있기 때문에, 
								/// last 로 계속 덮어씌운다. 
								res = info.rc;
							}
							LogOutput.LogWriteAsync(
								LogOutput.Event.Error,
								$"Possibility of Error / Warning, might be enable to ignore [ {KernelAPI.GetError(res)} ]",
								8u, null, LogOutput.oc(res)).Wait();
						}

						// As on the first pass, codes with the sign bit clear keep the output.
						if (IgnoreWarningsHandleAsSuccess(res) == KernelAPI.SUCCESS) {
							File.Move(outputFileName, param.OutputFile);
						}
					}
				}
			}
			KernelAPI.DeleteSettingsCollection(hSettingsCollection);
			// Order of checks: an engine error wins over a cancel, and a cancel wins over a
			// missing output file.
			if (IgnoreWarningsHandleAsSuccess(res) != KernelAPI.SUCCESS) {
				return CSDKResult.ErrorResult(KernelAPI.GetError(res));
			} else if (hasCanceled) {
				return CSDKResult.CancelResult();
			} else if (File.Exists(param.OutputFile) == false) {
                return CSDKResult.ErrorResult(RecErr.FILE_WRITE_ERR);
            }
			/// Return Result
			var succeededLangs = new List<string>();
			succeededLangs.Add(param.OutputFile);
			return CSDKResult.SuccessResult(succeededLangs);
		}
		#endregion

		#region PDF To Sercahable PDF
		/// <summary>
		/// 텍스트 데이터를 전달하지 않기 때문에, PDF를 Load 하여 인식하고 글자 데이터 블럭 정보만 PDF 파일 자체에 추가한다.<br></br>
		/// 검색어 유사도를 러프하게 계산하여 결과를 구해 주어, PDF뷰어 프로그램에는 구현이 불가능한 기능을 제공할 수 있다.
		/// </summary>
		/// <param name="srcPDFFile"></param>
		/// <param name="languages"></param>
		/// <param name="shouldContinue"></param>
		/// <param name="convertProgress"></param>
		/// <returns></returns>
		public CSDKResult ConvertPDFToSearchablePDF(string srcPDFFile, List<string> languages, ShouldContinue shouldContinue, ConvertProgress convertProgress) {
			// Makes srcPDFFile itself searchable, page by page. The same path is returned as the
			// result.
			var hSettingsCollection = KernelAPI.CreateSettingsCollection(-1);
			int res = 0;

			IntPtr ipLangArrayPtr = IntPtr.Zero;
			IntPtr hPage = IntPtr.Zero;
			try {
				int pageCount = 0;
				using (Foundation.NSUrl url = new Foundation.NSUrl (srcPDFFile, false)) {
					using (var pdfDocument = new PdfKit.PdfDocument (url)) {
						// The page count comes from PdfKit, not from the engine.
						pageCount = (int)pdfDocument.PageCount;
					}
				}

				/// 이미지 옵션
				SetImageMaxPixelParameters(hSettingsCollection, 1200, 14);

				// 이 Csdk 인스턴스는 1번만 사용되기 때문에 굳이 langClass 인스턴스를 쓰지 않는다.
				ipLangArrayPtr = KernelAPI.CreateLanguagesPtr(StrToLanguages(languages));
				res = KernelAPI.SetLanguages(hSettingsCollection, ipLangArrayPtr);
				if (res != KernelAPI.SUCCESS) {
					// These exceptions only jump to the catch, which logs res and returns it as
					// the error.
					throw new Exception();
				}

				for(int p = KernelAPI.IMGF_FIRSTPAGE ; p < pageCount ; p++) {
					// Warnings (sign bit clear) are logged and accepted. Only negative codes stop
					// the run.
					res = IgnoreWarningsHandleAsSuccess(KernelAPI.LoadImgF(hSettingsCollection, srcPDFFile, out hPage, p));
					if(res != KernelAPI.SUCCESS) {
						throw new Exception();
					}
					res = IgnoreWarningsHandleAsSuccess(KernelAPI.PreprocessImg(hSettingsCollection, hPage));
					if (res != KernelAPI.SUCCESS) {
						throw new Exception();
					}
					res = IgnoreWarningsHandleAsSuccess(KernelAPI.Recognize(hSettingsCollection, hPage, null));
					if (res != KernelAPI.SUCCESS) {
						throw new Exception();
					}
					// Uses the same index p as LoadImgF, so the recognised text is written onto
					// the page it was read from.
					res = IgnoreWarningsHandleAsSuccess(KernelAPI.MakePagesSearchable(hSettingsCollection, srcPDFFile, p, ref hPage, 1, ImageIndex.II_ORIGINAL));
					if (res != KernelAPI.SUCCESS) {
						throw new Exception();
					}
					KernelAPI.FreeImg(hPage);
					hPage = IntPtr.Zero;
					if (convertProgress != null) {
						// Progress is one-based: after p = 0 it reports (1, pageCount).
						convertProgress(p + 1, pageCount);
					}
					// Cancel is checked after the page has been written back. Earlier pages of the
					// PDF stay changed.
					if(shouldContinue.Invoke() == false) {
						// Cancel
						return CSDKResult.CancelResult();
					}
				}
			}
			catch (Exception e) {
				LogOutput.LogWriteAsync(LogOutput.Event.Information, $"CSDK Error : {KernelAPI.GetError(res)} - {e.ToString()}").Wait();
				// If the failure came before any engine call, res still holds its initial 0.
				return CSDKResult.ErrorResult(KernelAPI.GetError(res));
			}
			finally {
				// Runs on success, cancel and error alike.
				if(hPage!=IntPtr.Zero)
					KernelAPI.FreeImg(hPage);
				if(ipLangArrayPtr!=IntPtr.Zero)
					KernelAPI.FreeLanguagesPtr(ipLangArrayPtr);
				KernelAPI.DeleteSettingsCollection(hSettingsCollection);
			}

			// Success
			var succeededLangs = new List<string>();
			succeededLangs.Add(srcPDFFile);
			return CSDKResult.SuccessResult(succeededLangs);
		}

		#endregion

		#region DirectText
		/// <summary>
		/// Recognises every page of every input first, keeps all page handles in memory, then
		/// writes them together in one Convert2DTXTEx call.
		/// </summary>
		public CSDKResult Convert(CSDKDirectTextModuleParam param, ShouldContinue shouldContinue, ConvertProgress convertProgress) {
			/// 설정 객체 생성
			var hSettingsCollection = KernelAPI.CreateSettingsCollection(-1);
			/// 이미지 옵션
			SetImageMaxPixelParameters(hSettingsCollection, 1200, 14);
			
			var inputFilePathList = new List<string>();
			foreach (var inputFile in param.InputFiles) {
				inputFilePathList.Add(inputFile.FilePath);
			}

			/// 인식 (Direct Text는 인식과 저장이 분리되어있다. ApiPlus는 한 번에 실행에서 OutputLevel optiion에 따른다.)
			List<IntPtr> hPageList;
			bool hasCanceled;
			var res = Recognize(hSettingsCollection, inputFilePathList, StrToLanguages(param.Languages), shouldContinue, convertProgress, out hPageList, out hasCanceled);
			// On failure Recognize has already freed its pages and returned an empty list, so
			// nothing is left to free here.
			if (res != KernelAPI.SUCCESS) {
				KernelAPI.DeleteSettingsCollection(hSettingsCollection);
				return CSDKResult.ErrorResult(KernelAPI.GetError(res));
			} else if (hasCanceled) {
				KernelAPI.DeleteSettingsCollection(hSettingsCollection);
				return CSDKResult.CancelResult();
			}
			
			/// 결과물 파일로 저장
			res = Save(hSettingsCollection, hPageList, param.ImageIndex, param.Format, param.CompressionLevel, param.OutputFile);
			KernelAPI.DeleteSettingsCollection(hSettingsCollection);

			// Page handles are freed whatever Save returned.
			foreach (var hPage in hPageList) {
				KernelAPI.FreeImg(hPage);
			}

			if (res == KernelAPI.SUCCESS) {
				var succeededLangs = new List<string>();
				succeededLangs.Add(param.OutputFile);
				return CSDKResult.SuccessResult(succeededLangs);
			} else {
				return CSDKResult.ErrorResult(KernelAPI.GetError(res));
			}
		}

		/// <summary>
		/// See also @ Convert2DTXTEx(int sid, IntPtr* phImg, int nImg, ImageIndex nOIndex, string RES)
		/// </summary>
		/// <returns>The save.</returns>
		private int Save(int sid, List<IntPtr> hPageList, ImageIndex imageIndex, DTXTOutputFormat format, int compressionLevel, string outputFilePath) {
			// Order matters: the DTXT format is set first, and the compression level then depends
			// on that format.
			int res = KernelAPI.SetDTXTFormat(sid, format);
			if (res != KernelAPI.SUCCESS) {
				return res;
			}
			res = SetCompressionLevel(sid, format, compressionLevel);
			if (res != KernelAPI.SUCCESS) {
				return res;
			}
			res = KernelAPI.Convert2DTXTEx(sid, hPageList.ToArray(), hPageList.Count, imageIndex, outputFilePath);
			return res;
		}

		/// <summary>
		/// Recognize. See also @ DTXT_Preprocess 
		/// </summary>
		/// <param name="hPageList">out is the processed image list handles. </param>
		private int Recognize(int sid, IEnumerable<string> inputFileList, IEnumerable<Languages> languages, ShouldContinue shouldContinue, ConvertProgress convertProgress, out List<IntPtr> hPageList, out bool hasCanceled) {
			hasCanceled = false;
			var res = KernelAPI.SUCCESS;
			// One language array is shared by all files and freed once after the loop.
			var langEnabledFlagsPtr = KernelAPI.CreateLanguagesPtr(languages);
			hPageList = new List<IntPtr>();
			int currentFile = 1;    // Progress 용도에 쓰임.
			int totalFiles = inputFileList.Count();
			foreach (var inputFilePath in inputFileList) {
				IntPtr hIFile;
				res = IgnoreWarningsHandleAsSuccess(KernelAPI.OpenImgFile(inputFilePath, out hIFile, KernelAPI.IMGF_READ, IMFFormat.FF_SIZE));
				if (res != KernelAPI.SUCCESS) {
					break;
				}
				
				List<IntPtr> hPageListInFile;
				res = RecognizePagesInFile(sid, hIFile, langEnabledFlagsPtr, out hPageListInFile, shouldContinue, out hasCanceled);
				if (res != KernelAPI.SUCCESS) {
					KernelAPI.CloseImgFile(hIFile);
					break;
				}
				
				hPageList.AddRange(hPageListInFile);
				
				/// Free IFile
				res = IgnoreWarningsHandleAsSuccess(KernelAPI.CloseImgFile(hIFile));
				if (res != KernelAPI.SUCCESS) {
					break;
				}
				if (hasCanceled) {
					break;
				}
				/// Progress
				convertProgress(currentFile++, totalFiles);
			}

			KernelAPI.FreeLanguagesPtr(langEnabledFlagsPtr);
			// On error or cancel every page collected so far, from all files, is freed, and an
			// empty list is returned.
			if (res != KernelAPI.SUCCESS || hasCanceled) {
				/// reset Error Case Process
				foreach (var hPage in hPageList) {
					KernelAPI.FreeImg(hPage);
				}
				hPageList = new List<IntPtr>();
			}

			return res;
		}
		
		/// <summary>
		/// On error or cancel, all pages loaded from this file are freed and an empty list is
		/// returned.
		/// </summary>
		private int RecognizePagesInFile(int sid, IntPtr hIFile, IntPtr langEnabledFlagsPtr, out List<IntPtr> hPageList, ShouldContinue shouldContinue, out bool hasCanceled) {
			hasCanceled = false;
			hPageList = new List<IntPtr>();
			
			int pageCountInFile;
			// hIFile의 Page 개수 가져옴
			var res = KernelAPI.GetImgFilePageCount(hIFile, out pageCountInFile);
			if (res != KernelAPI.SUCCESS) {
				return res;
			}
			
			// 선택된 언어 코드에 대한 정보 저장
			res = IgnoreWarningsHandleAsSuccess(KernelAPI.SetLanguages(sid, langEnabledFlagsPtr));
			if (res != KernelAPI.SUCCESS) {
				return res;
			}
			for (int pageIndex = 0; pageIndex < pageCountInFile; pageIndex++) {
				IntPtr hPage;
				res = IgnoreWarningsHandleAsSuccess(KernelAPI.LoadImg(sid, hIFile, out hPage, KernelAPI.IMGF_NEXTPAGE));
				if (res != KernelAPI.SUCCESS) {
					break;
				}
				// The page is added before preprocessing, so it is still freed if a later step
				// fails.
				hPageList.Add(hPage);

				/// 변환을 위해 페이지 레이아웃 분석, 서버에서 논리적으로 쓰일 것으로 되어 있어 부가 기능으로만 작용됨.
				/// 사용자의 요청에 의하여 실행됨.
				res = IgnoreWarningsHandleAsSuccess(KernelAPI.PreprocessImg(sid, hPage));
				if (res != KernelAPI.SUCCESS) {
					break;
				}

				/// OCR
				res = IgnoreWarningsHandleAsSuccess(KernelAPI.Recognize(sid, hPage, null));
				if (res != KernelAPI.SUCCESS) {
					break;
				}

				/// User Exception Check
				if (shouldContinue() == false) {
					hasCanceled = true;
					break;
				}
			}
			
			/// Error Case
			if ((res != KernelAPI.SUCCESS) || hasCanceled) {
				foreach (var hPage in hPageList) {
					KernelAPI.FreeImg(hPage);
				}
				hPageList = new List<IntPtr>();
			}
			return res;
		}
		#endregion

		#region Auto Rotate
		/// <summary>
		/// This function sets auto-rotation mode on. See the Kernel.Preprocess.Rotate option, which is actually used in this function, for more details.
		/// As an alternative of using the function, a user can simply change the options for setting an auto-rotation option. The default setting is rotationagnostic.
		/// CSDK function SetRotationMode (int sid, ImageRotate rotate) 에 대한 i-Auto-Rotate 결과물 개발을 위한 밑바탕 코드
		/// </summary>
		public CSDKResult AutoRotateImages(CSDKAutoRotateModuleParam param, ShouldContinue shouldContinue, AutoRotateProgress autoRotateProgress = null) {
			// Rotates each non-blank input image in place, overwriting the original file.
			var cacheList = new List<string>();
			try {
				var sid = KernelAPI.CreateSettingsCollection(-1);

				/// 이미지 옵션 : 보내 받을 때 crop/downscale 옵션을 처리하기 위한 기본 설정 =>  옵션을 바꾼다고 이미지가 회전하지는 않음
				SetImageMaxPixelParameters(sid, 1200, 14);

				/// 자동 회전 설정
				SetAutoRotateAndDeskew(sid, ImageRotate.ROT_AUTO, ImageDeskew.DSK_NO);

				/// i-File의 jpg 품질을 0으로 정해 입력되는 파일의 원본 이미지 품질에 따르도록 한다.
				SetCustomJPEGQuality(sid, 0);

				// A failed load, preprocess or save ends the loop, so the checks after it see that
				// call's code.
				var err = 0;

				/// 객체선언 : Output Format과 Language (Web UI에서는 안 쓰이는 기능) 전달
				var ipLangArray = KernelAPI.CreateLanguagesPtr(StrToLanguages(param.Languages));
				err = KernelAPI.SetLanguages(sid, ipLangArray);

				/// 입력된 이미지 파일을 받아 이미지단위(페이지단위)를 회전
				int nFiles = 0;
				foreach (var inputFile in param.InputFiles) {
				// 핵심 코드: 로테이션 IT는 Save & Save As 디렉토리를 따로 지정해 주지 않아, 기존 파일에 덮어씌우면서 Output 지정 한다.
                    if(inputFile.IsBlank == false){
						IMFFormat format;
						switch (ImageFileTypeChecker.GetImageFileType(inputFile.FilePath)) {
							case ImageFileType.JPEG:
								format = IMFFormat.FF_JPG;
								break;
							case ImageFileType.PNG:
								format = IMFFormat.FF_PNG;
								break;
							case ImageFileType.BMP:
								format = IMFFormat.FF_BMP_NO;
								break;
							case ImageFileType.GIF:
								format = IMFFormat.FF_GIF;
								break;
							case ImageFileType.TIFF:
								format = IMFFormat.FF_TIFLZW;
								break;
							default:
								// Caught below and returned as a generic error. Files already handled
								// stay rotated.
								throw new ArgumentOutOfRangeException("Input file is not supported.");
						}
						// The profile is read before the engine overwrites the file and is put
						// back afterwards.
						var exifData = ICCProfileHandler.Extract(inputFile.FilePath);
						// 이미지 오픈
						err = IgnoreWarningsHandleAsSuccess(KernelAPI.LoadImgF(sid, inputFile.FilePath, out IntPtr hPage, 0));
						if (err != KernelAPI.SUCCESS) {
							break;
						}

						// 전처리 - 이미지에서 Auto 로테이션 설정에 의거해  Image level Auto Rotate 수행
						// 이미지에서 수행하는 로테이션 - 보정해야 할 각도를 포함한 이미지가 출력됨 - Output을 저장해야 함.
						err = IgnoreWarningsHandleAsSuccess(KernelAPI.PreprocessImg(sid, hPage));
						if (err != KernelAPI.SUCCESS) {
							KernelAPI.FreeImg(hPage);
							break;
						}

						// GetTempFileName already returns a full path and creates the empty file,
						// so Combine returns that path unchanged.
						var tmpFilePath = Path.Combine(Path.GetTempPath(), Path.GetTempFileName()); /// 임시 파일을 저장할 경로를 지정
						// Recorded so the finally block deletes it on every exit path.
						cacheList.Add(tmpFilePath);
						err = KernelAPI.SaveImgF(sid, tmpFilePath, format, hPage, param.imageIndex, false);
						if (err == KernelAPI.SUCCESS) {
							// The original is overwritten only if the engine saved the rotated
							// image.
							File.Copy(tmpFilePath, inputFile.FilePath, true);
						}
						KernelAPI.FreeImg(hPage);

						if(exifData != null) {
							ICCProfileHandler.Insert(inputFile.FilePath, exifData);
						} 	
						if (err != KernelAPI.SUCCESS) {
							break;
						}

						if (autoRotateProgress != null) {
							// Progress counts every input entry, blanks included.
							autoRotateProgress(++nFiles, param.InputFiles.Count(), inputFile.FilePath);
						}
						// Cancel is checked after a file is finished. Files done so far stay
						// rotated.
						if (shouldContinue()) {
							// Cancel 조건 검사
							continue;
						}
						KernelAPI.DeleteSettingsCollection(sid);
						return CSDKResult.CancelResult();
					} else {
						if (autoRotateProgress != null) {
							autoRotateProgress(++nFiles, param.InputFiles.Count(), string.Empty);
						}
					}
				}

				KernelAPI.DeleteSettingsCollection(sid);
				
				if (err != KernelAPI.SUCCESS) {
					return CSDKResult.ErrorResult(KernelAPI.GetError(err));
				}
				
				if (err == KernelAPI.SUCCESS) {
					var resultFiles = new List<string>();
					foreach (var inputFile in param.InputFiles) {
						resultFiles.Add(inputFile.FilePath);
					}
					return CSDKResult.SuccessResult(resultFiles);
				} else {
					return CSDKResult.ErrorResult(KernelAPI.GetError(err));
				}
			}
			catch {
				return CSDKResult.ErrorResult(KernelAPI.GetError(-1));
			}
			finally {
				// Cleanup failures are ignored so they cannot replace the method's result.
				foreach (var f in cacheList) {
					try {
						File.Delete(f);
					}
					catch { }
				}
			}
		}
		#endregion

		#region private meothod
		/// <summary>
		/// Every non-success code is logged. Codes with the sign bit clear, such as 5, become
		/// SUCCESS. Negative codes, such as -3, are returned unchanged.
		/// </summary>
		private int IgnoreWarningsHandleAsSuccess(int errorCode) {
			if (errorCode == KernelAPI.SUCCESS) {
				return KernelAPI.SUCCESS;
			}
			
			const int mask = int.MinValue;
			LogOutput.LogWriteAsync(
				LogOutput.Event.Error, 
				$"Possibility of Error / Warning, might be enable to ignore [ {KernelAPI.GetError(errorCode)} ]", 
				8u, null, LogOutput.oc(errorCode)).Wait();

			if ((errorCode & mask) == 0) {
				return KernelAPI.SUCCESS;
			}
			return errorCode;
		}

		/// <summary>
		/// Names FindLanguage cannot resolve are dropped without notice. If none match, the result
		/// is empty.
		/// </summary>
		private IEnumerable<Languages> StrToLanguages(IEnumerable<string> langStrings) {
			return langStrings.Select(s => {
				Languages lang;
				return new {
					errCode = KernelAPI.FindLanguage(s, out lang),
					lang = lang
				};
			}).Where(pair => (pair.errCode == KernelAPI.SUCCESS)).Select(pair => pair.lang);
		}

		/// <summary>
		/// Only FF_PDF and FF_PDF_MRC change settings. Other formats return SUCCESS untouched.
		/// </summary>
		private int SetCompressionLevel(int sid, IMFFormat format, int compressionLevel) {
			if (format == IMFFormat.FF_PDF) {
				return SetCustomJPEGQuality(sid, compressionLevel);
			}
			if (format == IMFFormat.FF_PDF_MRC) {
				return SetMRCCompressionLevel(sid, compressionLevel);
			}
			return KernelAPI.SUCCESS;
		}

		private int SetCompressionLevel(int sid, DTXTOutputFormat format, int compressionLevel) {
			if (format == DTXTOutputFormat.DTXT_IOTPDF) {
				return SetCustomJPEGQuality(sid, compressionLevel);
			}
			if (format == DTXTOutputFormat.DTXT_IOTPDF_MRC) {
				return SetMRCCompressionLevel(sid, compressionLevel);
			}
			return KernelAPI.SUCCESS;
		}

		/// <summary>
		/// private function SetCustomJPEGQuality with private SID 
		/// </summary>
		/// <returns>Error Code, not a hSettingsCollection</returns>
		private int SetCustomJPEGQuality(int sid, int compressionLevel) {
			/// Kernel.DTxt.PDF.ColorFormat	- PDF 컬러 사진 압축 후보군 파라미터 정의
			/// Kernel.Imf.PDF.ColorFormat			- PDF 컬러 사진 압축 후보군 파라미터 정의
			/// Kernel.Imf.PDF.MRC.ColorFormat		- MRC PDF 컬러 사진 압축 후보군 파라미터 정의
			var colorFormatOption = 0;
			KernelAPI.SetSettingsInt(sid, "Kernel.DTxt.PDF.ColorFormat", colorFormatOption);
			KernelAPI.SetSettingsInt(sid, "Kernel.Imf.PDF.ColorFormat", colorFormatOption);
			KernelAPI.SetSettingsInt(sid, "Kernel.Imf.PDF.MRC.ColorFormat", colorFormatOption);
			// BW파일 압축 방식
			KernelAPI.SetSettingsInt(sid, "Kernel.DTxt.PDF.BWFormat", 2);
			KernelAPI.SetSettingsInt(sid, "Kernel.Imf.PDF.BWFormat", 2);

			// 압축 레벨 지정. 
			// SetCompressionLevel - Kernel.CompressionLevel key 에 대하여 항상 CustomCompressionLevel를 입력한다.
			int retval = KernelAPI.SetCompressionLevel(sid, KernelAPI.CustomCompressionLevel);

			// JPEG quality is set only if the custom compression level was accepted. The format
			// setting calls above are not checked.
			if (retval == KernelAPI.SUCCESS) {
				/// SetJPGQuality - Kernel.Jpeg.Quality 0(낮은 품질)~100(높은 품질)
				/// 1~0을 지원하지 못 하는데, 뷰어는 0~1을 지원하기 때문에, 서버에 보낸 현재 클라이언트 측에 입력된 quality를 역치로 둔 채
				/// CSDK에서 활용할 수 있도록 한다.
				var buff = 100 - compressionLevel;
				// quality = 100 - level, clamped to 1..100. Level 30 gives 70, level 100 gives 1,
				// and level 0 (as AutoRotateImages passes) gives 100.
				var jpgQuality = buff < 1 ? 1 : buff > 100 ? 100 : buff;

				// 낮은 품질로 JPG 저장 여부 지정 (0; compressionLevel ~ 100; Best Quality)
				retval = KernelAPI.SetJPGQuality(sid, jpgQuality);
			}
			return retval;
		}

		/// <summary>
		/// private function SetMRCCompressionLevel with private SID 
		/// </summary>
		/// <returns>Error Code, not a hSettingsCollection</returns>
		private int SetMRCCompressionLevel(int sid, int compressionLevel) {
			/// Kernel.DTxt.PDF.ColorFormat	- PDF 컬러 사진 압축 후보군 파라미터 정의
			/// Kernel.Imf.PDF.ColorFormat			- PDF 컬러 사진 압축 후보군 파라미터 정의
			/// Kernel.Imf.PDF.MRC.ColorFormat		- MRC PDF 컬러 사진 압축 후보군 파라미터 정의
			var colorFormatOption = 0;
			KernelAPI.SetSettingsInt(sid, "Kernel.DTxt.PDF.ColorFormat", colorFormatOption);
			KernelAPI.SetSettingsInt(sid, "Kernel.Imf.PDF.ColorFormat", colorFormatOption);
			KernelAPI.SetSettingsInt(sid, "Kernel.Imf.PDF.MRC.ColorFormat", colorFormatOption);
			
			// 입력값은 0 ~ 100 
			var compression = 100 - compressionLevel;
			// The value is inverted and clamped to 1..100. Level 0 gives 100, and level 100 gives
			// 0, clamped to 1.
			int clippedValueIn0to100 = compression < 1 ? 1 : compression > 100 ? 100 : compression;

			// 1 ~ 100 의 값을 20 단위로 나누어 1 ~ 5 의 MRC 압축 레벨로 지정한다.
			var MRCOption = ((clippedValueIn0to100 + 19) / 20);
			// (v + 19) / 20 maps 1..100 onto 1..5. 100 gives 5, 50 gives 3, and 1 gives 1.
			return KernelAPI.SetCompressionLevel(sid, MRCOption);
		}
		
		/// <summary>
		/// compressionLevel 기능을 위해 SetSettingsInt(sid, 'Kernel.Img.Max.Pix.X'/'Kernel.Img.Max.Pix.Y', 1200 * 14) 실행헤 줘야함.
		/// </summary>
		private void SetImageMaxPixelParameters(int sid, int CSDKMaxDPI = 1200, int CSDKMaxInch = 14) {
			// The same limit applies to both axes. The defaults give 1200 * 14 = 16,800 pixels.
			var imageMaximumPixel = CSDKMaxInch * CSDKMaxDPI;

			// 최대 픽셀 (이미지가 이보다 크면 이미지가 다운스케일됨)
			KernelAPI.SetSettingsInt(sid, "Kernel.Img.Max.Pix.X", imageMaximumPixel);
			KernelAPI.SetSettingsInt(sid, "Kernel.Img.Max.Pix.Y", imageMaximumPixel);
		}

		/// <summary>
		/// 일반적으로 기울어진 문서는 Deskew option을 통해 추가로 기울기를 보정해야 하지만, 
		///		Deskew option에서 2D 기울이기 시 오른쪽 및 상단 가장자리가 손실된다. 
		///		따라서 Auto-Rotation option 에 따르도록 하여, DSK_NO 로 지정한다.
		/// </summary>
		private void SetAutoRotateAndDeskew(int sid, ImageRotate rotate = ImageRotate.ROT_AUTO, ImageDeskew deskew = ImageDeskew.DSK_2D) {
              // The results of both calls are not checked.
              KernelAPI.SetDeskewMode(sid, deskew);
              KernelAPI.SetRotationMode(sid, rotate);
		}

		#endregion
	}
}
