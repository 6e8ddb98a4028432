using System.Collections.Generic;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services.Cloud;

namespace Elravo.UI.Mac.Services.Cloud
{
    public class CloudTypeService : ICloudTypeService
    {
        public IEnumerable<CloudServiceType> GetSupportedCloudTypes(bool isOutlookService = false)
        {
            return new List<CloudServiceType>()
            {
                CloudServiceType.DROPBOX,
                CloudServiceType.GOOGLE_DRIVE,
                CloudServiceType.Box,
            };
        }

        /// <summary>The cloud service is picked inside the save-to-cloud settings themselves: no separate selection dialog is shown.</summary>
        public bool ShowCloudServiceSelectionDialog(Elravo.UI.Core.ViewModels.FileActionSettingViewModel.SaveCloudActionSettingViewModel vm)
        {
            return false;
        }

        /// <summary>No selection dialog is open (see ShowCloudServiceSelectionDialog), so there is none to close.</summary>
        public void OnCloudServiceSelected()
        {
        }
    }
}
