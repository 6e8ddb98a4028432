/*
 * Decides whether push scanning can be used by inspecting three helper applications at fixed paths
 * under /Library. Each public check takes an optional server type: given one, it tests only that
 * server, and given none, it requires every server it covers to pass. Installation is a directory
 * test on the .app path, running is a match of that path against the bundle URLs of running
 * applications, and support compares the bundle's short version string with a minimum. CanUse
 * chains the three checks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AppKit;
using Foundation;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Services.PushScan
{
	/// <summary>
	/// プッシュスキャンの利用可能有無
	/// </summary>
	public static class CheckPushScanServerService
	{
		/// <summary>サーバー種別</summary>
		public enum ServerType
		{
			/// <summary>ネットワーク接続機器</summary>
			NETserver,
			/// <summary>USB接続機器</summary>
			USBserver,
			/// <summary>ログインユーザー向けプッシュスキャン</summary>
			LOGINserver,
		}
		/// <summary>
		/// The .app paths built from this root must equal the running applications' bundle paths
		/// exactly, or IsRunning reports the servers as stopped.
		/// </summary>
		private static readonly string RootPath = Path.Combine("/Library", "Printers", "ExampleVendor", "Utilities", "Server");
		private static readonly string NETserverAppName = "NETserver.app";
		private static readonly string USBserverAppName = "USBserver.app";
		private static readonly string LOGINserverAppName = "LOGINserver.app";
		/// <summary>NETserver対応バージョン</summary>
		private static readonly string NETserverSupportVersion = "2.0.0";
		/// <summary>USBserver対応バージョン</summary>
		private static readonly string USBserverSupportVersion = "2.0.0";
		/// <summary>サーバーの実体の配置場所</summary>
		private static readonly Dictionary<ServerType, string> pathDic = new Dictionary<ServerType, string>
		{
			{ServerType.NETserver, Path.Combine(RootPath, NETserverAppName)},
			{ServerType.USBserver, Path.Combine(RootPath, USBserverAppName)},
			{ServerType.LOGINserver, Path.Combine(RootPath, LOGINserverAppName)},
		};
		/// <summary>サーバーのバージョン</summary>
		private static readonly Dictionary<ServerType, string> versionDic = new Dictionary<ServerType, string>
		{
			{ServerType.NETserver, NETserverSupportVersion},
			{ServerType.USBserver, USBserverSupportVersion},
		};

		/// <summary>
		/// アプリケーションでプッシュスキャンが利用できるか確認します。
		///利用可能な場合はtrue、不可である場合はfalseを返します。
		/// </summary>
		/// <returns></returns>
		public static bool CanUse()
		{
			// The && operators short-circuit, so the scan of running applications and the bundle
			// reads are skipped once an earlier check fails.
			return IsInstalled() && IsRunning() && IsSupported();
		}
		#region IsInstalled
		/// <summary>
		/// 指定のサーバーがインストールされているか確認します。
		/// </summary>
		/// <returns></returns>
		public static bool IsInstalled(ServerType? type = null)
		{
			var result = false;
			if(type.HasValue)
			{
				result = Exists(type.Value);
			}
			else
			{
				result = Exists(ServerType.NETserver) && Exists(ServerType.USBserver) && Exists(ServerType.LOGINserver);
			}
			return result;
		}

		private static bool Exists(ServerType type)
		{
			var result = false;
			string path;
			if(pathDic.TryGetValue(type, out path))
			{
				// An .app bundle is a directory, so Directory.Exists is the test, and a plain file
				// at that path counts as not installed.
				result = Directory.Exists(path);
			}
			return result;
		}
		#endregion

		#region IsRunning
		/// <summary>
		/// 指定のサーバーが稼働しているか確認します。
		/// </summary>
		/// <returns></returns>
		public static bool IsRunning(ServerType? type = null)
		{
			bool result = false;
			if(type.HasValue)
			{
				result = IsRunning(type.Value);
			}
			else
			{
				result = IsRunning(ServerType.NETserver) && IsRunning(ServerType.USBserver) && IsRunning(ServerType.LOGINserver);
			}
			return result;
		}
		private static bool IsRunning(ServerType type)
		{
			var result = false;
			string path;
			bool exists = pathDic.TryGetValue(type, out path);
			if(exists)
			{
				// A server counts as running when any running application's bundle path equals its
				// configured path. Applications without a bundle URL are skipped, and a copy
				// launched from another location is not matched.
				result = NSWorkspace.SharedWorkspace.RunningApplications.Where(app =>
				{
					return app.BundleUrl != null && app.BundleUrl.Path == path;
				}).FirstOrDefault() != null;
			}
			return result;
		}
		#endregion

		#region IsSupported
		/// <summary>
		/// 指定のサーバーがサポート対象のバージョンか確認します。
		/// </summary>
		/// <returns></returns>
		public static bool IsSupported(ServerType? type = null)
		{
			bool result = false;
			if(type.HasValue)
			{
				// LOGINserver has no entry in versionDic, so it is accepted without a version
				// check when asked for alone, and the no-type branch below leaves it out.
				if(type.Value == ServerType.LOGINserver)
				{
					result = true;
				}
				else
				{
					result = IsSupported(type.Value);
				}
			}
			else
			{
				result = IsSupported(ServerType.NETserver) && IsSupported(ServerType.USBserver);
			}
			return result;
		}

		private static bool IsSupported(ServerType type)
		{
			var result = false;
			string path;
			bool exists = pathDic.TryGetValue(type, out path);
			if(exists)
			{
				// A bundle that cannot be read, or has no short version string, gives null here
				// and makes the server unsupported.
				string actual = GetShortVersion(path);
				if(actual != null)
				{
					string expected;
					bool isGet = versionDic.TryGetValue(type, out expected);
					if(isGet)
					{
						result = CheckVersion(expected, actual);
					}
				}
			}
			return result;
		}

		private static bool CheckVersion(string expected, string actual)
		{
			var result = false;

			// Both versions must have exactly three dot-separated parts, so "2.1" against "2.0.0"
			// fails at once even though it is newer.
			var expectedSp = expected.Split('.');
			var actualSp = actual.Split('.');
			if(expectedSp == null || expectedSp.Length != 3 ||
			   actualSp == null || actualSp.Length != 3)
			{
				return false;
			}
			try
			{
				// Parts are compared as integers from major to minor to patch, and the first
				// differing part decides. Against 2.0.0, 10.0.0 passes on 10 > 2, 2.0.0 passes on
				// equal patches, and 1.9.9 fails on 1 < 2.
				if(int.Parse(actualSp[0]) > int.Parse(expectedSp[0]))
				{
					result = true;
				}
				else if(int.Parse(actualSp[0]) == int.Parse(expectedSp[0]))
				{
					if(int.Parse(actualSp[1]) > int.Parse(expectedSp[1]))
					{
						result = true;
					}
					else if(int.Parse(actualSp[1]) == int.Parse(expectedSp[1]))
					{
						if(int.Parse(actualSp[2]) >= int.Parse(expectedSp[2]))
						{
							result = true;
						}
					}
				}
			}
			catch(FormatException)
			{
				// A non-numeric part such as "0b" makes int.Parse throw, and the version is then
				// treated as unsupported.
				result = false;
			}

			return result;
		}
		#endregion

		private static string GetShortVersion(string path)
		{
			var version = GetInfoValue(path, "CFBundleShortVersionString");
			if(version == null)
			{
				return null;
			}
			return (version as NSString).ToString();
		}

		#region private 共通処理群
		private static NSBundle GetBundle(string path)
		{
			using (var url = NSUrl.FromFilename(path))
			{
				return url != null ? NSBundle.FromUrl(url) : null;
			}
		}

		private static NSObject GetInfoValue(string path, string InfoKey)
		{
			var bundle = GetBundle(path);
			if(bundle == null)
			{
				return null;
			}
			NSObject result;
			// TryGetValue leaves result null when the key is absent, so callers see a missing key
			// the same as an unreadable bundle.
			bundle.InfoDictionary.TryGetValue(InfoKey.ToNSString(), out result);
			return result;
		}
		#endregion
	}
}
