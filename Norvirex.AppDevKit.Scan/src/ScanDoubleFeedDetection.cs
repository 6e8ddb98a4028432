using System;
using Norvirex.AppDevKit;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Double feed detection mode.
    /// </summary>
    public enum ScanDoubleFeedDetection
    {
        /// <summary>
        /// None.
        /// </summary>
        None = 0,

        /// <summary>
        /// Ultra Sonic.
        /// </summary>
        UltraSonic = 1,
    };
}
