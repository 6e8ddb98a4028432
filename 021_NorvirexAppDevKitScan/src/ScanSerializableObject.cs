/*
 * Packs a device's persistent info, its scan capabilities and optional extra data into strings for
 * serialization, tagged with format version 1 through the base class.
 */
using System;
using System.Runtime.Serialization;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Scan
{
	/// <summary>
	/// Scanにおける全ての設定を保持するクラス
	/// </summary>
	[DataContract]
	class ScanSerializableObject : SerializableObject
	{
		private const int VERSION = 1;

		/// <summary>
		/// DevicePersistentInfoプロパティをシリアライズしたString
		/// </summary>
		[DataMember]
		public string DevicePersistentInfo { get; set; }
		/// <summary>
		/// Capabilitiesプロパティをシリアライズしたstring
		/// </summary>
		[DataMember]
		public string Capabilities { get; set; }
		/// <summary>
		/// 各サービスによって運用方法が異なるデータ
		/// </summary>
		[DataMember]
		public string ExtraData { get; set; }

		public ScanSerializableObject() { }

		internal ScanSerializableObject(DeviceInfo devInfo, ScanCapabilities caps, Object extraData)
			: base(VERSION)
		{
			this.DevicePersistentInfo = devInfo.GetPersistentInfo();
			this.Capabilities = SerializeToXmlString(caps);
			// Null extra data stays null instead of being serialized, so a null ExtraData shows
			// that none was supplied.
			this.ExtraData = extraData != null ? SerializeToXmlString(extraData) : null;
		}

	}
}
