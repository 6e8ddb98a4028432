using MvvmCross.Platform;

using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog
{
    /// <summary>
    ///   [説明] 文字補正強度設定のオプション対話処理を表します。
    /// </summary>
    public class EdgeEnhancementLevelSettingViewModel : AdvancedScanOptionSettingViewModelBase
    {
        #region Fields
        /// <summary>
        ///   [説明] ローカライズされた表示文字列を管理するサービスを表すフィールドです。
        /// </summary>
        private IDisplayStringService _displayStringService;
        #endregion

        #region Properties
        /// <summary>
        ///   [説明] ウィンドウタイトルを取得します。
        /// </summary>
        /// <value> [説明] ウィンドウタイトル。</value>
        public override string Title
        {
            get { return _displayStringService.GetString("SCN_EDGE_ENHANCEMENT_LEVEL_WINDOWTITLE"); }
        }

        /// <summary>
        ///   [説明] 文字補正強度の上限を取得します。
        /// </summary>
        /// <value> [説明] 文字補正強度の上限。</value>
        public int EdgeEnhancementLevelUpperLimit
        {
            // The setter below does not clamp, so only the view's control bounds what the user can
            // pick here: 1 to 5 in steps of 1.
            get { return 5; }
        }

        /// <summary>
        ///   [説明] 文字補正強度の下限を取得します。
        /// </summary>
        /// <value> [説明] 文字補正強度の下限。</value>
        public int EdgeEnhancementLevelLowerLimit
        {
            get { return 1; }
        }

        /// <summary>
        ///   [説明] 文字補正強度を上下した際の変化量を取得します。
        /// </summary>
        /// <value> [説明] 文字補正強度を上下した際の変化量。</value>
        public int EdgeEnhancementLevelChange
        {
            get { return 1; }
        }

        /// <summary>
        ///   [説明] 文字補正強度を取得/設定します。
        /// </summary>
        /// <value> [説明] 文字補正強度。</value>
        public int EdgeEnhancementLevel
        {
            get { return CurrentUIScanDisplaySetting.EdgeEnhancementLevel; }
            set
            {
                // Writes straight into the setting object passed to the constructor, and raises
                // the change even when the value is the same.
                CurrentUIScanDisplaySetting.EdgeEnhancementLevel = value;
                RaisePropertyChanged(() => EdgeEnhancementLevel);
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
        public EdgeEnhancementLevelSettingViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
        {
            // Resolved in the constructor, so the container must have this service registered
            // before the dialog is built.
            _displayStringService = Mvx.Resolve<IDisplayStringService>();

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
            // Returns the same instance that was edited, so the caller's object already holds
            // every change made here.
            return CurrentUIScanDisplaySetting;
        }

        /// <summary>
        ///   [説明] 高度なスキャン設定のオプション設定画面で設定した情報を、デフォルト情報にリセットします。
        /// </summary>
        public override void Reset()
        {
            // Goes through the property setter so bound views are notified of the default.
            EdgeEnhancementLevel = DefaultUIScanDisplaySetting.EdgeEnhancementLevel;
        }
        #endregion
    }
}
