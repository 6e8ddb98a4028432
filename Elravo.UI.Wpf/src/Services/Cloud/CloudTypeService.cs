using System.Collections.Generic;

using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services.Cloud;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;

namespace Elravo.UI.Wpf.Services.Cloud
{
    public class CloudTypeService : ICloudTypeService
    {
        /// <summary>
        /// The order here decides the order in which services are offered.
        /// </summary>
        public IEnumerable<CloudServiceType> GetSupportedCloudTypes(bool isOutlookService = false)
        {
            return new List<CloudServiceType>()
            {
                CloudServiceType.DROPBOX,
                CloudServiceType.GOOGLE_DRIVE,
                CloudServiceType.ONE_DRIVE
            };
        }
            /// <summary>
        /// This front end picks the cloud service inside the save-to-cloud settings themselves (nothing in it opens a
        /// separate selection dialog), so no dialog is shown.
        /// </summary>
        public bool ShowCloudServiceSelectionDialog(SaveCloudActionSettingViewModel vm)
        {
            return false;
        }

        /// <summary>No selection dialog is open (see ShowCloudServiceSelectionDialog), so there is none to close.</summary>
        public void OnCloudServiceSelected()
        {
        }
}
}
