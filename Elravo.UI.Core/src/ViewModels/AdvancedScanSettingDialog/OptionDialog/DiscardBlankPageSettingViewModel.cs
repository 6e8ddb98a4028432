/*
 * Backs the blank-page detection sensitivity dialog, whose only value, AutoDiscardBlankLevel, is
 * read from and written straight into the shared CurrentUIScanDisplaySetting. The limits 0 to 10
 * and the step of 1 are exposed for the view to bind. Reset copies the default level back through
 * the setter, and GetUIScanDisplaySetting returns the setting object that the setter changed.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog
{
    /// <summary>
    /// 空白ページ判定感度設定表示用ViewModel
    /// </summary>
    public class DiscardBlankPageSettingViewModel : AdvancedScanOptionSettingViewModelBase
    {
        private IDisplayStringService displayStringService;

        /// <summary>
        /// Relies on the display string service resolved in the constructor.
        /// </summary>
        public override string Title => this.displayStringService.GetString("WFL_SEPARATOR_BLANK_PAGE_DETECTION_RANGE");

        public override double Width => 534;

        /// <summary>
        /// 空白ページ判定感度範囲上限
        /// </summary>
        public int AutoDiscardBlankLevelUpperLimit => 10;

        /// <summary>
        /// 空白ページ判定感度範囲下限
        /// </summary>
        public int AutoDiscardBlankLevelLowerLimit => 0;

        /// <summary>
        /// 空白ページ判定感度変化量
        /// </summary>
        public int AutoDiscardBlankLevelChange => 1;

        /// <summary>
        /// 空白ページ判定感度
        /// </summary>
        public int AutoDiscardBlankLevel
        {
            // Reads the live value from the shared setting rather than a local copy.
            get => this.CurrentUIScanDisplaySetting.AutoDiscardBlankLevel;
            set
            {
                this.CurrentUIScanDisplaySetting.AutoDiscardBlankLevel = value;
                // Raised on every assignment, whether or not the value changed.
                this.RaisePropertyChanged(() => this.AutoDiscardBlankLevel);
            }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="uiScanDisplayCapability">UI表示用ScanCapability</param>
        /// <param name="currentUIScanDisplaySetting">UI表示用現在設定</param>
        /// <param name="defaultUIScanDisplaySetting">UI表示用初期設定</param>
        public DiscardBlankPageSettingViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
        {
            // The base-class properties are filled here from the caller's objects, so later edits
            // land in the caller's setting.
            this.CurrentUIScanDisplayCapability = uiScanDisplayCapability;
            this.CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
            this.DefaultUIScanDisplaySetting = defaultUIScanDisplaySetting;

            this.displayStringService = MvvmCross.Platform.Mvx.Resolve<IDisplayStringService>();
        }

        /// <summary>
        /// 設定値を取得する
        /// </summary>
        /// <returns>当ビューモデルでカスタマイズされた設定値</returns>
        public override UIScanDisplaySetting GetUIScanDisplaySetting()
        {
            // Returns the same instance the setter wrote into.
            return this.CurrentUIScanDisplaySetting;
        }

        /// <summary>
        /// 設定値を初期化する
        /// </summary>
        public override void Reset()
        {
            // Goes through the property setter so the view is notified of the restored level.
            this.AutoDiscardBlankLevel = this.DefaultUIScanDisplaySetting.AutoDiscardBlankLevel;
        }
    }
}
