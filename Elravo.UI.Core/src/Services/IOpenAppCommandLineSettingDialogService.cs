/*
 * Shows the command line setting dialog for a listener with app info and a command line, exposes
 * the listener and dismisses the dialog.
 */
using Elravo.Common.Descriptor.Application;

namespace Elravo.UI.Core.Services
{
    public interface IOpenAppCommandLineSettingDialogService
    {
        void Show(IOpenAppCommandLineSettingDialogListener listener, ExternalAppInfo externalAppInfo, string commandLine);
        IOpenAppCommandLineSettingDialogListener GetListener();
        void Dismiss();
    }
}
