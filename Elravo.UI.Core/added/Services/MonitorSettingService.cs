// Written from its caller (notification settings: residency turned off while the tray notifier is not running) and
// the notifier's start, which exits when it is started with Windows and may not stay resident.
using System;
using System.IO;
using System.Text;
using MvvmCross.Platform;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Whether the tray notifier may stay resident when Windows starts it, kept as a small file in the user's
    /// application data folder that both programs read ("1" or "0"; none: it may).
    /// </summary>
    public class MonitorSettingService : IMonitorSettingService
    {
        public const string SettingFileName = "MonitorResidentOnStartup";

        private readonly IDataStoreService dataStoreService;

        public MonitorSettingService()
        {
            dataStoreService = Mvx.Resolve<IDataStoreService>();
        }

        public bool CanResidentOnStartup
        {
            get
            {
                var bytes = dataStoreService.ReadFromFile(dataStoreService.GetUserApplicationDataDirectory(), SettingFileName);
                return bytes == null || bytes.Length == 0 || Encoding.ASCII.GetString(bytes).Trim() != "0";
            }
            set
            {
                dataStoreService.WriteToFile(dataStoreService.GetUserApplicationDataDirectory(), SettingFileName, Encoding.ASCII.GetBytes(value ? "1" : "0"));
            }
        }

        public bool DisableResidentOnStartup()
        {
            CanResidentOnStartup = false;
            return !CanResidentOnStartup;
        }
    }
}
