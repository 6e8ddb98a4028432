/*
 * Builds the ScanAfter screen. ScanAfterViewController colors the BorderView layer and swaps three
 * placeholder outlets for the views of the navigation stack, scan result and scan action child
 * view models held by ScanAfterViewModel. The controller declares no bindings of its own, so all
 * interaction sits in those child views. ScanAfterView is the root view class the nib loads, and
 * ReleaseDesignerOutlets disposes the four outlets.
 */
using Foundation;
using AppKit;
using CoreGraphics;
using ObjCRuntime;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using MvvmCross.Platforms.Mac.Presenters.Attributes;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// The registered name must match the nib's custom class for the view to be created as this
    /// type.
    /// </summary>
    [Register("ScanAfterView")]
    public class ScanAfterView : ElravoViewBase
    {
        public ScanAfterView (NativeHandle handle) : base (handle)
        {
            this.Initialize();
        }

        [Export("initWithCoder:")]
        public ScanAfterView (NSCoder coder) : base (coder)
        {
            this.Initialize();
        }

        private void Initialize()
        {

        } 
    }

    [MvxContentPresentation]
    [Register("ScanAfterViewController")]
    public class ScanAfterViewController : ElravoViewControllerBase
    {
        #region Constructor
        public ScanAfterViewController(NativeHandle handle) : base(handle)
        {
            this.Initialize();
        }

        [Export("initWithCoder:")]
        public ScanAfterViewController(NSCoder coder) : base(coder)
        {
            this.Initialize();
        }

        /// <summary>
        /// Loads the ScanAfterView nib from the main bundle when the controller is created from
        /// code.
        /// </summary>
        public ScanAfterViewController() : base("ScanAfterView", NSBundle.MainBundle)
        {
            this.Initialize();
        }
        
        private void Initialize()
        {
            
        }
        #endregion

        #region Properties
        /// <summary>
        /// Casts base.View, so it relies on the nib's root view being a ScanAfterView.
        /// </summary>
        new public ScanAfterView View
        {
            get { return (ScanAfterView)base.View; }
        }

        /// <summary>
        /// The getter casts, so if the base holds any other view model type, reading this throws
        /// InvalidCastException.
        /// </summary>
        new public ScanAfterViewModel ViewModel
        {
            get { return (ScanAfterViewModel) base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override bool IsDialogViewController
        {
            get { return false; }
        }
        #endregion

        #region Initialize
        protected override void InitializeViews()
        {
            // WantsLayer must be set first, because a view without a backing layer has no Layer to
            // color. The layer takes a CGColor, hence the conversion from the NSColor.
            BorderView.WantsLayer = true;
            BorderView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;

            // Each placeholder is replaced by the view of the matching child view model, so this
            // reads three child view models from ViewModel, which must already be set.
            ReplacePlaceHolderView(PHNavigationStackView, ViewModel.NavigationStackViewModel);
            ReplacePlaceHolderView(PHScanResultView, ViewModel.ScanResultViewModel);
            ReplacePlaceHolderView(PHScanActionView, ViewModel.ScanActionViewModel);
        }

        /// <summary>
        /// Left empty because this screen binds nothing directly.
        /// </summary>
        protected override void SetBindings()
        {
            
        }
        #endregion 

        #region Outlets
        [Outlet]
        NSView BorderView { get; set; }

        [Outlet]
        NSView PHNavigationStackView { get; set; }

        [Outlet]
        NSView PHScanActionView { get; set; }

        [Outlet]
        NSView PHScanResultView { get; set; }

        /// <summary>
        /// Disposes each connected outlet and nulls the property; the null checks skip outlets that
        /// are unconnected or already released.
        /// </summary>
        void ReleaseDesignerOutlets ()
        {
            if (PHNavigationStackView != null) {
                PHNavigationStackView.Dispose ();
                PHNavigationStackView = null;
            }

            if (PHScanActionView != null) {
                PHScanActionView.Dispose ();
                PHScanActionView = null;
            }

            if (PHScanResultView != null) {
                PHScanResultView.Dispose ();
                PHScanResultView = null;
            }

            if (BorderView != null) {
                BorderView.Dispose ();
                BorderView = null;
            }
        }
        #endregion
    }
}
