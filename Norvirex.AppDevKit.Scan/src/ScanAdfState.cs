namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Fetch ADF state.
    /// </summary>
    public enum ScanAdfState
    {
        /// <summary>
        /// Communication between printer is unable temporarily.
        ///<para>Possible cause: Network condition bad/timeout occurrence. If occurred, retry later.</para>
        ///</summary>
        ConnectionError = 0,

        /// <summary>
        /// Device error.
        /// <para>Possible cause: Device &quot;CoverOpen&quot;, &quot;PowerOff&quot;, &quot;Busy&quot;, &quot;OutOfMemory&quot;, etc.</para>
        /// </summary>
       DeviceError = 1,

        /// <summary>
        /// Document exists on ADF.
        /// </summary>
        Exists = 2,        

        /// <summary>
        /// No document exists on ADF.
        /// </summary>
        NotExists = 3,

        /// <summary>
        /// Not supported document detection from ADF.
        /// </summary>
        NoADF = 4,

        /// <summary>
        /// Cancelation.
        /// </summary>
       Cancel = 5,

        /// <summary>
        /// ADF Non-Separable Mode.
        /// </summary>
        NonSeparableMode = 6,
    };
}
