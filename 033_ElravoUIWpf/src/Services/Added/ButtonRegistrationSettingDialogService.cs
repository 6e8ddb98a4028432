// Written from its callers: shows the ButtonRegistrationSettingDialogViewModel dialog for a device (the guidance and settings of the device's scan button).
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// Shows ButtonRegistrationSettingDialogViewModel modally over the main window; its view model closes it through Dismiss.
    /// </summary>
    public class ButtonRegistrationSettingDialogService : IButtonRegistrationSettingDialogService
    {
        private static readonly DialogWindowHost host = new DialogWindowHost();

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
