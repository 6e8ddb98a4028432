namespace AppControl.Interface
{
    /// <summary>
    /// Log output interface for DI
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Log Output
        /// </summary>
        void OutputLog(string log, [System.Runtime.CompilerServices.CallerMemberName] string callerName = "");
    }
}
