/*
 * Adapts the storage-service library to the app's interfaces. The constructor builds the service
 * from the parameters, applies the optional redirect pages and forwards token-renewal events.
 * InitializeAsync runs the OAuth sign-in and then a user-info lookup, and reports the tokens,
 * display name or error through one callback. GetFolderFromRoot finds or creates a folder directly
 * under the root. The helper classes below translate library result codes into ElravoCoreErrorCode
 * values and map the cloud type onto the library's service kind.
 */
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Cloud;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WebStorageService;

namespace Elravo.Libraries.Cloud
{
	/// <summary>
	/// WebStorageServiceで提供されている機能をWrapするクラス
	/// Initializeメソッド、AccessTokenRenewedイベント以外はThreadSafeではない
	/// </summary>
	public class WebStorageServiceWrapper : IWebStorageServiceWrapper
	{
		/// <summary>
		/// Starting with an empty handler keeps the Invoke in OnAccessTokenRenewed from failing
		/// when nobody has subscribed.
		/// </summary>
		public event EventHandler<string> AccessTokenRenewed = (a, b) => { return; };
		private readonly IWebStorageService service;
		/// <summary>
		/// Passed to the service's InitializeAsync. It is never null because of ValidateUIContext.
		/// </summary>
		private readonly object uiContext;

		/// <summary>
		/// 対応しているクラウドサービスに接続するクラス
		/// </summary>
		/// <param name="parameter"></param>
		public WebStorageServiceWrapper(WebStorageServiceParameter parameter)
		{
			uiContext = ValidateUIContext(parameter);
			// parameter.Convert builds the service info. A cloud type that is not in the mapping
			// table becomes Dropbox.
			service = StorageService.CreateInstance(parameter.Convert(), parameter.WebProxy);

			//カスタムのHTMLを設定する
			if (parameter.CustomRedirectHTML != null)
				service.SetCustomRedirectHtml(parameter.CustomRedirectHTML);

			// Each custom redirect page is set only when the parameter supplies one, and left
			// unset when it is null.
			if (parameter.CustomNGRedirectHTML != null)
				service.SetCustomNGRedirectHtml(parameter.CustomNGRedirectHTML);

			if (parameter.CustomCancelRedirectHTML != null)
				service.SetCustomCancelRedirectHtml(parameter.CustomCancelRedirectHTML);

			// DisposeForService removes this subscription again when the wrapper is disposed.
			service.AccessTokenRenewed += OnAccessTokenRenewed;
		}

		/// <summary>
		/// プラットフォーム依存のオブジェクトが指定されていなければ、
		/// プラットフォーム非依存のダミーオブジェクトを生成。
		/// </summary>
		/// <param name="parameter"></param>
		/// <returns></returns>
		private static object ValidateUIContext(WebStorageServiceParameter parameter)
		{
			return parameter.UIContext ?? new object();
		}

		/// <summary>
		/// トークン刷新が完了した時に呼ばれるイベント
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="eventArgs"></param>
		private void OnAccessTokenRenewed(object obj, AccessTokenRenewedEventArgs eventArgs)
		{
			// Subscribers receive only the token string, and the sender is the one the service
			// raised the event with, not this wrapper.
			AccessTokenRenewed.Invoke(obj, eventArgs.AccessToken);
		}

