using System;

namespace Norvirex.AppDevKit.Query2.ETC.OS.Win.Port
{
    /// <summary>
    /// A Windows printer port; for a network port, Destination holds an address or a node name.
    /// </summary>
    public interface IPort
    {
        /// <summary>
        /// ポート名
        /// </summary>
        string Name { get; }
        
        /// <summary>
        /// ポート種別
        /// </summary>
        PortType Type { get; }

        /// <summary>
        /// 印刷先
        /// </summary>
        string Destination { get; }
    }

    /// <summary>
    /// Everything that is neither USB nor network falls under ETC.
    /// </summary>
    public enum PortType
    {
        /// <summary>
        /// USB
        /// </summary>
        USB,

        /// <summary>
        /// ネットワーク
        /// </summary>
        NET,

        /// <summary>
        /// その他
        /// </summary>
        ETC
    }

    /// <summary>
    /// Tells whether a network destination string is an IP address or a host node name.
    /// </summary>
    public enum NetworkPortDestinationType
    {
        IPAddress,
        NodeName
    }
}
