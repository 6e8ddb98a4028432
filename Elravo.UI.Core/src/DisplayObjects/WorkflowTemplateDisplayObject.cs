/*
 * Gives each workflow action type a display name and an icon path for a template list. Both
 * properties switch on ActionType each time they are read. Scan uses the function display service
 * with Function.Scan. The other eight listed types use a fixed string key for the name, and for
 * the icon pass their own action type to the icon service. Any other action type gives null for
 * both. The three services are resolved from the Mvx container in field initializers, which run
 * before the constructor body, so the container must be ready before construction.
 */
using MvvmCross.Platform;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;

namespace Elravo.UI.Core.DisplayObjects
{
    public partial class WorkflowTemplateDisplayObject
    {
        private IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService> ();
        private IDisplayIconService displayIconService = Mvx.Resolve<IDisplayIconService> ();
        private IFunctionDisplayService functionDisplayService = Mvx.Resolve<IFunctionDisplayService> ();

        public WorkflowActionType ActionType { get; }

        public string DisplayName
        {
            get
            {
                // Only Scan takes its name from the function display service, as the scan category
                // name. Every other listed case looks up a fixed key in the display string
                // service.
                switch (ActionType)
                {
                    case WorkflowActionType.Scan:
                        return functionDisplayService.GetWorkflowCategoryDisplayName (Function.Scan);
                    case WorkflowActionType.SaveLocal:
                        return displayStringService.GetString ("WFL_TEMPLATE_SCAN_SAVE_TO_PC");
                    case WorkflowActionType.OpenApplication:
                        return displayStringService.GetString ("WFL_TEMPLATE_SCAN_OPEN_APPLICATION");
                    case WorkflowActionType.SendEmail:
                        return displayStringService.GetString ("WFL_TEMPLATE_SCAN_SEND_EMAIL");
                    case WorkflowActionType.SaveCloud:
                        return displayStringService.GetString ("WFL_TEMPLATE_SCAN_TO_CLOUD");
                    case WorkflowActionType.SaveToSharePoint:
                        return displayStringService.GetString ("SCN_SAVE_TO_SHAREPOINT_FUNCTION");
                    case WorkflowActionType.SendToEmail:
                        return displayStringService.GetString ("SCN_SEND_TO_EMAIL_FUNCTION");
                    case WorkflowActionType.SaveToFTP:
                        return displayStringService.GetString ("SCN_SCAN_TO_FTP_FUNCTION");
                    case WorkflowActionType.SaveToSharePointOnline:
                        return displayStringService.GetString ("SCN_SAVE_TO_SHAREPOINTONLINE_FUNCTION");
                    default:
                        // default(string) is null, so an unlisted action type gives no name.
                        return default (string);
                }
            }
        }
         
        public string IconPath
        {
            get
            {
                switch (ActionType)
                {
                    // Only Scan's icon comes from the function display service. Every other listed
                    // case passes its own action type unchanged to GetWorkflowAction.
                    case WorkflowActionType.Scan:
                        return functionDisplayService.GetWorkflowCategoryIconName (Function.Scan);
                    case WorkflowActionType.SaveLocal:
                        return displayIconService.GetWorkflowAction (WorkflowActionType.SaveLocal);
                    case WorkflowActionType.OpenApplication:
                        return displayIconService.GetWorkflowAction (WorkflowActionType.OpenApplication);
                    case WorkflowActionType.SendEmail:
                        return displayIconService.GetWorkflowAction (WorkflowActionType.SendEmail);
                    case WorkflowActionType.SaveCloud:
                        return displayIconService.GetWorkflowAction (WorkflowActionType.SaveCloud);
                    case WorkflowActionType.SaveToSharePoint:
                        return displayIconService.GetWorkflowAction (WorkflowActionType.SaveToSharePoint);
                    case WorkflowActionType.SendToEmail:
                        return displayIconService.GetWorkflowAction (WorkflowActionType.SendToEmail);
                    case WorkflowActionType.SaveToFTP:
                        return displayIconService.GetWorkflowAction (WorkflowActionType.SaveToFTP);
                    case WorkflowActionType.SaveToSharePointOnline:
                        return displayIconService.GetWorkflowAction (WorkflowActionType.SaveToSharePointOnline);
                    default:
                        // Unlisted action types give a null icon path, matching DisplayName.
                        return default (string);
                }
            }
        }

        /// <summary>
        /// Stores only the action type; the name and icon are looked up again on every read.
        /// </summary>
        public WorkflowTemplateDisplayObject (WorkflowActionType actionType)
        {
            ActionType = actionType;
        }

    }
}
