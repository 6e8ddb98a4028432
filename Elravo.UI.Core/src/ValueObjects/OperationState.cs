namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Operation state.
    /// </summary>
    public enum OperationState
    {
        /// <summary>
        /// Processing.
        /// </summary>
        Processing,

        /// <summary>
        /// Completed.
        /// </summary>
        Completed,

        /// <summary>
        /// Canceled.
        /// </summary>
        Canceled,
    }
}
