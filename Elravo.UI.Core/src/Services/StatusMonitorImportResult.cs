namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// A minimized version of CacheResult
    /// </summary>
    /// <typeparam name="T">The type of item stored in cache</typeparam>
    public struct StatusMonitorImportResult<T>
    {
        /// <summary>
        /// The type parameter T is never used. The struct carries only this error flag.
        /// </summary>
        public bool Error
        {
            get; set;
        }

        public StatusMonitorImportResult(bool error)
        {
            Error = error;
        }
    }
}
