/*
 * Binds the error-diffusion tone adjustment part to ErrorDiffusionToneAdjustmentViewModel.
 * InitializeViews gives the checkbox, option button and info icon their localized text and image.
 * SetBindings links the checkbox and the button's enabled flag to ShouldSet, the button to
 * OptionCommand, and the icon to IsValid and ErrorMessage. The view model's PropertyChanged is
 * subscribed in InitializeViews and released in OnWindowClose, so ViewModel must be set for both.
 */
using AppKit;
using Foundation;
using ObjCRuntime;
using System.ComponentModel;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    #region "Storyboard.Xib"
    // このファイルはStoryboardエディタで保存された時に自動上書きされます。
    // 保存時に上書きされたくない場合は次の行を削除してください。
    [Register ("ErrorDiffusionToneAdjustmentViewController")]
    #endregion "Storyboard.Xib"
    public partial class ErrorDiffusionToneAdjustmentViewController : ElravoViewControllerBase
    {
        #region "Constructor"

        /// <summary>
        /// Used when the Objective-C runtime hands over an existing native object for this
        /// registered class.
        /// </summary>
        public ErrorDiffusionToneAdjustmentViewController (NativeHandle handle) : base (handle)
        {
            Initialize ();
        }

        /// <summary>
        /// Used when the controller is decoded from a storyboard or nib archive.
        /// </summary>
        [Export ("initWithCoder:")]
        public ErrorDiffusionToneAdjustmentViewController (NSCoder coder) : base (coder)
        {
            Initialize ();
        }


        /// <summary>
        /// Creates the controller in code, loading the nib named ErrorDiffusionToneAdjustmentView
        /// from the main bundle.
        /// </summary>
        public ErrorDiffusionToneAdjustmentViewController() : base ("ErrorDiffusionToneAdjustmentView", NSBundle.MainBundle)
        {
            Initialize ();
        }

        void Initialize ()
        {
        }

        #endregion "Constructor"

        #region "script"

        /// <summary>
        /// 型指定済みビュー
        /// </summary>
        public new ErrorDiffusionToneAdjustmentView View
        {
            get
            {
                // An InvalidCastException results if the nib's root view is of another class.
                return (ErrorDiffusionToneAdjustmentView)base.View;
            }
        }

        /// <summary>
        /// 型指定済みビューモデル
        /// </summary>
        public new ErrorDiffusionToneAdjustmentViewModel ViewModel
        {
            get
            {
                // A null base view model passes through the cast as null, and any other type
                // throws InvalidCastException.
                return (ErrorDiffusionToneAdjustmentViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
            }
        }

        protected override bool IsDialogViewController
        {
            get => false;
        }

        /// <summary>
        /// Views初期化処理
        /// </summary>
        protected override void InitializeViews()
        {
            Checkbox.Title = Resources.SCN_ERRORDIFFUSION_TONE;
            OptionButton.Title = Resources.APP_SETTING_OPEN_DIALOG_FUNCTION;
            ExclusionIcon.Image = NSImage.ImageNamed("scan_status_info");
            // Dereferences ViewModel, so it must be assigned before InitializeViews runs; the
            // matching removal is in OnWindowClose.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        /// <summary>
        /// バインディング設定
        /// </summary>
        protected override void SetBindings()
        {
            // XCode内でViewとバインディング登録する際のデフォルトの方法
            var bindingSet = this.CreateBindingSet<ErrorDiffusionToneAdjustmentViewController, ErrorDiffusionToneAdjustmentViewModel>();

            // Bind Set
            bindingSet.Bind(Checkbox).For(v => v.State).To(vm => vm.ShouldSet);
            // Follows the same ShouldSet value as the checkbox, so the option button only responds
            // while the option is checked.
            bindingSet.Bind(OptionButton).For(v => v.Enabled).To(vm => vm.ShouldSet);
            bindingSet.Bind(OptionButton).To(vm => vm.OptionCommand);
            // Hidden takes IsValid directly: the icon stays hidden while the setting is valid and
            // appears, with ErrorMessage as its tooltip, when it is not.
            bindingSet.Bind(ExclusionIcon).For(v => v.Hidden).To(vm => vm.IsValid);
            bindingSet.Bind(ExclusionIcon).For(v => v.ToolTip).To(vm => vm.ErrorMessage);
            bindingSet.Apply();
        }
        protected override void OnWindowClose()
        {
            base.OnWindowClose();
            // Detaches the handler added in InitializeViews, so the view model keeps no delegate
            // that references this closed controller.
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            
        }
        #endregion "script"
    }
}
