/*
 * Shows the INF_REMOTESETUP_NOTINSTALLED title and message with a support-site button and a close
 * button. InitializeViews fills the texts and button titles from resource strings and colours a
 * border line view. SetBindings wires both buttons to RemoteSetupInstallViewModel commands and
 * ties the site button's visibility to the view model.
 */
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.ViewModel.PushFunctionSetting;
using Elravo.UI.Mac.Views.Base;

using Foundation;
using MvvmCross.Binding.BindingContext;
using ObjCRuntime;


namespace Elravo.UI.Mac.Views.PushFunctionSetting
{
    [Register("RemoteSetupInstallViewController")]
    public partial class RemoteSetupInstallViewController : ElravoViewControllerBase
    {
        #region Constructors

        // Called when created from unmanaged code
        public RemoteSetupInstallViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        // Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public RemoteSetupInstallViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        // Call to load from the XIB/NIB file
        public RemoteSetupInstallViewController() : base("RemoteSetupInstallView", NSBundle.MainBundle)
        {
            Initialize();
        }

        // Shared initialization code
        void Initialize()
        {
        }

        #endregion

        /// <summary>
        /// Views以下のコントロールを初期化する
        /// </summary>
        protected override void InitializeViews()
        {

            var displayNameService = MvvmCross.Mvx.IoCProvider.Resolve<Core.Services.IDisplayNameService>();

            TitleTextField.StringValue = Resources.PCL.OEM.Strings.Resources.INF_REMOTESETUP_NOTINSTALLED_TITLE;
            MessageTextField.StringValue = Resources.PCL.OEM.Strings.Resources.INF_REMOTESETUP_NOTINSTALLED_MESSAGE;

            OpenWebsiteButton.Title = Resources.PCL.OEM.Strings.Resources.APP_OPEN_SUPPORTSITE_FUNCTION;
            CancelButton.Title = Resources.PCL.OEM.Strings.Resources.APP_CLOSE_FUNCTION;

            // The view must be layer-backed before its Layer is given a background. The colour
            // comes from the BorderLine string resource, which ColorUtil converts into an NSColor.
            BorderLine.WantsLayer = true;
            BorderLine.Layer.BackgroundColor = Utils.ColorUtil.ConvertNSColorFromString(Resources.PCL.OEM.Controls.Colors.BorderLine).CGColor;
        
}

        /// <summary>
        /// このビューとビューモデルのバインドをセットする
        /// </summary>
        protected override void SetBindings()
        {
            var bind = this.CreateBindingSet<RemoteSetupInstallViewController, RemoteSetupInstallViewModel>();

            bind.Bind(this.OpenWebsiteButton).To(vm => vm.LinkButtonCommand);
            // Hidden is bound straight to IsLinkButton with no converter, so the button hides
            // whenever IsLinkButton is true.
            bind.Bind(this.OpenWebsiteButton).For(v => v.Hidden).To(vm => vm.IsLinkButton);


            // Only OpenWebsiteButton and CancelButton are bound; the other outlets, such as
            // NextButton and ImageView, get no binding or setup here.
            bind.Bind(this.CancelButton).To(vm => vm.CancelButtonCommand);

            bind.Apply();
        }

        public new RemoteSetupInstallView View => (RemoteSetupInstallView)base.View;

        public new RemoteSetupInstallViewModel ViewModel
        {
            get { return (RemoteSetupInstallViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }
        

        /// <summary>
        /// Marks this controller as a dialog, as OptionSettingDialogViewController does and the
        /// JPEG pane does not.
        /// </summary>
        protected override bool IsDialogViewController => true;

    }
}
