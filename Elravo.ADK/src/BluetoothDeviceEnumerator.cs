/*
 * Holds a Bluetooth device's MAC address, model name and serial number, with value equality over
 * all three fields, and declares an enumerator type that implements IBluetoothDeviceEnumerator.
 */
namespace Elravo.ADK
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    /// <summary>
    /// Bluetoothデバイスの情報
    /// </summary>
    public class BluetoothDeviceInfo
    {
        /// <summary>MACアドレス</summary>
        public String MACAddress { get; set; }

        /// <summary>機種名</summary>
        public String ModelName { get; set; }

        /// <summary>シリアル番号</summary>
        public String SerialNumber { get; set; }

        /// <summary>
        /// Two instances are equal when all three strings match, compared ordinally by the static
        /// String.Equals. Two nulls count as equal, and null never equals a non-null string.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (this == obj) return true;

            if (!(obj is BluetoothDeviceInfo)) return false;

            BluetoothDeviceInfo another = obj as BluetoothDeviceInfo;

            if (!String.Equals(this.MACAddress, another.MACAddress)
                || !String.Equals(this.ModelName, another.ModelName)
                || !String.Equals(this.SerialNumber, another.SerialNumber)) return false;

            return true;
        }

        /// <summary>
        /// XORs the three string hashes, with 0 for a null field. Equal instances hold the same
        /// three strings and so give the same hash, which keeps this consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            int modelNameHash = this.ModelName?.GetHashCode() ?? 0;
            int macAddressHash = this.MACAddress?.GetHashCode() ?? 0;
            int serialNumberHash = this.SerialNumber?.GetHashCode() ?? 0;
            return modelNameHash ^ macAddressHash ^ serialNumberHash;
        }
    }

    public class BluetoothDeviceEnumerator : IBluetoothDeviceEnumerator
    {
        public List<BluetoothDeviceInfo> GetDevices(CancellationToken cancelToken)
        {
            return null;
        }
    }
}
