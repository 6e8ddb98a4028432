/*
 * Drives the auto-discard-blank part of the advanced scan settings: a checkbox, a settings button
 * bound to the view model's OptionCommand, and a warning icon. InitializeViews sets localized
 * titles and the icon image and subscribes to PropertyChanged. SetBindings ties the controls to
 * AutoDiscardBlankViewModel, and OnWindowClose unsubscribes. The settings button is enabled only
 * while ShouldSet is true.
 */
using MvvmCross.Binding.BindingContext;

using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Strings;

using AppKit;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
    [Foundation.Register ("AutoDiscardBlankViewController")]
    public partial class AutoDiscardBlankViewController : ElravoViewControllerBase
    {
        public AutoDiscardBlankViewController(ObjCRuntime.NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Foundation.Export("initWithCoder:")]
        public AutoDiscardBlankViewController(Foundation.NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Loads the AutoDiscardBlankView nib from the main bundle; the handle and coder
        /// constructors cover native creation and unarchiving.
        /// </summary>
        public AutoDiscardBlankViewController() : base("AutoDiscardBlankView", Foundation.NSBundle.MainBundle)
        {
            Initialize();
        }

        void Initialize()
        {
        }

        new public AutoDiscardBlankView View {
            get { return (AutoDiscardBlankView)base.View; }
        }

        /// <summary>
        /// Typed access to the base ViewModel; the getter's cast throws if a view model of another
        /// type was assigned.
        /// </summary>
        new public AutoDiscardBlankViewModel ViewModel {
            get {
                return (AutoDiscardBlankViewModel)base.ViewModel;
            }
            set {
                base.ViewModel = value;
            }
        }

        /// <summary>
        /// Because <c>AutoDiscardBlankViewController</c> is inherits <c>ElravoViewControllerBase</c>,
        /// the <c>These Must Implement</c> in the <c>ElravoViewControllerBase</c> class must be implemented.
        /// </summary>
        protected override bool IsDialogViewController
        {
            get
            {
                return false;
            }
        }

        protected override void InitializeViews()
        {
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            AutoDiscardBlankCheckBox.Title = Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_AUTO_DISCARD_BLANK;
            AutoDiscardBlankSettingButton.Title = Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_AUTO_DISCARD_BLANK_LEVEL_FUNCTION;
            ExclusionIcon.Image = AppKit.NSImage.ImageNamed("scan_status_info");
        }

        protected override void SetBindings()
        {
            var bindingSet = this.CreateBindingSet<AutoDiscardBlankViewController, AutoDiscardBlankViewModel>();

            //bind to  View <-> ViewModel
            bindingSet.Bind(AutoDiscardBlankCheckBox).For(v => v.State).To(vm => vm.ShouldSet);
            // The settings button follows the checkbox: when ShouldSet is false the button is
            // disabled.
            bindingSet.Bind(AutoDiscardBlankSettingButton).For(v => v.Enabled).To(vm => vm.ShouldSet);
            // With no For, OptionCommand binds through the button's default binding target.
            bindingSet.Bind(AutoDiscardBlankSettingButton).To(vm => vm.OptionCommand);
            // With Hidden bound to IsValid, the icon shows only for an invalid setting, and
            // ErrorMessage becomes its tooltip.
            bindingSet.Bind(ExclusionIcon).For(v => v.Hidden).To(vm => vm.IsValid);
            bindingSet.Bind(ExclusionIcon).For(v => v.ToolTip).To(vm => vm.ErrorMessage);

            bindingSet.Apply();
        }

        protected override void OnWindowClose()
        {
            base.OnWindowClose();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Sets the same Enabled value the ShouldSet binding supplies; the match is on the
            // property name as a string, so renaming ShouldSet in the view model stops this branch
            // from running.
            if(e.PropertyName == "ShouldSet")
            {
                // Enable or disable UI control.
                AutoDiscardBlankSettingButton.Enabled = ViewModel.ShouldSet;
            }
        }
    }
}