		/// <summary>
		/// 初期化処理を非同期で実行
		/// </summary>
		/// <param name="initializeCallback"></param>
		/// <returns></returns>
		public void InitializeAsync(Action<OAuthResult> initializeCallback)
		{
			// The callback runs once per completed sign-in: with the error when sign-in fails,
			// with the tokens and an error when the user lookup fails, or with the tokens and
			// display name on success.
			service.InitializeAsync(uiContext, async result =>
			{
				var oauthResult = new OAuthResult();

				if (result.ResultCode != ResultCode.Success)
				{
					oauthResult.ErrorInfo = result.ConvertToElravoErrorInfo();
					initializeCallback(oauthResult);
					return;
				}

				//RefreshTokenはnullの可能性を考慮し空文字をセットする
				oauthResult.RefreshToken = result.ResultObj.RefreshToken ?? "";
				oauthResult.AccessToken = result.ResultObj.AccessToken;

				// Because of ConfigureAwait(false), the rest of this handler, including the
				// callback, may run on a thread other than the caller's.
				var getUserResult = await service.GetUserInfo().ConfigureAwait(false);
				if (getUserResult.ResultCode != ResultCode.Success)
				{
					// The tokens set above remain in the result, so callers must check ErrorInfo
					// rather than the tokens to detect failure.
					oauthResult.ErrorInfo = getUserResult.ConvertToElravoErrorInfo();
					initializeCallback(oauthResult);
					return;
				}

				oauthResult.DisplayName = getUserResult.ResultObj.DisplayName;
				initializeCallback(oauthResult);
			});
		}

		/// <summary>
		/// インストールサービスの起動のキャンセルを試みるメソッド
		/// </summary>
		public void CancelInitializeAsync()
		{
			// The null-conditional call makes this a no-op if the service does not exist.
			service?.CancelInitializeAsync();
		}

		/// <summary>
		/// rootから指定した名前のフォルダに紐付いたインスタンスを返す。
		/// 指定フォルダが見つからなかった場合は新規にフォルダを作成する
		/// </summary>
		/// <param name="folderName">指定フォルダ名</param>
		/// <param name="token">キャンセルトークン</param>
		/// <returns></returns>
		public async Task<FolderResult> GetFolderFromRoot(string folderName, CancellationToken token)
		{
			var rootResult = await service.GetRoot(token);
			if (rootResult.ResultCode != ResultCode.Success)
				return new FolderResult(rootResult.ResultCode.Convert());
			// The search below looks only at the folders in the result of this single GetChildren
			// call with arguments 0 and 100.
			var children = await rootResult.ResultObj.GetChildren(0, 100, token);
			if (children.ResultCode != ResultCode.Success)
				return new FolderResult(children.ResultCode.Convert());

			//指定したフォルダ名に一致するフォルダを取得
			IWebStorageFolder serviceFolder = null;
			foreach (var item in children.ResultObj.Folders)
			{
				// string.Equals is ordinal and case-sensitive, so "Reports" does not match an
				// existing folder named "reports"; a new folder is created instead.
				if (item.Name.Equals(folderName))
				{
					serviceFolder = item;
					break;
				}
			}

			//ルート直下に指定したフォルダ名に一致するフォルダが作成されていなかった場合は新規で作成
			if (serviceFolder == null)
			{
				// The new folder is created under the root, so later calls with the same name will
				// find it.
				var createFolderResult = await rootResult.ResultObj.CreateFolder(folderName, token);
				if (createFolderResult.ResultCode != ResultCode.Success)
					return new FolderResult(createFolderResult.ResultCode.Convert());
				serviceFolder = createFolderResult.ResultObj;
			}

			// Each failure path above returns the converted code instead of a wrapper.
			return new FolderResult(new WebStorageFolderWrapper(serviceFolder));
		}

		/// <summary>
		/// WebStorageServiceの再生成前に既存のサービスを破棄する
		/// </summary>
		/// <param name="webStorageServiceParameter"></param>
		private void CreateWebStorageService(WebStorageServiceParameter webStorageServiceParameter, string refreshToken = null, string accessToken = null)
		{
			//再生成前にDispose出来ていなかったサービスをDisposeする
			DisposeForService(service);
		}

		/// <summary>
		/// トークンの妥当性検証
		/// </summary>
		/// <returns></returns>
		public async Task<ElravoErrorInfo> ValidateToken(CancellationToken? cancelToken = null)
		{
			// A null token is replaced with CancellationToken.None. A successful call yields an
			// ElravoErrorInfo carrying WebStorageService_Success.
			var result = await service.GetUserInfo(cancelToken ?? CancellationToken.None).ConfigureAwait(false);
			return result.ConvertToElravoErrorInfo();
		}

