/*
 * Returns a fixed client ID, client secret and redirect URL for each of three cloud service types:
 * Google Drive, Box and Dropbox. All three lookups are independent switches over the same three
 * types, and share no state. Any other type throws NotImplementedException instead of returning a
 * value.
 */
using System;
using Elravo.Common.Descriptor.Element;
using Elravo.Libraries.Common.Cloud;

namespace Elravo.UI.Mac.Services.Cloud
{
    /// <inheritdoc cref="ICloudParameterHandler"/>
    public class CloudParameterHandler : ICloudParameterHandler
    {
        /// <inheritdoc cref="ICloudParameterHandler.GetClientId"/>
        public string GetClientId(CloudServiceType type)
        {
            // The empty starting value is never returned, because each matched case overwrites it
            // and every other case throws.
            var result = "";
            switch (type)
            {
                case CloudServiceType.GOOGLE_DRIVE:
                    result = "YOUR_GOOGLE_DRIVE_CLIENT_ID";
                    break;
                case CloudServiceType.Box:
                    result = "YOUR_BOX_CLIENT_ID";
                    break;
                case CloudServiceType.DROPBOX:
                    result = "YOUR_DROPBOX_CLIENT_ID";
                    break;
                default:
                    // A new CloudServiceType needs a case in all three methods, or each lookup for
                    // it throws here.
                    throw new NotImplementedException($"not implemented for: {type}");
            }

            return result;
        }

        /// <inheritdoc cref="ICloudParameterHandler.GetClientSecret"/>
        public string GetClientSecret(CloudServiceType type)
        {
            var result = "";
            switch (type)
            {
                // The case order and set match GetClientId, so an ID and its secret always come
                // from the same branch.
                case CloudServiceType.GOOGLE_DRIVE:
                    result = "YOUR_GOOGLE_DRIVE_CLIENT_SECRET";
                    break;
                case CloudServiceType.Box:
                    result = "YOUR_BOX_CLIENT_SECRET";
                    break;
                case CloudServiceType.DROPBOX:
                    result = "YOUR_DROPBOX_CLIENT_SECRET";
                    break;
                default:
                    throw new NotImplementedException($"not implemented for: {type}");
            }

            return result;
        }

        /// <inheritdoc cref="ICloudParameterHandler.GetRedirectUrl"/>
        public string GetRedirectUrl(CloudServiceType type)
        {
            var result = "";
            switch (type)
            {
                // All three services return the same redirect value, so changing it means editing
                // each case separately.
                case CloudServiceType.GOOGLE_DRIVE:
                    result = "http://localhost:55750/";
                    break;


                case CloudServiceType.Box:
                    result = "http://localhost:55750/";
                    break;
                case CloudServiceType.DROPBOX:
                    result = "http://localhost:55750/";
                    break;
                default:
                    // The message includes the type name, so the log shows which unsupported type
                    // was requested.
                    throw new NotImplementedException($"not implemented for: {type}");
            }

            return result;
        }
    }
}
