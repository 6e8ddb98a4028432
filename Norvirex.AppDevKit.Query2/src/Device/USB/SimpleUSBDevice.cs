/*
 * Offers a lightweight USB device that runs PJL commands over one ICommunicationByPJL connection.
 * It reads the firmware version, reads diagnosis data and sets the device clock. The firmware and
 * diagnosis commands can be passed in or default to new instances, while the time-sync command is
 * built per call. Disposing the device disposes the connection it was given, so that connection
 * belongs to this device.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.ObroNo.CommonData;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.DiagnosisPJL;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.FirmVersionPJL;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using Norvirex.AppDevKit.Query2.LibraryInterface.ETC.Diagnosis;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.SyncDeviceDateTimePJL;

namespace Norvirex.AppDevKit.Query2.Device.USB
{
	public class SimpleUSBDevice: ISimpleDevice, IDisposable
	{
		public SimpleUSBDevice(string destination, ICommunicationByPJL communication, IFirmVersionPJLCommand firmVersionPJLCommand = null, IDiagnosisPJLCommand diagnosisPJLCommand = null)
		{
			FirmVersionPJLCommand = firmVersionPJLCommand ?? new FirmVersionPJLCommand();
			// The default diagnosis command is constructed with two null arguments. How those
			// arguments are used is decided inside DiagnosisPJLCommand.
			DiagnosisPJLCommand = diagnosisPJLCommand ?? new DiagnosisPJLCommand(null, null);
			Destination = destination;
			Communication = communication;
		}

		private IFirmVersionPJLCommand FirmVersionPJLCommand { get; }
		private IDiagnosisPJLCommand DiagnosisPJLCommand { get; }
		private ICommunicationByPJL Communication { get; }
		private string Destination { get; }

		public void Dispose()
		{
			// There is no disposed flag here, so every call reaches Communication.Dispose.
			this.Communication.Dispose();
		}

		public Task<FirmwareInformation> QueryFirmwareInformation(CancellationToken? token = null)
		{
			return FirmVersionPJLCommand.QueryAsync(this.Communication, token);
		}

		public Task<DiagnosisData> QueryDiagnosisInformation(CancellationToken? token = null)
		{
			return DiagnosisPJLCommand.QueryAsync(this.Communication, token);
		}

		public Task<bool> SetCurrentTime(CancellationToken? token = null)
		{
			// Builds a new SyncDeviceDateTimePJLCommand on each call. The bool result is whatever
			// that command reports for the attempt.
			return new SyncDeviceDateTimePJLCommand().SetCurrentTimeAsync(this.Communication, token);
		}
	}
}
