namespace Elravo.UI.Core.Log
{
    /// <summary>
    /// Event Result
    /// </summary>
    public enum EventResult
    {
        /// <summary>
        /// Values are logged numerically; keep existing numbers when adding members.
        /// </summary>
        None = 0,
        Skip = 1, // no display condition
        Excute = 2, // execute
        AlreadyExcuted = 3,
        Reserved = 4,
        Unknown = 5,
    }
}
