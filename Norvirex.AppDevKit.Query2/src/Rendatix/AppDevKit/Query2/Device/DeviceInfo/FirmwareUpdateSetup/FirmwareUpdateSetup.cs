/*
 * Holds a device's firmware update setup as read-only values and converts between those values and
 * raw bytes. Capability decodes a list of key, length and value records into three flags.
 * DaysOfWeek maps one bitmask byte to seven day flags and back, and Time splits a two-byte array
 * into hour and minute. FirmwareUpdateSetup only stores the five parts it is given.
 */
namespace Rendatix.AppDevKit.Query2.Device.DeviceInfo.FirmwareUpdateSetup
{
    public class FirmwareUpdateSetup
    {

        internal Capability Capability { get; }
        internal Method Method { get; }
        internal DaysOfWeek DaysOfWeek { get; }
        internal Time TimeFrom { get; }
        internal Time TimeTo { get; }

        public FirmwareUpdateSetup( Capability capability, Method method, DaysOfWeek daysOfWeek, Time timeFrom, Time timeTo)
        {
            Capability = capability;
            Method = method;
            DaysOfWeek = daysOfWeek;
            TimeFrom = timeFrom;
            TimeTo = timeTo;
        }
    }

    public class Capability
    {
        internal bool All { get; }
        internal bool AutoCheck { get; }
        internal bool AutoUpdate { get; }

        public Capability(bool all, bool autoCheck, bool autoUpdate)
        {
            All = all;
            AutoCheck = autoCheck;
            AutoUpdate = autoUpdate;
        }
        /// <summary>
        /// Walks records made of a key byte, a length byte and a value until it reaches a 0xff key
        /// or the end of the array. A flag is set only when the byte read as the value equals 0x01,
        /// and unknown keys are skipped. Null input gives all three flags false.
        /// </summary>
        public static implicit operator Capability(byte[] bytes)
        {
            bool all = false;
            bool autoCheck = false, autoUpdate = false;
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length;)
                {
                    var keyByte = bytes[i++];
                    if (keyByte == 0xff)
                    {
                        break;
                    }

                    // Adds the length byte to the index, so i lands on the last byte of the value.
                    // For {0x02, 0x01, 0x01, 0xff}: the key is 0x02 and the length is 1, so i
                    // moves to 2. bytes[2] is 0x01, so AutoUpdate is true, and the 0xff key then
                    // stops the loop.
                    i += bytes[i];

                    if (0x01 == bytes[i++])
                    {
                        switch (keyByte)
                        {
                            case 0x00:
                                all = true;
                                break;
                            case 0x01:
                                autoCheck = true;
                                break;
                            case 0x02:
                                autoUpdate = true;
                                break;
                        }
                    }
                }
            }
            return new Capability(all, autoCheck, autoUpdate);
        }
    }
    public class DaysOfWeek
    {
        internal bool Sunday { get; }
        internal bool Monday { get; }
        internal bool Tuesday { get; }
        internal bool Wednesday { get; }
        internal bool Thursday { get; }
        internal bool Friday { get; }
        internal bool Saturday { get; }

        /// <summary>
        /// Rebuilds the bitmask from the flags, with Sunday as 0x01 up to Saturday as 0x40. Monday
        /// and Friday give 0x02 | 0x20 = 0x22.
        /// </summary>
        private byte _byte
        {
            get
            {
                byte returnValue = 0;
                if (Sunday) returnValue |= (byte)0x01;
                if (Monday) returnValue |= (byte)0x02;
                if (Tuesday) returnValue |= (byte)0x04;
                if (Wednesday) returnValue |= (byte)0x08;
                if (Thursday) returnValue |= (byte)0x10;
                if (Friday) returnValue |= (byte)0x20;
                if (Saturday) returnValue |= (byte)0x40;
                return returnValue;
            }
        }
        /// <summary>
        /// The 0x80 bit is ignored, so converting 0xA2 to DaysOfWeek and back yields 0x22.
        /// </summary>
        private DaysOfWeek(byte value)
        {
            Sunday = (value & (byte)0x01) > 0;
            Monday = (value & (byte)0x02) > 0;
            Tuesday = (value & (byte)0x04) > 0;
            Wednesday = (value & (byte)0x08) > 0;
            Thursday = (value & (byte)0x10) > 0;
            Friday = (value & (byte)0x20) > 0;
            Saturday = (value & (byte)0x40) > 0;
        }

        public static implicit operator byte(DaysOfWeek daysOfWeek)
        {
            // A null reference converts to 0, meaning no days.
            if (daysOfWeek == null)
            {
                return 0;
            }
            return daysOfWeek._byte;
        }
        public static implicit operator DaysOfWeek(byte b)
            => new DaysOfWeek(b);
    }

    public class Time
    {
        internal byte Hour { get; }
        internal byte Minute { get; }

        private byte[] _bytes
            => new[] { Hour, Minute };
        /// <summary>
        /// Takes Hour from bytes[0] and Minute from bytes[1]. Extra bytes are ignored, and an array
        /// shorter than two throws IndexOutOfRangeException.
        /// </summary>
        public Time(byte[] bytes)
        {
            Hour = bytes[0];
            Minute = bytes[1];
        }

        /// <summary>
        /// Each conversion allocates a new two-byte array, so changing that array does not change
        /// this Time.
        /// </summary>
        public static implicit operator byte[](Time time)
            => time._bytes;
        public static implicit operator Time(byte[] bytes)
            => new Time(bytes);
    }
}
