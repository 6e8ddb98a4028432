using Elravo.Notifier.Wpf.Properties;

namespace Elravo.Notifier.Wpf
{
    /// <summary>
    /// ディスプレイ文字列のマネージャクラス
    /// </summary>
    public static class DisplayStringManager
    {
        /// <summary>
        /// Returns the localized string based on the current culture for the specified resource.
        /// </summary>
        /// <param name="key">The resource's key</param>
        /// <returns>The localized resource string</returns>
        public static string GetString(string key)
        {
            // Returns null for an unknown key. Resources.Culture null means the current UI
            // culture.
            return Resources.ResourceManager.GetString(key, Resources.Culture);
        }
    }
}
