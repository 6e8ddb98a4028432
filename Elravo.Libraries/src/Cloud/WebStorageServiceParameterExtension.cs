/*
 * Builds the storage library's service info from the application's parameter. It converts the
 * cloud service type and copies the client id, secret, redirect URL and both tokens in constructor
 * order.
 */
using System;
using WebStorageService;

namespace Elravo.Libraries.Cloud
{
    using Elravo.Libraries.Common.Cloud;

    internal static class WebStorageServiceParameterExtension
    {
        public static WebStorageServiceInfo Convert(this WebStorageServiceParameter parameter)
        {
            return new WebStorageServiceInfo(
                parameter.CloudServiceType.Convert(),
                parameter.ClientId,
                parameter.ClientSecret,
                parameter.RedirectUrl,
                parameter.RefreshToken,
                parameter.AccessToken);
        }
    }
}
