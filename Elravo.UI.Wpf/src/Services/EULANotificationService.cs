/*
 * Shows the EULA notice as a modal window centered on screen and returns the Result its view model
 * holds after the window closes. The view model gets this service, and Dismiss closes the window
 * that Show opened.
 */
using Elravo.UI.Wpf.ViewModels;
using Elravo.UI.Wpf.Views;
namespace Elravo.UI.Wpf.Services
{
    public class EULANotificationService
    {
        /// <summary>
        /// EULA通知ウィンドウ
        /// </summary>
        private EULANotificationDialogView window = null;

        /// <summary>
        /// EULA通知ウィンドウをを閉じる
        /// </summary>
        public void Dismiss()
        {
            // Does nothing before Show has been called.
            if (window != null)
            {
                window.Close();
            }
        }

        /// <summary>
        /// EULA通知ウィンドウを表示する
        /// </summary>
        public bool Show()
        {
            var viewModel = new EULANotificationDialogViewModel(this);

            this.window = new EULANotificationDialogView
            {
                DataContext = viewModel,
                WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen
            };
            // Blocks until the window closes, so Result is read only after the user has finished
            // with the dialog.
            this.window.ShowDialog();
            return viewModel.Result;
        }
    }
}
