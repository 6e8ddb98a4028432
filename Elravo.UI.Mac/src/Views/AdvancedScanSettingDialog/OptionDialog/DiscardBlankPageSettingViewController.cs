/*
 * Holds the blank-page removal settings panel and two plain NSView subclasses. The panel view and
 * the accessory view only pass their native constructors to NSView. The controller sets the
 * localized level title, with a colon suffix, and the low and high captions. It then binds a
 * single level slider's limits and value to the view model through one MvvmCross binding set.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Mac.Views;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
    /// <summary>白紙除去設定View</summary>
    public partial class DiscardBlankPageSettingView : NSView
    {
        /// <summary>コンストラクタ</summary>
        [Export("initWithCoder:")]
        public DiscardBlankPageSettingView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>コンストラクタ</summary>
        public DiscardBlankPageSettingView(NativeHandle handle) : base(handle)
        {
            // Initialize is empty, so both constructors only pass the coder or handle on to
            // NSView.
            Initialize();
        }

        /// <summary>初期化<summary>
        void Initialize()
        {

        }
    }

    /// <summary>白紙除去設定ViewController</summary>
    public partial class DiscardBlankPageSettingViewController : ElravoViewControllerBase
    {
        #region コンストラクタ
        /// <summary>コンストラクタ</summary>
        [Export("initWithCoder:")]
        public DiscardBlankPageSettingViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>コンストラクタ</summary>
        public DiscardBlankPageSettingViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>コンストラクタ(xib起動用)</summary>
        public DiscardBlankPageSettingViewController() : base(nameof(DiscardBlankPageSettingView), NSBundle.MainBundle)
        {
            // Loads the xib named after DiscardBlankPageSettingView from the main bundle. The
            // other constructors serve native creation.
            Initialize();
        }

        /// <summary>初期化<summary>
        void Initialize()
        {

        }

        #endregion
        #region プロパティ
        /// <summary>画面項目を取得</summary>
        public new DiscardBlankPageSettingView View => (DiscardBlankPageSettingView)base.View;
        /// <summary>ViewModelを取得</summary>
        public new DiscardBlankPageSettingViewModel ViewModel
        {
            // A hard cast, as in the tone panel: a view model of another type throws
            // InvalidCastException, while null passes through.
            get => (DiscardBlankPageSettingViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }

        /// <summary>分割ダイアログを開くか否かを取得</summary>
        protected override bool IsDialogViewController => false;
        #endregion

        #region 画面系処理

        /// <summary>画面部品初期化</summary>
        protected override void InitializeViews()
        {
            // タイトルを設定
            LevelTitleLabel.StringValue = Resources.PCL.OEM.Strings.Resources.SCN_AUTO_DISCARD_BLANK_LEVEL + StringUtil.ColonAndSpace;

            // 上限下限の設定
            LowLabel.StringValue = Resources.PCL.OEM.Strings.Resources.APP_LOW_FUNCTION;
            // The low and high captions are set without the colon suffix that the title label
            // gets.
            HighLabel.StringValue = Resources.PCL.OEM.Strings.Resources.APP_HIGH_FUNCTION;
        }

        #endregion

        #region バインディング設定
        /// <summary>バインディング設定</summary>
        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<DiscardBlankPageSettingViewController, DiscardBlankPageSettingViewModel>();

            // スライダー
            set.Bind(LevelSlider)
                .For(v => v.MinValue)
                .To(vm => vm.AutoDiscardBlankLevelLowerLimit)
                .WithConversion(new IntToDoubleConverter());
            // The limits are passed through IntToDoubleConverter into the slider's double MinValue
            // and MaxValue. The value itself is bound to IntValue with no converter.
            set.Bind(LevelSlider)
                .For(v => v.MaxValue)
                .To(vm => vm.AutoDiscardBlankLevelUpperLimit)
                .WithConversion(new IntToDoubleConverter());
            set.Bind(LevelSlider)
                .For(v => v.IntValue)
                .To(vm => vm.AutoDiscardBlankLevel);
            // The three bindings take effect only once Apply runs, so it stays after the last
            // Bind.
            set.Apply();
        }

        #endregion
    }

    /// <summary>アクセサリビュー</summary>
    public partial class DropColorSelectAccessoryView : NSView
    {
        /// <summary>コンストラクタ</summary>
        [Export("initWithCoder:")]
        public DropColorSelectAccessoryView(NSCoder coder) : base(coder)
        {
            // Initialize is empty; this view only forwards its native constructors to NSView.
            Initialize();
        }

        /// <summary>コンストラクタ</summary>
        public DropColorSelectAccessoryView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>初期化<summary>
        void Initialize()
        {

        }
    }
}
