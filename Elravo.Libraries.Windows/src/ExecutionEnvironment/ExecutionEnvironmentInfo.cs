/*
 * Gathers Windows host details: OS caption, version, CPU name and memory size through WMI, MAC
 * addresses of active adapters, and the current user's names, locale cultures and administrator
 * status. GetPlatformInfo and GetUserInfo both read WMI values through the private WMI helper,
 * which takes one property from the first instance of a WMI class. Failures are swallowed, so WMI
 * yields an empty string and GetUserInfo yields null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Principal;

using Elravo.Common.Error;
using Elravo.Common.ExecutionEnvironment;

namespace Elravo.Libraries.Windows.ExecutionEnvironment
{
	public class ExecutionEnvironmentInfo : IExecutionEnvironmentInfo
	{
		/// <summary>
		/// プラットフォームコードを返します。
		/// </summary>
		public PlatformCode GetPlatformCode { get { return PlatformCode.Windows; } }


		/// <summary>
		/// プラットフォームインフォを返します。
		/// </summary>
		public PlatformInfo GetPlatformInfo()
		{
			return new PlatformInfo
			(
				//WMIレスポンスのCaptionは文字列の前にスペースがあります
				platformName: WMI(managementPath: "Win32_OperatingSystem", propertyName: "Caption"),
				majorVersion: Environment.OSVersion.Version.Major.ToString(),
				minorVersion: Environment.OSVersion.Version.Minor.ToString(),
				cpuName: WMI(managementPath: "Win32_Processor", propertyName: "Name"),
				memorySize: WMI(managementPath: "Win32_OperatingSystem", propertyName: "TotalVisibleMemorySize"),
				macAddressList: GetMacAddress()
                );
		}


		private static string WMI(string managementPath, string propertyName)
		{
			try
			{
				//WMIを扱います
				using (var management = new ManagementClass(managementPath))
				{
					using (var managementObjects = management.GetInstances())
					{
						// Only the first instance is read; an empty instance set makes First
						// throw, which ends in the catch and returns an empty string.
						var name = managementObjects
							.Cast<ManagementObject>()
							.Select(mo => mo)
							.First()
							.Properties
							.Cast<PropertyData>()
							.Where((prop) => prop.Name == propertyName)
							.FirstOrDefault();

						string value = null;
						if (name != null)
						{
							// A property whose Value is null throws here and also ends in the
							// catch, giving an empty string.
							value = name.Value.ToString();
						}

						// Null means the class has no property with that exact name, which is
						// distinct from the empty string returned on failure.
						return value;
					}
				}
			}
			catch
			{
				return string.Empty;
			}
		}


		/// <summary>
		/// Keeps adapters that are up and not loopback or tunnel; each address is the hex digits
		/// without separators, e.g. "001122334455".
		/// </summary>
		private static List<string> GetMacAddress()
		{
			//ネットワークアダプタを取得します
			var macAddress = NetworkInterface.GetAllNetworkInterfaces()
							.Where(
									adapter =>
									adapter.OperationalStatus == OperationalStatus.Up &&
									adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
									adapter.NetworkInterfaceType != NetworkInterfaceType.Tunnel
									)
							.Select(adapter => adapter.GetPhysicalAddress().ToString()).ToList()
							;
			return macAddress;
		}


		/// <summary>
		/// ユーザー情報を返します。
		/// </summary>
		public UserInfo GetUserInfo()
		{
			try
			{
				//ユーザ名を取得
				var userName = Environment.UserName;

				//ドメイン名を取得
				var domainName = Environment.UserDomainName;

				//PC名を取得
				var pcName = Environment.MachineName;

				//0x1(default value) Language ID for the language specified by built-in locale (system language)
				//0xc09(value) Language ID for the language specified by built-in locale (GUI language)
				//システムロケール =「コントロールパネル」→「地域と言語のオプション」→「システム ロケール」
				var localeCode = Convert.ToInt32(WMI(managementPath: "Win32_OperatingSystem", propertyName: "Locale"), fromBase: 16); //0x1
				// Locale comes back as hex, so "0411" parses to 1041 and gives the culture ja-JP.
				var cultureUI = new CultureInfo(localeCode);

				// GUI言語
				//10、1041、ja-JP
				int oSLanguage = int.Parse(WMI(managementPath: "Win32_OperatingSystem", propertyName: "OSLanguage"));
				// OSLanguage is decimal, so "1041" maps straight to ja-JP.
				var culture = new CultureInfo(oSLanguage);

				// ローカル管理者であるか判定
				bool isAdmin = IsAdministrator();

				//UserInfoを返します
				return new UserInfo(userName, cultureUI.ToString(), culture.ToString(), pcName, isAdmin);
			}
			catch
			{
				// An empty WMI result fails the parsing above and lands here, so callers must
				// handle a null UserInfo.
				return null;
			}
		}


		/// <summary>
		/// ローカル管理者かを判定します
		/// </summary>
		public static bool IsAdministrator()
		{
			var principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
			return principal.IsInRole(WindowsBuiltInRole.Administrator);
		}
	}
}
