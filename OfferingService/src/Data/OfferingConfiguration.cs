/*
 * Maps the selected server environment to its base URL and API key, both fixed constants.
 * OfferingService uses the current Config for both on each request, so the host and key normally
 * belong to the same environment.
 */
namespace OfferingService.Data
{
    public class OfferingConfiguration
    {
        // Development
        private const string NOTIFICATION_CLIENT_HOST_DEV = "https://dev-offer-service.example/app";
        private const string NOTIFICATION_CLIENT_KEY_DEV = "YOUR_DEV_API_KEY";

        // Production
        private const string NOTIFICATION_CLIENT_HOST_PROD = "https://offer-service.example/app";
        private const string NOTIFICATION_CLIENT_KEY_PROD = "YOUR_PROD_API_KEY";

        // Qualification
        private const string NOTIFICATION_CLIENT_HOST_QAS = "https://qas-offer-service.example/app";
        private const string NOTIFICATION_CLIENT_KEY_QAS = "YOUR_QAS_API_KEY";


        /// <summary>
        /// Returns the url for notification service based on configuration.
        /// </summary>
        /// <param name="config">Target configuration</param>
        /// <returns>API url based on current configuration</returns>
        public static string GetClientUrl(Config config)
        {
            // Config.Prod, and any value not listed such as an out-of-range cast, falls through to
            // the production host. Callers append paths starting with a slash directly, so the
            // host carries no trailing slash.
            switch (config)
            {
                case Config.Dev:
                    return NOTIFICATION_CLIENT_HOST_DEV;
                case Config.Qas:
                    return NOTIFICATION_CLIENT_HOST_QAS;
                case Config.Prod:
                default:
                    return NOTIFICATION_CLIENT_HOST_PROD;
            }
        }

        /// <summary>
        /// Returns the key for Offering service based on configuration.
        /// </summary>
        /// <param name="config">Target configuration</param>
        /// <returns>API key for Offering API</returns>
        public static string GetClientKey(Config config)
        {
            // This uses the same fallback as GetClientUrl: anything but Dev or Qas yields the
            // production key.
            switch (config)
            {
                case Config.Dev:
                    return NOTIFICATION_CLIENT_KEY_DEV;
                case Config.Qas:
                    return NOTIFICATION_CLIENT_KEY_QAS;
                case Config.Prod:
                default:
                    return NOTIFICATION_CLIENT_KEY_PROD;
            }
        }
    }
}
