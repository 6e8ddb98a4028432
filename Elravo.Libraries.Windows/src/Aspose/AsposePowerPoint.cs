using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Threading;

namespace Elravo.Libraries.Windows.Aspose {

	using Elravo.Common.Descriptor.Element;
	using Elravo.Common.Error;
	using Elravo.Common.Log;
	using Elravo.Libraries.Common.Converter;
	using Elravo.Libraries.Common.MSOffice;
	using Elravo.ADK.Utility;
	using System.Reflection;
	using System.Threading.Tasks;
	using AsposeSlides = global::Aspose.Slides;
	using System.IO;

	/// <summary>
	/// AsposeスライドショーAPIを使え、PowerPointファイルを操作するヘルパークラスです。
	/// </summary>
	public class AsposePowerPoint : AsposeConvertToImageBase, IMSPowerPoint {

		/// <summary>
		/// Maps the full type name of a thrown Aspose.Slides exception, as given by
		/// GetType().ToString(), to the error code reported to callers. Types not listed fall
		/// through to ConvertToElravoCoreException.
		/// </summary>
		private static readonly Dictionary<string, ElravoCoreErrorCode> PptExceptionDic = new Dictionary<string, ElravoCoreErrorCode> {
			{"Aspose.Slides.InvalidPasswordException"             , ElravoCoreErrorCode.InvalidPassword                                                                 },//PowerPoint パスワード付き(パスワード不正)
			{"Aspose.Slides.OOXMLException"                       , ElravoCoreErrorCode.ConvertingFailed                                                                },
			{"Aspose.Slides.OOXMLCorruptFileException"            , ElravoCoreErrorCode.DataIsCorrupt                                                                   },//PPX: 破損したPowerPointファイル
			{"Aspose.Slides.PptException"                         , ElravoCoreErrorCode.DataIsCorrupt                                                                   },//PPT: 破損したPowerPointファイル
			{"Aspose.Slides.PptxException"                        , ElravoCoreErrorCode.DataIsCorrupt                                                                   },//PPX: 破損したPowerPointファイル
			{"Aspose.Slides.PptReadException"                     , ElravoCoreErrorCode.DataIsCorrupt                                                                   },//PPT: 破損したPowerPointファイル
			{"Aspose.Slides.PptxReadException"                    , ElravoCoreErrorCode.DataIsCorrupt                                                                   },//PPX: 破損したPowerPointファイル
			{"Aspose.Slides.PptEditException"                     , ElravoCoreErrorCode.ConvertingFailed                                                                },
			{"Aspose.Slides.PptxEditException"                    , ElravoCoreErrorCode.ConvertingFailed                                                                },
			{"Aspose.Slides.PptCorruptFileException"              , ElravoCoreErrorCode.DataIsCorrupt                                                                   },//PPT: 破損したPowerPointファイル
			{"Aspose.Slides.PptUnsupportedFormatException"        , ElravoCoreErrorCode.DataIsCorrupt                                                                   },
			{"Aspose.Slides.PptxUnsupportedFormatException"       , ElravoCoreErrorCode.DataIsCorrupt                                                                   },
		};

		/// <summary>例外の型名とエラーコードの対応</summary>
		private Dictionary<string, ElravoCoreErrorCode> ExceptionDic;

		/// <summary>Formatのディクショナリ</summary>
		private readonly Dictionary<ImageFileType, ImageFormat> formatDic = new Dictionary<ImageFileType, ImageFormat> {
			{ImageFileType.BMP, ImageFormat.Bmp},
			{ImageFileType.PNG, ImageFormat.Png},
			{ImageFileType.TIFF, ImageFormat.Tiff},
			{ImageFileType.JPEG, ImageFormat.Jpeg},
			{ImageFileType.GIF, ImageFormat.Gif}
		};

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AsposePowerPoint() {
			global::Aspose.Slides.License license = new global::Aspose.Slides.License();
			// License setup is wrapped in the shared license mutex so that constructors running at
			// the same time do not call SetLicense concurrently. If SetLicense throws,
			// ReleaseLicenseMutex is not reached.
			this.WaitLicenseMutex();
			using (MemoryStream ms = ZippedResourceUtil.GetMemoryStreamOfFirstFile("Aspose.Total.NET.zip", Assembly.GetExecutingAssembly())) {
				license.SetLicense(ms);
			} // end using
			this.ReleaseLicenseMutex();
			// The per-instance table is built from the static table through the base class, so
			// lookups in the catch blocks use this copy, not PptExceptionDic directly.
			this.ExceptionDic = this.GenerateExceptionDic(PptExceptionDic);
		} // end func AsposePowerPoint

