/*
 * Provides entry points for creating USB-side devices. Only the HTTP-over-USB path actually builds
 * a device, by constructing HttpOverUSBDevice off the caller's thread. CreateSerializableObject
 * saves a USBDevice's destination, device information, status command and timeout. Every other
 * method, including Create from a saved object, throws NotSupportedException.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.FirmVersionPJL;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.DiagnosisPJL;
using Norvirex.Common.Util;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using System.Runtime.Serialization;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL;
using Norvirex.AppDevKit.Query2.LibraryInterface.ETC.Diagnosis;
using System.Globalization;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;

namespace Norvirex.AppDevKit.Query2.Device.USB
{
	public class USBDeviceCreater
	{
		public USBDeviceCreater() { }

		public static async Task<IDevice> CreateHttpOverUSBDeviceAsync(Norvirex.AppDevKit.Common.DeviceInfo deviceInfo, CultureInfo culture = null, TimeSpan? communicationTimeout = null, CancellationToken? token = null, bool isViaPhoenix = false)
		{
			IDevice usbDevice = null;
			// The HttpOverUSBDevice constructor runs on a thread-pool thread. The local is read
			// only after the await, which completes after the assignment has run.
			await Task.Run(() =>
			{
				usbDevice = new HttpOverUSBDevice(deviceInfo, culture, token);
			}).ConfigureAwait(false);
			return usbDevice;
		}

		public static Task<IDevice> CreatePrinterDeviceAsync(String printerName, CultureInfo culture = null, TimeSpan? communicationTimeout = null, CancellationToken? token = null, bool bSyncTime = false)
		{
			// Throws synchronously, so callers see NotSupportedException at the call rather than
			// from an awaited task. The four methods below behave the same way.
			throw new NotSupportedException();
		}

		public static Task<IDevice> CreateDocumentScannerDeviceAsync(int venderID, int productID, Guid guid, CultureInfo culture = null, TimeSpan? communicationTimeout = null, CancellationToken? token = null)
		{
			throw new NotSupportedException();
		}

		public static IDevice Create(USBDeviceDeviceSerializableObject obj)
		{
			throw new NotSupportedException();
		}

		public static ISimpleDevice CreateSimplePrinterDevice(string printerName, TimeSpan? communicationTimeout = null, CancellationToken? token = null)
		{
			throw new NotSupportedException();
		}

		public static ISimpleDevice CreateSimpleScannerDevice(int venderID, int productID, Guid? guid, TimeSpan? communicationTimeout = null, CultureInfo culture = null)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// シリアライズ化するためのオブジェクトを生成する
		/// </summary>
		/// <param name="device"></param>
		/// <returns></returns>
		static public USBDeviceDeviceSerializableObject CreateSerializableObject(USBDevice device)
		{
			// A new StatusInformationPJLCommadCreater converts the status command. The firmware
			// command and the connection are not part of the saved object.
			var statusCommand = new StatusInformationPJLCommadCreater().CreateSerializableObject(device.GetStatusInformationPJLCommand());
			return new USBDeviceDeviceSerializableObject()
			{
				Destination = device.Destination,
				DeviceInformation = device.DeviceInformation,
				StatusInformationPJLCommand = statusCommand,
				CommunicationTimeout = device.CommuncationTimeout
			};
		}
	}

	/// <summary>
	/// Data-contract form of a USBDevice produced by USBDeviceCreater.CreateSerializableObject.
	/// USBDeviceCreater.Create throws for any such object.
	/// </summary>
	[DataContract]
	public class USBDeviceDeviceSerializableObject : SerializableObject
	{
		[DataMember]
		public string Destination { get; set; }
		[DataMember]
		public DeviceInformation DeviceInformation { get; set; }
		[DataMember]
		public StatusInformationPJLCommandSerializableObject StatusInformationPJLCommand { get; set; }
		[DataMember]
		public TimeSpan CommunicationTimeout { get; set; }
	}
}
