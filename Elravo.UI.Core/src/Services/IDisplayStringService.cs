/*
 * Declares a single lookup returning the display string for a key.
 */
namespace Elravo.UI.Core.Services
{
    public interface IDisplayStringService
    {
        string GetString(string key);
    }
}
