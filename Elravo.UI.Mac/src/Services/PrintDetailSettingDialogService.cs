/*
 * Opens the print detail settings dialog. Show stores the listener and builds the view model from
 * the printer capabilities, the current settings and the settings used for first display. It then
 * shows the controller's window through the base class. The view model receives this service and
 * can reach the listener through GetListener.
 */
using CoreGraphics;
using MvvmCross;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Services
{
  /// <summary>
  /// 印刷詳細設定ダイアログサービスクラス
  /// </summary>
  public class PrintDetailSettingDialogService : ElravoDialogServiceBase, IPrintDetailSettingDialogService
  {
    /// <summary>
    /// Overwritten by each Show, so GetListener returns the listener of the most recent dialog and
    /// null before the first Show.
    /// </summary>
    private IPrintDetailSettingDialogListener printDetailSettingDialogListener;
    private AppKit.NSWindow dialog;

    /// <summary>
    /// リスナを取得します
    /// </summary>
    /// <returns>リスナ</returns>
    public IPrintDetailSettingDialogListener GetListener()
    {
      return printDetailSettingDialogListener;
    }

    /// <summary>
    /// ダイアログを表示します
    /// </summary>
    /// <param name="listener">リスナ</param>
    /// <param name="capabilities">各種機能情報</param>
    /// <param name="currentSettings">現在の印刷設定情報</param>
    /// <param name="defaultUISetting">初期表示印刷設定情報</param>
    public void Show(IPrintDetailSettingDialogListener listener, UIPrintCapability capabilities, UIPrintSetting currentSettings, UIPrintSetting defaultUISetting)
    {
      printDetailSettingDialogListener = listener;

      var printDetailSettingViewController = ViewUtil.CreateViewController<PrintDetailSettingViewModel, PrintDetailSettingViewController>();
      printDetailSettingViewController.ViewModel = new PrintDetailSettingViewModel(this, capabilities, currentSettings, defaultUISetting);

      // The window title is read from the view model, so the view model must be assigned on the
      // line above before this controller is built.
      var printDetailSettingDialogController = new PrintDetailSettingDialogController(printDetailSettingViewController, printDetailSettingViewController.ViewModel.Title);
      // Shown modally, like the other dialogs built on ElravoDialogServiceBase.
      Show(printDetailSettingDialogController.Window, true);
    }
  }
}
