/*
 * Shows a modal option-settings dialog for one scan setting item and lets the dialog's view model
 * close it later. Show stores the listener, builds the window with a dialog view model that gets
 * this service and the content view model, then blocks in ShowDialog until Dismiss closes the
 * window. GetListener hands the stored listener back to callers such as that view model.
 */
using MahApps.Metro.Controls;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using Elravo.UI.Wpf.Views.AdvancedScanSettingDialog.OptionDialog;
using System.Linq;
using System.Windows;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// 設定一覧画面（スキャン)項目のオプション設定ダイアログページサービスクラスです。
    /// </summary>
    public class AdvancedScanOptionSettingDialogService : IAdvancedScanOptionSettingDialogService
    {
        /// <summary>アドバンスドスキャンセッティングダイアログ</summary>
        private AdvancedScanOptionSettingDialog _advancedDialogWindow;

        /// <summary>リスナー</summary>
        private IAdvancedScanOptionSettingDialogListener _listener;

        /// <summary>
        /// ダイアログを閉じる。
        /// </summary>
        public void Dismiss()
        {
            // The null-conditional call makes Dismiss do nothing when Show has never been called.
            this._advancedDialogWindow?.Close();
        }

        /// <summary>
        /// リスナーを取得する。
        /// </summary>
        /// <returns>リスナー</returns>
        public IAdvancedScanOptionSettingDialogListener GetListener()
        {
            return this._listener;
        }

        /// <summary>
        /// ダイアログを表示する。
        /// </summary>
        /// <param name="listener">リスナー</param>
        /// <param name="contentViewModel">コンテンツのビューモデル</param>
        public void Show(IAdvancedScanOptionSettingDialogListener listener, AdvancedScanOptionSettingViewModelBase contentViewModel)
        {
            this._listener = listener;

            // ウィンドウの初期化
            this._advancedDialogWindow = new AdvancedScanOptionSettingDialog();
            this._advancedDialogWindow.DataContext = new AdvancedScanOptionSettingDialogViewModel(this, contentViewModel);
            // SingleOrDefault returns null when no window is active, which leaves the dialog
            // without an owner, and throws if more than one window reports IsActive.
            this._advancedDialogWindow.Owner = Application.Current.Windows.OfType<Window>().SingleOrDefault(w => w.IsActive);
            this._advancedDialogWindow.ShowInTaskbar = false;
            this._advancedDialogWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            // ウィンドウの表示
            this._advancedDialogWindow.ShowDialog();
        }
    }
}
