namespace Elravo.UI.Core.Log
{
    /// <summary>
    /// Final result of account(maker/ConsumerService)
    /// </summary>
    public enum AccountResult
    {
        /// <summary>
        /// no setting(initial value)
        /// </summary>
        None = 0,

        /// <summary>
        /// skipped. User will be able to log in later
        /// </summary>
        Skip = 1,

        /// <summary>
        /// login failure
        /// </summary>
        Failed = 2,

        /// <summary>
        /// login success
        /// </summary>
        Success = 3,

        /// <summary>
        /// close (save setting due to app closure)
        /// </summary>
        Close = 4,
        Unknown = 5,
    }
}
