/*
 * Backs the edge-fill option: a flag kept in the current setting plus an option dialog that edits
 * the fill color and area. The option command is enabled only while the flag is on, so toggling
 * the flag re-queries its CanExecute. The dialog works on a copy of the current setting. On OK,
 * the object the dialog returns replaces the current setting and all bindings refresh; on Cancel,
 * the copy is dropped. GetUIScanDisplaySetting carries the flag, color and area out to the
 * caller's setting.
 */
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    /// <summary>
    /// 周辺補正のView Modelです。
    /// </summary>
    public class FillEdgeViewModel : PartsViewModelBase
    {
        #region パブリックプロパティ

        /// <summary>
        /// 周辺補正を取得／設定します。
        /// </summary>
        public override bool ShouldSet
        {
            get
            {
                return _currentUIScanDisplaySetting.EdgeFillFlag;
            }
            set
            {
                if (_currentUIScanDisplaySetting.EdgeFillFlag != value)
                {
                    _currentUIScanDisplaySetting.EdgeFillFlag = value;
                    RaisePropertyChanged(() => ShouldSet);

                    // 周辺補正の変更に合わせて、「認識エラーが発生した場合にスキャンを一時停止する」がEnabledとなる条件が変わるためにCanExecuteが変わる
                    OptionCommand.RaiseCanExecuteChanged();
                }
            }
        }
        // -----------------------------------------------------------------
        /// <summary>
        /// 有効・無効を返します。
        /// </summary>
        protected override bool OptionCommandEnabled
        {
            get
            {
                // Reads the stored flag, so the option dialog can be opened only while edge fill
                // is turned on.
                return this.ShouldSet;
            }
        }

        #endregion

        #region コンストラクタ
        // -------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="uiScanDisplayCapability">表示能力設定</param>
        /// <param name="currentUIScanDisplaySetting">読み込み設定（Appで現在保持しているUIの値）</param>
        public FillEdgeViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
            : base(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting)
        {
            // do nothing.
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 現在持っている値を設定値に設定して渡す。
        /// </summary>
        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            // All three edge-fill fields are copied because the option dialog can change the color
            // and area, not just the flag.
            uiScanDisplaySetting.EdgeFillFlag = _currentUIScanDisplaySetting.EdgeFillFlag;
            uiScanDisplaySetting.EdgeFillColor = _currentUIScanDisplaySetting.EdgeFillColor;
            uiScanDisplaySetting.EdgeFillRect = _currentUIScanDisplaySetting.EdgeFillRect;
            return uiScanDisplaySetting;
        }

        /// <summary>
        /// 「周辺補正」ダイアログのViewModelを取得します。
        /// </summary>
        /// <returns>オプション設定ダイアログのViewModel</returns>
        protected override AdvancedScanOptionSettingViewModelBase GetOptionDialogViewModel()
        {
            // 設定値を直に渡すとオプションを「キャンセル」で閉じた時に設定値がおかしくなるため
            // 別のインスタンスを渡すこと
            return new EdgeFillSettingViewModel(
                _uiScanDisplayCapability,
                new UIScanDisplaySetting(_currentUIScanDisplaySetting),
                _defaultUIScanDisplaySetting);
        }
        // -----------------------------------------------------------------
        /// <summary>
        /// オプションダイアログが「OK」でクローズする時に"設定値"を引き継ぐ処理を行います。
        /// </summary>
        /// <param name="service">サービス</param>
        /// <param name="newSettings">新しい設定</param>
        public override void SettingFinished(IAdvancedScanOptionSettingDialogService service, UIScanDisplaySetting newSettings)
        {
            // The current setting reference is replaced by the dialog's object instead of having
            // values copied into it, so after OK this view model holds the instance the dialog
            // edited.
            _currentUIScanDisplaySetting = newSettings;
            // ShouldSet and OptionCommandEnabled both read the replaced object, so every property
            // is re-announced at once.
            this.RaiseAllPropertiesChanged();
            // A null service skips dismissal; the new setting is still taken over.
            if (service != null)
            {
                service.Dismiss();
            }
        }
        // -----------------------------------------------------------------
        /// <summary>
        /// オプションダイアログが「キャンセル」でクローズする時の処理を行います。
        /// </summary>
        /// <param name="service">サービス</param>
        public override void SettingCanceled(IAdvancedScanOptionSettingDialogService service)
        {
            // Nothing is written back on cancel: the dialog only edited a copy, so the current
            // setting is unchanged.
            if (service != null)
            {
                service.Dismiss();
            }
        }
        #endregion
    }
}
