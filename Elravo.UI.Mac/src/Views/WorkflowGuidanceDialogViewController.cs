/*
 * Drives the workflow guidance dialog. It fills the image, title, message, border line and button
 * captions with resource values. It then binds the same controls to
 * WorkflowGuidanceDialogViewModel, which decides the text, the image, whether the checkbox and the
 * Create and Next buttons are visible, and their key equivalents. Close, Create and Next run
 * view-model commands through these bindings. When the window closes, ClosingCommand runs if it
 * can execute.
 */
using Foundation;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels;
using MvvmCross.Platforms.Mac.Presenters.Attributes;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.OEM;
using AppKit;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Mac.Views.Converters;
using strs = Elravo.UI.Resources.PCL.OEM.Strings;
using Controls = Elravo.UI.Resources.PCL.OEM.Controls;

namespace Elravo.UI.Mac.Views
{
    [MvxContentPresentation]
    [Register("WorkflowGuidanceDialogViewController")]
    public class WorkflowGuidanceDialogViewController : ElravoViewControllerBase
    {
        new public WorkflowGuidanceDialogViewModel ViewModel
        {
            get => (WorkflowGuidanceDialogViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }

        public WorkflowGuidanceDialogViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public WorkflowGuidanceDialogViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Loads the view from the nib named WorkflowGuidanceDialogView in the main bundle.
        /// </summary>
        public WorkflowGuidanceDialogViewController() : base(nameof(WorkflowGuidanceDialogView), NSBundle.MainBundle)
        {
            Initialize();
        }

        void Initialize()
        {
        }

        protected override void InitializeViews()
        {
            GuidanceImageView.Image = NSImage.ImageNamed("guidance_infoimage");
            // TitleLabel and GuidanceLabel are also bound to Title and Message in SetBindings, so
            // the text shown depends on which of the two runs last and on later change
            // notifications.
            TitleLabel.StringValue = strs.Resources.INF_RECOMMENDED_INFORMATION_TITLE;
            GuidanceLabel.StringValue = strs.Resources.INF_RECOMMENDED_INFORMATION_MESSAGE;
            // A view that is not layer-backed has no layer, so WantsLayer must be set before Layer
            // is used; the color is converted to a CGColor because the layer takes Core Graphics
            // colors.
            BorderLine.WantsLayer = true;
            BorderLine.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Controls.Colors.BorderLine).CGColor;
            CloseButton.Title = strs.Resources.APP_CLOSE_FUNCTION;
            CreateButton.Title = strs.Resources.APP_CREATE_FUNCTION;
            CheckBox.Title = strs.Resources.APP_NOT_SHOW_NEXTTIME_MESSAGE;
            NextButton.Title = strs.Resources.APP_NEXT_FUNCTION;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<WorkflowGuidanceDialogViewController, WorkflowGuidanceDialogViewModel>();

            // The view model supplies an icon name, which the converter turns into an NSImage for
            // the image view.
            set.Bind(GuidanceImageView).For(v => v.Image).To(vm => vm.Image).WithConversion(new IconNameToNSImageConverter());
            set.Bind(TitleLabel).To(vm => vm.Title);
            set.Bind(GuidanceLabel).To(vm => vm.Message);

            // Binding to the Activated event makes a click execute CloseCommand.
            set.Bind(CloseButton).For("Activated").To(vm => vm.CloseCommand);

            // If CanControlShowNextTime is false, the show next time checkbox should be hidden
            set.Bind(CheckBox).For(v => v.Hidden).To(vm => vm.CanControlShowNextTime)
                .WithConversion(new InvertBoolConverter());
            // The checkbox state follows IsShowNextTimeChecked, independently of the visibility
            // binding above.
            set.Bind(CheckBox).For(v => v.State).To(vm => vm.IsShowNextTimeChecked);

            // If ShouldShowCreateButton is false, the create button should be hidden
            set.Bind(CreateButton).To(vm => vm.CreationCommand);
            // InvertBoolConverter maps ShouldShowCreateButton true to Hidden false, so the button
            // shows only while the flag is true.
            set.Bind(CreateButton).For(v => v.Hidden).To(vm => vm.ShouldShowCreateButton).WithConversion(new InvertBoolConverter());
            // The key equivalent comes from the same flag as visibility, so both change together
            // when ShouldShowCreateButton changes.
            set.Bind(CreateButton).For(v => v.KeyEquivalent).To(vm => vm.ShouldShowCreateButton)
                .WithConversion(new BooleanToEnterKeyEquivalent());

            // If ShouldShowNextButton is false, the next button should be hidden
            set.Bind(NextButton).To(vm => vm.NextCommand);
            set.Bind(NextButton).For(v => v.Hidden).To(vm => vm.ShouldShowNextButton).WithConversion(new InvertBoolConverter());
            // Next follows the same pattern as Create, driven by ShouldShowNextButton.
            set.Bind(NextButton).For(v => v.KeyEquivalent).To(vm => vm.ShouldShowNextButton).WithConversion(new BooleanToEnterKeyEquivalent());

            set.Apply();
        }

        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();
        }

        new public WorkflowGuidanceDialogView View => (WorkflowGuidanceDialogView)base.View;
        protected override bool IsDialogViewController => true;

        protected override void OnWindowClose()
        {
            base.OnWindowClose();

            // Runs after base.OnWindowClose; when CanExecute returns false, the closing command is
            // skipped rather than forced.
            if (ViewModel.ClosingCommand.CanExecute())
            {
                ViewModel.ClosingCommand.Execute();
            }
        }
        #region Control properties

        [Outlet]
        NSView BorderLine { get; set; }

        [Outlet]
        NSButton CheckBox { get; set; }

        [Outlet]
        NSButton CloseButton { get; set; }

        [Outlet]
        NSLayoutConstraint ConstraintBetweenButtons { get; set; }

        [Outlet]
        NSLayoutConstraint ConstraintBetweenViewAndCloseButton { get; set; }

        [Outlet]
        NSButton CreateButton { get; set; }

        [Outlet]
        NSImageView GuidanceImageView { get; set; }

        [Outlet]
        NSTextField GuidanceLabel { get; set; }

        [Outlet]
        NSButton NextButton { get; set; }

        [Outlet]
        NSTextField TitleLabel { get; set; }

        /// <summary>
        /// Disposes each of the ten outlets, the two layout constraints included, and clears it;
        /// the null checks skip any outlet that is not set.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (BorderLine != null)
            {
                BorderLine.Dispose();
                BorderLine = null;
            }

            if (CheckBox != null)
            {
                CheckBox.Dispose();
                CheckBox = null;
            }

            if (CloseButton != null)
            {
                CloseButton.Dispose();
                CloseButton = null;
            }

            if (ConstraintBetweenButtons != null)
            {
                ConstraintBetweenButtons.Dispose();
                ConstraintBetweenButtons = null;
            }

            if (ConstraintBetweenViewAndCloseButton != null)
            {
                ConstraintBetweenViewAndCloseButton.Dispose();
                ConstraintBetweenViewAndCloseButton = null;
            }

            if (CreateButton != null)
            {
                CreateButton.Dispose();
                CreateButton = null;
            }

            if (NextButton != null)
            {
                NextButton.Dispose();
                NextButton = null;
            }

            if (GuidanceImageView != null)
            {
                GuidanceImageView.Dispose();
                GuidanceImageView = null;
            }

            if (GuidanceLabel != null)
            {
                GuidanceLabel.Dispose();
                GuidanceLabel = null;
            }

            if (TitleLabel != null)
            {
                TitleLabel.Dispose();
                TitleLabel = null;
            }
        }
        #endregion
    }
}
