/*
 * Data-contract snapshot of a NetworkDevice, filled by
 * NetworkDeviceCreater.CreateSerializableObject and read back by NetworkDeviceCreater.Create.
 * Destination holds the IP address as text and each command is stored in its own serializable
 * form. CommunicationTimeout records the factory's timeout at save time.
 */
using System;
using System.Runtime.Serialization;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.ScanCountMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;

namespace Norvirex.AppDevKit.Query2.Device.Network
{
	[DataContract]
	public class NetworkDeviceDeviceSerializableObject : SerializableObject
	{
		[DataMember]
		public string Destination { get; set; }
		[DataMember]
		public DeviceInformation DeviceInformation { get; set; }
		[DataMember]
		public StatusInformationMibCommandSerializableObject StatusInformationMibCommand { get; set; }
		[DataMember]
		public ScanCountMIBSerializableObject ScanCountMIB { get; set; }
		[DataMember]
		public FaxMemoryInformationMIBSerializableObject FaxMemoryInformationMIB { get; set; }
		[DataMember]
		public TimeSpan CommunicationTimeout { get; set; }
	}
}
