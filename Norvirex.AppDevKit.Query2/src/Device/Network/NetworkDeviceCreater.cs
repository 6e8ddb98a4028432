/*
 * Builds NetworkDevice instances and converts them to and from a serializable form.
 * CreateDeviceAsync probes a live device in a fixed order: it reads the device information, runs
 * the date-time sync for OXP, Printer or Unknown device types, then lets each command creater pick
 * the status, scan-count and fax-memory commands before wiring them into a NetworkDevice.
 * CreateSerializableObject and Create cover the same address, device information and three
 * commands. A restored device therefore skips all of this probing.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.ObroNo.CommonData;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.DeviceInformationMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.ScanCountMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.SyncDeviceDateTimeMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.Real;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.BrOIDs;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using Norvirex.AppDevKit.Query2.Device.ScanCountInfo;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using Rendatix.AppDevKit.Query2.Communication.Command.PhoenixCommand.SyncDeviceDateTimeMIB;
using Norvirex.Common.Util;

namespace Norvirex.AppDevKit.Query2.Device.Network
{
	public class NetworkDeviceCreater
	{
		/// <summary>
		/// Network デバイス作成
		/// QueryCapabilitiesが上手く取れない場合があるため 非同期でNetworkDeviceを作成する
		/// </summary>
		/// <returns></returns>
		public static async Task<IDevice> CreateDeviceAsync(IBrNetworkClientFactory factory, IBrIPAddress ipAddress, System.Globalization.CultureInfo culture = null, CancellationToken? token = null, bool isViaPhoenix = false)
		{
			ADKLogger.Write(ADKLogger.LogLevel.Info, ADKLogger.LogEvent.configfileaccess,
				$"In CreateDeviceAsync {ipAddress} [IsViaPhoenix : {isViaPhoenix}]]"
			);

			//MEMO: この処理は SNMP に対して、GetRequest (常に )を発行する.

			var getDeviceInfoMibCommand = new DeviceInformationMibCommand();
			// Awaited first because both the sync decision and the status command creater need its
			// result. An exception here ends creation before any later request is sent.
			var deviceInformation = await getDeviceInfoMibCommand.QueryAsync(factory, ipAddress, token).ConfigureAwait(false);
			
			ADKLogger.Write(ADKLogger.LogLevel.Info, ADKLogger.LogEvent.pldread,
				$"In CreateDeviceAsync GetDeviceInfor {deviceInformation} - {deviceInformation.DeviceType}",
				deviceInformation
			);
			
			//MEMO: この処理は SNMP で SET_REQUEST を発行する.
			if (deviceInformation.DeviceType == DeviceType.OXP || deviceInformation.DeviceType == DeviceType.Printer
				|| deviceInformation.DeviceType == DeviceType.Unknown)
			{
				// isViaPhoenix only changes how the time sync is sent. The device information
				// query and the three command creaters always go through the factory.
				if (isViaPhoenix)
				{
					// This path is addressed by the IP text alone; the factory is not used.
					var syncDeviceDateTimeMibCommand = new SyncDeviceDateTimePhoenixCommand();
					// A false result is only logged, and creation carries on, so an unsynced clock
					// never blocks getting a device. An exception thrown by the sync call still
					// propagates out of CreateDeviceAsync.
					if (await syncDeviceDateTimeMibCommand.SyncDateAsyncViaPhoenixAsync(ipAddress.ToString(), token).ConfigureAwait(false))
					{
						ADKLogger.Write(ADKLogger.LogLevel.Info, ADKLogger.LogEvent.pldread,
							"In CreateDeviceAsync - SyncDateAsyncViaPhoenix is succeed]", ipAddress);
					}
					else
					{
						ADKLogger.Write(ADKLogger.LogLevel.Info, ADKLogger.LogEvent.failsetconfig,
							"In CreateDeviceAsync - SyncDateAsyncViaPhoenix is failed]", ipAddress);
					}
				}
				else
				{
					var syncDeviceDateTimeMibCommand = new SyncDeviceDateTimeMibCommand();
					// Same rule as the Phoenix branch, except this command is addressed through
					// the factory.
					if (await syncDeviceDateTimeMibCommand.SyncDateAsync(factory, ipAddress, token).ConfigureAwait(false))
					{
						ADKLogger.Write(ADKLogger.LogLevel.Info, ADKLogger.LogEvent.pldread,
							"In CreateDeviceAsync - SyncDateAsync is succeed", ipAddress);
					}
					else
					{
						ADKLogger.Write(ADKLogger.LogLevel.Info, ADKLogger.LogEvent.failsetconfig,
							"In CreateDeviceAsync - SyncDateAsync is failed", ipAddress);
					}
				}
			}

			// The three creaters run one after another and each is awaited, so creation takes the
			// sum of their durations. Only the status creater also receives deviceInformation and
			// culture.
			var statusMibCommand = await StatusInformationMibCommandCreater.CreateAsync(factory, ipAddress, deviceInformation, culture, token).ConfigureAwait(false);

			var scanCountMibCommand = await ScanCountMibCommandCreater.CreateAsync(factory, ipAddress, token).ConfigureAwait(false);

			var faxMemoryMibCommand = await FaxMemoryInformationMibCommandCreater.CreateAsync(factory, ipAddress, token).ConfigureAwait(false);

			// The device keeps this same factory for every later query and for its
			// CommunicationTimeout.
			return new NetworkDevice(factory, ipAddress, deviceInformation, statusMibCommand, scanCountMibCommand, faxMemoryMibCommand);
		}

		/// <summary>
		/// Returns synchronously. No query is awaited here, unlike CreateDeviceAsync.
		/// </summary>
		public static ISimpleDevice CreateSimpleDeviceAsync(IBrNetworkClientFactory factory, IBrIPAddress ipAddress)
		{
			return new SimpleNetworkDevice(factory, ipAddress, null);
		}

		/// <summary>
		/// シリアライズ化するためのオブジェクトを生成する
		/// </summary>
		/// <param name="device"></param>
		/// <returns></returns>
		public static NetworkDeviceDeviceSerializableObject CreateSerializableObject(NetworkDevice device)
		{
			// Destination keeps only the address text, and CommunicationTimeout is copied from the
			// device's factory at this moment. Each command is reduced by its own creater.
			return new NetworkDeviceDeviceSerializableObject()
			{
				Destination = device.IPAddress.ToString(),
				DeviceInformation = device.DeviceInformation,
				StatusInformationMibCommand = StatusInformationMibCommandCreater.CreateSerializableObject(device.GetStatusInformationMibCommand()),
				ScanCountMIB = ScanCountMibCommandCreater.CreateSerializableObject(device.GetScanCountMibCommand()),
				FaxMemoryInformationMIB = FaxMemoryInformationMibCommandCreater.CreateSerializableObject(device.GetFaxMemoryInformationMibCommand()),
				CommunicationTimeout = device.CommunicationTimeout
			};
		}

		/// <summary>
		/// シリアライズされた状態をデシリアライズして復元する
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public static IDevice Create(IBrNetworkClientFactory factory, NetworkDeviceDeviceSerializableObject obj)
		{
			// Rebuilds the address from the saved text with BrIPAddress.Create and each command
			// through its creater. obj.CommunicationTimeout is not read here, because the restored
			// device takes its timeout from the factory passed in.
			return new NetworkDevice(factory, BrIPAddress.Create(obj.Destination), obj.DeviceInformation, StatusInformationMibCommandCreater.Create(obj.StatusInformationMibCommand), ScanCountMibCommandCreater.Create(obj.ScanCountMIB), FaxMemoryInformationMibCommandCreater.Create(obj.FaxMemoryInformationMIB));
		}
	}
}
