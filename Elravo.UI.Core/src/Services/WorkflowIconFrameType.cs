namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Frame type on the worflow icon.
    /// </summary>
    public enum WorkflowIconFrameType
    {
        /// <summary>
        /// Normal type
        /// </summary>
        Normal,

        /// <summary>
        /// Shortcut type
        /// </summary>
        Shortcut,
        OneTouch = 2,
        Selectable = 3,
    }
}
