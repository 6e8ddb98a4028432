using MvvmCross.Platform;

using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog
{
    /// <summary>
    ///   [説明] 文字太らせ強度設定のオプション対話処理を表します。
    /// </summary>
    public class ThickTextLevelSettingViewModel : AdvancedScanOptionSettingViewModelBase
    {
        #region Properties
        /// <summary>
        ///   [説明] ウィンドウタイトルを取得します。
        /// </summary>
        /// <value> [説明] ウィンドウタイトル。</value>
        public override string Title
        {
            // Resolved on each read, so the container must hold this service whenever the title is
            // bound.
            get { return Mvx.Resolve<IDisplayStringService>().GetString("SCN_TEXT_ENHANCEMENT_LEVEL_WINDOWTITLE"); }
        }

        /// <summary>
        ///   [説明] 文字太らせ強度の上限を取得します。
        /// </summary>
        /// <value> [説明] 文字太らせ強度の上限。</value>
        public int ThickTextLevelUpperLimit
        {
            // Range 1 to 5 in steps of 1 is for the view; the setter does not enforce it.
            get { return 5; }
        }

        /// <summary>
        ///   [説明] 文字太らせ強度の下限を取得します。
        /// </summary>
        /// <value> [説明] 文字太らせ強度の下限。</value>
        public int ThickTextLevelLowerLimit
        {
            get { return 1; }
        }

        /// <summary>
        ///   [説明] 文字太らせ強度を上下した際の変化量を取得します。
        /// </summary>
        /// <value> [説明] 文字太らせ強度を上下した際の変化量。</value>
        public int ThickTextLevelChange
        {
            get { return 1; }
        }

        /// <summary>
        ///   [説明] 文字太らせ強度を取得/設定します。
        /// </summary>
        /// <value> [説明] 文字太らせ強度。</value>
        public int ThickTextLevel
        {
            // The level lives in the nested text enhancement object, so that object must be
            // non-null for both get and set.
            get { return CurrentUIScanDisplaySetting.UITextEnhancement.ThickTextLevel; }
            set
            {
                // An unchanged value skips both the write and the notification.
                if (CurrentUIScanDisplaySetting.UITextEnhancement.ThickTextLevel != value)
                {
                    CurrentUIScanDisplaySetting.UITextEnhancement.ThickTextLevel = value;
                    RaisePropertyChanged(() => ThickTextLevel);
                }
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
        public ThickTextLevelSettingViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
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
            // Edits are already in the setting object, so it is returned without further work.
            return CurrentUIScanDisplaySetting;
        }

        /// <summary>
        ///   [説明] 高度なスキャン設定のオプション設定画面で設定した情報を、デフォルト情報にリセットします。
        /// </summary>
        public override void Reset()
        {
            // Goes through the setter, so the view is notified only if the default differs from
            // the current level.
            ThickTextLevel = DefaultUIScanDisplaySetting.ThickTextLevel;
        }
        #endregion
    }
}
