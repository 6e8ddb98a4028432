/*
 * Drives the copy screen. InitializeViews styles the screen, fills three placeholder areas from
 * child view models of CopyViewModel and sets up the two paper-placement guides. SetBindings ties
 * each guide's visibility to a flag on the copy parameters panel view model. Both steps return
 * early when the view model's capability is null, so in that state the guide labels are blank and
 * nothing else is filled or bound. Outlets come from the "CopyView" nib, and
 * ReleaseDesignerOutlets disposes them.
 */
using Foundation;
using AppKit;
using CoreGraphics;
using ObjCRuntime;
using MvvmCross.Platforms.Mac.Views;
using Elravo.UI.Mac.Views.Base;
using ElravoUIResourcesPCLOEMControlsColors = Elravo.UI.Resources.PCL.OEM.Controls.Colors;
using Elravo.UI.Core.ViewModels;
using MvvmCross.Platforms.Mac.Presenters.Attributes;
using Elravo.UI.Mac.Utils;
using ElravoUIResourcesPCLOEMStringsResources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Mac.Views.Converters;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// The MvvmCross presenter shows this controller as content rather than as a window, and
    /// IsDialogViewController below also reports false.
    /// </summary>
    [MvxContentPresentation]
    [Register("CopyViewController")]
    public class CopyViewController : ElravoViewControllerBase
    {
        public CopyViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// Used when the controller is unarchived from a nib or storyboard; like the other
        /// constructors it ends in the empty Initialize.
        /// </summary>
        [Export("initWithCoder:")]
        public CopyViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Loads the "CopyView" nib from the main bundle. The nib's root view must be a CopyView,
        /// or the View property below throws on its cast.
        /// </summary>
        public CopyViewController() : base("CopyView", NSBundle.MainBundle)
        {
            Initialize();
        }

        void Initialize()
        {
        }

        public new CopyView View
        {
            get
            {
                // Casts the loaded root view; the cast throws InvalidCastException if the nib
                // holds another view type.
                return (CopyView)base.View;
            }
        }

        public new CopyViewModel ViewModel
        {
            get
            {
                // The same cast rule applies here: the view model that MvvmCross assigns must be a
                // CopyViewModel.
                return (CopyViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
            }
        }

        protected override bool IsDialogViewController => false;

        #region ElravoViewControllerBase のオーバーライド

        protected override void InitializeViews()
        {
            // With no capability, both guide labels are blanked and the rest of set-up is skipped,
            // which matches the early return in SetBindings.
            if (ViewModel.capability is null)
            {
                BaseCopyGuideLabel.StringValue = IDCardCopyGuideLabel.StringValue = string.Empty;
                return;
            }

            View.BackgroundColor = ElravoUIResourcesPCLOEMControlsColors.Gray.ConvertNSColorFromString();

            // An AppKit view has a Layer only once WantsLayer is true, so this must come before
            // the layer colour is set on the next line.
            HorizonalBorderLineView.WantsLayer = true;
            HorizonalBorderLineView.Layer.BackgroundColor = ElravoUIResourcesPCLOEMControlsColors.Line01.ConvertNSColorFromString().CGColor;

            // Each placeholder outlet is passed with the child view model meant to fill it. The
            // third reaches through CopyCapabilitiesViewModel, so that object must already be set.
            ReplacePlaceHolderView(PHNavigationStackView, ViewModel.NavigationStackViewModel);
            ReplacePlaceHolderView(PHCopySettingView, ViewModel.CopyCapabilitiesViewModel);
            ReplacePlaceHolderView(FunctionExecutionPanelParentView, ViewModel.CopyCapabilitiesViewModel.CopyFunctionExecutionPanelViewModel);

            // NSImage.ImageNamed looks these names up in the app bundle and returns null for a
            // name it cannot find.
            BaseCopyGuideImage.Image = NSImage.ImageNamed("setting_ht-sl_paper");
            IDCardCopyGuideImage.Image = NSImage.ImageNamed("setting_ht-sl_id_card");
            // Both guide labels get the same paper-set message text.
            BaseCopyGuideLabel.StringValue = ElravoUIResourcesPCLOEMStringsResources.CPY_COPY_GUIDE_PAPER_SET_MESSAGE;
            IDCardCopyGuideLabel.StringValue = ElravoUIResourcesPCLOEMStringsResources.CPY_COPY_GUIDE_PAPER_SET_MESSAGE;
        }

        protected override void SetBindings()
        {
            if (ViewModel.capability is null)
                return;

            var set = this.CreateBindingSet<CopyViewController, CopyViewModel>();

            // InvertBoolConverter turns a true flag into Hidden = false. For example,
            // IsSetNormalGuideView true shows BaseCopyGuideView and false hides it; the ID-card
            // guide follows the same rule with its own flag.
            set.Bind(BaseCopyGuideView)
                .For(v => v.Hidden)
                .To(vm => vm.CopyCapabilitiesViewModel.CopyParametersPanelViewModel.IsSetNormalGuideView)
                .WithConversion(new InvertBoolConverter(), null);

            set.Bind(IDCardCopyGuideView)
                .For(v => v.Hidden)
                .To(vm => vm.CopyCapabilitiesViewModel.CopyParametersPanelViewModel.IsSetIDcardGuideView)
                .WithConversion(new InvertBoolConverter(), null);
            // None of the bindings in the set take effect until Apply runs.
            set.Apply();
        }

        #endregion

        #region Outlets

        [Outlet]
        NSImageView BaseCopyGuideImage { get; set; }

        [Outlet]
        NSTextField BaseCopyGuideLabel { get; set; }

        [Outlet]
        NSView BaseCopyGuideView { get; set; }

        [Outlet]
        NSView FunctionExecutionPanelParentView { get; set; }

        [Outlet]
        NSView HorizonalBorderLineView { get; set; }

        [Outlet]
        NSImageView IDCardCopyGuideImage { get; set; }

        [Outlet]
        NSTextField IDCardCopyGuideLabel { get; set; }

        [Outlet]
        NSView IDCardCopyGuideView { get; set; }

        [Outlet]
        NSView PHCopySettingView { get; set; }

        [Outlet]
        NSView PHGuideView { get; set; }

        [Outlet]
        NSView PHNavigationStackView { get; set; }

        [Outlet]
        NSView VerticalBorderLineView { get; set; }

        /// <summary>
        /// Disposes each of the twelve outlets in turn and sets it to null, skipping any that is
        /// already null, so a second call does nothing.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (HorizonalBorderLineView != null)
            {
                HorizonalBorderLineView.Dispose();
                HorizonalBorderLineView = null;
            }

            if (BaseCopyGuideImage != null)
            {
                BaseCopyGuideImage.Dispose();
                BaseCopyGuideImage = null;
            }

            if (BaseCopyGuideLabel != null)
            {
                BaseCopyGuideLabel.Dispose();
                BaseCopyGuideLabel = null;
            }

            if (FunctionExecutionPanelParentView != null)
            {
                FunctionExecutionPanelParentView.Dispose();
                FunctionExecutionPanelParentView = null;
            }

            if (IDCardCopyGuideImage != null)
            {
                IDCardCopyGuideImage.Dispose();
                IDCardCopyGuideImage = null;
            }

            if (IDCardCopyGuideLabel != null)
            {
                IDCardCopyGuideLabel.Dispose();
                IDCardCopyGuideLabel = null;
            }

            if (PHCopySettingView != null)
            {
                PHCopySettingView.Dispose();
                PHCopySettingView = null;
            }

            if (PHGuideView != null)
            {
                PHGuideView.Dispose();
                PHGuideView = null;
            }

            if (PHNavigationStackView != null)
            {
                PHNavigationStackView.Dispose();
                PHNavigationStackView = null;
            }

            if (VerticalBorderLineView != null)
            {
                VerticalBorderLineView.Dispose();
                VerticalBorderLineView = null;
            }

            if (BaseCopyGuideView != null)
            {
                BaseCopyGuideView.Dispose();
                BaseCopyGuideView = null;
            }

            if (IDCardCopyGuideView != null)
            {
                IDCardCopyGuideView.Dispose();
                IDCardCopyGuideView = null;
            }
        }

        #endregion
    }
}
