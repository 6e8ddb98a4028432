/*
 * Sets up the screen shown before a scan. It applies the preview background and border colour and
 * swaps two placeholder views for the scan settings and navigation stack child views. It also
 * fills in the guide image and the paper-setting message. The screen has no bindings of its own,
 * because its data comes from the child view models it embeds.
 */
using System;
using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Utils;
using Elravo.UI.Resources.PCL.Controls;
using Elravo.UI.Resources.PCL.Strings;

namespace Elravo.UI.Mac.Views
{
	public partial class ScanBeforeViewController : ElravoViewControllerBase
	{
		#region Constructors

		// Called when created from unmanaged code
		public ScanBeforeViewController(IntPtr handle) : base(handle)
		{
			Initialize();
		}
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
        public ScanBeforeViewController(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		// Call to load from the XIB/NIB file
		public ScanBeforeViewController() : base("ScanBeforeView", NSBundle.MainBundle)
		{
			Initialize();
		}

		// Shared initialization code
        private void Initialize()
		{
        }

		#endregion

		public new ScanBeforeView View
		{
			get
			{
				return (ScanBeforeView)base.View;
			}
		}

        public new ScanBeforeViewModel ViewModel
		{
			get
			{
                return (ScanBeforeViewModel)base.ViewModel;
			}
			set
			{
				base.ViewModel = value;
			}
		}

		/// <summary>
		/// Returning false tells the base class this is a regular screen, not dialog content.
		/// </summary>
		protected override bool IsDialogViewController { get { return false; } }


		protected override void InitializeViews()
		{
            View.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.PreviewBackground);

            // BorderLineView must be layer-backed before its Layer background is set on the next
            // line.
            BorderLineView.WantsLayer = true;
            BorderLineView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;
            // Each placeholder outlet is replaced by a view for the matching child view model
            // taken from ScanBeforeViewModel. Both child view models need to be set before this
            // runs.
            this.ReplacePlaceHolderView<ScanSettingViewModel>(this.PHScanSettingView, this.ViewModel.ScanSettingViewModel);
            this.ReplacePlaceHolderView<NavigationStackViewModel>(this.PHNavigationStackView, this.ViewModel.NavigationStackViewModel);

            // The guide image is looked up by name in the app bundle, and the message text is a
            // fixed resource string, not a binding.
            this.ScanGuideImgeView.Image = NSImage.ImageNamed("guidance_scan_image");
            this.ScanGuidePaperSetMessageLabel.StringValue = Resources.SCN_SCAN_GUIDE_PAPER_SET_MESSAGE;
		}


		/// <summary>
		/// Left empty because this screen itself shows no view model properties.
		/// </summary>
		protected override void SetBindings()
		{
        }
	}
}