		/// <summary>
		/// 対応しているファイルの拡張子
		/// </summary>
		protected override Dictionary<ExtensionType, string> ExtensionsDic => new Dictionary<ExtensionType, string>() { { ExtensionType.PPT, ".ppt" }, { ExtensionType.PPTX, ".pptx" } };

		/// <summary>
		/// 画像に変換する
		/// </summary>
		/// <param name="dstDir">出力先ディレクトリ</param>
		/// <param name="xDpi">横DPI</param>
		/// <param name="yDpi">縦DPI</param>
		/// <param name="callback">1ページ変換ごとのコールバック</param>
		/// <param name="cts">処理を中止する場合のトークンソース</param>
		/// <param name="imageFileType">出力ファイルの画像形式</param>
		/// <param name="password">オリジナルファイルのパスワード</param>
		/// <returns>変換した画像のパス</returns>
		protected override List<string> DoConvertToImage(string dstDir, int xDpi, int yDpi, Action<ConvertCallbackResult> callback, CancellationTokenSource cts, ImageFileType imageFileType, string password) {
			var imageList = new List<string>();
			// Cancellation is checked before any work is queued, so a cancelled request never
			// opens the file.
			cts.Token.ThrowIfCancellationRequested();
			// The conversion runs on a pool thread and is waited on with the token. Cancelling
			// ends the wait with OperationCanceledException, and the slide loop on the worker
			// thread stops at its next token check.
			Task.Run(() => {
				try {
					imageList = this.ConvertToImageWithAspose(dstDir, xDpi, yDpi, callback, cts, imageFileType, password);
				} catch (Exception e) {
					// An AggregateException is reduced to its first inner exception so the
					// type-name lookup sees the Aspose exception rather than the wrapper.
					if (e is AggregateException) {
						e = (e as AggregateException).Flatten().InnerExceptions[0];
					}
					if (this.ExceptionDic.ContainsKey(e.GetType().ToString())) {
						var error = this.ExceptionDic[e.GetType().ToString()];
						throw new ElravoCoreException(e, error);
					} else {
						throw ElravoCoreException.ConvertToElravoCoreException(e);
					}
				} // end try
			}).Wait(cts.Token);
			// imageList is reassigned inside the task, so it is only complete after Wait returns
			// normally. If the call throws, no list is returned.
			return imageList;
		} // end func ConvertToImage

		/// <summary>
		/// 検証する
		/// </summary>
		/// <param name="cts"></param>
		/// <param name="password"></param>
		/// <returns></returns>
		protected override void DoCanOpen(CancellationTokenSource cts, string password) {
			cts.Token.ThrowIfCancellationRequested();
			Task.Run(() => {
				// 読み取り専用パスワードが設定されていた場合はエラーとなるので、読み取らずにエラーとする
				if (password == null) {
					// Only checked when no password is supplied. A file with a read-only password
					// is rejected before Aspose tries to open it.
					if (Converter.OLEAnalyzer.IsReadOnlyPasswordFile(this.srcFile)) {
						throw new ElravoCoreException(ElravoCoreErrorCode.CannotOpenPasswordProtectFile);
					} // end if
				} // end if
				FileStream fileStream = null;
				try {
					// The presentation is opened and disposed immediately. Opening without an
					// exception is the whole validation.
					using (this.CreatePresentationInstance(password, out fileStream)) {
					} // end using
				} catch (AsposeSlides.InvalidPasswordException e) {
					throw new ElravoCoreException(e, ElravoCoreErrorCode.InvalidPassword);
				} catch (AsposeSlides.PptxUnsupportedFormatException e) {
					throw new ElravoCoreException(e, ElravoCoreErrorCode.DataIsCorrupt);
				} catch (IOException e) {
					throw new ElravoCoreException(e, ElravoCoreErrorCode.InvalidRequestFile);
				} catch (ArgumentException e) {
					throw new ElravoCoreException(e, ElravoCoreErrorCode.DataIsCorrupt);
				} catch (Exception e) {
					if (e is AggregateException) {
						e = (e as AggregateException).Flatten().InnerExceptions[0];
					}
					if (this.ExceptionDic.ContainsKey(e.GetType().ToString())) {
						var error = this.ExceptionDic[e.GetType().ToString()];
						throw new ElravoCoreException(e, error);
					} else {
						throw ElravoCoreException.ConvertToElravoCoreException(e);
					}
				} finally {
					// The stream is disposed separately because the Presentation does not own the
					// FileStream passed to it.
					if (fileStream != null) {
						fileStream.Dispose();
					} // end if
				} // end try
			}).Wait(cts.Token);
		} // end func DoCanOpen

