/*
 * Holds the process-wide User-Agent that every HttpClient built by HttpService sends.
 */
namespace OfferingService
{
    public static class OfferingServiceSettings
    {
        /// <summary>
        /// User agent of the API Calls
        /// </summary>
        public static string UserAgent { get; set; }
    }
}
