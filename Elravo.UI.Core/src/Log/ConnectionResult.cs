namespace Elravo.UI.Core.Log
{
    /// <summary>
    /// Connection Result for Select device
    /// </summary>
    public enum ConnectionResult
    {
        /// <summary>
        /// Numeric values are recorded in logs, so existing numbers must stay unchanged.
        /// </summary>
        Success = 0,
        Failed = 1,
        /// <summary>
        /// Close the app without closing connected wifi settings when connecting wifi.
        /// </summary>
        Forcequit = 2,
        Unknown = 3,
    }
}
