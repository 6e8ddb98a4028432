/*
 * Gives callers access to a cloud storage service. The constructor builds a parameter set from
 * dependency-injected handlers, asks a resolved factory for the storage wrapper, and passes the
 * wrapper's access-token renewals on through AccessTokenRenewed. Initialization, cancellation,
 * upload and token validation each delegate to that wrapper. On failure they record the error with
 * SetLastErrorInfo from ErrorBase, so callers learn the outcome from callbacks, return values and
 * the last error. Dispose detaches the renewal handler and then disposes the wrapper.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.Base;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Common.Descriptor.Element;
using System.Runtime.CompilerServices;

namespace Elravo.Libraries.Common.Cloud
{
	/// <summary>
	/// クラウドストレージへアクセスするためのラッパー
	/// </summary>
	public class WebStorageServiceProvider : ErrorBase
	{
		/// <summary>
		/// アクセストークン更新通知ハンドラ
		/// </summary>
		public event EventHandler<string> AccessTokenRenewed = (e, f) => {};

		/// <summary>
		/// アクセストークン検査結果
		/// </summary>
		public enum ValidateTokenResult
		{
			Valid,		// 正常
			Invalid,	// 異常
			Canceled,	// キャンセル
			TokenExpired,
		}

		/// <summary>
		/// ストレージ操作ラッパー
		/// </summary>
		private readonly IWebStorageServiceWrapper webStorageServiceWrapper;

		/// <summary>
		/// 破棄済みフラグ
		/// </summary>
		private bool disposed;

		/// <summary>
		/// エラー取得用の機能コードを取得する。
		/// </summary>
		protected override FunctionCode FunctionCode
		{
			get
			{
				// Errors recorded by this class are attributed to the Common function code.
				return FunctionCode.Common;
			}
		}

		/// <summary>
		/// AccessTokenRenewedイベントをInvokeする
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="accessToken"></param>
		private void OnAccessTokenRenewed(object obj, string accessToken)
		{
			// The event starts with an empty handler, so Invoke never meets a null delegate even
			// when nothing has subscribed, and the wrapper's sender is forwarded unchanged.
			this.AccessTokenRenewed.Invoke(obj, accessToken);
		}

		/// <summary>
		/// クラウドストレージへアクセスするためのラッパーを初期化する
		/// </summary>
		/// <param name="cloudServiceType">クラウドサービスタイプ</param>
		/// <param name="refreshToken">認証時に取得したリフレッシュトークン</param>
		/// <param name="accessToken">認証時に取得したアクセストークン</param>
		/// <param name="uiContext">UI情報</param>
		public WebStorageServiceProvider(CloudServiceType cloudServiceType, string refreshToken = null, string accessToken = null, object uiContext = null)
		{
			// Wait() blocks the constructor, which cannot be async, until the start entry has been
			// written.
			Log.Start(objects: new object[] { cloudServiceType, uiContext }).Wait();

			// ストレージ操作ラッパーを生成する
			this.webStorageServiceWrapper = RDI.Resolve<IWebStorageServiceWrapperFactory>().Create(CreateWebStorageServiceInfo(cloudServiceType, refreshToken, accessToken, uiContext));

			// Each renewal raised by the wrapper reaches this provider's subscribers, and Dispose
			// removes this same handler.
			this.webStorageServiceWrapper.AccessTokenRenewed += this.OnAccessTokenRenewed;

			Log.End(objects: new object[] { this }).Wait();
		}

		/// <summary>
		/// リソースを解放する
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Once the flag is set, repeated Dispose calls return here and do nothing.
			if (this.disposed)
			{
				return;
			}

			// The wrapper is released only on the explicit Dispose path.
			if (disposing)
			{
				this.webStorageServiceWrapper.AccessTokenRenewed -= this.OnAccessTokenRenewed;

				this.webStorageServiceWrapper.Dispose();
			}

			this.disposed = true;
		}

		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <param name="initializeCallback">初期化完了時に呼ばれるコールバック</param>
		public void InitializeAsync(Action<InitializeResult> initializeCallback)
		{
			try
			{
				Log.Start().Wait();

				// The method returns once this call returns, and the authentication result reaches
				// the caller only through initializeCallback.
				this.webStorageServiceWrapper.InitializeAsync(
					(oauthResult) =>
					{
						// The error is recorded before the callback runs, so the callback can read
						// it as the last error; the callback is invoked whether or not an error
						// occurred.
						if (oauthResult.ErrorInfo != null)
						{
							// エラーの写し替え
							this.SetLastErrorInfo(oauthResult.ErrorInfo);
						}

						// 認証情報を写し替え
						initializeCallback(oauthResult.ConvertToInitializeResult());
					});
			}
			catch (ArgumentException e)
			{
				// An ArgumentException from the wrapper call is recorded as PlatformNotSupport,
				// and in this case the method itself does not call initializeCallback.
				this.SetLastErrorInfo(new ElravoCoreException(e, ElravoCoreErrorCode.PlatformNotSupport));
			}
			finally
			{
				Log.End().Wait();
			}
		}

		/// <summary>
		/// 初期化処理のキャンセルを処理する
		/// </summary>
		public void CancelInitializeAsync()
		{
			Log.Start().Wait();

			// 初期化キャンセル処理
			this.webStorageServiceWrapper.CancelInitializeAsync();

			// Canceled is recorded as the last error on every call, right after the wrapper has
			// been asked to cancel.
			this.SetLastErrorInfo(ElravoCoreErrorCode.Canceled);

			Log.End().Wait();
		}

		/// <summary>
		/// ファイルをアップロードする
		/// </summary>
		/// <param name="filePathList">アップロードするファイルパス</param>
		/// <param name="outputFolderName">作成するフォルダ名</param>
		/// <param name="progressCallback">処理進捗</param>
		/// <param name="uploadCallback">アップロード完了時に呼ばれるコールバック</param>
		/// <param name="token">キャンセルトークン</param>
		/// <param name="fileNameRule">ファイル名のルール</param>
		/// <param name="openPage">ブラウザで作成したフォルダページを開くならtrue、開かないならfalse。デフォルトはfalse</param>
		/// <param name="overwrite">ファイルの上書きを可能とするならtrue、不可能に場合はfalse。デフォルトはtrue</param>
		public void UploadAsync(
			List<string> filePathList,
			string outputFolderName,
			Action<int, int> progressCallback,
			Action<bool> uploadCallback,
			CancellationToken token,
			FileNameRule fileNameRule,
			bool openPage = false,
			bool overwrite = true)
		{
			Log.Start(objects: new object[] { filePathList, outputFolderName, openPage }).Wait();

			// The queued task is not awaited, so UploadAsync returns at once and the outcome
			// arrives only through uploadCallback, which every path below calls.
			Task.Run(
				async () =>
				{
					try
					{
						// 出力先ファイルを取得
						var result = await this.webStorageServiceWrapper.GetFolderFromRoot(outputFolderName, token).ConfigureAwait(false);

						// When the output folder cannot be obtained, the method stops before any
						// file is sent.
						if (!result.IsSuccess)
						{
							this.SetLastErrorInfo(result.ErrorInfo);
							uploadCallback(false);

							return;
						}

						// Counting from 1 makes the callback report finished files: with three
						// paths it receives (1,3), (2,3), (3,3).
						var progressIndex = 1;
						var selectedFileCount = filePathList.Count;

						// ファイルアップロード
						foreach (var outputFilePath in filePathList)
						{
							// アップロードを実施する
							var errorInfo = await result.Folder.Upload(outputFilePath, token, fileNameRule, overwrite).ConfigureAwait(false);

							// Any code other than Processed ends the loop, so later files are not
							// attempted and no progress is reported for the failing file.
							if (errorInfo.ElravoCoreErrorCode != ElravoCoreErrorCode.Processed)
							{
								this.SetLastErrorInfo(errorInfo);
								uploadCallback(false);

								return;
							}

							// 進捗を進める
							progressCallback(progressIndex, selectedFileCount);

							progressIndex++;
						}

						// 格納したフォルダにアクセスする
						if (openPage)
						{
							// The page opens only after every file has uploaded, and a failure
							// here still reports false.
							var openPageErrorInfo = await result.Folder.OpenPage().ConfigureAwait(false);

							if (openPageErrorInfo.ElravoCoreErrorCode != ElravoCoreErrorCode.Processed)
							{
								this.SetLastErrorInfo(openPageErrorInfo);
								uploadCallback(false);

								return;
							}
						}

						// 後処理
						uploadCallback(true);
					}
					catch (Exception e)
					{
						// An exception, including one from a cancelled token or a callback, is
						// recorded here, and uploadCallback receives false.
						this.SetLastErrorInfo(new ElravoErrorInfo(e));
						uploadCallback(false);
					}
				}).ConfigureAwait(false);

			// This runs right after the work is queued, usually before the upload finishes.
			Log.End().Wait();
		}

		/// <summary>
		/// 初期化で取得したAccessTokenが有効かチェックを行う
		/// </summary>
		/// <param name="cancelToken">もし、処理自体にキャンセルを求めた場合は → CancellationToken を入力しておく</param>
		/// <returns>チェック結果</returns>
		public async Task<ValidateTokenResult> ValidateToken(CancellationToken? cancelToken = null)
		{
			// 結果返却用
			var result = ValidateTokenResult.Valid;

			// A null cancelToken is handed to the wrapper as it is.
			var errorInfo = await this.webStorageServiceWrapper.ValidateToken(cancelToken).ConfigureAwait(false);

			// Processed gives Valid with no error recorded, Canceled gives Canceled, and any other
			// code gives Invalid.
			if (errorInfo.ElravoCoreErrorCode == ElravoCoreErrorCode.Processed)
			{
				// トークン有効
				result = ValidateTokenResult.Valid;
			}
			else
			{
				// Every outcome that is not Processed, cancellation included, is recorded as the
				// last error before it is classified.
				this.SetLastErrorInfo(errorInfo);

				if (errorInfo.ElravoCoreErrorCode == ElravoCoreErrorCode.Canceled)
				{
					// キャンセル
					result = ValidateTokenResult.Canceled;
				}
				else
				{
					// トークン無効
					result = ValidateTokenResult.Invalid;
				}
			}

			return result;
		}

		/// <summary>
		/// ストレージ操作ラッパーの生成に必要な情報を作成する
		/// </summary>
		/// <param name="cloudServiceType">クラウドサービスタイプ</param>
		/// <param name="refreshToken">認証時に取得したリフレッシュトークン</param>
		/// <param name="accessToken">認証時に取得したアクセストークン</param>
		/// <param name="uiContext">UI情報</param>
		/// <returns>ストレージ操作ラッパーの生成に必要な情報</returns>
		private WebStorageServiceParameter CreateWebStorageServiceInfo(
			CloudServiceType cloudServiceType,
			string refreshToken,
			string accessToken,
			object uiContext = null)
		{
			// リダイレクトHTML
			// IsRegisteredチェックのは、iOSだと呼び出し番号の問題で登録が出来ないため
			var redirectHtml = RDI.IsRegistered<ICloudRedirectHTMLHandler>() ? RDI.Resolve<ICloudRedirectHTMLHandler>().GetRedirectHTML(MessageType.OK) : null;
			// Each of the three HTML lookups is guarded by the same registration check, so without
			// a handler all three values are null.
			var ngRedirectHtml = RDI.IsRegistered<ICloudRedirectHTMLHandler>() ? RDI.Resolve<ICloudRedirectHTMLHandler>().GetRedirectHTML(MessageType.ERROR) : null;
			var cancelRedirectHtml = RDI.IsRegistered<ICloudRedirectHTMLHandler>() ? RDI.Resolve<ICloudRedirectHTMLHandler>().GetRedirectHTML(MessageType.CANCEL) : null;

			// WebProxy
			// IsRegisteredチェックのは、iOSだと呼び出し番号の問題で登録が出来ないため
			var webProxy = RDI.IsRegistered<IWebProxyHandler>() ? RDI.Resolve<IWebProxyHandler>().GetWebProxy() : null;

			// IWebStorageServiceWrapper生成に必要となる情報を返す
			var services = RDI.Resolve<ICloudParameterHandler>();
			// Client ID, secret and redirect URL are looked up per service type; unlike the
			// handlers above, ICloudParameterHandler is resolved without an IsRegistered check.
			return new WebStorageServiceParameter(
				cloudServiceType,
				services.GetClientId(cloudServiceType),
				services.GetClientSecret(cloudServiceType),
				services.GetRedirectUrl(cloudServiceType),
				redirectHtml,
				ngRedirectHtml,
				cancelRedirectHtml,
				refreshToken,
				accessToken,
				webProxy,
				uiContext);
		}

		/// <summary>
		/// ログ
		/// </summary>
		internal class Log
		{
			/// <summary>
			/// コンストラクタ
			/// </summary>
			private Log()
			{
			}

			/// <summary>
			/// メソッドの開始ログ
			/// </summary>
			/// <param name="callerFilePath">呼び出し元のファイルパス</param>
			/// <param name="callerMethod">呼び出し元のメソッド名</param>
			/// <param name="callerLineNumber">呼び出し元の行番号</param>
			/// <param name="objects">出力したいメソッドの引数</param>
			/// <returns></returns>
			public static async Task Start([CallerFilePath] string callerFilePath = "", [CallerMemberName] string callerMethod = "", [CallerLineNumber] int callerLineNumber = 0, params object[] objects)
			{
				// The caller attributes take their values from the call site, so a bare Start()
				// logs the calling file, member and line, while objects carries any values to
				// record.
				await LogOutput.LogWriteAsync(LogOutput.Event.Start, "Method Start", callerFilePath: callerFilePath, callerMethod: callerMethod, callerLineNumber: callerLineNumber, objects: objects).ConfigureAwait(false);
			}

			/// <summary>
			/// メソッドの終了ログ
			/// </summary>
			/// <param name="callerFilePath">呼び出し元のファイルパス</param>
			/// <param name="callerMethod">呼び出し元のメソッド名</param>
			/// <param name="callerLineNumber">呼び出し元の行番号</param>
			/// <param name="objects">出力したいメソッドの引数</param>
			/// <returns></returns>
			public static async Task End([CallerFilePath] string callerFilePath = "", [CallerMemberName] string callerMethod = "", [CallerLineNumber] int callerLineNumber = 0, params object[] objects)
			{
				// This writes the End event that pairs with Start, using the same call-site
				// details.
				await LogOutput.LogWriteAsync(LogOutput.Event.End, "Method End", callerFilePath: callerFilePath, callerMethod: callerMethod, callerLineNumber: callerLineNumber, objects: objects).ConfigureAwait(false);
			}

			/// <summary>
			/// エラー・例外時のログ
			/// </summary>
			/// <param name="e">例外</param>
			/// <param name="errorCode">エラーコード番号</param>
			/// <param name="callerFilePath">呼び出し元のファイルパス</param>
			/// <param name="callerMethod">呼び出し元のメソッド名</param>
			/// <param name="callerLineNumber">呼び出し元の行番号</param>
			/// <returns></returns>
			public static async Task Exception(Exception e, ElravoCoreErrorCode errorCode, [CallerFilePath] string callerFilePath = "", [CallerMemberName] string callerMethod = "", [CallerLineNumber] int callerLineNumber = 0)
			{
				// e is wrapped in an ElravoCoreException carrying errorCode before logging, so the
				// entry holds that code.
				await LogOutput.LogWriteAsync(LogOutput.Event.Exception, "Exception", type: 2, errorInfo: new ElravoErrorInfo(new ElravoCoreException(e, errorCode)), callerFilePath: callerFilePath, callerMethod: callerMethod, callerLineNumber: callerLineNumber).ConfigureAwait(false);
			}
		}
	}
}
