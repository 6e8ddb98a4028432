/*
 * Looks up a display string by resource key through the generated resource manager, using the
 * configured resource culture.
 */
using Elravo.Notifier.Wpf.Properties;
using System.Text;

namespace Elravo.Notifier.Wpf
{
    public static class DisplayStringManager
    {
        public static string GetString(string key)
        {
            return Elravo.Notifier.Wpf.Properties.Resources.ResourceManager.GetString(key, Elravo.Notifier.Wpf.Properties.Resources.Culture);
        }
    }
}
