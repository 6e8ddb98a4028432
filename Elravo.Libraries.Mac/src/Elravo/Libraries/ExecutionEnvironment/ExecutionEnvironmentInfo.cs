using Elravo.Common.ExecutionEnvironment;
using Elravo.Common.Error;
using System;

namespace Elravo.Libraries.ExecutionEnvironment
{
    /// <summary>
    /// OS 依存部を吸収する実行環境情報
    /// </summary>
    public class ExecutionEnvironmentInfo : IExecutionEnvironmentInfo
	{
		/// <summary>
		/// 実行環境情報
		/// </summary>
		public ExecutionEnvironmentInfo()
		{
		}

		/// <summary>
		/// プラットフォーム依存のエラーコード
		/// </summary>
		/// <value>The get platform code.</value>
		public PlatformCode GetPlatformCode => PlatformCode.Mac;

		/// <summary>
		/// プラットフォーム情報取得
		/// </summary>
		/// <returns>The platform info.</returns>
		public PlatformInfo GetPlatformInfo()
		{
			// Any failure is converted to the core exception with
			// FunctionCode.DateHolderAccessFailure, so callers only have to catch one exception
			// type.
			try
			{
				return SystemInfo.GetPlatformInfo();
			}
			catch(Exception e)
			{
				throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.DateHolderAccessFailure);
			}
		}

		/// <summary>
		/// ユーザ情報取得
		/// </summary>
		/// <returns>The user info.</returns>
		public UserInfo GetUserInfo()
		{
			try
			{
				var info = SystemInfo.GetUserInfo();
				// The fields are copied into a new UserInfo here instead of returning the object
				// from SystemInfo.
				return new UserInfo(info.UserName,
				                    info.Locale,
				                    info.Language,
				                    info.MachineName,
				                    info.Admin);
			}
			catch(Exception e)
			{
				throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.DateHolderAccessFailure);
			}
		}

	}
}
