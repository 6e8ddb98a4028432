/*
 * Looks up UI display strings by resource key, using the culture set on the project's Resources
 * class.
 */
using Elravo.UI.Core.Services;

namespace Elravo.UI.Wpf.Services
{
	public class DisplayStringService : IDisplayStringService, Elravo.Libraries.Common.Util.IStringService
	{
        public string GetString(string key)
        {
            return Properties.Resources.ResourceManager.GetString(key, Properties.Resources.Culture);
        }
    }
}
