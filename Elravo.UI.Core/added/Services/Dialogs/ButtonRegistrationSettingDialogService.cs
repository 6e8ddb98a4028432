// Written from its callers: shows the ButtonRegistrationSettingDialogViewModel dialog for a device (the guidance and settings of the device's scan button).
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using MvvmCross.Platform;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Shows ButtonRegistrationSettingDialogViewModel modally; its view model closes it through Dismiss.
    /// </summary>
    public class ButtonRegistrationSettingDialogService : IButtonRegistrationSettingDialogService
    {
        private static readonly IViewModelDialogHost host = Mvx.Resolve<IViewModelDialogHost>();

        public void Show(DeviceContext context)
        {
            host.ShowDialog(new ButtonRegistrationSettingDialogViewModel(this, context));
        }

        public void Dismiss()
        {
            host.Close();
        }
    }
}
