/*
 * Shared display enums: action target view, device monitoring status, and resize handle positions.
 */
namespace Elravo.UI.Core.DisplayObjects
{
    public enum ExcuteOn
    {
        Defalut,
        TopView,
        WorkFlowManagementView,
        RunWorkflow
    }

    public enum MonitoringStatus
    {
        Watching,
        NeedsDriver,
        NotApplicable
    }

    public enum ResizeHandleType
    {
        TopLeft,
        TopCenter,
        TopRight,
        MiddleRight,
        BottomRight,
        BottomCenter,
        BottomLeft,
        MiddleLeft,
        /// <summary>
        /// Explicit values continue the implicit 0–7 numbering of the eight handles above.
        /// </summary>
        BottomSide = 8,
        Left = 9,
        Right = 10,
        TopSide = 11,
    }
}
