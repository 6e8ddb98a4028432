// Query2 (written from its callers): how often each ink or toner was replaced.
namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.ReplaceCountInfo
{
    /// <summary>
    /// Immutable: the four counts are set only by this constructor, and the properties have no
    /// setters.
    /// </summary>
    public class ReplaceCountInformation
    {
        /// <summary>
        /// Arguments run black, cyan, magenta, yellow; there is no range check, so any int, even a
        /// negative one, is stored as given.
        /// </summary>
        public ReplaceCountInformation(int black, int cyan, int magenta, int yellow)
        {
            BlackInkTonnerReplaceCount = black;
            CyanInkTonnerReplaceCount = cyan;
            MagentaInkTonnerReplaceCount = magenta;
            YellowInkTonnerReplaceCount = yellow;
        }

        public int BlackInkTonnerReplaceCount { get; }
        public int CyanInkTonnerReplaceCount { get; }
        public int MagentaInkTonnerReplaceCount { get; }
        public int YellowInkTonnerReplaceCount { get; }
    }
}
