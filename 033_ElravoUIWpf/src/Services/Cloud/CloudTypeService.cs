using System.Collections.Generic;

using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services.Cloud;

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
                CloudServiceType.DropBox,
                CloudServiceType.GoogleDrive,
                CloudServiceType.OneDrive
            };
        }
    }
}
