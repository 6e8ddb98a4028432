namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Indicates the status of the scanner device.
    /// </summary>
    public enum ScanApiStatus
    {
        /// <summary>
        /// Scanner device is on standby.
        /// </summary>
        StandBy = 0,

        /// <summary>
        /// The state waits for next scan instruction.
        /// </summary>
        WaitingNextPage = 1,

        /// <summary>
        /// The state that the scan is occurring.
        /// </summary>
        Receiving = 2,

        /// <summary>
        /// The scanned image is ready for receiving.
        /// </summary>
        XferReady = 3,

        /// <summary>
        /// The state waits for next document instert.
        /// </summary>
        WaitingDocumentInsertion = 4,

        /// <summary>
        /// Continuous/Duplex scanning has completed.
        /// </summary>
       AllEnd = 5,
    }
}
