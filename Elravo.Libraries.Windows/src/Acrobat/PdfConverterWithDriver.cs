using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Printing;

namespace Elravo.Libraries.Windows.Acrobat {

	using Elravo.Common.Descriptor.Element;
	using Elravo.Common.Error;
	using Elravo.Common.Log;
	using Elravo.Libraries.Common.PDF;
	using Elravo.Libraries.Common.MSOffice;
	using Elravo.Libraries.Windows.Converter;
	using Elravo.Libraries.Common.Converter;
	using Elravo.Libraries.Windows.Device;
	using Elravo.Common.Base;

	/// <summary>
	/// Adobe Acrobatとプリンタドライバを使って、PDFファイルを画像に変換する
	/// </summary>
	public partial class PdfConverterWithDriver : DisposableBase, IPDF {

		/// <summary>
		/// ポートファイル名
		/// </summary>
		private const string RODEMDRIVER_PORT_NAME = @"c:\temp\test.prn";

		/// <summary>
		/// Timeout in milliseconds passed to PrintWaitUtil: 600000 ms is 10 minutes.
		/// </summary>
		private int timeOut = 600000;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PdfConverterWithDriver() {

		} // end func PdfConverterWithDriver
		/// <summary>元ファイルのパス</summary>
		private string srcFile;
		/// <summary>
		/// 読み込んだファイルの元となるファイル名(拡張子無し)を初期化
		/// </summary>
		public void Initialize(string srcFile) {
			// Only existing files with a .pdf extension, compared case-insensitively, are
			// accepted. srcFile stays unset otherwise.
			if (!File.Exists(srcFile) || Path.GetExtension(srcFile).ToLower() != ".pdf") {
				throw new ElravoCoreException(ElravoCoreErrorCode.InvalidRequestFile);
			} // end if
			this.srcFile = srcFile;
		} // end func Initialize

