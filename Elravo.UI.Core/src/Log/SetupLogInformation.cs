/*
 * Records setup section results (EULA, status monitor) and device selection details (interface,
 * connection) on a lazily created shared instance, encodes them as fixed-layout strings for
 * JalveVikUtil, and writes and force-uploads them on a background task. Both upload paths end with
 * Clear, which replaces the whole instance, so uploading either log also discards the fields the
 * other log would have used.
 */
using System;
using System.Linq;
using System.Text;
using Elravo.Common.Log;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Log
{
	public class SetupLogInformation
	{
		private static SetupLogInformation instance;

		public SectionResult EULAResult{ set; get;} = SectionResult.Unknown;
		public SectionResult StatusMonitorResult{ set; get;} = SectionResult.Unknown;
		public SetupMethod DeviceInterface{ set; get;} = SetupMethod.Unknown;
		public ConnectionResult Connection{ set; get;} = ConnectionResult.Unknown;

		public static SetupLogInformation Instance{
			get {
				instance = instance ?? new SetupLogInformation ();
				return instance;
			}
		}

		public void Clear()
		{
			instance = new SetupLogInformation();
		}

		public void UploadSetupLogIfNeeded()
		{
			
			// Skipped when neither section result was recorded, and the instance is then left
			// unchanged.
			if(EULAResult!=SectionResult.Unknown||StatusMonitorResult!=SectionResult.Unknown)
			{
				var log = JalveVikUtil.CreateSetupSectionDictionary(CreateSetupSectionLog());
				Task.Run (
					async () => 
					{
						await LogOutput.LogWriteAsync(log);
						await LogOutput.LogForceUpload();
						Clear();
					}
				);
			}
		}

		/// <summary>
		/// Always uploads, with no SSSConfig check; a null capability is passed unchanged to the
		/// dictionary builder.
		/// </summary>
		public void UploadDeviceLogIfNeeded(DeviceInfoCapability deviceInfoCapability = null)
		{
			var log = JalveVikUtil.CreateSelectDeviceDictionary(deviceInfoCapability, CreateSelectDeviceLog());
			Task.Run (
				async () => 
				{
					await LogOutput.LogWriteAsync(log);
					await LogOutput.LogForceUpload();
					Clear();
				}
			);
		}

		/// <summary>
		/// One character per SetupSectionDataType member at its integer value; ConnectionResult is
		/// fixed to '0' here, and Connection is written only by the device log.
		/// </summary>
		private string CreateSetupSectionLog()
		{
			var builder = new StringBuilder ();
			foreach (var item in System.Enum.GetValues(typeof(SetupSectionDataType))) {
				builder.Append ("-");
			}
			builder [(int)SetupSectionDataType.VersionCode] = '1';
			builder [(int)SetupSectionDataType.ServiceType] = '0';
			builder [(int)SetupSectionDataType.SetupRouteType] = '0';
			builder [(int)SetupSectionDataType.InitialLoginResult] = '0';
			builder [(int)SetupSectionDataType.EULAResult] = (char)('0' + (int)EULAResult);
			builder [(int)SetupSectionDataType.StatusMonitorResult] = (char)('0' + (int)StatusMonitorResult);
			builder [(int)SetupSectionDataType.ConnectionResult] = '0';
			return builder.ToString();
		}

		private string CreateSelectDeviceLog()
		{
			var builder = new StringBuilder ();
			foreach (var item in System.Enum.GetValues(typeof(SelectDeviceDataType))) {
				builder.Append ("-");
			}
			builder [(int)SelectDeviceDataType.VersionCode] = '2';
			builder [(int)SelectDeviceDataType.ServiceType] = '0';
			builder [(int)SelectDeviceDataType.SetupRouteType] = '0';
			builder [(int)SelectDeviceDataType.InitialLoginResult] = '0';
			builder [(int)SelectDeviceDataType.SetupListType] = '0';
			builder [(int)SelectDeviceDataType.DeviceInterface] = (char)('0' + (int)DeviceInterface);
			// Offset by one, so a Connection value of 0 appears as '1'.
			builder [(int)SelectDeviceDataType.Connection] = (char)('1' + (int)Connection);
			builder [(int)SelectDeviceDataType.OperationResult] = '0';
			builder [(int)SelectDeviceDataType.ForceOnSetupLog] = '0';
			builder [(int)SelectDeviceDataType.OperationType] = '0';
			return builder.ToString();
		}
	}
}
