using MvvmCross.Core.ViewModels;

using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog
{
    /// <summary>
    ///   [説明] 高度なスキャン設定のオプション設定画面の各機能要素ViewModelのベースクラスを表します。
    /// </summary>
    public abstract class AdvancedScanOptionSettingViewModelBase : MvxViewModel
    {
        #region Properties
        /// <summary>
        ///   [説明] ユーザーインターフェース原稿出力設定性能を取得/設定します。
        /// </summary>
        /// <value> [説明] ユーザーインターフェース原稿出力設定性能。</value>
        public UIScanDisplayCapability CurrentUIScanDisplayCapability { get; protected set; }

        /// <summary>
        ///   [説明] 現在の原稿出力設定を取得/設定します。
        /// </summary>
        /// <value> [説明] 現在の原稿出力設定。</value>
        public UIScanDisplaySetting CurrentUIScanDisplaySetting { get; protected set; }

        /// <summary>
        ///   [説明] デフォルトの原稿出力設定を取得/設定します。
        /// </summary>
        /// <value> [説明] デフォルトの原稿出力設定。</value>
        public UIScanDisplaySetting DefaultUIScanDisplaySetting { get; protected set; }

        /// <summary>
        ///   [説明] ウィンドウタイトルを取得します。
        /// </summary>
        /// <value> [説明] ウィンドウタイトル。</value>
        public virtual string Title { get; }

        /// <summary>
        ///   [説明] ウィンドウの幅を取得します。
        /// </summary>
        /// <value> [説明] ウィンドウの幅。</value>
        public virtual double Width { get { return 450; } }
        #endregion

        #region Public methods
        /// <summary>
        ///   [説明] ユーザーインターフェース原稿出力設定を取得します。
        /// </summary>
        /// <returns> [説明] ユーザーインターフェース原稿出力設定。</returns>
        public abstract UIScanDisplaySetting GetUIScanDisplaySetting();

        /// <summary>
        ///   [説明] 高度なスキャン設定のオプション設定画面で設定した情報を、デフォルト情報にリセットします。
        /// </summary>
        public abstract void Reset();
        #endregion
    }
}
