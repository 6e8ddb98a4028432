// Written from its callers (SaveCloudActionPartsViewModel and SaveSharePointOnlineActionPartsViewModel decide in Create
// mode whether the user came back to the page or arrived at it).
namespace Elravo.UI.Core.ViewModels.WorkflowHandling
{
    /// <summary>How the workflow creation reached an action page.</summary>
    public enum State
    {
        /// <summary>The page is entered for the first time: it starts from the default settings.</summary>
        Forward,

        /// <summary>The user came back to the page: the settings being edited are restored.</summary>
        Back,

        /// <summary>Another action is added to the workflow: the page starts from the default settings.</summary>
        Continue,
    }

    public partial class SaveCloudActionPartsViewModel
    {
        /// <summary>Without a recorded state, the page counts as come back to when it holds settings being edited.</summary>
        private State? GetState(State? state)
        {
            return state ?? (this.CanLoadBeingEditedParameters() ? State.Back : State.Forward);
        }
    }

    public partial class SaveSharePointOnlineActionPartsViewModel
    {
        /// <summary>Without a recorded state, the page counts as come back to when it holds settings being edited.</summary>
        private State? GetState(State? state)
        {
            return state ?? (this.CanLoadBeingEditedParameters() ? State.Back : State.Forward);
        }
    }
}
