// Written from its callers: the dialog shown when the Remote Setup tool for a device is not installed, with the link
// to the device's support site.
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using MvvmCross.Platform;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Shows RemoteSetupInstallErrorDialogViewModel modally; the support link is the app's support-site redirect
    /// (SupportSiteURLService) for the model.
    /// </summary>
    public class RemoteSetupInstallErrorDialogService : IRemoteSetupInstallErrorDialogService
    {
        private static readonly IViewModelDialogHost host = Mvx.Resolve<IViewModelDialogHost>();

        public void Show(DeviceContext context)
        {
            host.ShowDialog(new RemoteSetupInstallErrorDialogViewModel(this, context));
        }

        public void Dismiss()
        {
            host.Close();
        }

        public string GetSupportSiteURL(string modelName)
        {
            if (string.IsNullOrEmpty(modelName))
            {
                return null;
            }
            return SupportSiteURLService.GetURL(DeviceInfoCapability.CreateBuilder().SetModelName(modelName).BuildPartial());
        }
    }
}
