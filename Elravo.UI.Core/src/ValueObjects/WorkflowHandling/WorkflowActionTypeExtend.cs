/*
 * Adds an extension method that sorts workflow action types into output actions and all others.
 */
namespace Elravo.UI.Core.ValueObjects.WorkflowHandling
{
    public static class WorkflowActionTypeExtend
    {
        public static bool IsOutputActionType(this WorkflowActionType actionType)
        {
            // File, Mail, Fax, FolderSMB, FolderFTP, Debug and Card return true; any other value
            // returns false.
            switch (actionType)
            {
                case WorkflowActionType.File:
                case WorkflowActionType.Mail:
                case WorkflowActionType.Fax:
                case WorkflowActionType.FolderSMB:
                case WorkflowActionType.FolderFTP:
                case WorkflowActionType.Debug:
                case WorkflowActionType.Card:
                    return true;
                default:
                    return false;
            }
        }
    }
}
