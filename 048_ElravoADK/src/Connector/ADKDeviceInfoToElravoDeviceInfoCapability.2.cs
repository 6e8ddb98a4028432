/*
 * Converts a kit DeviceInfo into an Elravo DeviceInfoCapability through a builder. Identity
 * strings are copied directly, connection info goes to
 * ADKConnectionInfoToElravoDeviceConnectionInfo, supported functions are mapped one by one, and
 * state and category are looked up in two public static dictionaries. A lookup that misses falls
 * back to a default instead of throwing: Normal for state and DeviceCategoryUnknown for category.
 * The kit Fax category maps to ConsumerElectoronics, as the dictionary lists it.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Elravo.Common.Error;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using ElravoDeviceInfoCapability = Elravo.Common.Descriptor.Device.DeviceInfoCapability;

namespace Elravo.ADK.Connector
{
	// ADK の DeviceInfo を Elravo の DeviceInfoCapability へと変換するクラス
	public class ADKDeviceInfoToElravoDeviceInfoCapability
	{
		// デバイス状態の変換用辞書
		public static readonly Dictionary<Norvirex.AppDevKit.Common.DeviceInfo.DeviceState, ElravoDeviceInfoCapability.Types.DeviceState> deviceStateConvertDictionary = new Dictionary<Norvirex.AppDevKit.Common.DeviceInfo.DeviceState, ElravoDeviceInfoCapability.Types.DeviceState> () {
			{ Norvirex.AppDevKit.Common.DeviceInfo.DeviceState.Sleeping, ElravoDeviceInfoCapability.Types.DeviceState.Sleeping },
			{ Norvirex.AppDevKit.Common.DeviceInfo.DeviceState.Normal, ElravoDeviceInfoCapability.Types.DeviceState.Normal }
		};

		// デバイスカテゴリの変換用辞書
		public static readonly Dictionary<Norvirex.AppDevKit.Common.DeviceCategory, ElravoDeviceInfoCapability.Types.DeviceCategory> deviceCategoryDictionary = new Dictionary<Norvirex.AppDevKit.Common.DeviceCategory, ElravoDeviceInfoCapability.Types.DeviceCategory> () {
			{ Norvirex.AppDevKit.Common.DeviceCategory.MFP, ElravoDeviceInfoCapability.Types.DeviceCategory.Mfp },
			{ Norvirex.AppDevKit.Common.DeviceCategory.Copier, ElravoDeviceInfoCapability.Types.DeviceCategory.Copier },
			{ Norvirex.AppDevKit.Common.DeviceCategory.Printer, ElravoDeviceInfoCapability.Types.DeviceCategory.Printer },
			{ Norvirex.AppDevKit.Common.DeviceCategory.Fax, ElravoDeviceInfoCapability.Types.DeviceCategory.ConsumerElectoronics },
			{ Norvirex.AppDevKit.Common.DeviceCategory.Unknown, ElravoDeviceInfoCapability.Types.DeviceCategory.DeviceCategoryUnknown },
			{ Norvirex.AppDevKit.Common.DeviceCategory.Unspecified, ElravoDeviceInfoCapability.Types.DeviceCategory.DeviceCategoryUnspecified }
		};

		// 変換対象オブジェクト
		private Norvirex.AppDevKit.Common.DeviceInfo adkDeviceInfo;

		//---------- constructor ----------
		public ADKDeviceInfoToElravoDeviceInfoCapability(Norvirex.AppDevKit.Common.DeviceInfo deviceInfo)
		{
			// null チェック
			if(deviceInfo == null){
				// DeviceNullArgument is the same error code the connection-info converter uses for
				// its own null argument.
				throw new ElravoCoreException ("ADKDeviceInfoToElravoDeviceInfoCapability is called with null", ElravoCoreErrorCode.DeviceNullArgument);
			}

			this.adkDeviceInfo = deviceInfo;
		}

		//---------- public method ----------
		public ElravoDeviceInfoCapability GetElravoDeviceInfoCapability()
		{
			// The setters run in order and each reads the source at that moment, so an exception
			// from connection-info conversion, or from Select over a null SupportedFunctions list,
			// ends the call before Build.
			var elravoDeviceInfoCapabilityBuilder = ElravoDeviceInfoCapability.CreateBuilder ();

			// デバイス ID の変換
			elravoDeviceInfoCapabilityBuilder.SetDeviceId (this.adkDeviceInfo.DeviceID);

			// ユニーク ID の変換
			elravoDeviceInfoCapabilityBuilder.SetUniqueId (this.adkDeviceInfo.UniqueID);

			// 機種名の変換
			elravoDeviceInfoCapabilityBuilder.SetModelName (this.adkDeviceInfo.ModelName);

			// ベンダー名の変換
			elravoDeviceInfoCapabilityBuilder.SetVendorName (this.adkDeviceInfo.VendorName);

			// シリアル番号の変換
			elravoDeviceInfoCapabilityBuilder.SetSerialNumber (this.adkDeviceInfo.SerialNumber);

			// 接続先情報の変換
			elravoDeviceInfoCapabilityBuilder.SetConnectionInfo (this.GetConnectionInfo ());

			// 装置状態の変換
			elravoDeviceInfoCapabilityBuilder.SetDeviceState (this.GetDeviceState ());

			// 対応機能の変換
			// 各サポート機能を変換し、リストに AddRange する
			elravoDeviceInfoCapabilityBuilder.AddRangeSupportedFunctions (this.adkDeviceInfo.SupportedFunctions.Select(SupportFunctionConverter.Convert));

			// 装置カテゴリの変換
			elravoDeviceInfoCapabilityBuilder.SetCategory (this.GetCategory ());

			return elravoDeviceInfoCapabilityBuilder.Build ();
		}

		private DeviceConnectionInfo GetConnectionInfo()
		{
			// Throws ElravoCoreException with DeviceNullArgument when the kit device has no
			// connection info, which aborts the whole device conversion.
			ADKConnectionInfoToElravoDeviceConnectionInfo convertDeviceConnectionInfo = new ADKConnectionInfoToElravoDeviceConnectionInfo (this.adkDeviceInfo.ConnectionInfo);
			return convertDeviceConnectionInfo.GetElravoDeviceConnectionInfo();
		}

		private ElravoDeviceInfoCapability.Types.DeviceState GetDeviceState()
		{
			// Starts at Normal, so any kit state absent from the dictionary, which lists only
			// Sleeping and Normal, reports Normal.
			ElravoDeviceInfoCapability.Types.DeviceState deviceState = ElravoDeviceInfoCapability.Types.DeviceState.Normal;

			// ContainsKey guards the indexer, which would throw KeyNotFoundException on a missing
			// key. For example, Sleeping is found and maps to Sleeping, while an unlisted state
			// keeps the default.
			if (deviceStateConvertDictionary.ContainsKey (this.adkDeviceInfo.State)) {
				deviceState = deviceStateConvertDictionary [this.adkDeviceInfo.State];
			}

			return deviceState;
		}

		private ElravoDeviceInfoCapability.Types.DeviceCategory GetCategory()
		{
			// Default for categories missing from the dictionary, which differs from the state
			// default of Normal.
			var deviceCategory = ElravoDeviceInfoCapability.Types.DeviceCategory.DeviceCategoryUnknown;

			if (deviceCategoryDictionary.ContainsKey (this.adkDeviceInfo.Category)) {
				// For example, Fax is found and becomes ConsumerElectoronics, and MFP becomes Mfp.
				deviceCategory = deviceCategoryDictionary [this.adkDeviceInfo.Category];
			}

			return deviceCategory;
		}
	}
}
