using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Parameter of low speed mode
    /// </summary>
    [DataContract]
    public class LowSpeedModeParameter
    {
        /// <summary>
        /// Minimum value of the available wait time.
        /// </summary>
        [DataMember]
        public uint DelayTimeMin { get; set; }
        /// <summary>
        /// Maximum value of the available wait time.
        /// </summary>
        [DataMember]
        public uint DelayTimeMax { get; set; }
        /// <summary>
        /// Interval value of the available wait time.
        /// </summary>
        [DataMember]
        public uint DelayTimeInterval { get; set; }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="min"><see cref="DelayTimeMin"/></param>
        /// <param name="max"><see cref="DelayTimeMax"/></param>
        /// <param name="interval"><see cref="DelayTimeInterval"/></param>
        public LowSpeedModeParameter(uint min, uint max, uint interval)
        {
            // Stored unchecked; min may exceed max and an interval of zero is accepted.
            DelayTimeMin = min;
            DelayTimeMax = max;
            DelayTimeInterval = interval;
        }
    }
}