		/// <summary>
		/// PowerPointを印刷できるか。
		/// </summary>
		/// <param name="password"></param>
		/// <returns></returns>
		protected override ElravoCoreErrorCode DoIsPrintPermitted(CancellationTokenSource cts, string password) {
			cts.Token.ThrowIfCancellationRequested();
			// Always reports that printing is permitted for PowerPoint once the token is not
			// cancelled.
			return ElravoCoreErrorCode.NormalEnd;
		} // end func DoIsPrintPermitted

		#region protected
		/// <summary>
		/// Presentationインスタンスを生成する
		/// </summary>
		/// <param name="password">ファイルのパスワード</param>
		/// <returns>Presentationインスタンス</returns>
		protected virtual AsposeSlides.Presentation CreatePresentationInstance(string password, out FileStream fileStream) {
			// FileShare.ReadWrite lets the file be opened while another process still has it open
			// for writing. The caller owns fileStream and must dispose it after the presentation.
			if (password == null) {
				fileStream = new FileStream(this.srcFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				return new global::Aspose.Slides.Presentation(fileStream);
			} else {
				var loadOptions = new global::Aspose.Slides.LoadOptions();
				loadOptions.Password = password;
				fileStream = new FileStream(this.srcFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				return new global::Aspose.Slides.Presentation(fileStream, loadOptions);
			} // end if
		} // end func CreatePresentationInstance

		/// <summary>
		/// Asposeを使用して画像に変換する
		/// </summary>
		/// <param name="dstDir">出力先ディレクトリパス</param>
		/// <param name="xDpi">x方向の解像度</param>
		/// <param name="yDpi">y方向の解像度</param>
		/// <param name="callback">1ページ変換時のコールバック</param>
		/// <param name="cts">処理を中止する場合のトークンソース</param>
		/// <param name="imageFileType">出力ファイルの画像形式</param>
		/// <param name="password">変換するファイルのパスワード</param>
		/// <returns>変換した画像のパス</returns>
		protected virtual List<string> ConvertToImageWithAspose(string dstDir, int xDpi, int yDpi, Action<ConvertCallbackResult> callback, CancellationTokenSource cts, ImageFileType imageFileType, string password) {
			var imageList = new List<string>();
			FileStream fileStream = null;
			try {
				using (var presentation = this.CreatePresentationInstance(password, out fileStream)) {
					for (var i = 0; i < presentation.Slides.Count; i++) {
						cts.Token.ThrowIfCancellationRequested();
						var image = this.GetOutputFileName(dstDir, "." + imageFileType.ToString().ToLower()); //JPG等

						// GetThumbnail scales from 72 points per inch. For example, 300 DPI gives
						// a scale of 300 / 72 ≈ 4.17, so a 720 pt wide slide becomes about 3000
						// px.
						var defaultDpi = 72f;
						var scaleFactorX = xDpi / defaultDpi;
						var scaleFactorY = yDpi / defaultDpi;
						using (var bmp = presentation.Slides[i].GetThumbnail(scaleFactorX, scaleFactorY)) {
							// Sets the DPI stored in the saved image to match the requested
							// resolution. The pixel size is already set by the scale factors.
							bmp.SetResolution(xDpi, yDpi);
							// The format table has no entry for types other than Bmp, Png, Tiff,
							// Jpeg and Gif, so any other type throws KeyNotFoundException here.
							bmp.Save(image, this.formatDic[imageFileType]);
							imageList.Add(image);
						} // end using
						var result = new ConvertCallbackResult {
							CurPage = i + 1,
							TotalPage = presentation.Slides.Count,
							FilePath = image
						};
						// The log write is awaited synchronously so each page's entry is written
						// before the callback runs.
						LogOutput.GetInstance().WriteAsync(LogOutput.Event.Info, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(result)).Wait();
						System.Threading.Thread.Sleep(10);
						// The callback runs on the worker thread, after the page file has been
						// saved and added to the list.
						cts.Token.ThrowIfCancellationRequested();
						callback(result);
					} // end for
				} // end using
			} catch 
            {
                throw;
			} finally {
				if (fileStream != null) {
					fileStream.Dispose();
				} // end if
			} // end try
			return imageList;
		} // end func ConvertToImageWithAspose
		#endregion

		#region private method
		private bool disposed = false;
		/// <summary>
		/// Disposeで呼び出される破棄処理
		/// </summary>
		/// <param name="disposing">CLRで呼ぶのかユーザが呼ぶのか</param>
		protected override void Dispose(bool disposing) {
			if (this.disposed) return; // end if
			// 解放処理
			GC.Collect();
			GC.WaitForPendingFinalizers();
			this.disposed = true;
			base.Dispose(disposing);
		} // end func Dispose
		#endregion
	} // end class AsposePowerPoint
} // end namespace 
