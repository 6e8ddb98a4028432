using System.Collections.Generic;

namespace Elravo.UI.Core.Util
{
    /// <summary>
    /// Converts related URL in M-IPS Portal Teaser App.
    /// </summary>
    public class QueryReplaceUtil
    {
        /// <summary>
        /// The key, value of string converted before starting browser
        /// </summary>
        private static readonly Dictionary<string, string> QueryDictionary = new Dictionary<string, string>
        {
            { "(UTMSource)", "ips-desktop" },
            { "(UTMMedium)", "app" },
            { "(UTMCampaign)", "ips-service-teaser" }
        };

        /// <summary>
        /// Converts string before starting browser
        /// </summary>
        /// <returns>Encoded URI</returns>
        /// <param name="target">URL to convert</param>
        public static string ReplaceString(string target)
        {
            // Any failure, such as a null target, returns the target unchanged instead of
            // throwing.
            try
            {
                string replaceQuery = target;

                // Each placeholder is replaced everywhere it occurs, e.g. "(UTMMedium)" becomes
                // "app"; text without placeholders passes through as is.
                foreach (KeyValuePair<string, string> pair in QueryDictionary)
                {
                    replaceQuery = replaceQuery.Replace(pair.Key, pair.Value);
                }

                return replaceQuery;
            }
            catch
            {
                return target;
            }
        }
    }
}
