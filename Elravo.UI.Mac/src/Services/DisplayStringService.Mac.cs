/*
 * Looks up display strings by key in the shared resource manager, using the culture configured on
 * that resource class.
 */
using Elravo.UI.Core.Services;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

namespace Elravo.UI.Mac.Services;

public class DisplayStringService : IDisplayStringService, Elravo.Libraries.Common.Util.IStringService
{
    public string GetString(string key) => Strings.ResourceManager.GetString(key, Strings.Culture);
}
