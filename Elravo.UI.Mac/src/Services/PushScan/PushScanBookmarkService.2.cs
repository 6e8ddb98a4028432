/*
 * Stores, loads with validation, and removes push scan folder bookmarks, one per bookmark kind and
 * device. Each public operation comes in two forms. One takes a scan key type from the push scan
 * settings and maps it to a bookmark kind first; the other takes the kind directly. GetKey then
 * turns the kind and device into a string key, and the work is handed to the BookmarkService
 * instance. When no key can be formed, saving reports BookmarkError.Save, loading returns null and
 * removal does nothing.
 */
using System.Collections.Generic;
using Foundation;
using Elravo.Common.Descriptor;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Mac.Services.PushScan
{
	/// <summary>
	/// プッシュスキャンで使用するディレクトリに対するブックマークまわりの機能。
	/// </summary>
	public static class PushScanBookmarkService
	{
		#region Types
		/// <summary>ブックマーク情報の種別。</summary>
		public enum BookmarkKey
		{
			/// <summary>プッシュスキャンの既定のディレクトリ。</summary>
			Default = 0,
			/// <summary>ファイルスキャンの画像種別に合わせたディレクトリ。</summary>
			File,
		}
		#endregion

		#region Propaties
		private static readonly string Key_PushScanForDefault = "PushScanForDefault";
		private static readonly string Key_PushScanForFile = "PushScanForFile";

		/// <summary>
		/// Base key for each bookmark kind. GetKey appends the device's UniqueId, so each device
		/// keeps its own bookmark under the same kind.
		/// </summary>
		private static Dictionary<BookmarkKey, string> keyTypeDic = new Dictionary<BookmarkKey, string>
		{
			{BookmarkKey.Default, Key_PushScanForDefault},
			{BookmarkKey.File, Key_PushScanForFile},
		};

		/// <summary>スキャン種別の変換テーブル</summary>
		public static Dictionary<PushScanSettingInfo.Types.ScanKeyType, BookmarkKey> ScanKeyTypeDic
								= new Dictionary<PushScanSettingInfo.Types.ScanKeyType, BookmarkKey>
		{
			{PushScanSettingInfo.Types.ScanKeyType.DeviceFile, BookmarkKey.File},
		};
		#endregion

		/// <summary>
		/// ブックマーク情報を参照するキー、及び対象の機器に応じてブックマークを保存する。
		/// </summary>
		/// <returns>保存結果。</returns>
		/// <param name="keyType">ブックマーク情報を参照するキー</param>
		/// <param name="deviceInfo">機器情報</param>
		/// <param name="url">保存するURL</param>
		public static BookmarkError SaveUrl(BookmarkKey keyType, DeviceInfoCapability deviceInfo, NSUrl url)
		{
			// A null key comes from a missing device or an unmapped kind, and it is reported as a
			// save error rather than passed on.
			var key = GetKey(keyType, deviceInfo);
			if(key != null)
			{
				return SaveUrl(key, url);
			}

			return BookmarkError.Save;
		}

		/// <summary>
		/// ブックマーク情報を参照するキー、及び対象の機器に応じてブックマークを保存する。
		/// </summary>
		/// <returns>保存結果。</returns>
		/// <param name="scanKeyType">プッシュスキャン設定情報でのキー</param>
		/// <param name="deviceInfo">機器情報</param>
		/// <param name="url">保存するURL</param>
		public static BookmarkError SaveUrl(PushScanSettingInfo.Types.ScanKeyType scanKeyType, DeviceInfoCapability deviceInfo, NSUrl url)
		{
			// Only DeviceFile is mapped in ScanKeyTypeDic, so any other scan key type ends here
			// with a save error and no bookmark is written.
			var keyType = GetKeyType(scanKeyType);
			if(keyType.HasValue)
			{
				return SaveUrl(keyType.Value, deviceInfo, url);
			}
			
			return BookmarkError.Save;
		}

		/// <summary>
		/// ブックマーク情報を参照するキー、及び対象の機器に応じて保存されたブックマークを検証して取得する。
		/// </summary>
		/// <returns>URL。失敗した場合はnull。</returns>
		/// <param name="keyType">ブックマーク情報を参照するキー</param>
		/// <param name="deviceInfo">機器情報</param>
		public static NSUrl LoadUrlWithValidation(BookmarkKey keyType, DeviceInfoCapability deviceInfo)
		{
			var key = GetKey(keyType, deviceInfo);
			NSUrl result = null;
			if(key != null)
			{
				result = LoadUrlWithValidation(key);
			}
			return result;
		}

		/// <summary>
		/// ブックマーク情報を参照するキー、及び対象の機器に応じて保存されたブックマークを検証して取得する。
		/// </summary>
		/// <returns>URL。失敗した場合はnull。</returns>
		/// <param name="scanKeyType">プッシュスキャン設定情報でのキー</param>
		/// <param name="deviceInfo">機器情報</param>
		public static NSUrl LoadUrlWithValidation(PushScanSettingInfo.Types.ScanKeyType scanKeyType, DeviceInfoCapability deviceInfo)
		{
			// Scan key types without a mapping load nothing and return null.
			var keyType = GetKeyType(scanKeyType);
			if(keyType.HasValue)
			{
				return LoadUrlWithValidation(keyType.Value, deviceInfo);
			}

			return null;
		}

		/// <summary>
		/// ブックマーク情報を参照するキー、及び対象の機器に応じて保存されたブックマークを削除する。
		/// </summary>
		/// <param name="keyType"></param>
		/// <param name="deviceInfo">機器情報</param>
		public static void RemoveUrl(BookmarkKey keyType, DeviceInfoCapability deviceInfo)
		{
			var key = GetKey(keyType, deviceInfo);
			if(key != null)
			{
				RemoveUrl(key);
			}
		}

		/// <summary>
		/// ブックマーク情報を参照するキー、及び対象の機器に応じて保存されたブックマークを削除する。
		/// </summary>
		/// <param name="scanKeyType">プッシュスキャン設定情報でのキー</param>
		/// <param name="deviceInfo">機器情報</param>
		public static void RemoveUrl(PushScanSettingInfo.Types.ScanKeyType scanKeyType, DeviceInfoCapability deviceInfo)
		{
			// A missing device or an unmapped scan key type leaves stored bookmarks untouched.
			var keyType = GetKeyType(scanKeyType);
			if(keyType.HasValue)
			{
				RemoveUrl(keyType.Value, deviceInfo);
			}
		}

		/// <summary>
		/// ブックマーク情報を参照するキー、及び対象の機器に応じたブックマーク情報を参照するキーを取得する。
		/// </summary>
		/// <returns></returns>
		/// <param name="keyType"></param>
		/// <param name="deviceInfo"></param>
		public static string GetKey(BookmarkKey keyType, DeviceInfoCapability deviceInfo)
		{
			string key;
			keyTypeDic.TryGetValue(keyType, out key);

			// Without a device there is no UniqueId to build the per-device key from, so null is
			// returned and each caller treats it as failure.
			if(key == null || deviceInfo == null)
			{
				return null;
			}

			// For example, BookmarkKey.File and a device whose UniqueId is ABC give the key
			// "PushScanForFile_ABC".
			return GetEachDeviceKey(key, deviceInfo);
		}

		#region private 共通処理群
		private static BookmarkError SaveUrl(string key, NSUrl url)
		{
			return BookmarkService.GetInstance().SaveUrl(key, url);
		}

		private static NSUrl LoadUrlWithValidation(string key)
		{
			return BookmarkService.GetInstance().LoadUrlWithValidation(key);
		}

		private static void RemoveUrl(string key)
		{
			BookmarkService.GetInstance().RemoveUrl(key);
		}

		private static string GetEachDeviceKey(string baseKey, DeviceInfoCapability deviceInfo)
		{
			return baseKey + "_" + deviceInfo.UniqueId;
		}

		private static BookmarkKey? GetKeyType(PushScanSettingInfo.Types.ScanKeyType scanKeyType)
		{
			// Checking ContainsKey before indexing avoids KeyNotFoundException; the null result
			// tells callers the scan key type has no bookmark kind.
			if(ScanKeyTypeDic.ContainsKey(scanKeyType))
			{
				return ScanKeyTypeDic[scanKeyType];
			}
			return null;
		}
		#endregion
	}
}
