/*
 * Enumerates two page values, workflow and button registration; the default value is Workflow.
 */
namespace Elravo.UI.Core.DisplayObjects
{
    public enum CurrentPage
    {
        Workflow,
        ButtonRegistration
    }
}
