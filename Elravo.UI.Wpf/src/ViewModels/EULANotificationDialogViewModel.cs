/*
 * Supplies a notification dialog that asks for EULA consent, with a fixed title, message and
 * button text from resources and a single command. Running the command sets Result to true and
 * asks the notification service to dismiss the dialog, so Result stays false if the dialog closes
 * any other way. The command object is created on first access and reused.
 */
using System;
using System.Windows.Input;
using Elravo.UI.Wpf.Properties;
using Elravo.UI.Wpf.Services;

namespace Elravo.UI.Wpf.ViewModels
{
    /// <summary>
    /// EULA同意通知ダイアログのビューモデルクラスです。
    /// </summary>
    class EULANotificationDialogViewModel
    {
        /// <summary>
        /// This is the service that closes the dialog window, and this class delegates closing to
        /// it.
        /// </summary>
        private EULANotificationService service;
        /// <summary>ウィンドウを閉じるコマンドを取得します。</summary>
        private ICommand closeWindowCommand;

        #region Command

        /// <summary>ウィンドウを閉じるコマンドを取得します。</summary>
        public ICommand CloseWindowCommand => closeWindowCommand ?? (closeWindowCommand = new Command(() =>
        {
            // Result is set before dismissing, so it already holds true when the close is
            // requested.
            Result = true;
            CloseWindow();
        }));

        #endregion

        /// <summary>
        /// ダイアログの結果を取得します。
        /// </summary>
        public bool Result { get; internal set; } = false;

        /// <summary>EULA同意通知ダイアログのタイトルを取得します。</summary>
        public string Title { get { return Resources.SCN_SCAN_GENERIC_ERROR_TITLE; } }
        /// <summary>EULA同意通知ダイアログのメッセージを取得します。</summary>
        public string Message { get { return Resources.SCN_ASK_FOR_EULA_CONSENT_MESASGE; } }

        /// <summary>
        /// ボタンテキストを取得します。
        /// </summary>
        public string ButtonText { get { return Resources.APP_LAUNCH_IPS_FUNCTION; } }

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public EULANotificationDialogViewModel(EULANotificationService service)
        {
            // The view model reads no state from the service and only calls Dismiss on it.
            this.service = service;
        }

        /// <summary>ウィンドウを閉じます。</summary>
        private void CloseWindow()
        {
            service.Dismiss();
        }
        #region コマンドクラス
        /// <summary>
        /// EULA同意通知ダイアログ用のコマンドクラスです。
        /// </summary>
        private class Command : ICommand
        {
            /// <summary>アクション</summary>
            private Action _action;

            /// <summary>CanExecuteChanged イベント</summary>
            public event EventHandler CanExecuteChanged
            {
                // Handlers are discarded because CanExecute below never changes, so no
                // notification is needed.
                add { }
                remove { }
            }

            /// <summary>
            /// Executeが実行可能かどうか
            /// </summary>
            /// <param name="parameter">パラメータ</param>
            /// <returns>可能</returns>
            public bool CanExecute(object parameter)
            {
                // This always returns true, so the close button stays enabled.
                return true;
            }

            /// <summary>
            /// Executeが実行された場合
            /// </summary>
            /// <param name="parameter">パラメータ</param>
            public void Execute(object parameter)
            {
                // The command does nothing when it was constructed with a null action.
                _action?.Invoke();
            }

            /// <summary>
            /// 新しいインスタンスを初期化します。
            /// </summary>
            public Command(Action action)
            {
                _action = action;
            }
        }
        #endregion
    }
}
