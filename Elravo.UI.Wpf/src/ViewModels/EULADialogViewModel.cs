/*
 * Backs the EULA dialog: it holds the agreement flags the view binds to, a one-item collection
 * with the EULA and privacy policy texts, and the OK and Cancel commands. Both commands record the
 * outcome in this view model's properties and then ask the authentication service passed in to
 * dismiss the UI. Callers can therefore read IsOkSelected and the agreement flags after the dialog
 * closes. Each command is created on first access and reused after that.
 */
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Wpf.Properties;
using Elravo.UI.Wpf.Services;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Elravo.UI.Wpf.ViewModels
{
    /// <summary>
    /// EULA用ビューモデルクラスです。
    /// </summary>
    public class EULADialogViewModel
    {
        #region メンバ変数
        /// <summary>
        /// OKコマンド
        /// </summary>
        private ICommand _okCommand;

        /// <summary>
        /// Cancelコマンド
        /// </summary>
        private ICommand _cancelCommand;

        /// <summary>
        /// EULAダイアログサービスクラスインスタンス
        /// </summary>
        private ApplicationAuthenticationService _eulaDialogService;

        #endregion
        #region プロパティ定義

        /// <summary>
        /// OEMかどうか
        /// </summary>
        public bool IsOEM => true;

        /// <summary>OKコマンド</summary>
        public ICommand OKCommand => _okCommand
            ?? (_okCommand = new EULACommand(() =>
            {
                // OK only records that OK was chosen, and IsEULAAgreed keeps whatever value the
                // view bound into it.
                IsOkSelected = true;
                this.CloseWindow();
            }));

        /// <summary>Cancelコマンド</summary>
        public ICommand CancelCommand => _cancelCommand
            ?? (_cancelCommand = new EULACommand(() =>
            {
                // Cancel forces the agreement flag to false and leaves IsOkSelected unchanged, so
                // it stays false unless OK ran earlier.
                this.IsEULAAgreed = false;
                this.CloseWindow();
            }));

        /// <summary>
        /// EULA同意
        /// </summary>
        public bool IsEULAAgreed { get; set; }

        /// <summary>
        /// ApplicationImprovementProgram同意
        /// </summary>
        public bool IsApplicationImprovementProgramAgreed { get; set; }

        /// <summary>
        /// Okボタン選択
        /// </summary>
        public bool IsOkSelected { get; private set; }
        /// <summary>
        /// コレクション
        /// </summary>
        public ObservableCollection<EULADisplayObject> EULACollection { get; private set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="informationDialogService">EULAダイアログサービス</param>
        public EULADialogViewModel(ApplicationAuthenticationService informationDialogService)
        {
            _eulaDialogService = informationDialogService;
            this.IsEULAAgreed = false;
            // The improvement program flag starts as agreed while the EULA flag starts as not
            // agreed.
            this.IsApplicationImprovementProgramAgreed = true;
            this.EULACollection = new ObservableCollection<EULADisplayObject>();

            // All three texts come from resources, and this object is the only item the
            // constructor adds to the collection.
            EULADisplayObject eulaPP = new EULADisplayObject()
            {
                EULABody = Resources.APP_EULA_BODY,
                PrivacyPolicyTitle = Resources.APP_PRIVACYPOLYCY,
                PrivacyPolicyBody = Resources.APP_PRIVACYPOLICY_BODY,
            };

            this.EULACollection.Add(eulaPP);

        }

        #region メソッド

        /// <summary>ウィンドウを閉じる</summary>
        private void CloseWindow()
        {
            // Closing goes through the service rather than the window, so this view model holds no
            // reference to its view.
            _eulaDialogService.DismissUI();
        }

        #endregion

        #region EULAコマンドクラス
        /// <summary>
        /// EULA画面用のコマンドクラスです。
        /// </summary>
        private class EULACommand : ICommand
        {
            #region メンバ変数

            /// <summary>アクション</summary>
            private Action _action;

            #endregion

            #region ICommandの実装
            /// <summary>CanExecuteChanged イベント</summary>
            public event EventHandler CanExecuteChanged
            {
                // The empty accessors discard any handlers, which fits a CanExecute that never
                // changes.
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
                // This always returns true, so buttons bound to these commands are never disabled
                // by them.
                return true;
            }

            /// <summary>
            /// Executeが実行された場合
            /// </summary>
            /// <param name="parameter">パラメータ</param>
            public void Execute(object parameter)
            {
                // A command built with a null action does nothing when executed.
                _action?.Invoke();
            }


            #endregion
            #region コンストラクタ／デストラクタ

            /// <summary>
            /// 新しいインスタンスを初期化します。
            /// </summary>
            public EULACommand(Action action)
            {
                _action = action;
            }

            #endregion
        }
        #endregion
    }
}
