/*
 * Shows the network search option dialog. Show keeps the caller's listener, builds a view
 * controller whose view model receives this service, wraps it in a window titled from the
 * unicast-function resource, and hands that window to the base class Show with true. The view
 * model reaches the listener again through GetListener.
 */
using Elravo.UI.Core.Services;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Mac.Services
{
  /// <summary>
  /// ネットワーク検索オプション設定ダイアログサービスクラス
  /// </summary>
  public class NetworkSearchOptionSettingDialogService : ElravoDialogServiceBase, INetworkSearchOptionSettingDialogService
  {
    /// <summary>
    /// Replaced on each Show call, so GetListener returns the listener of the latest dialog and
    /// null before the first one.
    /// </summary>
    private INetworkSearchOptionSettingDialogListener listener;

    /// <summary>
    /// リスナを取得します
    /// </summary>
    /// <returns>リスナ</returns>
    public INetworkSearchOptionSettingDialogListener GetListener()
    {
      return listener;
    }

    /// <summary>
    /// ダイアログを表示します
    /// </summary>
    /// <param name="listener">リスナ</param>
    public void Show(INetworkSearchOptionSettingDialogListener listener)
    {
      this.listener = listener;

      var networkSearchOptionSettingDialogViewController = ViewUtil.CreateViewController<NetworkSearchOptionSettingDialogViewModel, NetworkSearchOptionSettingDialogViewController>();
      networkSearchOptionSettingDialogViewController.ViewModel = new NetworkSearchOptionSettingDialogViewModel(this);

      var networkSearchOptionSettingDialogController = new NetworkSearchOptionSettingDialogController(networkSearchOptionSettingDialogViewController, Strings.DEV_SELECT_UNICAST_FUNCTION);
      Show(networkSearchOptionSettingDialogController.Window, true);
    }
  }
}
