/*
 * Collects macOS platform and current-user details as plain strings, filling some fields with
 * fixed values. Each user lookup falls back to null when it fails.
 */
using Elravo.Common.ExecutionEnvironment;
using Elravo.Libraries.Log;
using System;
using Foundation;
using System.Net.NetworkInformation;

namespace Elravo.Libraries.ExecutionEnvironment
{
    /// <summary>
    /// dotnetフレームワーク向けプラットフォーム情報取得
    /// </summary>
    public static class SystemInfo
	{
		/// <summary>
		/// プラットフォーム情報を取得
		/// </summary>
		/// <returns>The platform info.</returns>
		public static PlatformInfo GetPlatformInfo()
		{

			//プラットフォームIDとOSのバージョンを取得
#pragma warning disable 0436 
			string productVersion = $"{PlatformID.MacOSX}({NSProcessInfo.ProcessInfo.OperatingSystemName}) {NSProcessInfo.ProcessInfo.OperatingSystemVersionString}";
#pragma warning restore 0436 

			// Major and minor versions come from Environment.OSVersion, while build and revision
			// stay empty strings.
			string majorVersion = System.Environment.OSVersion.Version.Major.ToString();
			string minorVersion = System.Environment.OSVersion.Version.Minor.ToString();
			string buildVersion = "";
			string revision = "";
			// The address list always holds the single fixed entry added below; no network
			// interface is read.
			var MACAddresses = new System.Collections.Generic.List<string>();
			MACAddresses.Add("00000000");

			return new PlatformInfo(productVersion, majorVersion,
						   minorVersion, buildVersion, revision, MACAddresses);

		}

		/// <summary>
		/// ユーザー情報を取得
		/// </summary>
		/// <returns>The user info.</returns>
		public static UserInfo GetUserInfo()
		{
			// Each lookup has its own empty catch, so one failing value leaves only that field
			// null and the others are still collected.
			string locale = null;
			string language = null;
			try
			{
				// locale takes the UI culture name and language takes the formatting culture name,
				// for example "en-US".
				locale = System.Globalization.CultureInfo.CurrentUICulture.ToString();
			}
			catch
			{
			}

			try
			{
				language = System.Globalization.CultureInfo.CurrentCulture.ToString();
			}
			catch
			{
			}

			// admin is set to true unconditionally, so the returned UserInfo always reports an
			// administrator on this platform.
			bool? admin = null;
			try
			{
				//MacではTrue
				admin = true;
			}
			catch
			{
			}

			string userName = null;
			try
			{
				userName = System.Environment.UserName;
			}
			catch
			{
			}

			string machineName = null;
			try
			{
				machineName = System.Environment.MachineName;
			}
			catch
			{
			}

			return new UserInfo(userName, locale, language, machineName, admin ?? false);
		}
	}
}
