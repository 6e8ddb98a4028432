using Elravo.Common.Descriptor.Element;
using Elravo.Libraries.Common.Cloud;
using System;

namespace Elravo.UI.Wpf.Services.Cloud
{
    /// <summary>
    /// Supplies the OAuth client ID, client secret and redirect address for each supported cloud
    /// service. All three getters switch on the same three CloudServiceType values and throw
    /// NotImplementedException for any other value. Adding a service therefore means extending
    /// every switch.
    /// </summary>
    public class CloudParameterHandler : ICloudParameterHandler
    {
        /// <summary>
        /// Returns the client ID for the type; for example, DROPBOX yields the Dropbox ID. An enum
        /// value with no case throws instead of returning the empty initial value.
        /// </summary>
        public string GetClientId(CloudServiceType type)
        {
            var clientId = "";
            switch (type)
            {
                case CloudServiceType.GOOGLE_DRIVE:
                    clientId = "YOUR_GOOGLE_DRIVE_CLIENT_ID";
                    break;
                case CloudServiceType.ONE_DRIVE:
                    clientId = "YOUR_ONEDRIVE_CLIENT_ID";
                    break;
                case CloudServiceType.DROPBOX:
                    clientId = "YOUR_DROPBOX_CLIENT_ID";
                    break;
                default:
                    throw new NotImplementedException(string.Format("not implemented for: {0}", type));
            }
            return clientId;
        }

        /// <summary>
        /// Uses the same mapping and failure rule as GetClientId, so any type accepted there is
        /// accepted here.
        /// </summary>
        public string GetClientSecret(CloudServiceType type)
        {
            var clientSecret = "";
            switch (type)
            {
                case CloudServiceType.GOOGLE_DRIVE:
                    clientSecret = "YOUR_GOOGLE_DRIVE_CLIENT_SECRET";
                    break;
                case CloudServiceType.ONE_DRIVE:
                    clientSecret = "YOUR_ONEDRIVE_CLIENT_SECRET";
                    break;
                case CloudServiceType.DROPBOX:
                    clientSecret = "YOUR_DROPBOX_CLIENT_SECRET";
                    break;
                default:
                    throw new NotImplementedException(string.Format("not implemented for: {0}", type));
            }
            return clientSecret;
        }

        public string GetRedirectUrl(CloudServiceType type)
        {
            var redirectUrl = "";
            switch (type)
            {
                case CloudServiceType.GOOGLE_DRIVE:
                    // All three services return the same local address. Under OAuth, each
                    // provider's registered redirect must match it exactly.
                    redirectUrl = "http://localhost:55750/";
                    break;
                case CloudServiceType.ONE_DRIVE:
                    redirectUrl = "http://localhost:55750/";
                    break;
                case CloudServiceType.DROPBOX:
                    redirectUrl = "http://localhost:55750/";
                    break;
                default:
                    throw new NotImplementedException(string.Format("not implemented for: {0}", type));
            }
            return redirectUrl;
        }
    }
}
