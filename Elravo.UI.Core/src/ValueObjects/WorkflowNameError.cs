namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Error of name of a workflow.
    /// </summary>
    public enum WorkflowNameError
    {
        /// <summary>
        /// No error.
        /// </summary>
        None,

        /// <summary>
        /// Empty workflow name.
        /// </summary>
        EmptyWorkflowName,

        /// <summary>
        /// Invalid workflow name.
        /// </summary>
        InvalidWorkflowName,
        SpecifiedUnusableCharacter = InvalidWorkflowName,
    }
}
