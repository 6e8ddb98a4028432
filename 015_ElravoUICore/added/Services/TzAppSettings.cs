// Written from its callers (ITzAppSettingService.Get/Set): the notifier's application settings as the core stores them.
namespace Elravo.UI.Core.Services
{
    /// <summary>Settings of the tray notifier that the main application reads and writes through ITzAppSettingService.</summary>
    public class TzAppSettings
    {
    }
}
