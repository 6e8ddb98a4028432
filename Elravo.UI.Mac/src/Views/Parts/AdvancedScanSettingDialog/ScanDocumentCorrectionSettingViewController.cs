/*
 * Fills a vertical stack view with one child settings panel for each document-correction feature
 * the view model reports as available. Each Can flag on ScanDocumentCorrectionSettingViewModel
 * decides whether the matching child controller is created. The child is given the sub view model
 * the parent already holds, so edits in the panel land in the parent's state. Panels are appended
 * in a fixed order, and that is the order they appear on screen. This controller has no bindings
 * of its own.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Parts.AdvancedScanSettingDialog
{
    [Register("ScanDocumentCorrectionSettingViewController")]
    public class ScanDocumentCorrectionSettingViewController : ElravoViewControllerBase
    {
        public ScanDocumentCorrectionSettingViewController(NativeHandle handle) : base(handle) { Initialize(); }

        [Export("initWithCoder:")]
        public ScanDocumentCorrectionSettingViewController(Foundation.NSCoder coder) : base(coder) { Initialize(); }

        /// <summary>
        /// Loads the nib named ScanDocumentCorrectionSettingView from the main bundle.
        /// </summary>
        public ScanDocumentCorrectionSettingViewController() : base("ScanDocumentCorrectionSettingView", NSBundle.MainBundle) { Initialize(); }

        private void Initialize()
        {
        }

        public new ScanDocumentCorrectionSettingView View => (ScanDocumentCorrectionSettingView)base.View;

        public ScanDocumentCorrectionSettingViewModel ViewModel
        {
            get => (ScanDocumentCorrectionSettingViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }

        protected override bool IsDialogViewController => false;

        /// <summary>
        /// Nothing is removed from the stack first, so each call appends another set of panels.
        /// Example: with only CanAdfAutoDeskew and CanFillEdge true, the stack holds exactly those
        /// two panels, with the deskew panel above the fill edge panel.
        /// </summary>
        protected override void InitializeViews()
        {
            if (ViewModel.CanAutoDiscardBlank)
            {
                // Each block follows the same steps: create the child controller through ViewUtil,
                // give it the shared sub view model, and turn off autoresizing-mask constraints so
                // the stack view's constraints size and place the panel.
                AutoDiscardBlankViewController autoDiscardBlankViewController = ViewUtil.CreateViewController<AutoDiscardBlankViewModel, AutoDiscardBlankViewController>();

                autoDiscardBlankViewController.ViewModel = ViewModel.AutoDiscardBlankViewModel;
                autoDiscardBlankViewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
                // Top gravity appends below earlier top-gravity views, so the order of these
                // blocks sets the vertical order.
                SettingStackView1.AddView(autoDiscardBlankViewController.View, NSStackViewGravity.Top);
            }

            if (ViewModel.CanAdfAutoDeskew)
            {
                AdfAutoDeskewViewController adfAutoDeskewViewController = ViewUtil.CreateViewController<AdfAutoDeskewViewModel, AdfAutoDeskewViewController>();

                adfAutoDeskewViewController.ViewModel = ViewModel.AdfAutoDeskewViewModel;
                adfAutoDeskewViewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
                SettingStackView1.AddView(adfAutoDeskewViewController.View, NSStackViewGravity.Top);
            }

            if (ViewModel.CanAutoImageRotation)
            {
                AutoImageRotationViewController autoImageRotationViewController = ViewUtil.CreateViewController<AutoImageRotationViewModel, AutoImageRotationViewController>();

                autoImageRotationViewController.ViewModel = ViewModel.AutoImageRotationViewModel;
                autoImageRotationViewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
                SettingStackView1.AddView(autoImageRotationViewController.View, NSStackViewGravity.Top);
            }

            if (ViewModel.CanDetectPageEnd)
            {
                DetectPageEndViewController detectPageEndViewController = ViewUtil.CreateViewController<DetectPageEndViewModel, DetectPageEndViewController>();

                detectPageEndViewController.ViewModel = ViewModel.DetectPageEndViewModel;
                detectPageEndViewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
                SettingStackView1.AddView(detectPageEndViewController.View, NSStackViewGravity.Top);
            }

            if (ViewModel.CanRemoveBleedThrough)
            {
                RemoveBleedThroughViewController removeBleedThroughViewController = ViewUtil.CreateViewController<RemoveBleedThroughViewModel, RemoveBleedThroughViewController>();

                removeBleedThroughViewController.ViewModel = ViewModel.RemoveBleedThroughViewModel;
                removeBleedThroughViewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
                SettingStackView1.AddView(removeBleedThroughViewController.View, NSStackViewGravity.Top);
            }

            if (this.ViewModel.CanFillEdge)
            {
                FillEdgeViewController fillEdgeViewController = ViewUtil.CreateViewController<FillEdgeViewModel, FillEdgeViewController>();

                fillEdgeViewController.ViewModel = ViewModel.FillEdgeViewModel;
                fillEdgeViewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
                this.SettingStackView1.AddView(fillEdgeViewController.View, NSStackViewGravity.Top);
            }

            if (this.ViewModel.CanCutEdge)
            {
                EdgeCutViewController edgeCutViewController = ViewUtil.CreateViewController<EdgeCutViewModel, EdgeCutViewController>();

                edgeCutViewController.ViewModel = ViewModel.EdgeCutViewModel;
                edgeCutViewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
                this.SettingStackView1.AddView(edgeCutViewController.View, NSStackViewGravity.Top);
            }

            if (this.ViewModel.CanLetterLegalMix)
            {
                LetterLegalMixViewController letterLegalMixViewController = ViewUtil.CreateViewController<LetterLegalMixViewModel, LetterLegalMixViewController>();

                letterLegalMixViewController.ViewModel = this.ViewModel.LetterLegalMixViewModel;
                letterLegalMixViewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
                this.SettingStackView1.AddView(letterLegalMixViewController.View, NSStackViewGravity.Top);
            }

            // Forces layout now so the stack view's size reflects the added panels immediately.
            SettingStackView1.LayoutSubtreeIfNeeded();
        }

        #region - iVars -

        /// <summary>
        /// Holds every feature panel added in InitializeViews, in insertion order.
        /// </summary>
        [Outlet]
        NSStackView SettingStackView1 { get; set; }

        #endregion

        /// <summary>
        /// Applies an empty binding set. All state reaches the screen through the child panels' own
        /// view models.
        /// </summary>
        protected override void SetBindings()
        {
            var task = this.CreateBindingSet<ScanDocumentCorrectionSettingViewController, ScanDocumentCorrectionSettingViewModel>();

            task.Apply();
        }

        /// <summary>
        /// Disposes the stack view outlet and clears it. A second call does nothing.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (SettingStackView1 != null)
            {
                SettingStackView1.Dispose();
                SettingStackView1 = null;
            }
        }
    }
}
