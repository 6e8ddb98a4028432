/*
 * Runs the wizard page that tells the user extra software is needed before the push function can
 * be set up. The title and button texts come from localized resources, while the message text
 * comes from an IDisplayNameService taken from the MvvmCross IoC container. SetBindings connects
 * the website, Next and Cancel buttons to view-model commands, and the website button's visibility
 * follows a view-model flag.
 */
using AppKit;
using Foundation;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using ObjCRuntime;
using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Mac.ViewModel.PushFunctionSetting;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.PushFunctionSetting
{
    using Elravo.UI.Resources.PCL.OEM.Strings;

    [Register("PushFunctionInstallViewController")]
    public partial class PushFunctionInstallViewController : ElravoViewControllerBase
    {
        public PushFunctionInstallViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public PushFunctionInstallViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Creating the controller from code loads the "PushFunctionInstallView" nib from the main
        /// bundle.
        /// </summary>
        public PushFunctionInstallViewController() :
            base("PushFunctionInstallView", NSBundle.MainBundle)
        {
            Initialize();
        }

        private void Initialize()
        {
        }

        protected override void InitializeViews()
        {
            // The service is resolved each time the views are initialized, and nothing keeps it
            // afterwards.
            var displayNameService = Mvx.IoCProvider.Resolve<IDisplayNameService>();
            TitleTextField.StringValue = Resources.WFL_WIZ_NEED_ADDITIONAL_SOFT_TITLE;
            // This message is built by the service, unlike the other texts, which are fixed
            // resource strings.
            MessageTextField.StringValue = displayNameService.GetAdditionalSoftwareMessage();
            OpenWebsiteButton.Title = Resources.APP_OPEN_SUPPORTSITE_FUNCTION;
            NextButton.Title = Resources.APP_NEXT_FUNCTION;
            CancelButton.Title = Resources.APP_CANCEL_FUNCTION;
        }

        protected override void SetBindings()
        {
            var bindingSet = this.CreateBindingSet<PushFunctionInstallViewController, PushFunctionInstallViewModel>();
            bindingSet.Bind(OpenWebsiteButton).To(vm => vm.LinkButtonCommand);
            // Hidden is bound straight to IsLinkButton with no converter, so the button is hidden
            // whenever IsLinkButton is true.
            bindingSet.Bind(OpenWebsiteButton).For(v => v.Hidden).To(vm => vm.IsLinkButton);
            bindingSet.Bind(NextButton).To(vm => vm.NextButtonCommand);
            bindingSet.Bind(CancelButton).To(vm => vm.CancelButtonCommand);
            // Apply activates every binding declared above it.
            bindingSet.Apply();
        }

        /// <summary>
        /// Typed shadow of the base View. The cast throws if the nib supplies a different view
        /// class.
        /// </summary>
        public new PushFunctionInstallView View => (PushFunctionInstallView)base.View;

        public new PushFunctionInstallViewModel ViewModel 
        { 
            get => (PushFunctionInstallViewModel)base.ViewModel;
            set => base.ViewModel = value;
        } 

		protected override bool IsDialogViewController => true;
	}
}
