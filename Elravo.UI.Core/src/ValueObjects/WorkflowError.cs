namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Represent file operation error about a workflow.
    /// </summary>
    public enum WorkflowError
    {
        /// <summary>
        /// Failed to read a workflow.
        /// </summary>
        Unreadable,

        /// <summary>
        /// Failed to save a workflow.
        /// </summary>
        SaveWorkflowSetting,

        /// <summary>
        /// Failed to delete a workflow.
        /// </summary>
        DeleteWorkflow,
        DeleteError = 3,
        ReadError = 4,
        SaveError = 5,
    }
}
