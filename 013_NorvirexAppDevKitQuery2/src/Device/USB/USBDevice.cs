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
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.UsbCommand;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.FirmVersionPJL;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.SubscInfo;
using Norvirex.AppDevKit.Query2.Device.ScanCountInfo;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using Norvirex.Common.Util;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL;

namespace Norvirex.AppDevKit.Query2.Device.USB
{
	/// <summary>
	/// Full device over a PJL USB channel. Only status and firmware queries are served. Scan count,
	/// fax memory and secure function lock throw NotSupportedException, in step with
	/// QueryCapabilities.
	/// </summary>
	public class USBDevice: IDevice, IDisposable
	{
		/// <summary>
		/// All dependencies come from the caller and none is checked for null. This device takes
		/// over the communication object and disposes it.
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
		/// Read through on each access, so it returns the communication object's current timeout.
		/// Serialization copies this value.
		/// </summary>
		public TimeSpan CommuncationTimeout => Communication.CommunicationTimeout;
		public IEnumerable<QueryParam> QueryCapabilities
		{
			// A new list is built on every read, so callers may change it without affecting the
			// device. Keep it matched to the query methods below that do not throw.
			get { return new List<QueryParam>() { QueryParam.GetStatus, QueryParam.GetFirmwareInfo }; }
		}

		/// <summary>
		/// Exposed so USBDeviceCreater can turn the command into its serializable form.
		/// </summary>
		public IStatusInformationPJLCommand GetStatusInformationPJLCommand()
		{
			return StatusInformationPJLCommand;
		}

		public Task<FirmwareInformation> QueryFirmwareInformation(CancellationToken? token = null)
		{
			return FirmVersionPJLCommand.QueryAsync(this.Communication, token);
		}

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
			// Fixed values; nothing is sent to the device. Task.Run only gives the call the same
			// async shape as the network query. The token is not observed.
			return Task.Run(() =>
			{
				return new SubscInformation(
					isSubscAvailable: false,
					isColorAvailable: true,
					isMonochromeAvailable: true,
					isColorCCCAvailable: true,
					isMonochromeCCCAvailable: false
				);
			});
		}
		
		protected virtual void Dispose(bool disposing)
		{
			// disposedValue makes sure the communication object is closed only once. This holds
			// even when the finalizer runs after an explicit Dispose.
			if (!disposedValue)
			{
				this.Communication.Dispose();
				disposedValue = true;
			}
		}

		~USBDevice()
		{
			// このコードを変更しないでください。クリーンアップ コードを 'Dispose(bool disposing)' メソッドに記述します
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			// このコードを変更しないでください。クリーンアップ コードを 'Dispose(bool disposing)' メソッドに記述します
			Dispose(disposing: true);
			// After an explicit Dispose there is nothing left for the finalizer, so it is
			// suppressed.
			GC.SuppressFinalize(this);
		}
	}
}
