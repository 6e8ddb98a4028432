/*
 * Supplies the client id, client secret and redirect URL for each cloud service type.
 */
using System;
using Elravo.Common.Descriptor.Element;

namespace Elravo.Libraries.Common.Cloud
{
    public interface ICloudParameterHandler
    {
        String GetClientId(CloudServiceType type);
        String GetClientSecret(CloudServiceType type);
        String GetRedirectUrl(CloudServiceType type);
    }
}
