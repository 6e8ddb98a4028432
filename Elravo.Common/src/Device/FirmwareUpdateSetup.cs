/*
 * Models the firmware update schedule as XML: a Method, enabled weekdays, a from and to time and a
 * set of capability flags. FirmwareUpdateSetup, Capability, DaysOfWeek and Time each have a copy
 * constructor, field-by-field value equality with a matching hash code, and a readable ToString.
 * DaysOfWeek converts implicitly to and from a byte bit mask and Time to a two-byte array, and the
 * copy constructors rely on these conversions to duplicate their parts.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace Elravo.Common.Device
{
    [XmlRoot( "FirmwareUpdateSetup")]
    public class FirmwareUpdateSetup
    {
        [XmlElement("FormatVersion")]
        public string FormatVersion { get; set; }

        [XmlElement( ElementName = "Method" )]
        public Method Method { get; set; }

        [XmlElement( ElementName = "DaysOfWeek" )]
        public DaysOfWeek DaysOfWeek { get; set; }

        [XmlElement( ElementName = "TimeFrom" )]
        public Time TimeFrom { get; set; }

        [XmlElement( ElementName = "TimeTo" )]
        public Time TimeTo { get; set; }

        /// <summary>
        /// Builds a fresh array on every read: TimesFrom holds hours 0 through 23 and TimesTo hours
        /// 1 through 24, all with Minute 0, so TimesTo ends at 24:00.
        /// </summary>
        public Time[] TimesFrom{ get { return GetTimes( 0, 24 ); } }
        public Time[] TimesTo { get { return GetTimes( 1, 24 ); } }

        /// <summary>
        /// count回分Timeを作成する
        /// </summary>
        /// <param name="start">時始点</param>
        /// <param name="count">個数</param>
        /// <returns></returns>
        private Time[] GetTimes( int start, int count )
        {
            // Range(start, count) yields count consecutive hours from start; GetTimes(1, 24) gives
            // 1, 2, and so on up to 24.
            return Enumerable.Range( start, count ).Select((v) => new Time(){ Hour=(byte)v }).ToArray();
        }

        /// <summary>
        /// XmlSerializer calls the parameterless constructor, so the initializer leaves a non-null
        /// Capability when the element is absent.
        /// </summary>
        [XmlElement(ElementName = "Capability")]
        public Capability Capability { get; set; } = new Capability();
    
        public FirmwareUpdateSetup() { }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="other"></param>
        public FirmwareUpdateSetup( FirmwareUpdateSetup other )
        {
            Capability = new Capability( other.Capability );
            Method = other.Method;
            // DaysOfWeek has no copy constructor; the source converts implicitly to its byte mask,
            // which maps null to 0x00, so a null DaysOfWeek copies as all days off.
            DaysOfWeek = new DaysOfWeek( other.DaysOfWeek );
            // Likewise Time is copied through its implicit byte[] conversion into Time(byte[]); a
            // null TimeFrom or TimeTo throws NullReferenceException there.
            TimeFrom = new Time( other.TimeFrom );
            TimeTo = new Time( other.TimeTo );
        }

        public override bool Equals( Object obj )
        {
            return obj is FirmwareUpdateSetup && Equals( (FirmwareUpdateSetup)obj );

        }

        /// <summary>
        /// Compares Capability, Method, DaysOfWeek, TimeFrom and TimeTo in turn; FormatVersion
        /// plays no part, and GetHashCode combines the same five fields so equal objects hash
        /// alike.
        /// </summary>
        private bool Equals( FirmwareUpdateSetup other )
        {
            if ( !Capability.Equals( other.Capability ) ){ return false; }
            if ( !Method.Equals( other.Method ) ){ return false; }
            if ( !DaysOfWeek.Equals( other.DaysOfWeek ) ){ return false; }
            if ( !TimeFrom.Equals( other.TimeFrom ) ){ return false; }
            if ( !TimeTo.Equals( other.TimeTo ) ){ return false; }
            return true;
        }

        public override int GetHashCode()
        {
            return Capability.GetHashCode() ^
                Method.GetHashCode() ^
                DaysOfWeek.GetHashCode() ^
                TimeFrom.GetHashCode() ^
                TimeTo.GetHashCode();
        }

        public override string ToString()
        {
            return "FirmwareUpdateSetup:\n" +
                $"\tCapability: {Capability}\n" +
                $"\tMethod:     {Method}\n" +
                $"\tDaysOfWeek: {DaysOfWeek}\n" + 
                $"\tTimeFrom:   {TimeFrom}\n" +
                $"\tTimeTo:     {TimeTo}\n";
        }
    }

    [XmlRoot(ElementName = "Capability")]
    public class Capability
    {
        [XmlElement(ElementName = "All")]
        public bool All { get; set; }

        [XmlElement(ElementName = "AutoCheck")]
        public bool AutoCheck { get; set; }

        [XmlElement(ElementName = "AutoUpdate")]
        public bool AutoUpdate { get; set; }

        public Capability() { }
        /// <summary>
        /// Copies the three flags; a null other throws NullReferenceException.
        /// </summary>
        public Capability( Capability other )
        {
            All = other.All;
            AutoCheck = other.AutoCheck;
            AutoUpdate = other.AutoUpdate;
        }

        public override bool Equals( Object obj )
        {
            return obj is Capability && Equals( (Capability)obj );
        }

        private bool Equals( Capability other )
        {
            if ( other.All != All ) { return false; }
            if ( other.AutoCheck != AutoCheck ) { return false; }
            if ( other.AutoUpdate != AutoUpdate ) { return false; }
            return true;
        }

        public override int GetHashCode()
        {
            // bool hashes are 1 for true and 0 for false, so the XOR is 1 when an odd number of
            // flags are set and 0 otherwise.
            return All.GetHashCode() ^ AutoCheck.GetHashCode() ^ AutoUpdate.GetHashCode();
        }

        public override string ToString()
        {
            return $"(All:{All}, AutoCheck:{AutoCheck}, AutoUpdate:{AutoUpdate})";
        }
    }



    /// <summary>
    /// 曜日情報
    /// </summary>
    [XmlRoot( ElementName = "DaysOfWeek" )]
    public class DaysOfWeek
    {
        [XmlElement( ElementName = "Sunday" )]
        public bool Sunday { get; set; }

        [XmlElement( ElementName = "Monday" )]
        public bool Monday { get; set; }

        [XmlElement( ElementName = "Tuesday" )]
        public bool Tuesday { get; set; }

        [XmlElement( ElementName = "Wednesday" )]
        public bool Wednesday { get; set; }

        [XmlElement( ElementName = "Thursday" )]
        public bool Thursday { get; set; }

        [XmlElement( ElementName = "Friday" )]
        public bool Friday { get; set; }

        [XmlElement( ElementName = "Saturday" )]
        public bool Saturday { get; set; }

        /// <summary>
        /// Packs the days into a mask with Sunday in bit 0 through Saturday in bit 6; Monday and
        /// Friday give 0x02 | 0x20 = 0x22.
        /// </summary>
        private byte _byte
        {
            get
            {
                byte value = 0x00;
                if ( Sunday ) { value |= 0x01; }
                if ( Monday ) { value |= 0x02; }
                if ( Tuesday ) { value |= 0x04; }
                if ( Wednesday ) { value |= 0x08; }
                if ( Thursday ) { value |= 0x10; }
                if ( Friday ) { value |= 0x20; }
                if ( Saturday ) { value |= 0x40; }
                return value;
            }
        }

        public DaysOfWeek() { }
        /// <summary>
        /// Reverse of the mask: bit 7 has no day, so 0x80 yields all days false.
        /// </summary>
        public DaysOfWeek( byte value )
        {
            Sunday = ( value & 0x01 ) > 0;
            Monday = ( value & 0x02 ) > 0;
            Tuesday = ( value & 0x04 ) > 0;
            Wednesday = ( value & 0x08 ) > 0;
            Thursday = ( value & 0x10 ) > 0;
            Friday = ( value & 0x20 ) > 0;
            Saturday = ( value & 0x40 ) > 0;
        }

        public static implicit operator byte(DaysOfWeek daysOfWeek)
        {
            // A null reference converts to 0x00, the same mask as no days selected.
            if ( daysOfWeek == null ){ return 0x00; }
            return daysOfWeek._byte;
        }

        public static implicit operator DaysOfWeek( byte b )
        {
            return new DaysOfWeek( b );
        }

        public override bool Equals( Object obj )
        {
            return obj is DaysOfWeek && Equals( (DaysOfWeek)obj );

        }

        private bool Equals( DaysOfWeek other )
        {
            // Equality and hashing both go through the mask, so two objects with the same selected
            // days are equal.
            return other._byte == _byte;
        }

        public override int GetHashCode()
        {
            return _byte.GetHashCode();
        }

        public override string ToString()
        {
            var sValue = string.Empty;
            var names = new[]{ "日", "月", "火", "水", "木", "金", "土" };
            var value = _byte;
            for ( int i = 0; i < names.Length; ++i )
            {
                // Character i stands for bit i, a dot for an unset day; mask 0x22 prints
                // ・月・・・金・(22).
                sValue += ( value & (1<<i) ) > 0 ? names[i] : "・";
            }
            sValue += "(" + value.ToString("X2") + ")";
            return sValue;
        }
    }

    /// <summary>
    /// 時刻情報
    /// </summary>
    [XmlRoot(ElementName = "Time")]
    public class Time
    {
        [XmlElement( ElementName = "Hour" )]
        public byte Hour { get; set; }

        [XmlElement( ElementName = "Minute" )]
        public byte Minute { get; set; }

        /// <summary>
        /// Returns a new two-element array of Hour then Minute on each read.
        /// </summary>
        private byte[] _bytes
        {
            get { return new[] { Hour, Minute }; }
        }

        public Time(){}
        /// <summary>
        /// Reads Hour from element 0 and Minute from element 1; a shorter array throws
        /// IndexOutOfRangeException and extra elements are ignored. Values are not range-checked.
        /// </summary>
        public Time( byte[] bytes )
        {
            Hour = bytes[0];
            Minute = bytes[1];
        }

        public static implicit operator byte[](Time time)
        {
            return time._bytes;
        }

        public override string ToString()
        {
            // Pads both parts to two digits, so Hour 9 and Minute 5 print as 09:05.
            return Hour.ToString( "D2" ) + ":" + Minute.ToString( "D2" );
        }

        public override bool Equals( Object obj )
        {
            return obj is Time && Equals( (Time)obj );
        }

        private bool Equals( Time other )
        {
            return other.Hour == Hour && other.Minute == Minute;
        }

        public override int GetHashCode()
        {
            return Hour.GetHashCode() ^ Minute.GetHashCode();
        }
    }
}
