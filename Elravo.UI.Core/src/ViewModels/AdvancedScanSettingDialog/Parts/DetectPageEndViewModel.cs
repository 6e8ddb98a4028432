/*
 * Backs the read-end detection option with one boolean kept in the current setting object that the
 * base class holds. While letter/legal mixing is on, the view shows the fixed mix value for the
 * device capability and the control is disabled. GetUIScanDisplaySetting still copies out the
 * stored DetectPageEnd. Update records this option's validity before the base update runs.
 */
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    /// <summary>
    /// 読込終端部のView Modelです。
    /// </summary>
    public class DetectPageEndViewModel : PartsViewModelBase
    {
        #region パブリックプロパティ


        /// <summary>
        /// 読込終端部の読取有無設定を取得／設定します。
        /// </summary>
        public override bool ShouldSet
        {
            get
            {
                // Example: if ShouldLetterLegalMix is true and DetectPageEnd is stored as false,
                // the view shows the fixed mix value; writes go to the stored field but stay
                // hidden until mixing is turned off.
                if (_currentUIScanDisplaySetting.ShouldLetterLegalMix)
                {
                    return UIScanDisplaySetting.GetLetterLegalMixFixedSetting(_uiScanDisplayCapability).DetectPageEnd;
                }
                return _currentUIScanDisplaySetting.DetectPageEnd;
            }
            set
            {
                // Compares against the stored field, not the displayed value, so during
                // letter/legal mixing a write can change storage while the shown value stays the
                // same.
                if (_currentUIScanDisplaySetting.DetectPageEnd != value)
                {
                    _currentUIScanDisplaySetting.DetectPageEnd = value;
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
                // Disabled exactly when the ShouldSet getter returns the fixed mix value, so the
                // user cannot edit a value that would not be shown.
                if (_currentUIScanDisplaySetting.ShouldLetterLegalMix)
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
        public DetectPageEndViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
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
            // Copies the stored flag rather than ShouldSet, so the fixed mix value is never
            // written into the caller's setting.
            uiScanDisplaySetting.DetectPageEnd = _currentUIScanDisplaySetting.DetectPageEnd;
            return uiScanDisplaySetting;
        }

        // -----------------------------------------------------------------
        /// <summary>
        /// 更新処理を行います。
        /// </summary>
        /// <param name="validity"></param>
        /// <param name="newSetting"></param>
        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            // Item1 is this option's validity flag and Item2 its message; both are set before
            // base.Update runs.
            IsValid = validity.DetectPageEnd.Item1;
            ErrorMessage = validity.DetectPageEnd.Item2;
            base.Update(validity, newSetting);
        }

        #endregion
    }
}
