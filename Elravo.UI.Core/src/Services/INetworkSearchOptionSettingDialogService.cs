/*
 * Shows the network search option dialog for a listener, exposes that listener and dismisses the
 * dialog.
 */
namespace Elravo.UI.Core.Services
{
    public interface INetworkSearchOptionSettingDialogService
    {
        void Show(INetworkSearchOptionSettingDialogListener listener);
        INetworkSearchOptionSettingDialogListener GetListener();
        void Dismiss();
    }
}
