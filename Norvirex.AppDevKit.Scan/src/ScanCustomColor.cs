/*
 * Serializable value holding the red, green and blue bytes, a level and a flag for keeping dark
 * colors, all stored as data contract members.
 */
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// contains the settings of custom color.
    /// </summary>
    [DataContract]
    public struct ScanCustomColor
    {
        [DataMember]
        public byte Red { get; set; }
        [DataMember]
        public byte Green { get; set; }
        [DataMember]
        public byte Blue { get; set; }
        [DataMember]
        public uint Level { get; set; }
        [DataMember]
        public bool KeepDarkColor { get; set; }
    }
}
