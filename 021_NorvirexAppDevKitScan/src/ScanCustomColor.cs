using System.Runtime.Serialization;
using System.Xml.Serialization;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// スキャンカスタムカラー
    /// </summary>
    [DataContract]
    public struct ScanCustomColor
    {
        /// <summary>
        /// 特定色赤成分
        /// </summary>
        [DataMember]
        public byte Red { get; set; }
        /// <summary>
        /// 特定色緑成分
        /// </summary>
        [DataMember]
        public byte Green { get; set; }
        /// <summary>
        /// 特定色青成分
        /// </summary>
        [DataMember]
        public byte Blue { get; set; }
        /// <summary>
        /// 微調整
        /// </summary>
        [DataMember]
        public uint Level { get; set; }
        /// <summary>
        /// 暗い色を保持するかどうか
        /// </summary>
        [DataMember]
        public bool KeepDarkColor { get; set; }
    }
}
