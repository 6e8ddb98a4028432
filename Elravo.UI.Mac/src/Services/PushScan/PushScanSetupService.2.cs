/*
 * Registers or unregisters a device for push scan. Setup saves the device with a display name
 * through the plist service; unregister removes that entry and every bookmark key for the device.
 * Both then send a server notification chosen by connection type and return Success without
 * awaiting real work.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Collections.Generic;

using Elravo.Common.Descriptor.Device;
using Elravo.Libraries.Common.Device;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services.PushScan
{
	public class PushScanSetupService : IPushScanSetup
	{
		/// <summary>
		/// The maximum display name length in UTF-8 bytes, enforced by GetDisplayName.
		/// </summary>
		public static readonly int limitByteCount = 15;
		public static readonly string DefaultDisplayPCName = "My Mac";

		#region IPushScan override.
		async public Task<PushScanSettingResult> SetupAsync (nint wndHandle, List<PushScanSetting> pushScanSettings, DeviceInfoCapability devinfo, string displayName = null)
		{
			// Falls back to "My Mac" when no name is given, then trims the result to the byte
			// limit.
			displayName = GetDisplayName (displayName ?? DefaultDisplayPCName);

			PushScanPlistService.GetInstance ().SavePushScanInfo (devinfo, displayName);

			ServerNortificationService.CreateInstance ().Send (GetSendEventType (devinfo));

			return await Task.FromResult (PushScanSettingResult.Success).ConfigureAwait (false);
		}

		async public Task<PushScanSettingResult> UnregisterAsync (nint wndHandle, List<PushScanSetting> pushScanSettings, DeviceInfoCapability devinfo)
		{
			PushScanPlistService.GetInstance ().RemovePushScanInfo (devinfo.UniqueId);

			ServerNortificationService.CreateInstance ().Send (GetSendEventType (devinfo));

			// - Remove bookmark.
			foreach (PushScanBookmarkService.BookmarkKey key in Enum.GetValues(typeof(PushScanBookmarkService.BookmarkKey))) {
				PushScanBookmarkService.RemoveUrl (key, devinfo);
			}

			return await Task.FromResult (PushScanSettingResult.Success).ConfigureAwait (false);
		}
		#endregion



		/// <summary>
		/// USB maps to UpdateUSB; BLE, NET and any other interface map to UpdateNET.
		/// </summary>
		static ServerNortificationService.SendEventType GetSendEventType(DeviceInfoCapability deviceInfo)
		{
			ServerNortificationService.SendEventType type;
			switch (deviceInfo.ConnectionInfo.Interface) {
				case Elravo.Common.Descriptor.Element.ConnectionType.BLE:
				case Elravo.Common.Descriptor.Element.ConnectionType.NET:
				default:
					type = ServerNortificationService.SendEventType.UpdateNET;
					break;
				case Elravo.Common.Descriptor.Element.ConnectionType.USB:
					type = ServerNortificationService.SendEventType.UpdateUSB;
					break;
			}
			return type;
		}

		/// <summary>
		/// Drops the last char until the name fits: "My Mac" is 6 bytes and stays as it is, while
		/// 16 ASCII chars lose one to reach 15 bytes.
		/// </summary>
		static string GetDisplayName (string str)
		{
			while (GetByteCount (str) > limitByteCount) {
				// Deleting last characters every one.
				str = str.Remove (str.Length - 1, 1);
			}
			return str;
		}
		static int GetByteCount (string str)
		{
			return Encoding.UTF8.GetByteCount (str);
		}
	}
}
