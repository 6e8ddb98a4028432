using System.Runtime.Serialization;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// this stucture contains the setting values for remocing black lines that occur on a scanned image in duplex scanning.
    /// </summary>
    [DataContract]
    public struct ScanRemovalLine
    {
        /// <summary>
        /// contains the enumeration members for setting the direction of removing black lines.
        /// </summary>
        public enum Direction
        {
            /// <summary>
            /// This enum carries no DataContract or EnumMember attributes, so it serializes using
            /// its member names.
            /// </summary>
            Vertical,
            Horizontal,
            Both,
        }
        /// <summary>
        /// Gets or sets the direction of removing black lines.
        /// </summary>
        [DataMember]
        public Direction direction { get; set; }
        /// <summary>
        /// Gets or sets the minimum length of continuous black area to be recognized as a black line.
        /// </summary>
        [DataMember]
        public uint minLength { get; set; }
        /// <summary>
        /// Gets or sets the length of broken black area allowed when black line is recognized.
        /// </summary>
        [DataMember]
        public uint dashedLength { get; set; }
        /// <summary>
        /// Gets or sets the unit of measurement for minimum length and dashed length.
        /// </summary>
        [DataMember]
        public MeasurementUnit unit { get; set; }
    }
}
