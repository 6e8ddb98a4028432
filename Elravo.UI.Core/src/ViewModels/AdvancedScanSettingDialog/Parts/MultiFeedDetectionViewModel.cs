/*
 * Backs the multi-feed detection option. When plastic-card scanning is on and the device supports
 * ADF plastic cards at either resolution, the view shows the fixed plastic-card value. The control
 * is disabled whenever plastic-card mode is on. GetUIScanDisplaySetting copies out the stored
 * ShouldMultiFeedDetection. The option dialog works on a copy of the current setting: on OK the
 * returned object is adopted, and on Cancel it is discarded. Update records this option's validity
 * and re-announces ShouldSet and IsEnabled.
 */
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    /// <summary>
    /// 重送検知のView Modelです。
    /// </summary>
    public class MultiFeedDetectionViewModel : PartsViewModelBase
    {
        #region パブリックプロパティ

        /// <summary>
        /// 重送検知を取得／設定します。
        /// </summary>
        public override bool ShouldSet
        {
            get
            {
                // Example: if plastic-card mode is on but neither CanADF600DPIPlasticCard nor
                // CanADFPlasticCard is set, the getter falls through to the stored value, even
                // though IsEnabled still reports the control as disabled.
                if (_currentUIScanDisplaySetting.ShouldPlasticCard == true)
                {
                    if (_uiScanDisplayCapability.CanADF600DPIPlasticCard || _uiScanDisplayCapability.CanADFPlasticCard)
                    {
                        return UIScanDisplaySetting.GetPlasticCardFixedSetting().MultiFeedDetection;
                    }
                }

                return _currentUIScanDisplaySetting.ShouldMultiFeedDetection;
            }
            set
            {
                // Compares against the stored field rather than the displayed one, so in forced
                // plastic-card mode a write changes only storage.
                if (_currentUIScanDisplaySetting.ShouldMultiFeedDetection != value)
                {
                    _currentUIScanDisplaySetting.ShouldMultiFeedDetection = value;
                    Notify();
                    RaisePropertyChanged(() => ShouldSet);
                }
            }
        }
        // -----------------------------------------------------------------
        /// <summary>
        /// 有効・無効を返します。
        /// </summary>
        public override bool IsEnabled
        {
            get
            {
                // Unlike the ShouldSet getter, this does not check device capability; plastic-card
                // mode alone disables the control.
                if (_currentUIScanDisplaySetting.ShouldPlasticCard == true)
                {
                    return false;
                }

                return true;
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
        public MultiFeedDetectionViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
            : base(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting)
        {
            // do nothing.
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 現在持っている値を設定値に設定して渡す。ここでは直接代入。
        /// </summary>
        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            // Copies the stored flag, not the forced plastic-card value that ShouldSet may show.
            uiScanDisplaySetting.ShouldMultiFeedDetection = _currentUIScanDisplaySetting.ShouldMultiFeedDetection;
            return uiScanDisplaySetting;
        }

        /// <summary>
        /// オプション設定ダイアログのViewModelを取得します。
        /// </summary>
        /// <returns>オプション設定ダイアログのViewModel</returns>
        protected override AdvancedScanOptionSettingViewModelBase GetOptionDialogViewModel()
        {
            // 設定値を直に渡すとオプションを「キャンセル」で閉じた時に設定値がおかしくなるため
            // 別のインスタンスを渡すこと
            return new ColorToneAdjustmentSettingViewModel(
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
            // The dialog's returned object becomes the current setting, and all properties are
            // re-announced because ShouldSet and IsEnabled read it.
            _currentUIScanDisplaySetting = newSettings;
            this.RaiseAllPropertiesChanged();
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
            // Cancel leaves the current setting unchanged because the dialog only edited a copy.
            if (service != null)
            {
                service.Dismiss();
            }
        }
        // -----------------------------------------------------------------
        /// <summary>
        /// 更新処理を行います。
        /// </summary>
        /// <param name="validity"></param>
        /// <param name="newSetting"></param>
        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            base.Update(validity, newSetting);

            // Item1 is this option's validity flag and Item2 its message.
            IsValid = validity.MultiFeedDetection.Item1;
            ErrorMessage = validity.MultiFeedDetection.Item2;

            // 重送検知：プラスチックカード設定有効の場合、重送検知を有効にできない
            RaisePropertyChanged(() => ShouldSet);
            // IsEnabled is computed rather than stored, so it needs its own notification alongside
            // ShouldSet.
            RaisePropertyChanged(() => IsEnabled);

            base.Update(validity, newSetting);
        }
        #endregion
    }
}
