/*
 * Callbacks from a network search option dialog, giving the entered address list or a cancel.
 */
using System.Collections.Generic;

namespace Elravo.UI.Core.Services
{
    public interface INetworkSearchOptionSettingDialogListener
    {
        void OptionSettingFinished(INetworkSearchOptionSettingDialogService service, IEnumerable<string> addressList);
        void OptionSettingCanceled(INetworkSearchOptionSettingDialogService service);
    }
}
