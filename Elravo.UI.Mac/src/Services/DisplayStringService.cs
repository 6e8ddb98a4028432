using Elravo.UI.Core.Services;
using Elravo.UI.Resources.PCL.Strings;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// The mac implementation of <c>IDisplayStringService</c>
    /// </summary>
    public class DisplayStringService : IDisplayStringService
    {
        /// <summary>
        /// Get the localized string from resource by specified key
        /// </summary>
        /// <param name="key">The resource key</param>
        /// <returns>The localized resource string</returns>
        public string GetString(string key)
        {
            // A missing key gives null from ResourceManager, not an exception; a null Culture
            // falls back to the current UI culture.
            return global::Elravo.UI.Resources.PCL.Strings.Resources.ResourceManager.GetString(key, global::Elravo.UI.Resources.PCL.Strings.Resources.Culture);
        }
    }
}
