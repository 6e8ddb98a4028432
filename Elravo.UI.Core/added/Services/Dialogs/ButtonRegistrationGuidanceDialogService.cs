// Written from its callers: shows the ButtonRegistrationGuidanceDialogViewModel dialog for a device (the guidance and settings of the device's scan button).
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using MvvmCross.Platform;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Shows ButtonRegistrationGuidanceDialogViewModel modally; its view model closes it through Dismiss.
    /// </summary>
    public class ButtonRegistrationGuidanceDialogService : IButtonRegistrationGuidanceDialogService
    {
        private static readonly IViewModelDialogHost host = Mvx.Resolve<IViewModelDialogHost>();

        public void Show(DeviceContext context)
        {
            host.ShowDialog(new ButtonRegistrationGuidanceDialogViewModel(this, context));
        }

        public void Dismiss()
        {
            host.Close();
        }
    }
}
