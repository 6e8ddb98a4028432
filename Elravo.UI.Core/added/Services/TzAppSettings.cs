// Written from its callers (ITzAppSettingService.Get/Set, 025's AppSettingsService.ConvertAppSettings): the notifier's application settings as the core stores them.
namespace Elravo.UI.Core.Services
{
    /// <summary>Settings of the tray notifier that the main application reads and writes through ITzAppSettingService.</summary>
    public class TzAppSettings
    {
        /// <summary>The unique id of the device the notifier watches; null while none is selected.</summary>
        public string CurrentSelectedDevice { get; set; }
        public int Pollinginterval { get; set; }
        public bool OpenMenuTrigger { get; set; }
    }
}
