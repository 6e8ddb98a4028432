// The Mac app's copy of 033's service of the same name (src/Services/Added/), over ViewModelDialogHost:
// Written from its callers: shows the ButtonRegistrationSettingDialogViewModel dialog for a device (the guidance and settings of the device's scan button).
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// Shows ButtonRegistrationSettingDialogViewModel modally; its view model closes it through Dismiss.
    /// </summary>
    public class ButtonRegistrationSettingDialogService : IButtonRegistrationSettingDialogService
    {
        private static readonly ViewModelDialogHost host = new ViewModelDialogHost();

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
