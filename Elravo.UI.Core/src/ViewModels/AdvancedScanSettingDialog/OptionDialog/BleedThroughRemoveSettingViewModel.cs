using MvvmCross.Platform;

using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog
{
    /// <summary>
    ///   [説明] 裏写り除去強度設定のオプション対話処理を表します。
    /// </summary>
    public class BleedThroughRemoveSettingViewModel : AdvancedScanOptionSettingViewModelBase
    {
        #region Properties
        /// <summary>
        ///   [説明] ウィンドウタイトルを取得します。
        /// </summary>
        /// <value> [説明] ウィンドウタイトル。</value>
        public override string Title
        {
            // Resolved on every read of the title, so the container must hold this service while
            // the title is bound.
            get { return Mvx.Resolve<IDisplayStringService>().GetString("SCN_BLEED_THROUGH_REMOVAL_WINDOWTITLE"); }
        }

        /// <summary>
        ///   [説明] 裏写り除去強度の上限を取得します。
        /// </summary>
        /// <value> [説明] 裏写り除去強度の上限。</value>
        public int BackgroundRemovalLevelUpperLimit
        {
            // Range -50 to 50 in steps of 10, eleven positions, is for the view; the setter does
            // not clamp.
            get { return 50; }
        }

        /// <summary>
        ///   [説明] 裏写り除去強度の下限を取得します。
        /// </summary>
        /// <value> [説明] 裏写り除去強度の下限。</value>
        public int BackgroundRemovalLevelLowerLimit
        {
            get { return -50; }
        }

        /// <summary>
        ///   [説明] 裏写り除去強度を上下した際の変化量を取得します。
        /// </summary>
        /// <value> [説明] 裏写り除去強度を上下した際の変化量。</value>
        public int BackgroundRemovalLevelChange
        {
            get { return 10; }
        }

        /// <summary>
        ///   [説明] 裏写り除去強度を取得/設定します。
        /// </summary>
        /// <value> [説明] 裏写り除去強度。</value>
        public int BackgroundRemovalLevel
        {
            get { return CurrentUIScanDisplaySetting.BackgroundRemovalLevel; }
            set
            {
                // The dialog edits only BackgroundRemovalLevel; BleedThroughRemovalLevel is
                // brought in line when the result is taken.
                CurrentUIScanDisplaySetting.BackgroundRemovalLevel = value;
                RaisePropertyChanged(() => BackgroundRemovalLevel);
            }
        }
        #endregion

        #region Constructors/Destructors
        /// <summary>
        ///   [説明] コンストラクタ。
        /// </summary>
        /// <param name="uiScanDisplayCapability"> [説明] ユーザーインターフェース原稿出力設定性能。</param>
        /// <param name="currentUIScanDisplaySetting"> [説明] 現在の原稿出力設定。</param>
        /// <param name="defaultUIScanDisplaySetting"> [説明] デフォルトの原稿出力設定。</param>
        public BleedThroughRemoveSettingViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
        {
            CurrentUIScanDisplayCapability = uiScanDisplayCapability;
            CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
            DefaultUIScanDisplaySetting = defaultUIScanDisplaySetting;
        }
        #endregion

        #region Public methods
        /// <summary>
        ///   [説明] ユーザーインターフェース原稿出力設定を取得します。
        /// </summary>
        /// <returns> [説明] ユーザーインターフェース原稿出力設定。</returns>
        public override UIScanDisplaySetting GetUIScanDisplaySetting()
        {
            // Copies the edited level across, so BleedThroughRemovalLevel is current only after
            // this call, which OK makes and Cancel does not.
            CurrentUIScanDisplaySetting.BleedThroughRemovalLevel = CurrentUIScanDisplaySetting.BackgroundRemovalLevel;
            return CurrentUIScanDisplaySetting;
        }

        /// <summary>
        ///   [説明] 高度なスキャン設定のオプション設定画面で設定した情報を、デフォルト情報にリセットします。
        /// </summary>
        public override void Reset()
        {
            // Resets only the background level; the bleed-through copy follows at the next
            // GetUIScanDisplaySetting call.
            BackgroundRemovalLevel = DefaultUIScanDisplaySetting.BackgroundRemovalLevel;
        }
        #endregion
    }
}
