using System.Collections.Generic;
using Norvirex.AppDevKit.Common;
using Google.ProtocolBuffers;
using Elravo.Common.Descriptor.Device;
using DeviceConnectionInfo = Elravo.Common.Descriptor.Device.DeviceConnectionInfo;
using Elravo.Common.Error;

namespace Elravo.ADK.Windows.Connector
{
	/// <summary>
	/// ADK の DeviceInfo → Elravo の DeviceInfoCapability 変換クラスです。
	/// </summary>
	public class ADKDeviceInfoToElravoDeviceInfoCapability
	{
		private DeviceInfo adkDeviceInfo;
		/// <summary>
		/// 生成します。ADK の DeviceInfoを渡します。
		/// </summary>
		/// <param name="deviceInfo">ADK の DeviceInfo オブジェクト</param>
		public ADKDeviceInfoToElravoDeviceInfoCapability(DeviceInfo deviceInfo)
		{
			// A null DeviceInfo is rejected here so every later conversion can read adkDeviceInfo
			// without checking it again.
			if (deviceInfo != null)
			{
				adkDeviceInfo = deviceInfo;
			}else{
				throw new ElravoCoreException("ADKDeviceInfoToElravoDeviceInfoCapability is called with null", ElravoCoreErrorCode.INVALID_PARAM);
			}
		}

		/// <summary>
		///  ADK の DeviceInfo に格納されているデバイス情報を Elravo の DeviceInfoCapability に変換して返します。
		/// </summary>
		/// <returns> Elravo の DeviceInfoCapability の Protocol Buffers オブジェクト</returns>
		public DeviceInfoCapability GetElravoDeviceInfoCapability()
		{
			// Fields are copied straight from the ADK object; the connection, state, functions and
			// category go through converters because their ADK types differ from the Elravo message
			// types.
			DeviceInfoCapability.Builder deviceInfoCapabilityBuilder = DeviceInfoCapability.CreateBuilder();
			deviceInfoCapabilityBuilder.SetDeviceId(this.adkDeviceInfo.DeviceID);
			deviceInfoCapabilityBuilder.SetUniqueId(this.adkDeviceInfo.UniqueID);
			deviceInfoCapabilityBuilder.SetModelName(this.adkDeviceInfo.ModelName);
			deviceInfoCapabilityBuilder.SetVendorName(this.adkDeviceInfo.VendorName);
			deviceInfoCapabilityBuilder.SetSerialNumber(this.adkDeviceInfo.SerialNumber);
			deviceInfoCapabilityBuilder.SetConnectionInfo(this.GetConnectionInfo());
			deviceInfoCapabilityBuilder.SetDeviceState(this.GetDeviceState());
			// One repeated entry is added per function that the switch in GetSupportedFunctions
			// recognises, in the ADK's order, with duplicates kept as they come.
			foreach(DeviceInfoCapability.Types.SupportFunction function in this.GetSupportedFunctions())
			{
				deviceInfoCapabilityBuilder.AddSupportedFunctions(function);
			}
			deviceInfoCapabilityBuilder.SetCategory(this.GetCategory());
			deviceInfoCapabilityBuilder.SetNumberOfButtonsForButtonRegistration(this.adkDeviceInfo.NumberOfButtonsForButtonRegistration);
			deviceInfoCapabilityBuilder.SetIsIPPDriverIsUsed(this.adkDeviceInfo.IsIPPUsedWhenSelected);
			return deviceInfoCapabilityBuilder.Build();
		}

		/// <summary>
		///  ADK の DeviceInfo に格納されている ConnectionInfo を Elravo の DeviceConnectionInfo に変換して返します。
		/// </summary>
		/// <returns> Elravo の DeviceConnectionInfo の Protocol buffers オブジェクト</returns>
		private DeviceConnectionInfo GetConnectionInfo()
		{
			// Connection conversion is handed to its own converter so that this class only
			// assembles the top-level message.
			ADKConnectionInfoToElravoDeviceConnectionInfo connectionInfoConverter = new ADKConnectionInfoToElravoDeviceConnectionInfo(this.adkDeviceInfo.ConnectionInfo);
			return connectionInfoConverter.GetElravoDeviceConnectionInfo();
		}

