/*
 * Opens the push-function announcement as a modal dialog that is owned by the main window and
 * centered on it, then returns the Result its view model holds once the window closes. Each Show
 * creates a fresh window and view model, and the view model receives this service so it can close
 * the window through Dismiss.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Core.ViewModels.PushFunctionSetting;
using Elravo.UI.Wpf.Views.PushFunctionSetting;
using System.Windows;

namespace Elravo.UI.Wpf.Services.PushFunctionSetting
{
    public class PushFunctionSettingAnnounceDialogService : IPushFunctionSettingAnnounceDialogService
    {
        private PushFunctionSettingAnnounceDialogView window;

        public void Dismiss()
        {
            window?.Close();
        }

        public bool Show(DeviceContext context, bool needCancelCheck = true, bool isButtonRegistration = false)
        {
            window = new PushFunctionSettingAnnounceDialogView();
            var viewModel = new PushFunctionSettingAnnounceDialogViewModel(this, context, needCancelCheck, isButtonRegistration);
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.DataContext = viewModel;
            window.ShowInTaskbar = false;
            window.Owner = Application.Current.MainWindow;
            window.ShowDialog();

            return viewModel.Result;
        }
    }
}
