/*
 * Shows the detailed print settings dialog modally and keeps the caller's listener. The view model
 * is constructed with this service, and GetListener returns the stored listener from it. The
 * listener is stored before the window opens and stays set after it closes, until the next Show
 * replaces it.
 */
using AppKit;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Services
{
    public class PrintDetailSettingDialogService : ElravoDialogServiceBase, IPrintDetailSettingDialogService
    {
        #region Fields

        private IPrintDetailSettingDialogListener printDetailSettingDialogListener;
        private NSWindow dialog;

        #endregion Fields

        #region Methods

        public IPrintDetailSettingDialogListener GetListener()
        {
            return printDetailSettingDialogListener;
        }

        public void Show(IPrintDetailSettingDialogListener listener, UIPrintCapability capabilities, UIPrintSetting currentSettings, UIPrintSetting defaultUISetting)
        {
            // Stored before the view model is built, so the listener is already available while
            // the dialog is open.
            printDetailSettingDialogListener = listener;

            var printDetailSettingViewController = ViewUtil.CreateViewController<Core.ViewModels.PrintDetailSettingViewModel, Views.PrintDetailSettingViewController>();
            printDetailSettingViewController.ViewModel = new Core.ViewModels.PrintDetailSettingViewModel(this, capabilities, currentSettings, defaultUISetting);
            // The window title comes from the view model's Title.
            var windowController = new Views.PrintDetailSettingDialogController(printDetailSettingViewController, printDetailSettingViewController.ViewModel.Title);

            // Blocks until the dialog's modal session ends.
            Show(windowController.Window);
        }

        #endregion Methods
    }
}
