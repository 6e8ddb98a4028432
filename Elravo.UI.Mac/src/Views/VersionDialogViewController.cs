using Foundation;
using AppKit;
using ObjCRuntime;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Mac.Views.Converters;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
using MvvmCross.Platforms.Mac.Presenters.Attributes;

namespace Elravo.UI.Mac.Views
{
    [Register("VersionDialogViewController")]
    public class VersionDialogViewController : ElravoViewControllerBase
    {
        public VersionDialogViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public VersionDialogViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        public VersionDialogViewController() : base("VersionDialogView", NSBundle.MainBundle)
        {
            Initialize();
        }

        void Initialize()
        {
        }

        /// <summary>
        /// A hard cast, so it throws InvalidCastException if the nib's root view is not a
        /// VersionDialogView.
        /// </summary>
        new public VersionDialogView View
        {
            get { return (VersionDialogView)base.View; }
        }

        new public VersionInformationViewModel ViewModel
        {
            get { return (VersionInformationViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override bool IsDialogViewController => true;

        protected override void InitializeViews()
        {
            LogoImageView.Image = NSImage.ImageNamed("about_logo");
            IconImageView.Image = NSImage.ImageNamed("about_icon");
            OkButton.Title = Strings.APP_OK_FUNCTION;
            // Layer backing must be on before Layer is used, because a plain NSView has no layer
            // until then.
            LogoBackgroundView.WantsLayer = true;
            LogoBackgroundView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.Main).CGColor;
            BorderLine.WantsLayer = true;
            BorderLine.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.VersionBorderLine).CGColor;

            // IsOEM is read once here and not bound, so a later change to it does not show or hide
            // the logo again.
            if (ViewModel.IsOEM)
            {
                LogoImageView.Hidden = true;
            }
        }

        protected override void SetBindings()
        {
            var bindingSet = this.CreateBindingSet<VersionDialogViewController, VersionInformationViewModel>();

            // With no For clause, each label is bound through its default target property.
            bindingSet.Bind(CopyLabel).To(vm => vm.Copyright);
            bindingSet.Bind(VersionLabel).To(vm => vm.VersionInformation);

            // A click on OK runs CloseWindowCommand.
            bindingSet.Bind(OkButton)
                      .For("Activated")
                      .To(vm => vm.CloseWindowCommand);

            bindingSet.Apply();
        }

        #region Designer
        [Outlet]
        AppKit.NSView BorderLine { get; set; }

        [Outlet]
        AppKit.NSTextField CopyLabel { get; set; }

        [Outlet]
        AppKit.NSImageView IconImageView { get; set; }

        [Outlet]
        AppKit.NSView LogoBackgroundView { get; set; }

        [Outlet]
        AppKit.NSImageView LogoImageView { get; set; }

        [Outlet]
        AppKit.NSButton OkButton { get; set; }

        [Outlet]
        AppKit.NSTextField VersionLabel { get; set; }

        /// <summary>
        /// Disposes each connected outlet wrapper and sets the property to null; the null checks
        /// let a second call pass without error.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (BorderLine != null)
            {
                BorderLine.Dispose();
                BorderLine = null;
            }

            if (CopyLabel != null)
            {
                CopyLabel.Dispose();
                CopyLabel = null;
            }

            if (IconImageView != null)
            {
                IconImageView.Dispose();
                IconImageView = null;
            }

            if (LogoBackgroundView != null)
            {
                LogoBackgroundView.Dispose();
                LogoBackgroundView = null;
            }

            if (LogoImageView != null)
            {
                LogoImageView.Dispose();
                LogoImageView = null;
            }

            if (OkButton != null)
            {
                OkButton.Dispose();
                OkButton = null;
            }

            if (VersionLabel != null)
            {
                VersionLabel.Dispose();
                VersionLabel = null;
            }
        }
        #endregion
    }
}