		/// <summary>
		/// Only removes this wrapper's token-renewal handler. A null service is ignored.
		/// </summary>
		private void DisposeForService(IWebStorageService serviceWillBeDisposed)
		{
			//Dispose前にイベントハンドラを解除
			if (serviceWillBeDisposed != null)
				serviceWillBeDisposed.AccessTokenRenewed -= OnAccessTokenRenewed;
		}

		#region IDisposable Support
		/// <summary>
		/// Set by the first Dispose so that later calls return at once.
		/// </summary>
		bool disposed = false;

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public void Dispose(bool disposing)
		{
			if (disposed)
			{
				return;
			}

			if (disposing)
			{
				// Managed cleanup here consists of unhooking the service event.
				DisposeForService(service);
			}

			disposed = true;
		}
		#endregion
	}

	/// <summary>
	/// ResultCodeからRodemErrorInfoへのFactory
	/// </summary>
	internal static class ResultCodeMapExtension
	{
		/// <summary>
		/// Each listed value appears only once, so the reverse Convert below can recover a single
		/// ResultCode. For example, WebStorageService_Error leads back to Error_Internal.
		/// </summary>
		private static readonly Dictionary<ResultCode, ElravoCoreErrorCode> dict = new Dictionary<ResultCode, ElravoCoreErrorCode>()
		{
			{ResultCode.Cancel, ElravoCoreErrorCode.WebStorageService_OAuthResult_ResponseTypeCancel},
			{ResultCode.Cancel_AuthenticationCancel, ElravoCoreErrorCode.WebStorageService_AuthenticationCancel},
			{ResultCode.Error_CannotGetAccessToken, ElravoCoreErrorCode.WebStorageService_Error_CannotGetAccessToken},
			{ResultCode.Error_CannotListenRedirect, ElravoCoreErrorCode.WebStorageService_Error_CannotListenRedirect},
			{ResultCode.Error_Internal, ElravoCoreErrorCode.WebStorageService_Error},
			{ResultCode.Error_InvalidAPIVersionDetected, ElravoCoreErrorCode.WebStorageService_Error_InvalidAPIVersionDetected},
			{ResultCode.Error_InvalidParameterRequested, ElravoCoreErrorCode.WebStorageService_Error_InvalidParameterRequested},
			{ResultCode.Error_InvalidRedirect, ElravoCoreErrorCode.WebStorageService_Error_InvalidRedirect},
			{ResultCode.Error_ItemNotFound , ElravoCoreErrorCode.WebStorageService_Error_ItemNotFound},
			{ResultCode.Error_NotOAuth2, ElravoCoreErrorCode.WebStorageService_Error_NotOAuth2},
			{ResultCode.Error_ServiceNotInitialized, ElravoCoreErrorCode.WebStorageService_Error_ServiceNotInitialized},
			{ResultCode.Error_TimeoutHttpRequest, ElravoCoreErrorCode.WebStorageService_Error_TimeoutHttpRequest},
			{ResultCode.Error_TimeoutRedirect, ElravoCoreErrorCode.WebStorageService_Error_TimeoutRedirect},
			{ResultCode.Error_CannotConnect, ElravoCoreErrorCode.WebStorageService_Error_CannotConnect},
			{ResultCode.Error_UseProxy, ElravoCoreErrorCode.WebStorageService_Error_UseProxy},
			{ResultCode.Error_ProxyAuthenticationRequired, ElravoCoreErrorCode.WebStorageService_Error_ProxyAuthenticationRequired},
			{ResultCode.Error_ServerError, ElravoCoreErrorCode.WebStorageService_Error_ServerError},
			{ResultCode.Error_AuthenticationError, ElravoCoreErrorCode.WebStorageService_Error_AuthenticationError},
			{ResultCode.Error_ServerErrorInsufficientSpace, ElravoCoreErrorCode.WebStorageService_Error_ServerErrorInsufficientSpace},
			{ResultCode.Success, ElravoCoreErrorCode.WebStorageService_Success},
			{ResultCode.Error_FileSizeTooLarge, ElravoCoreErrorCode.WebStorageService_OAuthResult_FileSizeOver},
		};

