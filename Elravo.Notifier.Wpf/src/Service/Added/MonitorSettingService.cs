// Written from its callers (the app's start and the main app's relay calls, the balloon, the print-finish notice):
// the notifier's settings. It joins 051's NotifierSettingService (the balloon's setting file, which the tray window,
// the balloon and the tray menu read as App.NotifierSettingService) with the residency setting the main app writes.
using System;
using Elravo.UI.Core.Services;
using MvvmCross.Platform;

namespace Elravo.Notifier.Wpf.Service
{
    /// <summary>
    /// Residency is the core's MonitorSettingService file. "Errors only" follows the main app's notification setting
    /// (scan progress not notified): <see cref="Reload"/> reads it again when the main app reports a change.
    /// </summary>
    public class MonitorSettingService : NotifierSettingService
    {
        // The app creates this before its IoC is set up: the stores are resolved when first used.
        private readonly Lazy<Elravo.UI.Core.Services.MonitorSettingService> residentSetting = new Lazy<Elravo.UI.Core.Services.MonitorSettingService>();

        public MonitorSettingService()
        {
            if (Mvx.IoCProvider != null && Mvx.CanResolve<ISettingStoreToXMLService>())
            {
                Reload();
            }
        }

        public bool CanResidentOnStartup
        {
            get => residentSetting.Value.CanResidentOnStartup;
            set => residentSetting.Value.CanResidentOnStartup = value;
        }

        public bool ShouldShowErrorOnly => NotifierSetting.ShouldShowErrorOnly;

        public void Reload()
        {
            var notificationSetting = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>()).AppSetting.NotificationSetting;
            if (notificationSetting.IsNotifyScanProgress == NotifierSetting.ShouldShowErrorOnly)
            {
                ChangeShouldShowErrorOnly();
            }
        }
    }
}
