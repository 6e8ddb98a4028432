// Written from its callers (the cloud action pages read the navigation state of their action in Create mode;
// PrintPageSelectedViewModel keeps the selected document's pages).
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using Elravo.UI.Core.ViewModels.WorkflowHandling;

namespace Elravo.UI.Core.DisplayObjects
{
    public partial class NavigationDataStore
    {
        /// <summary>The icon files of the imported workflows shown by the workflow handling page, by workflow name.</summary>
        public System.Collections.Generic.Dictionary<string, string> IconPath { get; } = new System.Collections.Generic.Dictionary<string, string>();

        /// <summary>The icon files of the imported workflows beside the stored icons, by workflow name.</summary>
        public System.Collections.Generic.Dictionary<string, string> SavedWorkflowIconPath { get; } = new System.Collections.Generic.Dictionary<string, string>();

        /// <summary>The device the home page shows once a device has been chosen.</summary>
        public Services.DeviceContext DeviceContext { get; set; }

        /// <summary>The BOC device types loaded for the device shown before the choice.</summary>
        public System.Collections.Generic.List<Services.BackyardDevice.Types.BocDeviceType> LoadedBocDeviceTypes { get; set; }

        /// <summary>The BOC device types the BOC thank-you page offers.</summary>
        public System.Collections.Generic.List<Services.BackyardDevice.Types.BocDeviceType> BocDeviceTypes { get; set; }

        /// <summary>The device the BOC thank-you page is shown for.</summary>
        public Services.DeviceContext ThankyouOfferingBOCDeviceContext { get; set; }

        /// <summary>The imported workflows the workflow handling page shows.</summary>
        public System.Collections.Generic.List<Services.WorkflowStatus> WorkflowStatusList { get; } = new System.Collections.Generic.List<Services.WorkflowStatus>();

        /// <summary>The pages of the selected document, each with its print check (PrintPageSelectedViewModel).</summary>
        public System.Collections.ObjectModel.ObservableCollection<PrintImage> SelectedDocumentImageBaseCollection { get; set; }

        /// <summary>The converted document's pages as the converter gave them (the Mac front end's document selection sets it).</summary>
        public System.Collections.Generic.List<string> SelectedBaseDocumentImageList { get; set; }

        /// <summary>The folder a new button registration saves to (the Mac button-registration screen sets it from the
        /// device's bookmark; the registration's save-locally part starts from it).</summary>
        public string DefaultOutputDir { get; set; }

        /// <summary>
        /// The navigation state recorded for the action page. No screen of this version records one, so this is null
        /// and the page decides from the settings it holds (SaveCloudActionPartsViewModel.GetState).
        /// </summary>
        public State? GetState(WorkflowActionType actionType, WorkflowMode mode)
        {
            return null;
        }
    }
}