		/// <summary>
		/// ResultCodeからRodemCoreErrorCodeに変換
		/// </summary>
		/// <param name="resultCode"></param>
		/// <returns></returns>
		public static ElravoCoreErrorCode Convert(this ResultCode resultCode)
		{
			// Codes not listed here, such as ResultCode.Error, fall back to the generic
			// WebStorageService_Error.
			if (!dict.TryGetValue(resultCode, out var errorCode))
				return ElravoCoreErrorCode.WebStorageService_Error;

			return errorCode;
		}

		/// <summary>
		/// ElravoCoreErrorCodeからResultCodeに変換
		/// </summary>
		/// <param name="errorCode"></param>
		/// <returns></returns>
		public static ResultCode Convert(this ElravoCoreErrorCode errorCode)
		{
			// Both ContainsValue and First scan the whole table. A code that is not in it becomes
			// ResultCode.Error.
			if (!dict.ContainsValue(errorCode))
				return ResultCode.Error;

			return dict.First(keyValue => keyValue.Value == errorCode).Key;
		}
	}

	/// <summary>
	/// Result系のExtensionMethodを格納したクラス
	/// </summary>
	internal static class ResultExtension
	{
		/// <summary>
		/// Result<T>からRodemErrorInfoに変換する
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="result"></param>
		/// <returns></returns>
		public static ElravoErrorInfo ConvertToElravoErrorInfo<T>(this Result<T> result)
		{
			// Used for successful results as well; Success maps to WebStorageService_Success, so
			// the returned info does not by itself mean a failure.
			return new ElravoErrorInfo(new ElravoCoreException(result.Ex, result.ResultCode.Convert()));
		}
	}

	/// <summary>
	/// CloudServiceTypeからStorageServiceKindへのFactory
	/// </summary>
	internal static class CloudServiceTypeExtension
	{
		/// <summary>
		/// Only these three cloud types have an entry.
		/// </summary>
		private static readonly Dictionary<CloudServiceType, StorageServiceKind> dict = new Dictionary<CloudServiceType, StorageServiceKind>()
		{
			{CloudServiceType.DROPBOX, StorageServiceKind.Dropbox},
			{CloudServiceType.GOOGLE_DRIVE, StorageServiceKind.GoogleDrive},
			{CloudServiceType.ONE_DRIVE, StorageServiceKind.OneDrive},
		};

		/// <summary>
		/// CloudServiceTypeからStorageServiceKindに変換
		/// </summary>
		/// <param name="cloudServiceType"></param>
		/// <returns></returns>
		public static StorageServiceKind Convert(this CloudServiceType cloudServiceType)
		{
			// Any other type is treated as Dropbox.
			if (!dict.ContainsKey(cloudServiceType))
				return StorageServiceKind.Dropbox;

			return dict[cloudServiceType];
		}
	}

	/// <summary>
	/// WebStorageServiceParameter系のExtensionMethodを格納したクラス
	/// </summary>
	internal static class WebStorageServiceParameterExtension
	{
		/// <summary>
		/// WebStorageServiceParameterからWebStorageServiceInfoに変換するメソッド
		/// </summary>
		/// <param name="parameter"></param>
		/// <returns></returns>
		public static WebStorageServiceInfo Convert(this WebStorageServiceParameter parameter)
		{
			//naming conventionを統一
			return new WebStorageServiceInfo(
				parameter.CloudServiceType.Convert(),
				parameter.ClientId,
				parameter.ClientSecret,
				parameter.RedirectUrl,
				parameter.RefreshToken,
				parameter.AccessToken);
		}
	}
}
