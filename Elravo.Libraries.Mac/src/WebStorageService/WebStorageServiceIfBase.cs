/*
 * Names the cloud storage services supported and the result codes that storage operations return,
 * split into success, cancellation and error groups.
 */
using System;
using Newtonsoft.Json;



namespace WebStorageService
{
	public enum StorageServiceKind
	{
		GoogleDrive,
		OneDrive,
		Dropbox,
	}

	[Flags]
	public enum ResultCode {
		/// <summary>
		/// Success is zero and each later member is one more than the previous, so Error is 3;
		/// inserting a member shifts every later value.
		/// </summary>
		Success = 0,
		Cancel,
		Cancel_AuthenticationCancel,
		Error,

		Error_ServiceNotInitialized,
		Error_ItemNotFound,
		Error_InvalidParameterRequested,    //bad request 400
		Error_InvalidAPIVersionDetected,
		Error_RateLimitReached,

		Error_ServiceSystemError,    //内部エラーの場合

		Error_NotOAuth2,

		Error_CannotListenRedirect,
		Error_TimeoutRedirect,
		Error_InvalidRedirect,

		Error_TimeoutHttpRequest,

		Error_CannotGetAccessToken,
		Error_Internal,

		Error_InvalidAccessToken,

		Error_CannotConnect,

		Error_UseProxy,												
		Error_ProxyAuthenticationRequired,
		Error_ServerError,
		Error_AuthenticationError,

		Error_ServerErrorInsufficientSpace,
		Error_FileSizeTooLarge,
	}
}