		/// <summary>
		/// 画像に変換する
		/// </summary>
		/// <param name="dstDir">出力先ディレクトリ</param>
		/// <param name="xDpi">横DPI</param>
		/// <param name="yDpi">縦DPI</param>
		/// <param name="cts">処理を中止する場合のトークンソース</param>
		/// <param name="imageFileType">出力ファイルの画像形式</param>
		/// <param name="password">オリジナルファイルのパスワード</param>
		/// <returns>変換した画像のパス</returns>
		public Task<List<string>> ConvertToImage(string dstDir, int xDpi, int yDpi, CancellationTokenSource cts, ImageFileType imageFileType = ImageFileType.JPEG, string password = null) {
			// Convenience overload that passes a callback that does nothing.
			return this.ConvertToImage(dstDir, xDpi, yDpi, (ConvertCallbackResult callback) => { }, cts, imageFileType, password);
		} // end func ConvertToImage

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
		public Task<List<string>> ConvertToImage(string dstDir, int xDpi, int yDpi, Action<ConvertCallbackResult> callback, CancellationTokenSource cts, ImageFileType imageFileType = ImageFileType.JPEG, string password = null) {

			Task<List<string>> imageList = null;

			string tempXpsFile = null;
			try {
				// The fixed port file is deleted beforehand so the wait and the later File.Move
				// only see output from this print job.
				if (File.Exists(RODEMDRIVER_PORT_NAME)) {
					File.Delete(RODEMDRIVER_PORT_NAME);
				} // end if
				// 一時ファイルの作成
				tempXpsFile = Path.Combine(dstDir, Path.GetFileNameWithoutExtension(this.srcFile) + ".xps");
				// File.Move fails if the destination exists, so a leftover XPS file with the same
				// name is removed first.
				if (File.Exists(tempXpsFile)) {
					File.Delete(tempXpsFile);
				} // end if


				//----ドライバへのポート割り当て、ドライバ名
				var printerName = ElravoDriverHandler.GetBrDriversQueueName(cts, "Print & Scan Driver");
				// No matching driver queue is reported as PermissionDeniedPrint.
				if (printerName == null) {
					throw new ElravoCoreException(ElravoCoreErrorCode.PermissionDeniedPrint);
				} // end if
				using (ElravoDriverHandler.PrintWaitUtil pwUtil = new Device.ElravoDriverHandler.PrintWaitUtil(RODEMDRIVER_PORT_NAME, this.timeOut)) {
					using (var server = new PrintServer()) {
						using (var queue = new PrintQueue(server, printerName, PrintSystemDesiredAccess.AdministratePrinter)) {
							// The queue is purged and paused before printing so that, after
							// Acrobat submits, NumberOfJobs counts only this job before the
							// spooler processes it.
							queue.Purge();
							queue.Pause();
							// The wait is prepared before printing so the creation of the port
							// file cannot be missed.
							pwUtil.PrepareWait();
							AcrobatAccess.Print(this.srcFile, printerName, printerName, RODEMDRIVER_PORT_NAME);
							// Zero queued jobs means Acrobat submitted nothing. The queue is
							// resumed before throwing so it is not left paused.
							queue.Refresh();
							if (queue.NumberOfJobs == 0) {
								queue.Resume();
								throw new ElravoCoreException(ElravoCoreErrorCode.NormalEnd);
							} // end if
							queue.Resume();
							// CreateWait returning false, presumably after the timeout, is
							// reported as FailedToRequestWebAPI.
							if (!pwUtil.CreateWait()) {
								throw new ElravoCoreException(ElravoCoreErrorCode.FailedToRequestWebAPI);
							} // end if
							File.Move(RODEMDRIVER_PORT_NAME, tempXpsFile);
						} // end using
					} // end using
				} // end using
				// The output is always JPEG at 300×300 DPI. The imageFileType, xDpi and yDpi
				// arguments are not used.
				imageList = XPSRasterizer.Rasterize(tempXpsFile, ImageFileType.JPEG, Path.Combine(dstDir, Path.GetFileNameWithoutExtension(this.srcFile)), 300, 300, callback);
				// Waiting here keeps the XPS file in place until rasterizing finishes, because the
				// finally block deletes it.
				imageList.Wait();
			} catch (Exception e) {
				throw ElravoCoreException.ConvertToElravoCoreException(e);
			} finally {
				// 一時ファイルを削除する
				if (File.Exists(tempXpsFile)) {
					File.Delete(tempXpsFile);
				} // end if
			} // end try
			return imageList;

		} // end func ConvertToImage

		/// <summary>
		/// PDFを変換できるか
		/// </summary>
		/// <returns></returns>
		public bool IsAvailable(CancellationTokenSource cts) {
			// Conversion requires both an Acrobat/Reader path and an available driver. The
			// installation check runs first.
			return this.IsInstalled() && ElravoDriverHandler.IsAvailableDriver(cts);
		} // end func IsAvailable

		/// <summary>
		/// Acrobat関連がインストールされているか
		/// </summary>
		/// <returns></returns>
		private bool IsInstalled() {
			try {
				AcrobatAccess.GetAdobeReaderPath();
			} catch (ElravoCoreException) {
				// Adobe Readerのパスが存在しない
				return false;
			} // end try
			return true;
		} // end func IsInstalled

		/// <summary>
		/// PDFを検証したか。
		/// </summary>
		/// <param name="password"></param>
		/// <returns></returns>
		public async Task CanOpen(CancellationTokenSource cts, string password = null) {
			// Opening is not checked for PDFs. This completes immediately.
			await Task.Run(() => { });
		} // end func CanOpen

		#region private method
		private bool disposed = false;
		/// <summary>
		/// Disposeで呼び出される破棄処理
		/// </summary>
		/// <param name="disposing">CLRで呼ぶのかユーザが呼ぶのか</param>
		protected override void Dispose(bool disposing) {
			if (this.disposed) return; // end if
									   // 解放処理

			this.disposed = true;
		} // end func Dispose
		#endregion
	} // end class PdfConverterWithDriver
} // end namespace 
