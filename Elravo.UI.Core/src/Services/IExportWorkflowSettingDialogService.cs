/*
 * Contract for showing and dismissing a dialog that lists export workflows as display objects.
 */
using System.Collections.Generic;
using Elravo.UI.Core.DisplayObjects;

namespace Elravo.UI.Core.Services
{
    public interface IExportWorkflowSettingDialogService
    {
        void Show(IEnumerable<WorkflowDisplayObject> exportWorkflows);
        void Dismiss();
    }
}
