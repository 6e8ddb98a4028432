/*
 * Serializable set of four integer margins, left, top, right and bottom, that share one
 * MeasurementUnit for cutting the scanned area.
 */
using System.Runtime.Serialization;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// contains the settings for cutting scanned area.
    /// </summary>
    [DataContract]
    public struct ScanEdge
    {
        [DataMember]
        public int left { get; set; }
        [DataMember]
        public int top { get; set; }
        [DataMember]
        public int right { get; set; }
        [DataMember]
        public int bottom { get; set; }
        [DataMember]
        public MeasurementUnit unit { get; set; }
    }
}
