// Written from its callers: shows the ButtonRegistrationGuidanceDialogViewModel dialog for a device (the guidance and settings of the device's scan button).
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// Shows ButtonRegistrationGuidanceDialogViewModel modally over the main window; its view model closes it through Dismiss.
    /// </summary>
    public class ButtonRegistrationGuidanceDialogService : IButtonRegistrationGuidanceDialogService
    {
        private static readonly DialogWindowHost host = new DialogWindowHost();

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
