using System;
using Foundation;
using AppKit;
using Elravo.UI.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.Strings;
using Elravo.UI.Resources.PCL.Controls;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// バージョン情報のView Controller
    /// </summary>
    [Register("VersionDialogViewController")]
    public class VersionDialogViewController : ElravoViewControllerBase
    {
        #region Constructors

        // Called when created from unmanaged code
        public VersionDialogViewController(IntPtr handle) : base(handle)
        {
            this.Initialize();
        }

        // Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public VersionDialogViewController(NSCoder coder) : base(coder)
        {
            this.Initialize();
        }

        // Call to load from the XIB/NIB file
        public VersionDialogViewController() : base("VersionDialogView", NSBundle.MainBundle)
        {
            this.Initialize();
        }

        // Shared initialization code
        void Initialize()
        {
        }

        #endregion

        //strongly typed view accessor
        public new VersionDialogView View
        {
			get { return (VersionDialogView)base.View; }
        }

        // Typed view model accessor
        public new VersionInformationViewModel ViewModel
        {
            // The cast throws InvalidCastException if the assigned view model is not a
            // VersionInformationViewModel.
            get { return (VersionInformationViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

		/// <summary>
		/// ダイアログViewControllerであるか
		/// </summary>
		protected override bool IsDialogViewController { get { return true; } }

		/// <summary>
		/// View初期化処理
		/// </summary>
		protected override void InitializeViews()
        {
            // Images are looked up by name; a name with no match yields null and leaves the image
            // view empty.
            this.LogoImageView.Image = NSImage.ImageNamed("about_logo");
			this.IconImageView.Image = NSImage.ImageNamed("about_icon");
			this.OkButton.Title = Resources.APP_OK_FUNCTION;

            // Layer backing is turned on before Layer is used, since the layer exists only once
            // WantsLayer is true; both colors are strings from Colors converted by ColorUtil.
            this.LogoBackgroundView.WantsLayer = true;
            this.LogoBackgroundView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.Main).CGColor;
            this.BorderLine.WantsLayer = true;
            this.BorderLine.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;

            // When IsOEM is true, only the logo image is hidden; its colored background and the
            // icon stay visible.
            if (this.ViewModel.IsOEM)
            {
                this.LogoImageView.Hidden = true;
            }
        }

		/// <summary>
		/// Binding設定処理
		/// </summary>
		protected override void SetBindings()
        {
			var bindingSet = this.CreateBindingSet<VersionDialogViewController, VersionInformationViewModel>();
			// The labels are bound without For, so each uses the default binding target for its
			// control type.
			bindingSet.Bind(this.CopyLabel).To(vm => vm.Copyright);
			bindingSet.Bind(this.VersionLabel).To(vm => vm.VersionInformation);
			// Clicking OK fires Activated, which runs CloseWindowCommand on the view model.
			bindingSet.Bind(this.OkButton).For("Activated").To(vm => vm.CloseWindowCommand);
			// None of the bindings above take effect until Apply runs.
			bindingSet.Apply();
        }

        [Outlet]
        private NSView BorderLine { get; set; }

        [Outlet]
        private NSTextField CopyLabel { get; set; }

        [Outlet]
        private NSImageView IconImageView { get; set; }

        [Outlet]
        private NSView LogoBackgroundView { get; set; }

        [Outlet]
        private NSImageView LogoImageView { get; set; }

        [Outlet]
        private NSButton OkButton { get; set; }

        [Outlet]
        private NSTextField VersionLabel { get; set; }

        /// <summary>
        /// Disposes each outlet that is set and clears it to null, so a repeated call does nothing.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (this.BorderLine != null)
            {
                this.BorderLine.Dispose();
                this.BorderLine = null;
            }

            if (this.CopyLabel != null)
            {
                this.CopyLabel.Dispose();
                this.CopyLabel = null;
            }

            if (this.IconImageView != null)
            {
                this.IconImageView.Dispose();
                this.IconImageView = null;
            }

            if (this.LogoBackgroundView != null)
            {
                this.LogoBackgroundView.Dispose();
                this.LogoBackgroundView = null;
            }

            if (this.LogoImageView != null)
            {
                this.LogoImageView.Dispose();
                this.LogoImageView = null;
            }

            if (this.OkButton != null)
            {
                this.OkButton.Dispose();
                this.OkButton = null;
            }

            if (this.VersionLabel != null)
            {
                this.VersionLabel.Dispose();
                this.VersionLabel = null;
            }
        }
    }
}
