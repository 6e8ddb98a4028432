/*
 * Hosts one advanced-scan option editor inside a dialog with OK and Cancel buttons. A caller first
 * passes the option view model to SetOptionSettingViewModel. When the base class runs
 * InitializeViews, the runtime type of that view model decides which child view controller to
 * create. The child receives the view model, and its view is added to the dialog's stack view
 * under Auto Layout. SetBindings connects the two buttons to commands on the dialog's own view
 * model, which is separate from the option view model held in optionSettingVM.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Mac.Views;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    /// <summary>
    /// AdvancedScanオプション設定画面
    /// </summary>
    [Register("AdvancedScanOptionSettingDialogViewController")]
    public partial class AdvancedScanOptionSettingDialogViewController : ElravoViewControllerBase
    {    
        /// <summary>
        /// オプション設定ViewModel
        /// </summary>
        AdvancedScanOptionSettingViewModelBase optionSettingVM;

        /// <summary>
        /// オプション設定ViewController
        /// </summary>
        MvxViewController optionSettingVC;

        /// <summary>
        /// constructor
        /// </summary>
        public AdvancedScanOptionSettingDialogViewController(NativeHandle handle) : base(handle) { Initialize(); }

        /// <summary>
        /// constructor
        /// </summary>
        [Export("initWithCoder:")]
        public AdvancedScanOptionSettingDialogViewController(NSCoder coder) : base(coder) { Initialize(); }

        /// <summary>
        /// constructor
        /// </summary>
        public AdvancedScanOptionSettingDialogViewController()
            : base("AdvancedScanOptionSettingDialogView", NSBundle.MainBundle) { Initialize(); }

        /// <summary>
        /// Initialization処理
        /// </summary>
        void Initialize() { }

        /// <summary>
        /// Viewへのアクセサ
        /// </summary>
        public new AdvancedScanOptionSettingDialogView View
        {
            // The hard cast requires the nib's root view to be an
            // AdvancedScanOptionSettingDialogView; any other view class makes this getter throw
            // InvalidCastException.
            get { return (AdvancedScanOptionSettingDialogView)base.View; }
        }

        /// <summary>
        /// ViewModelへのアクセサ
        /// </summary>
        public new AdvancedScanOptionSettingDialogViewModel ViewModel
        {
            // The getter casts the base view model to the dialog type, and the setter passes the
            // value through unchanged, so both typed and untyped access see the same object.
            get { return (AdvancedScanOptionSettingDialogViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        // ダイアログのViewControllerである
        protected override bool IsDialogViewController => true;

        /// <summary>
        /// 初期化処理
        /// </summary>
        protected override void InitializeViews()
        {
            // Each branch pairs one option view model type with its own child controller, and the
            // first matching type test wins. When optionSettingVM is null or is none of these
            // types, no branch runs and optionSettingVC stays unset before it is used below.
            if (optionSettingVM is BleedThroughRemoveSettingViewModel)
            {
                // CreateViewController is given both the view model type and the controller type,
                // but the view model itself is assigned separately after the chain.
                optionSettingVC = ViewUtil.CreateViewController<BleedThroughRemoveSettingViewModel, BleedThroughRemoveSettingViewController>();
            }
            else if (optionSettingVM is DiscardBlankPageSettingViewModel)
            {
                optionSettingVC = ViewUtil.CreateViewController<DiscardBlankPageSettingViewModel, DiscardBlankPageSettingViewController>();
            }
            else if (optionSettingVM is EdgeEnhancementLevelSettingViewModel)
            {
                optionSettingVC = ViewUtil.CreateViewController<EdgeEnhancementLevelSettingViewModel, EdgeEnhancementLevelSettingViewController>();
            }
            else if (optionSettingVM is ThickTextLevelSettingViewModel)
            {
                optionSettingVC = ViewUtil.CreateViewController<ThickTextLevelSettingViewModel, ThickTextLevelSettingViewController>();
            }
            else if (optionSettingVM is ColorToneAdjustmentSettingViewModel)
            {
                optionSettingVC = ViewUtil.CreateViewController<ColorToneAdjustmentSettingViewModel, ColorToneAdjustmentSettingViewController>();
            }
            else if (optionSettingVM is ErrorDiffusionToneAdjustmentSettingViewModel)
            {
                optionSettingVC = ViewUtil.CreateViewController<ErrorDiffusionToneAdjustmentSettingViewModel, ErrorDiffusionToneAdjustmentSettingViewController>();
            }
            else if (optionSettingVM is DropColorSelectSettingViewModel)
            {
                optionSettingVC = ViewUtil.CreateViewController<DropColorSelectSettingViewModel, DropColorSelectSettingViewController>();
            }
            else if (optionSettingVM is EdgeFillSettingViewModel)
            {
                optionSettingVC = ViewUtil.CreateViewController<EdgeFillSettingViewModel, EdgeFillSettingViewController>();
            }
            else if (optionSettingVM is CardSlotPlasticCardSettingViewModel)
            {
                optionSettingVC = ViewUtil.CreateViewController<CardSlotPlasticCardSettingViewModel, CardSlotPlasticCardSettingViewController>();
            }
            else if (optionSettingVM is EdgeCutSettingViewModel)
            {
                optionSettingVC = ViewUtil.CreateViewController<EdgeCutSettingViewModel, EdgeCutSettingViewController>();
            }
            else if (optionSettingVM is MoireFilterLevelSettingViewModel)
            {
                // This is the last supported type; an option view model of any other type reaches
                // the assignment below with no controller created.
                optionSettingVC = ViewUtil.CreateViewController<MoireFilterLevelSettingViewModel, MoireFilterLevelSettingViewController>();
            }

            // ViewControllerのViewModelをセット
            optionSettingVC.ViewModel = optionSettingVM;
            // 内部にAutoLayoutが存在するので、AutoresizingMaskのままだと正しく表示できない。
            // よってTranslatesAutoresizingMaskIntoConstraintsをfalseにしてAutoLayoutで制約する。
            optionSettingVC.View.TranslatesAutoresizingMaskIntoConstraints = false;

            // View内のStackViewに中身のViewを追加
            StackView.AddView(optionSettingVC.View, NSStackViewGravity.Center);

            // ボタンタイトルの設定
            this.OKButton.Title = Resources.APP_OK_FUNCTION;
            // Both button titles are set in code from the localized resources, so any titles
            // stored in the nib are replaced when the views are initialized.
            this.CancelButton.Title = Resources.APP_CANCEL_FUNCTION;
        }

        /// <summary>
        /// データバインディング実施
        /// </summary>
        protected override void SetBindings()
        {
            // The binding set is typed on the dialog view model, not on optionSettingVM, so only
            // the dialog-level OK and Cancel commands are bound here.
            var set = this.CreateBindingSet<AdvancedScanOptionSettingDialogViewController, AdvancedScanOptionSettingDialogViewModel>();
            set.Bind(OKButton).To(vm => vm.OkCommand);
            set.Bind(CancelButton).To(vm => vm.CancelCommand);
            // Apply activates the bindings described above; the buttons stay unconnected to their
            // commands until it runs.
            set.Apply();
        }

        /// <summary>
        /// This must be called before InitializeViews runs, because that method reads
        /// optionSettingVM to choose and build the child controller.
        /// </summary>
        public void SetOptionSettingViewModel(AdvancedScanOptionSettingViewModelBase viewModel)
        {
            // Only the reference is stored; if this is called after InitializeViews, the child
            // controller built earlier is not replaced.
            optionSettingVM = viewModel;
        }
    }
}
