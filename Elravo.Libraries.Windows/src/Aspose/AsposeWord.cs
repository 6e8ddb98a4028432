/*
 * Converts a .doc or .docx file into one image file per page with Aspose.Words. The constructor
 * applies the license and builds ExceptionDic. DoConvertToImage first checks that the requested
 * image type is in formatDic. It then calls ConvertToImageWithAspose, which opens the document
 * through CreateDocumentInstance on a pool thread and saves each page in turn, reporting every
 * page to the callback. DoCanOpen opens the file once to sort failures into error codes. Both
 * paths turn Aspose exceptions into ElravoCoreException by matching the exception's full type name
 * against ExceptionDic.
 */
using System;
using System.Collections.Generic;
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
	using AsposeWords = global::Aspose.Words;
	using System.IO;

	/// <summary>
	/// Aspose.Words.APIを使え、Wordファイルを画像に変換するヘルパークラス
	/// </summary>
	public class AsposeWord : AsposeConvertToImageBase, IMSWord {

		/// <summary>
		/// Keys are full type names as returned by GetType().ToString(), so a lookup only matches
		/// an exact type. A subclass of a listed exception is not matched.
		/// </summary>
		private static readonly Dictionary<string, ElravoCoreErrorCode> WordExceptionDic = new Dictionary<string, ElravoCoreErrorCode> {
			{"Aspose.Words.FileCorruptedException"                 , ElravoCoreErrorCode.DataIsCorrupt           },
			{"Aspose.Words.IncorrectPasswordException"             , ElravoCoreErrorCode.InvalidPassword         },
			{"Aspose.Words.UnsupportedFileFormatException"         , ElravoCoreErrorCode.DataIsCorrupt           },
		};

		/// <summary>例外の型名とエラーコードの対応</summary>
		private Dictionary<string, ElravoCoreErrorCode> ExceptionDic;

		/// <summary>
		/// GIF has no entry here, so a GIF request fails the check in DoConvertToImage before any
		/// page is rendered.
		/// </summary>
		private readonly Dictionary<ImageFileType, AsposeWords.SaveFormat> formatDic = new Dictionary<ImageFileType, AsposeWords.SaveFormat> {
			{ImageFileType.BMP, AsposeWords.SaveFormat.Bmp},
			{ImageFileType.PNG, AsposeWords.SaveFormat.Png},
			{ImageFileType.TIFF, AsposeWords.SaveFormat.Tiff},
			{ImageFileType.JPEG, AsposeWords.SaveFormat.Jpeg}
		};

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AsposeWord() {
			global::Aspose.Words.License license = new global::Aspose.Words.License();
			// The mutex is held only while the first file of the embedded archive is read and
			// passed to SetLicense.
			this.WaitLicenseMutex();
			using (MemoryStream ms = ZippedResourceUtil.GetMemoryStreamOfFirstFile("Aspose.Total.NET.zip", Assembly.GetExecutingAssembly())) {
				license.SetLicense(ms);
			} // end using
			this.ReleaseLicenseMutex();
			// Lookups in this class use the dictionary returned by GenerateExceptionDic, not
			// WordExceptionDic directly.
			this.ExceptionDic = this.GenerateExceptionDic(WordExceptionDic);
		} // end func AsposeWord

		/// <summary>
		/// 対応しているファイルの拡張子
		/// </summary>
		protected override Dictionary<ExtensionType, string> ExtensionsDic => new Dictionary<ExtensionType, string>() { { ExtensionType.DOC, ".doc" }, { ExtensionType.DOCX, ".docx" } };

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
			// 出力フォーマットのチェック
			Task.Run(() => {
				// If the type is unsupported, the task faults and Wait rethrows the error wrapped
				// in an AggregateException. This check is outside the try below, so that wrapper
				// is not unwrapped there.
				if(!this.formatDic.ContainsKey(imageFileType)) throw new ElravoCoreException(ElravoCoreErrorCode.InvalidRequestFile);
			}).Wait(cts.Token);

			cts.Token.ThrowIfCancellationRequested();
			List<string> imageList = null;
			FileStream fileStream = null;
			try {
				imageList = this.ConvertToImageWithAspose(dstDir, xDpi, yDpi, callback, cts, imageFileType, password);
			} catch (Exception e) {
				// Only the first flattened inner exception is kept, so the type-name lookup sees
				// the Aspose or framework type rather than the wrapper.
				if (e is AggregateException) {
					e = (e as AggregateException).Flatten().InnerExceptions[0];
				}
				// For example, an IncorrectPasswordException becomes InvalidPassword. Any type not
				// in the map goes to ConvertToElravoCoreException.
				if (this.ExceptionDic.ContainsKey(e.GetType().ToString())) {
					var error = this.ExceptionDic[e.GetType().ToString()];
					throw new ElravoCoreException(e, error);
				} else {
					throw ElravoCoreException.ConvertToElravoCoreException(e);
				}
			} finally {
				if (fileStream != null) {
					fileStream.Dispose();
				} // end if
			} // end try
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
			FileStream fileStream = null;
			// 読み取り専用パスワードが設定されていた場合はエラーとなるので、読み取らずにエラーとする
			if (password == null) {
				// With no password supplied, a file that has a read-only password is rejected
				// before Aspose tries to open it.
				if (Converter.OLEAnalyzer.IsReadOnlyPasswordFile(this.srcFile)) {
					throw new ElravoCoreException(ElravoCoreErrorCode.CannotOpenPasswordProtectFile);
				} // end if
			} // end if
			try {
				// ファイルが不正ならエラーとなるので、一瞬開いて確認する
				try {
					// Opening the document is enough to validate it, and the Document itself is
					// discarded. If cancellation ends Wait, an OperationCanceledException is
					// thrown, which maps to ForceCanceled below.
					Task.Run(() => {
						this.CreateDocumentInstance(cts, password, out fileStream);
					}).Wait(cts.Token); 
				} catch (AggregateException e) {
					// Wait wraps task failures in an AggregateException. Rethrowing the first
					// inner exception lets the typed catches below match
					// IncorrectPasswordException and UnsupportedFileFormatException.
					foreach(var innerE in e.Flatten().InnerExceptions) {
						throw innerE;
					} // end foreach
				} // end try
			} catch (AsposeWords.IncorrectPasswordException e) {
				throw new ElravoCoreException(e, ElravoCoreErrorCode.InvalidPassword);
			} catch (AsposeWords.UnsupportedFileFormatException e) {
				throw new ElravoCoreException(e, ElravoCoreErrorCode.DataIsCorrupt);
			} catch (OperationCanceledException e) {
				throw new ElravoCoreException(e, ElravoCoreErrorCode.ForceCanceled);
			} catch (Exception e) {
				if (e is AggregateException) {
					e = (e as AggregateException).Flatten().InnerExceptions[0];
				}
				if (this.ExceptionDic.ContainsKey(e.GetType().ToString())) {
					var error = this.ExceptionDic[e.GetType().ToString()];
					throw new ElravoCoreException(e, error);
				} else {
					// Unlike the conversion path, an exception type that is not mapped here is
					// reported as DataIsCorrupt.
					throw new ElravoCoreException(e, ElravoCoreErrorCode.DataIsCorrupt);
				}
			} finally {
				if (fileStream != null) {
					fileStream.Dispose();
				} // end if
			} // end try
		} // end func DoCanOpen

		/// <summary>
		/// Wordを印刷できるか。
		/// </summary>
		/// <param name="password"></param>
		/// <returns></returns>
		protected override ElravoCoreErrorCode DoIsPrintPermitted(CancellationTokenSource cts, string password) {
			cts.Token.ThrowIfCancellationRequested();
			// ドキュメントに保護がかかっているかを返す API がAsposeにはない
			return ElravoCoreErrorCode.NormalEnd;
		} // end func DoIsPrintPermitted

		/// <summary>
		/// PDFに変換できるかを確認する
		/// </summary>
		/// <returns></returns>
		public bool IsPDFSupported() {
			// Always false, so callers never get a PDF route from this class.
			return false;
		} // end func IsPDFSupported

		#region protected method
		/// <summary>
		/// Documentのインスタンスを生成する
		/// </summary>
		/// <param name="password">ドキュメントのパスワード</param>
		/// <returns>Documentのインスタンス</returns>
		protected virtual AsposeWords.Document CreateDocumentInstance(CancellationTokenSource cts, string password, out FileStream fileStream) {
			// The stream is returned through an out parameter and assigned before the Document
			// constructor runs. If parsing throws, the caller's finally still sees the stream and
			// disposes it.
			var task = cts.Token;
			task.ThrowIfCancellationRequested();
			if (password == null) {
				// FileShare.ReadWrite lets the open succeed while another process holds the file
				// open for writing.
				fileStream = new FileStream(this.srcFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				return new global::Aspose.Words.Document(fileStream);
			} else {
				var loadOptions = new global::Aspose.Words.LoadOptions();
				loadOptions.Password = password;
				fileStream = new FileStream(this.srcFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				return new global::Aspose.Words.Document(fileStream, loadOptions);
			} // end if
		} // end func CreateDocumentInstance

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
			AsposeWords.Document doc = null;
			FileStream fileStream = null;
			try {
				// The document is loaded on a pool thread and waited on with the token, so
				// cancellation ends the wait even while loading is still running.
				Task.Run(() => {
					doc = this.CreateDocumentInstance(cts, password, out fileStream);
				}).Wait(cts.Token);
				var saveOptions = new AsposeWords.Saving.ImageSaveOptions(this.formatDic[imageFileType]);
				// ImageSaveOptions takes a single Resolution, and it is set from xDpi.
				saveOptions.Resolution = xDpi;
				Task.Run(() => {
					// Each pass renders one page to its own file by setting PageIndex. For a
					// 3-page document the callback receives CurPage 1, 2 and 3, each with
					// TotalPage 3.
					for(var pageIndex = 0; pageIndex < doc.PageCount; pageIndex++) {
						cts.Token.ThrowIfCancellationRequested();
						var image = this.GetOutputFileName(dstDir, "." + imageFileType.ToString().ToLower()); //JPG等
						saveOptions.PageIndex = pageIndex; //ページ単位で変換
						doc.Save(image, saveOptions);
						imageList.Add(image);
						var result = new ConvertCallbackResult {
							CurPage = pageIndex + 1,
							TotalPage = doc.PageCount,
							FilePath = image
						};
						// The log write is waited on before the callback. The token is checked
						// again after the 10 ms sleep, so a cancellation that arrives after a page
						// is saved skips that page's callback.
						LogOutput.GetInstance().WriteAsync(LogOutput.Event.Info, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(result)).Wait();
						System.Threading.Thread.Sleep(10);
						cts.Token.ThrowIfCancellationRequested();
						callback(result);
					} // end for
				}).Wait(cts.Token);
			} catch {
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
			// The flag makes a second Dispose call return at once. A first call forces a full
			// collection and waits for pending finalizers before the base cleanup runs.
			if (this.disposed) return; // end if
			// 解放処理
			GC.Collect();
			GC.WaitForPendingFinalizers();
			this.disposed = true;
			base.Dispose(disposing);
		} // end func Dispose
		#endregion
	} // end class AsposeWord
} // end namespace 
