// Written from their callers (both front ends' InstallBridgeDialogService / SkipInstallationBridgeDialogService create
// them with the service and the USB device; the dialogs bind these lists and commands): the dialogs that ask for the
// HTTP-to-USB bridge, which a USB device's functions need, and let the user go on without it.
using System.Collections.ObjectModel;
using System.Linq;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.Bridge;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace Elravo.UI.Core.ViewModels.Bridge
{
    /// <summary>Tells which functions need the bridge; Link opens the device's support site, Next goes on without it.</summary>
    public class InstallBridgeDialogViewModel : MvxViewModel
    {
        public InstallBridgeDialogViewModel(IInstallBridgeDialogService service, DeviceInfoCapability deviceInfoCapability)
        {
            this.Title = Mvx.Resolve<IDisplayStringService>().GetString("HOU_NEED_ADDITIONAL_APP_MESSAGE1");
            this.GuidanceMessage = service.GetGuidanceMessage();
            this.UnavailableFunctionCollection = BridgeFunctions.DisplayNames(deviceInfoCapability);
            this.LinkCommand = new ElravoMvxCommand(() => Mvx.Resolve<IWebBrowserService>().Open(SupportSiteURLService.GetURL(deviceInfoCapability)));
            this.NextCommand = new ElravoMvxCommand(() =>
            {
                service.Dismiss();
                Mvx.Resolve<ISkipInstallationBridgeDialogService>().Show(deviceInfoCapability);
            });
        }

        public string Title { get; }
        public string GuidanceMessage { get; }
        public ObservableCollection<string> UnavailableFunctionCollection { get; }
        public ElravoMvxCommand LinkCommand { get; }
        public ElravoMvxCommand NextCommand { get; }
    }

    /// <summary>Lists what the device can still do without the bridge; Skip and Cancel close the dialog.</summary>
    public class SkipInstallationBridgeDialogViewModel : MvxViewModel
    {
        public SkipInstallationBridgeDialogViewModel(ISkipInstallationBridgeDialogService service, DeviceInfoCapability deviceInfoCapability)
        {
            this.Title = service.GetTitle();
            this.AvailableFunctionCollection = BridgeFunctions.DisplayNames(deviceInfoCapability);
            this.SkipCommand = new ElravoMvxCommand(() => service.Dismiss());
            this.CancelCommand = new ElravoMvxCommand(() => service.Dismiss());
        }

        public string Title { get; }
        public ObservableCollection<string> AvailableFunctionCollection { get; }
        public ElravoMvxCommand SkipCommand { get; }
        public ElravoMvxCommand CancelCommand { get; }
    }

    internal static class BridgeFunctions
    {
        /// <summary>The display names of the device's functions, as the device-information dialog lists them.</summary>
        public static ObservableCollection<string> DisplayNames(DeviceInfoCapability device)
        {
            var displayService = Mvx.Resolve<IFunctionDisplayService>();
            return new ObservableCollection<string>(Mvx.Resolve<IFunctionListService>().GetFunctionList(device).Select(f => displayService.GetDisplayName(f)));
        }
    }
}
