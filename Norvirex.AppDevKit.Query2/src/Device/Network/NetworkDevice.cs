/*
 * Represents one printer reached over the network and answers each query by running a MIB command
 * against IPAddress through the client factory. The status, scan-count and fax-memory commands are
 * passed in at construction, either by NetworkDeviceCreater after it probes the device or when a
 * serialized object is restored, and are kept for the device's lifetime. The firmware,
 * secure-function-lock, subscription and firmware-update-setup commands are instead built fresh on
 * each call. QueryCapabilities reports which queries callers should send, and every remaining
 * IDevice query throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB.Other;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FirmVersionMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.ScanCountMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.SecureFunctionLockMIB;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.SubscInfo;
using Norvirex.AppDevKit.Query2.Device.ScanCountInfo;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.ReplaceCountInfo;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.FirmwareUpdateSetup;
using Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.FirmUpdateSetupMIB;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.BrOIDs;
using Norvirex.AppDevKit.Query2.Communication.Command.Common;

namespace Norvirex.AppDevKit.Query2.Device.Network
{
	public class NetworkDevice : IDevice, System.IDisposable
	{
		/// <summary>
		/// Stores every argument as given with no checks. A null command only fails when its query
		/// is called.
		/// </summary>
		public NetworkDevice(IBrNetworkClientFactory factory, IBrIPAddress ipAddress, DeviceInformation deviceInfo, IStatusInformationMibCommand statusInformationMibCommand, IScanCountMibCommand scanCountMibCommand, IFaxMemoryInformationMibCommand faxMemoryInfoMibCommand)
		{
			_Factory = factory;
			IPAddress = ipAddress;
			DeviceInformation = deviceInfo;
			_StatusInformationMibCommand = statusInformationMibCommand;
			_ScanCountMibCommand = scanCountMibCommand;
			_FaxMemoryInformationMibCommand = faxMemoryInfoMibCommand;
		}

		private bool disposedValue; // 重複する呼び出しを検出するには

		/// <summary>
		/// These three getters let NetworkDeviceCreater.CreateSerializableObject turn each injected
		/// command into its serializable form. The per-call commands need no such access because
		/// nothing about them is kept.
		/// </summary>
		public IStatusInformationMibCommand GetStatusInformationMibCommand()
		{
			return _StatusInformationMibCommand;
		}

		public IScanCountMibCommand GetScanCountMibCommand()
		{
			return _ScanCountMibCommand;
		}

		public IFaxMemoryInformationMibCommand GetFaxMemoryInformationMibCommand()
		{
			return _FaxMemoryInformationMibCommand;
		}

		private IBrNetworkClientFactory _Factory { get; }
		private IStatusInformationMibCommand _StatusInformationMibCommand { get; }
		private IScanCountMibCommand _ScanCountMibCommand { get; }
		private IFaxMemoryInformationMibCommand _FaxMemoryInformationMibCommand { get; }
		public IBrIPAddress IPAddress { get; }
		public DeviceInformation DeviceInformation { get; }

		/// <summary>
		/// Returns the command's task directly without awaiting it. The token, which may be null,
		/// is passed through unchanged, so any failure appears where the caller awaits.
		/// </summary>
		public Task<StatusInformation> QueryStatus(CancellationToken? token = null)
		{
			return _StatusInformationMibCommand.QueryAsync(_Factory, IPAddress, token);
		}

		public Task<FirmwareInformation> QueryFirmwareInformation(CancellationToken? token = null)
		{
			// A new command is built on every call, so nothing about it is chosen at device
			// creation or saved when the device is serialized.
			var firmVersionCommand = new FirmVersionMibCommand();
			return firmVersionCommand.QueryAsync(_Factory, IPAddress, token);
		}

		public Task<List<ScanCountInformation>> QueryScanCount(CancellationToken? token = null)
		{
			return _ScanCountMibCommand.QueryAsync(_Factory, IPAddress, token);
		}

		public Task<FaxMemoryInformation> QueryFaxMemoryInformation(CancellationToken? token = null)
		{
			return _FaxMemoryInformationMibCommand.QueryAsync(_Factory, IPAddress, token);
		}

		public Task<SecureFucntionLockInformation> QuerySecureFunctionLockInformation(CancellationToken? token = null)
		{
			var secureFunctionLockMibCommand = new SecureFucntionLockMibCommand();
			return secureFunctionLockMibCommand.QueryAsync(_Factory, IPAddress, token);
		}

		public Task<SubscInformation> QuerySubscInfo(CancellationToken? token = null)
		{
			var command = new SubscInformationMibComamnd();
			return command.QueryAsync(_Factory, IPAddress, token);
		}

		/// <summary>
		/// Fetches the subscription capability in one step. It builds the OID_BrInfoSubscCapability
		/// object and a SingleMibCommand, sends that command to ipAddress through the given
		/// factory, and hands the returned value unchanged to SubscInformation.
		/// </summary>
		public class SubscInformationMibComamnd
		{
			public async Task<SubscInformation> QueryAsync(IBrNetworkClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
			{
				var oid = new OID_BrInfoSubscCapability();
				var command = new SingleMibCommand();
				// ConfigureAwait(false) lets the continuation run on any thread, so a caller
				// blocking on a UI context does not need that context to finish this method.
				var value = await command.SendAsync(factory, ipAddress, oid, token).ConfigureAwait(false);
				return new SubscInformation(value);
			}
		}

		/// <summary>
		/// Uses the same per-call pattern as the firmware query. It sends a real request even
		/// though QueryCapabilities does not list it.
		/// </summary>
		public Task<FirmwareUpdateSetup> QueryFirmwareUpdateSetup(CancellationToken? token = null) => new FirmUpdateSetupMibCommand().QueryAsync(_Factory, IPAddress, token);

		// The queries below are not in QueryCapabilities, so callers that check it never send them;
		// a call anyway ends in NotSupportedException (QueryState.ErrorUnavaliableFunction).
		public Task<string> QueryMachineInfo(CancellationToken? token = null) => throw new NotSupportedException();
		public Task<string> QueryErrorHistory(CancellationToken? token = null) => throw new NotSupportedException();
		public Task<string> QueryErrorHistoryDescription(uint pIndex, CancellationToken? token = null) => throw new NotSupportedException();
		public Task<uint> QueryErrorHistoryPageCount(uint pIndex, CancellationToken? token = null) => throw new NotSupportedException();
		public Task<string> QueryPageCountInfo(CancellationToken? token = null) => throw new NotSupportedException();
		public Task<string> QueryReplaceCountInfo(CancellationToken? token = null) => throw new NotSupportedException();
		public Task<ReplaceCountInformation> QueryReplaceCountInfoByte(CancellationToken? token = null) => throw new NotSupportedException();
		public Task<string> QueryJamsCountInfo(CancellationToken? token = null) => throw new NotSupportedException();
		public Task<string> QueryCoverageInfo(CancellationToken? token = null) => throw new NotSupportedException();
		public Task<string> QueryNextCareInfo(CancellationToken? token = null) => throw new NotSupportedException();
		public Task<string> QueryMaintenceInfo(CancellationToken? token = null) => throw new NotSupportedException();
		public Task<string> QueryPaperType(CancellationToken? token = null) => throw new NotSupportedException();
		public Task<uint> QueryPaperTypeCount(uint pIndex, CancellationToken? token = null) => throw new NotSupportedException();
		public Task<string> QueryMediaType(CancellationToken? token = null) => throw new NotSupportedException();
		public Task<uint> QueryMediaTypeCount(uint pIndex, CancellationToken? token = null) => throw new NotSupportedException();
		public Task<uint> QueryPageFuncType(uint pIndex, CancellationToken? token = null) => throw new NotSupportedException();
		public Task<uint> QueryPageFuncCount(uint pIndex, CancellationToken? token = null) => throw new NotSupportedException();
		public Task<uint> QuerySpecifiedScanCount(uint pIndex, CancellationToken? token = null) => throw new NotSupportedException();
		public Task<uint> QueryTotalPageCount(CancellationToken? token = null) => throw new NotSupportedException();
		public Task<bool> QueryCacheParams(QueryParam[] pQueryParam, CancellationToken? pToken = null) => throw new NotSupportedException();
		public Task<string> QueryLocalizationCountry(CancellationToken? token = null) => throw new NotSupportedException();

		public IEnumerable<QueryParam> QueryCapabilities
		{
			get
			{
				// These three entries are always listed. The scan and fax entries depend on
				// whether creation produced a command that implements INotSupportedCommand.
				var capabilityList = new List<QueryParam>() { QueryParam.GetStatus, QueryParam.GetFirmwareInfo, QueryParam.GetSecureFunctionLockInfo };
				// Example: if the scan command implements INotSupportedCommand and the fax command
				// does not, the list is GetStatus, GetFirmwareInfo, GetSecureFunctionLockInfo,
				// GetFaxMemoryInfo. A new list is built on every read.
				if (!(_ScanCountMibCommand is INotSupportedCommand)) { capabilityList.Add(QueryParam.GetScanCount); }
				if (!(_FaxMemoryInformationMibCommand is INotSupportedCommand)) { capabilityList.Add(QueryParam.GetFaxMemoryInfo); }
				return capabilityList;
			}
		}

		/// <summary>
		/// Read from the factory rather than stored in the device, so a device restored from a
		/// serialized object reports the timeout of the factory it was rebuilt with.
		/// </summary>
		public TimeSpan CommunicationTimeout => _Factory.ConnectionTimeout;

		/// <summary>
		/// Only records that disposal happened. The factory and commands came from outside and are
		/// not released here.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				disposedValue = true;
			}
		}

		// このコードは、破棄可能なパターンを正しく実装できるように追加されました。
		public void Dispose()
		{
			// このコードを変更しないでください。クリーンアップ コードを上の Dispose(bool disposing) に記述します。
			Dispose(true);
		}
	}
}
