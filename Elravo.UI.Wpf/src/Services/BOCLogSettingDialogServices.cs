/*
 * Shows three modal dialogs for the log setting: a change prompt, an information view and an error
 * message. Each Show builds its view window, gives it a view model made from this service and the
 * passed values, and blocks in ShowDialog until the window closes; Dismiss closes the window kept
 * from the last Show. The change prompt copies the view model's yes flag after its dialog closes,
 * and GetYesButtonPressed returns that copy. The first two dialogs are owned by the main window,
 * the error dialog by whichever window is active.
 */
using System.Linq;
using System.Windows;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views;
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Wpf.Services
{
    public class ChangeBOCLogSettingDialogService : IChangeBOCLogSettingDialogService
    {
        Window window;
        public bool yesButtonPressed;

        public void Show(string boclLogPrivacyPolicyURL,string bocLogSettingOnOffMessage, bool displayMessageAndPrivacyPolicy)
        {
            // Cleared so the flag from an earlier Show is not reported while this dialog is open.
            yesButtonPressed = false;

            window = CreateWindow();
            window.DataContext = new ChangeBOCLogSettingDialogViewModel(this, boclLogPrivacyPolicyURL, bocLogSettingOnOffMessage, displayMessageAndPrivacyPolicy);

            // Blocks until the window closes, so the next line reads the view model's final
            // answer.
            window.ShowDialog();

            yesButtonPressed = ((ChangeBOCLogSettingDialogViewModel)window.DataContext).YesButtonPressed;
        }

        public void Dismiss()
        {
            // No effect before the first Show; the field is not cleared here, so it still refers
            // to the closed window afterwards.
            window?.Close();
        }

        public bool GetYesButtonPressed()
        {
            return yesButtonPressed;
        }

        static Window CreateWindow()
        {
            return new ChangeBOCLogSettingDialogView()
            {
                Owner = Application.Current.MainWindow,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                ShowInTaskbar = false
            };
        }
    }

    public class BOCLogSettingInformationDialogService : IBOCLogSettingInformationDialogService
    {
        Window window;
        public void Show(string bocLogPrivacyPolicyURL, DeviceInfoCapability deviceInfoCapability)
        {
            window = CreateWindow();
            window.DataContext = new BOCLogSettingInformationDialogViewModel(this, bocLogPrivacyPolicyURL, deviceInfoCapability);
            window.ShowDialog();
        }

        public void Dismiss()
        {
            window?.Close();
        }
        static Window CreateWindow()
        {
            return new BOCLogSettingInformationDialogView()
            {
                Owner = Application.Current.MainWindow,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                ShowInTaskbar = false
            };
        }
    }

    public class BOCLogSettingErrorMessageDialogService : IBOCLogSettingErrorMessageDialogService
    {
        private Window bocLogSettingMessageDialog;

        public void Dismiss()
        {
            if (bocLogSettingMessageDialog != null)
            {
                bocLogSettingMessageDialog.Close();
                // Cleared so a second Dismiss does nothing.
                bocLogSettingMessageDialog = null;
            }
        }

        public void Show(DeviceInfoCapability deviceInfoCapability)
        {
            bocLogSettingMessageDialog = CreateWindow();
            bocLogSettingMessageDialog.DataContext = new BOCLogSettingErrorMessageDialogViewModel(this, deviceInfoCapability);
            bocLogSettingMessageDialog.ShowDialog();
        }

        Window CreateWindow()
        {
            // The owner is the single active window, or no owner when no window is active.
            return new BOCLogSettingErrorMessageDialogView()
            {
                Owner = Application.Current.Windows.OfType<Window>().SingleOrDefault(w => w.IsActive),
                ShowInTaskbar = false,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
        }
    }
}
