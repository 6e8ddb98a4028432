/*
 * Shows the product information part: a title label and a button, both with text from string
 * resources. The button's Activated event is bound to OpenGuidanceCommand. The binding set is
 * typed to GuidanceViewModel, so the controller's view model must be of that type when SetBindings
 * runs.
 */
using AppKit;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.Parts
{
    /// <summary>
    /// View class with the native-handle and nib-decoding constructors; Initialize has nothing to
    /// do.
    /// </summary>
    [Foundation.Register("ProductInformationView")]
    public class ProductInformationView : ElravoViewBase
    {
        public ProductInformationView(ObjCRuntime.NativeHandle handle) : base(handle)
        {
            this.Initialize();
        }

        [Foundation.Export("initWithCoder:")]
        public ProductInformationView(Foundation.NSCoder coder) : base(coder)
        {
            this.Initialize();
        }

        void Initialize()
        {
        }
    }

    [Foundation.Register("ProductInformationViewController")]
    public class ProductInformationViewController : ElravoViewControllerBase
    {
        protected override void InitializeViews()
        {
            // The title gets the shared colon-and-space suffix, as the other parts' labels do.
            this.TitleLabel.StringValue = Resources.PCL.OEM.Strings.Resources.INF_NEW_FEATURES + StringUtil.ColonAndSpace;
            this.GuiadnceButton.Title = Resources.PCL.OEM.Strings.Resources.INF_OPEN_GUIDANCE_FUNCTION;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<ProductInformationViewController, GuidanceViewModel>();
            // Binds by event name, so a click runs OpenGuidanceCommand through MvvmCross's
            // Activated target binding.
            set.Bind(this.GuiadnceButton).For("Activated").To(vm => vm.OpenGuidanceCommand);
            set.Apply();
        }

        public ProductInformationViewController(ObjCRuntime.NativeHandle handle) : base(handle)
        {
            this.Initialize();
        }

        [Foundation.Export("initWithCoder:")]
        public ProductInformationViewController(Foundation.NSCoder coder) : base(coder)
        {
            this.Initialize();
        }

        /// <summary>
        /// Loads the ProductInformationView nib from the main bundle.
        /// </summary>
        public ProductInformationViewController()
            : base("ProductInformationView", Foundation.NSBundle.MainBundle)
        {
            this.Initialize();
        }

        new public ProductInformationView View => (ProductInformationView)base.View;

        protected override bool IsDialogViewController => false;

        void Initialize()
        {
        }

        [Foundation.Outlet]
        private NSButton GuiadnceButton { get; set; }

        [Foundation.Outlet]
        private NSTextField TitleLabel { get; set; }

        /// <summary>
        /// Disposes each outlet only if it is set, then clears it.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (TitleLabel != null)
            {
                TitleLabel.Dispose();
                TitleLabel = null;
            }

            if (GuiadnceButton != null)
            {
                GuiadnceButton.Dispose();
                GuiadnceButton = null;
            }
        }
    }
}
