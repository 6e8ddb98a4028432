/*
 * Holds a Bluetooth device's model name, MAC address and serial number, with value equality over
 * all three fields.
 */
namespace Elravo.ADK
{
    public class BluetoothDeviceInfo{
        public string ModelName { get; set; }
        public string MACAddress { get; set; }
        public string SerialNumber { get; set; }
        public override bool Equals(object? obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // This check also returns false for a null argument.
            if (!(obj is BluetoothDeviceInfo))
            {
                return false;
            }

            BluetoothDeviceInfo target = obj as BluetoothDeviceInfo;

            // Ordinal comparison, where two nulls count as equal.
            if (!string.Equals(MACAddress, target.MACAddress) ||
                !string.Equals(ModelName, target.ModelName) ||
                !string.Equals(SerialNumber, target.SerialNumber))
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            var hashProductId = ModelName?.GetHashCode() ?? 0;
            var hashMACAddress = MACAddress?.GetHashCode() ?? 0;
            var hashSerialNumber = SerialNumber?.GetHashCode() ?? 0;

            // XOR of the three field hashes, with a null field counting as 0, so objects that
            // Equals treats as equal get equal hashes.
            return hashProductId ^ hashMACAddress ^ hashSerialNumber;
        }
    }
}
