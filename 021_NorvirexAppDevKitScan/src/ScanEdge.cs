using Norvirex.AppDevKit.Common;
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// スキャン画像 余白指定用 cf:内部SDK用SKEYINFO_ADJUSTMARGIN 
    /// </summary>
    [DataContract]
    public struct ScanEdge
    {

        /// <summary>
        /// 左
        /// </summary>
        [DataMember]
        public int left { get; set; }
        /// <summary>
        /// 上
        /// </summary>
        [DataMember]
        public int top { get; set; }

        /// <summary>
        /// 右 
        /// </summary>
        [DataMember]
        public int right { get; set; }
        /// <summary>
        /// 下
        /// </summary>
        [DataMember]
        public int bottom { get; set; }
        /// <summary>
        /// 単位
        /// </summary>
        [DataMember]
        public MeasurementUnit unit { get; set; }

    }
}
