namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Workflow Icon Mark Type Enum
    /// </summary>
    public enum WorkflowIconMarkType
    {
        /// <summary>
        /// Values are explicit, so keep each number fixed when adding or reordering members.
        /// </summary>
        Normal = 0,
        PushWorkflow = 1,
        DisabledPushWorkflow = 2,
        None = 3,
        Push = 4,
        HasManaged = 5,
    }
}
