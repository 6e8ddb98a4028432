/*
 * Drives the bleed-through removal level editor that the option dialog embeds. InitializeViews
 * fills the title and the low and high captions from localized strings. SetBindings ties the
 * slider's range and position to the view model's lower limit, upper limit and level.
 * IsDialogViewController is false because this controller sits inside the dialog host rather than
 * acting as a dialog itself.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Converters;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.OEM.Strings;
using Elravo.UI.Mac.Views.Base;
using Converters = Elravo.UI.Mac.Views.Converters;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    [Register("BleedThroughRemoveSettingViewController")]
    public partial class BleedThroughRemoveSettingViewController : ElravoViewControllerBase
    {
        public BleedThroughRemoveSettingViewController(NativeHandle handle) : base(handle) { Initialize(); }

        [Export("initWithCoder:")]
        public BleedThroughRemoveSettingViewController(NSCoder coder) : base(coder) { Initialize(); }

        /// <summary>
        /// constructor
        /// </summary>
        public BleedThroughRemoveSettingViewController() : base("BleedThroughRemoveSettingView", NSBundle.MainBundle) { Initialize(); }

        /// <summary>
        /// Initialization処理
        /// </summary>
        void Initialize() { }

        /// <summary>
        /// Viewへのアクセサ
        /// </summary>
        public new BleedThroughRemoveSettingView View
        {
            // The cast requires the nib's root view to be a BleedThroughRemoveSettingView; any
            // other class makes this getter throw.
            get { return (BleedThroughRemoveSettingView)base.View; }
        }

        /// <summary>
        /// ViewModelへのアクセサ
        /// </summary>
        public new BleedThroughRemoveSettingViewModel ViewModel
        {
            get { return (BleedThroughRemoveSettingViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        // ダイアログのViewControllerではない
        protected override bool IsDialogViewController => false;

        /// <summary>
        /// 初期化処理
        /// </summary>
        protected override void InitializeViews()
        {
            // StringUtil.ColonAndSpace is appended, so the title reads as a label followed by a
            // colon and a space.
            this.LevelTitleTextField.StringValue = Resources.SCN_BACK_GROUND_REMOVAL_LEVEL + StringUtil.ColonAndSpace;
            this.LowTextField.StringValue = Resources.APP_LOW_FUNCTION;
            this.HighTextField.StringValue = Resources.APP_HIGH_FUNCTION;
        }

        /// <summary>
        /// データバインディング実施
        /// </summary>
        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<BleedThroughRemoveSettingViewController, BleedThroughRemoveSettingViewModel>();
            // NSSlider's MinValue and MaxValue are doubles, so the view model's limits go through
            // IntToDoubleConverter; the null is the converter parameter.
            set.Bind(LevelSlider).For(v => v.MinValue).To(vm => vm.BackgroundRemovalLevelLowerLimit).WithConversion(new Converters::IntToDoubleConverter(), null);
            set.Bind(LevelSlider).For(v => v.MaxValue).To(vm => vm.BackgroundRemovalLevelUpperLimit).WithConversion(new Converters::IntToDoubleConverter(), null);
            // IntValue already matches the view model's level, so no converter is needed; the two
            // limit bindings above set the range the slider allows.
            set.Bind(LevelSlider).For(v => v.IntValue).To(vm => vm.BackgroundRemovalLevel);
            set.Apply();
        }
    }
}
