using System.Collections.Generic;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services.Cloud;

namespace Elravo.UI.Mac.Services.Cloud
{
    public class CloudTypeService : ICloudTypeService
    {
        public IEnumerable<CloudServiceType> GetSupportedCloudTypes()
        {
            return new List<CloudServiceType>()
            {
                CloudServiceType.Dropbox,
                CloudServiceType.GoogleDrive,
                CloudServiceType.Box,
            };
        }
    }
}
