using System.Resources;

namespace Elravo.Notifier.Wpf
{
    /// <summary>
    /// Provides Resource Utility.
    /// </summary>
    public static class DisplayStringManager
    {
        /// <summary>
        /// Gets a string by the key.
        /// </summary>
        /// <param name="key">The key string.</param>
        /// <returns>It returns the string corresponding to the key specified.</returns>
        public static string GetString(string key)
        {
            // Falls back to an empty string when the key is missing, so callers never receive
            // null.
            return Properties.Resources.ResourceManager.GetString(key, Wpf.Properties.Resources.Culture) ?? string.Empty;
        }
    }
}