		/// <summary>
		///  ADK の DeviceInfo に格納されている DeviceState を Elravo の DeviceState に変換して返します。
		/// </summary>
		/// <returns> Elravo の DeviceInfoCapability.Types.DeviceState </returns>
		public static readonly Dictionary<DeviceInfo.DeviceState, DeviceInfoCapability.Types.DeviceState> deviceStateConvertDictionary = new Dictionary<DeviceInfo.DeviceState, DeviceInfoCapability.Types.DeviceState>{
			{DeviceInfo.DeviceState.NotUsed, DeviceInfoCapability.Types.DeviceState.Unavailable},
			{DeviceInfo.DeviceState.Normal, DeviceInfoCapability.Types.DeviceState.Available},
		};
		/// <summary>
		/// Only NotUsed and Normal are mapped; any other ADK state falls through to the default
		/// below.
		/// </summary>
		private DeviceInfoCapability.Types.DeviceState GetDeviceState()
		{
			// Available is the default, so a state missing from deviceStateConvertDictionary is
			// reported as available, not unavailable.
			DeviceInfoCapability.Types.DeviceState result = DeviceInfoCapability.Types.DeviceState.Available;
			// ContainsKey guards the indexer, which would throw KeyNotFoundException for an
			// unmapped state.
			if(deviceStateConvertDictionary.ContainsKey(this.adkDeviceInfo.State))
			{
				result = deviceStateConvertDictionary[this.adkDeviceInfo.State];
			}
			return result;
		}

		/// <summary>
		///  ADK の DeviceInfo に格納されている対応ファンクション一覧を Elravo の DeviceInfoCapability.Types.SupportFunction に変換して返します。
		/// </summary>
		/// <returns> Elravo の DeviceInfoCapability.Types.SupportFunction で初期化された IEnumerable </returns>
		private IEnumerable<DeviceInfoCapability.Types.SupportFunction> GetSupportedFunctions()
		{
			// The yield makes this lazy, so SupportedFunctions is read only while the caller
			// enumerates the result.
			foreach (SupportFunction supportFunction in this.adkDeviceInfo.SupportedFunctions)
			{
				// An ADK function with no case here yields nothing and is dropped silently, so a
				// new ADK function needs a case added before it reaches the Elravo side.
				switch (supportFunction)
				{
					case SupportFunction.Print:
						yield return DeviceInfoCapability.Types.SupportFunction.Print;
						break;
					case SupportFunction.Copy:
						yield return DeviceInfoCapability.Types.SupportFunction.Copy;
						break;
					case SupportFunction.CheckLogo:
						yield return DeviceInfoCapability.Types.SupportFunction.CheckLogo;
						break;
					case SupportFunction.Scan:
						yield return DeviceInfoCapability.Types.SupportFunction.Scan;
						break;
					case SupportFunction.ScanAlwaysView:
						yield return DeviceInfoCapability.Types.SupportFunction.ScanAlwaysView;
						break;
					case SupportFunction.FaxDeliveryOld:
						yield return DeviceInfoCapability.Types.SupportFunction.FaxDeliveryOld;
						break;
					case SupportFunction.Fax:
						yield return DeviceInfoCapability.Types.SupportFunction.Fax;
						break;
					case SupportFunction.Nfc:
						yield return DeviceInfoCapability.Types.SupportFunction.Nfc;
						break;
					case SupportFunction.ScanCore:
						yield return DeviceInfoCapability.Types.SupportFunction.ScanCore;
						break;
					case SupportFunction.PrintCore:
						yield return DeviceInfoCapability.Types.SupportFunction.PrintCore;
						break;
				}
			}
		}

		/// <summary>
		///  ADK の DeviceInfo に格納されているデバイスカテゴリを Elravo の DeviceInfoCapability.Types.DeviceCategory に変換して返します。
		/// </summary>
		/// <returns> Elravo の DeviceInfoCapability.Types.DeviceCategory </returns>
		public static readonly Dictionary<DeviceCategory, DeviceInfoCapability.Types.DeviceCategory> deviceCategoryDictionary = new Dictionary<DeviceCategory, DeviceInfoCapability.Types.DeviceCategory>{
			{DeviceCategory.MFP, DeviceInfoCapability.Types.DeviceCategory.Mfp},
			{DeviceCategory.Printer, DeviceInfoCapability.Types.DeviceCategory.Printer},
			{DeviceCategory.Scanner, DeviceInfoCapability.Types.DeviceCategory.Scanner},
			{DeviceCategory.SMFP, DeviceInfoCapability.Types.DeviceCategory.Smfp},
			{DeviceCategory.None, DeviceInfoCapability.Types.DeviceCategory.Others},
			{DeviceCategory.Reserved1, DeviceInfoCapability.Types.DeviceCategory.ReservedCategory}
		};
		/// <summary>
		/// Lookup falls back to Others for any category not in deviceCategoryDictionary; None also
		/// maps to Others, so the two cases cannot be told apart afterwards.
		/// </summary>
		private DeviceInfoCapability.Types.DeviceCategory GetCategory()
		{
			// Others is the default used when the category has no entry in the dictionary.
			DeviceInfoCapability.Types.DeviceCategory result = DeviceInfoCapability.Types.DeviceCategory.Others;
			if(deviceCategoryDictionary.ContainsKey(this.adkDeviceInfo.Category))
			{
				result = deviceCategoryDictionary[this.adkDeviceInfo.Category];
			}
			return result;
		}
	}
}
