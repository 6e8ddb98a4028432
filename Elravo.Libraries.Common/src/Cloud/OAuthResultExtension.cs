/*
 * Copies the refresh token, access token and display name from an OAuth result into an
 * InitializeResult, and turns a null result into null.
 */
namespace Elravo.Libraries.Common.Cloud
{
	/// <summary>
	/// OAuthResult拡張
	/// </summary>
	internal static class OAuthResultExtension
	{
		/// <summary>
		/// InitializeResultへの変換処理
		/// </summary>
		/// <param name="oauthResult"></param>
		/// <returns></returns>
		public static InitializeResult ConvertToInitializeResult(this OAuthResult oauthResult)
		{
			if (oauthResult == null)
			{
				return null;
			}

			return new InitializeResult(
				oauthResult.RefreshToken,
				oauthResult.AccessToken,
				oauthResult.DisplayName);
		}
	}
}
