/*
 * Hosts the auto-deskew checkbox of the advanced scan settings as an embedded part, reporting
 * false for IsDialogViewController, and ties it to an AdfAutoDeskewViewModel. InitializeViews sets
 * the checkbox title and warning icon image and subscribes to the view model's PropertyChanged.
 * SetBindings links the checkbox state and enablement, plus the icon's visibility and tooltip, to
 * the view model. OnWindowClose removes the subscription again.
 */
using MvvmCross.Binding.BindingContext;

using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Strings;

using AppKit;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
    [Foundation.Register ("AdfAutoDeskewViewController")]
    public partial class AdfAutoDeskewViewController : ElravoViewControllerBase
    {
        public AdfAutoDeskewViewController(ObjCRuntime.NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Foundation.Export("initWithCoder:")]
        public AdfAutoDeskewViewController(Foundation.NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Loads the AdfAutoDeskewView nib from the main bundle; the other two constructors cover
        /// wrapping an existing native handle and unarchiving through initWithCoder:.
        /// </summary>
        public AdfAutoDeskewViewController() : base("AdfAutoDeskewView", Foundation.NSBundle.MainBundle)
        {
            Initialize();
        }

        void Initialize()
        {
        }

        /// <summary>
        /// Hides the base View with a typed cast, which throws InvalidCastException if the loaded
        /// root view is not an AdfAutoDeskewView.
        /// </summary>
        new public AdfAutoDeskewView View {
            get { return (AdfAutoDeskewView)base.View; }
        }

        new public AdfAutoDeskewViewModel ViewModel {
            get {
                return (AdfAutoDeskewViewModel)base.ViewModel;
            }
            set {
                base.ViewModel = value;
            }
        }

        /// <summary>
        /// Because <c>AdfAutoDeskewViewController</c> is inherits <c>ElravoViewControllerBase</c>,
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

            AdfAutoDeskewCheckBox.Title = Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_AUTO_DESKEW;
            ExclusionIcon.Image = AppKit.NSImage.ImageNamed("scan_status_info");
        }

        protected override void SetBindings()
        {
            var bindingSet = this.CreateBindingSet<AdfAutoDeskewViewController, AdfAutoDeskewViewModel>();

            //bind to  View <-> ViewModel
            bindingSet.Bind(AdfAutoDeskewCheckBox).For(v => v.State).To(vm => vm.ShouldSet);
            // With Hidden bound to IsValid, the icon is hidden while the setting is valid and
            // shows, with ErrorMessage as its tooltip, only when it is invalid.
            bindingSet.Bind(ExclusionIcon).For(v => v.Hidden).To(vm => vm.IsValid);
            bindingSet.Bind(ExclusionIcon).For(v => v.ToolTip).To(vm => vm.ErrorMessage);

            // bind to  View <- ViewModel
            bindingSet.Bind(AdfAutoDeskewCheckBox).For(v => v.Enabled).To(vm => vm.IsEnabled);

            bindingSet.Apply();
        }

        protected override void OnWindowClose()
        {
            base.OnWindowClose();
            // Detaching here releases the view model's reference to this controller and pairs with
            // the subscription made in InitializeViews.
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }
    }
}
