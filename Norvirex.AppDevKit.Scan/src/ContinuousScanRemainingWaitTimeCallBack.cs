namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// <para>This is a callback to notify of remaining time of continuous scan waiting time.</para>
    /// </summary>
    public interface ContinuousScanRemainingWaitTimeCallBack
    {
        /// <summary>
        /// Invoked when the ContinuousScanRemainingWaitTime of the scanning is received.
        /// </summary>
        /// <param name="remainingWaitTime">The Remaining Wait Time value.</param>
        void ContinuousScanRemainingWaitTimeCallBack(ushort remainingWaitTime);
    }
}
