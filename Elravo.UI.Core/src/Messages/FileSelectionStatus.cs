/*
 * Two states telling whether a file is currently selected or unselected.
 */
namespace Elravo.UI.Core.Messages
{
    public enum FileSelectionStatus
    {
        Selected,
        Unselected
    }
}
