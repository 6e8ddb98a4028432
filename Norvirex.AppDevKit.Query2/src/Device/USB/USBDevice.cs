/*
 * Represents a USB-connected device that answers queries over one PJL connection it owns. Status
 * and firmware queries run the injected PJL commands against that connection, and they are the
 * only entries in QueryCapabilities. The subscription query returns fixed settings without
 * contacting the device, and every other query throws NotSupportedException. Disposal, whether
 * explicit or through the finalizer, disposes the connection once.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.ObroNo.CommonData;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.Communication.Exceptions;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.SecureFunctionLockMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.FirmVersionPJL;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.SubscInfo;
using Norvirex.AppDevKit.Query2.Device.ScanCountInfo;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.ReplaceCountInfo;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.FirmwareUpdateSetup;
using Norvirex.Common.Util;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL;

namespace Norvirex.AppDevKit.Query2.Device.USB
{
	public class USBDevice: IDevice, IDisposable
	{
		/// <summary>
		/// Stores the arguments as given. Unlike SimpleUSBDevice, no default commands are created
		/// here, so a null command fails only when its query is called.
		/// </summary>
		public USBDevice(string destination, ICommunicationByPJL communication, DeviceInformation deviceInfo, IStatusInformationPJLCommand statusInformationPJLCommand, IFirmVersionPJLCommand firmVersionPJLCommand)
		{
			this.Communication = communication;
			Destination = destination;
			DeviceInformation = deviceInfo;
			StatusInformationPJLCommand = statusInformationPJLCommand;
			FirmVersionPJLCommand = firmVersionPJLCommand;
		}
		
		private ICommunicationByPJL Communication { get; }
		private IStatusInformationPJLCommand StatusInformationPJLCommand { get; }
		private IFirmVersionPJLCommand FirmVersionPJLCommand { get; }
		private bool disposedValue;

		public string Destination { get; }

		public DeviceInformation DeviceInformation { get; }

		/// <summary>
		/// Read from the connection on each access rather than stored, so it always reflects
		/// Communication.CommunicationTimeout.
		/// </summary>
		public TimeSpan CommuncationTimeout => Communication.CommunicationTimeout;
		public IEnumerable<QueryParam> QueryCapabilities
		{
			// Returns a new two-entry list on each read. QuerySubscInfo also returns a result but
			// is not listed.
			get { return new List<QueryParam>() { QueryParam.GetStatus, QueryParam.GetFirmwareInfo }; }
		}

		/// <summary>
		/// Exposed so USBDeviceCreater.CreateSerializableObject can convert the status command.
		/// </summary>
		public IStatusInformationPJLCommand GetStatusInformationPJLCommand()
		{
			return StatusInformationPJLCommand;
		}

		public Task<FirmwareInformation> QueryFirmwareInformation(CancellationToken? token = null)
		{
			return FirmVersionPJLCommand.QueryAsync(this.Communication, token);
		}

		/// <summary>
		/// Throws synchronously instead of returning a faulted task, so the exception surfaces at
		/// the call itself, before any await.
		/// </summary>
		public Task<List<ScanCountInformation>> QueryScanCount(CancellationToken? token = null)
		{
			throw new NotSupportedException();
		}

		public Task<StatusInformation> QueryStatus(CancellationToken? token = null)
		{
			return StatusInformationPJLCommand.QueryAsync(this.Communication, token);
		}

		public Task<FaxMemoryInformation> QueryFaxMemoryInformation(CancellationToken? token = null)
		{
			throw new NotSupportedException();
		}

		public Task<SecureFucntionLockInformation> QuerySecureFunctionLockInformation(CancellationToken? token = null)
		{
			throw new NotSupportedException();
		}

		public Task<SubscInformation> QuerySubscInfo(CancellationToken? token = null)
		{
			// Task.Run only wraps constant values and no PJL request is sent. Every call returns
			// isInSubscriptionMode and shouldDisplayLifePageAnnotation as false and the other
			// three flags as true.
			return Task.Run(() =>
			{
				return new SubscInformation(
					isInSubscriptionMode: false,
					shouldDisplayInkLow: true,
					shouldDisplaySupplyEcomSite: true,
					shouldDisplayLifePageStatus: true,
					shouldDisplayLifePageAnnotation: false
				);
			});
		}
		
		// The queries below are not in QueryCapabilities, so callers that check it never send them;
		// a call anyway ends in NotSupportedException (QueryState.ErrorUnavaliableFunction).
		public Task<FirmwareUpdateSetup> QueryFirmwareUpdateSetup(CancellationToken? token = null) => throw new NotSupportedException();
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

		/// <summary>
		/// disposedValue makes Communication.Dispose run at most once, whether reached from
		/// Dispose() or from the finalizer.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				this.Communication.Dispose();
				disposedValue = true;
			}
		}

		/// <summary>
		/// Runs only if Dispose() was never called, because Dispose() suppresses finalization.
		/// </summary>
		~USBDevice()
		{
			// このコードを変更しないでください。クリーンアップ コードを 'Dispose(bool disposing)' メソッドに記述します
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			// このコードを変更しないでください。クリーンアップ コードを 'Dispose(bool disposing)' メソッドに記述します
			Dispose(disposing: true);
			// Removes the object from the finalization queue once the connection is already
			// disposed, so the finalizer does not run later.
			GC.SuppressFinalize(this);
		}
	}
}
