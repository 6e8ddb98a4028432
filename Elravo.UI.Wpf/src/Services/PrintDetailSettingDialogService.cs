/*
 * Shows the print detail setting dialog modally over the main window. Show stores the listener,
 * builds the view model from the capabilities, the current and default settings and this service,
 * then blocks until the dialog closes. The view model can read the listener back through
 * GetListener and end the dialog through Dismiss.
 */
using System.Windows;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views;

namespace Elravo.UI.Wpf.Services
{
    public class PrintDetailSettingDialogService : IPrintDetailSettingDialogService
    {
        private IPrintDetailSettingDialogListener listener;
        public void Show(
            IPrintDetailSettingDialogListener listener,
            UIPrintCapability capabilities,
            UIPrintSetting currentSettings,
            UIPrintSetting defaultUISetting)
        {
            this.listener = listener;
            Window myDialog = new PrintDetailSettingView
            {
                DataContext = new PrintDetailSettingViewModel(this, capabilities, currentSettings, defaultUISetting),
                Owner = Application.Current.MainWindow,
                ShowInTaskbar = false,
            };
            myDialog.ShowDialog();
        }
        public IPrintDetailSettingDialogListener GetListener()
        {
            return listener;
        }
        /// <summary>
        /// Closes every window MainWindow owns at this moment, not only the one Show opened.
        /// </summary>
        public void Dismiss()
        {
            //該当のダイアログまでしか閉じない為にownerの関係から閉じる処理を行う
            foreach (Window closeWindow in Application.Current.MainWindow.OwnedWindows) closeWindow.Close();
        }
    }
}
