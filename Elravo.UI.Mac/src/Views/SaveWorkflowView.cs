/*
 * Builds the macOS screen where a workflow is named and saved. SaveWorkflowView is the root view
 * class loaded from the nib. SaveWorkflowViewController fills the view's outlets with fixed texts,
 * colors and images, then binds the remaining controls to SaveWorkflowViewModel. InitializeViews
 * and SetBindings are overrides that the base controller calls. Both read ViewModel and the
 * outlets, so a view model of the right type must be set and the outlets connected before either
 * runs. ReleaseDesignerOutlets disposes the native outlet wrappers and clears the properties.
 */
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Mac.Presenters.Attributes;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Converters;
using Foundation;
using AppKit;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// Register exposes the class to the Objective-C runtime under this name, and the nib's custom
    /// class must match it for the view to be created as this type.
    /// </summary>
    [Register("SaveWorkflowView")]
    public class SaveWorkflowView : ElravoViewBase
    {
        /// <summary>
        /// Used when the runtime wraps an existing native object; like the coder constructor below,
        /// it only runs the empty Initialize hook.
        /// </summary>
        public SaveWorkflowView (NativeHandle handle) : base (handle)
        {
            this.Initialize();
        }

        /// <summary>
        /// Called when the view is decoded from the nib.
        /// </summary>
        [Export("initWithCoder:")]
        public SaveWorkflowView (NSCoder coder) : base (coder)
        {
             this.Initialize();
        }

        private void Initialize()
        {
            
        }

    }

    /// <summary>
    /// MvxContentPresentation tells the MvvmCross Mac presenter to show this controller as window
    /// content rather than as a separate window; Register names it for the Objective-C runtime, as
    /// for the view above.
    /// </summary>
    [MvxContentPresentation]
    [Register("SaveWorkflowViewController")]
    public class SaveWorkflowViewController : ElravoViewControllerBase
    {
        #region Constructor
        
        public SaveWorkflowViewController (NativeHandle handle) : base (handle) 
        {
             this.Initialize();
        }

        [Export("initWithCoder:")]
        public SaveWorkflowViewController (NSCoder coder) : base (coder)
        {
             this.Initialize (); 
        }

        /// <summary>
        /// Used when the controller is created from code: it loads the nib named SaveWorkflowView
        /// from the main bundle, so a nib of that name must be present there.
        /// </summary>
        public SaveWorkflowViewController() : base ("SaveWorkflowView", NSBundle.MainBundle)
        {
            this.Initialize();
        }
        
        private void Initialize()
        {
            
        }
        #endregion

        #region Properties
        /// <summary>
        /// Hides the base property with a typed one. The getter casts, so if the base holds a view
        /// model of any other type, reading this throws InvalidCastException.
        /// </summary>
        new public SaveWorkflowViewModel ViewModel
        {
            get { return (SaveWorkflowViewModel) base.ViewModel; }
            set { base.ViewModel = value; }
        }

        /// <summary>
        /// Uses the same cast pattern for the root view, so it depends on the nib's root view being
        /// a SaveWorkflowView.
        /// </summary>
        new public SaveWorkflowView View
        {
            get { return (SaveWorkflowView) base.View; }
        }

        /// <summary>
        /// Reports to the base controller that this screen is ordinary content and not a dialog.
        /// </summary>
        protected override bool IsDialogViewController
        {
            get { return false; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Sets everything that is not bound: the child navigation stack view, the colors and the
        /// fixed localized texts. Colors are stored as named string values and turned into NSColor
        /// by ColorUtil.
        /// </summary>
        protected override void InitializeViews()
        {
            // Puts the view for the child NavigationStackViewModel in place of the placeholder
            // outlet; ViewModel must already be set here, or reading it fails.
            ReplacePlaceHolderView(PHNavigationStackView, ViewModel.NavigationStackViewModel);

            View.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.Gray);
            WorkFlowSaveGuidanceLabel.StringValue = Strings.WFL_GUIDE_SAVE_WORKFLOW_MESSAGE;

            // This image view is also the target of the WorkflowIcon.Body binding in SetBindings,
            // so whichever of the two assignments runs later decides what is shown.
            WorkFlowOutputTypeImageView.Image = NSImage.ImageNamed("workflow_output_pc");

            WorkFlowCreationGuidanceLabel.StringValue = Strings.WFL_WORKFLOW_NAME_MESSAGE;
            // The label shows the WFL_WORKFLOW_NAME text followed by StringUtil.ColonAndSpace, the
            // same suffix that goes after the device prefix in SetBindings.
            WorkFlowNameLabel.StringValue = Strings.WFL_WORKFLOW_NAME + StringUtil.ColonAndSpace;
            // Only the color is set here; the message text itself comes from the
            // FileNameErrorMessage binding.
            WorkflowNameErrorMessageLabel.TextColor = ColorUtil.ConvertNSColorFromString(Colors.Error);

            OnetouchWorkflowSettingBox.Title = Strings.WFL_ONETOUCH_WORKFLOW_SETTING;
            OnetouchWorkFlowGuidanceLabel.StringValue = Strings.WFL_ONETOUCH_WORKFLOW_SETTING_MESSAGE;

            PushWorkflowSettingCheckBox.Title = Strings.WFL_PUSHWORKFLOW_SETTING;
            PushWorkflowSettinLabel.StringValue = Strings.WFL_PUSHWORKFLOW_SETTING_MESSAGE;

            SaveButton.Title = Strings.APP_SAVE_FUNCTION;
            CancelButton.Title = Strings.APP_CANCEL_FUNCTION;

            // With the border cleared, only the white fill of the box is visible.
            BottomView.FillColor = ColorUtil.ConvertNSColorFromString(Colors.White);
            BottomView.BorderColor = NSColor.Clear;
        }

        /// <summary>
        /// Declares all view-model bindings on one binding set; none of them take effect until
        /// Apply runs at the end.
        /// </summary>
        protected override void SetBindings()
        {
            var bindingset = CreateBindingSet<SaveWorkflowViewController, SaveWorkflowViewModel>();

            // No For is given, so the label's default binding target property is used. The
            // converter is built with the selected-device text plus a colon and space.
            bindingset.Bind(CurrentDeviceLabel)
                .To(vm => vm.DeviceInfoObject.ShortDeviceName)
                .WithConversion(new ConcatStringConverter(Strings.DEV_SELECTED_DEVICE + StringUtil.ColonAndSpace));

            bindingset.Bind(WorkFlowNameTextField)
                .For(v => v.StringValue)
                .To(vm => vm.WorkflowName);
            
            bindingset.Bind(WorkflowNameErrorMessageLabel)
                .For(v => v.StringValue)
                .To(vm => vm.FileNameErrorMessage);

            // OnetouchWorkflowSettingBox is an NSButton despite its name, so its State is what
            // follows the one-touch flag.
            bindingset.Bind(OnetouchWorkflowSettingBox)
                .For(v => v.State)
                .To(vm => vm.IsOnetouchWorkflowSetting);

            bindingset.Bind(PushWorkflowSettingCheckBox)
                .For(v => v.State)
                .To(vm => vm.IsPushWorkflowSetting);

            // Hidden has the opposite sense of ShouldShowPushWorkflowSetting, hence the
            // InvertBoolConverter. The check box and its label get the same binding so they appear
            // and disappear together.
            bindingset.Bind(PushWorkflowSettingCheckBox)
                .For(v => v.Hidden)
                .To(vm => vm.ShouldShowPushWorkflowSetting)
                .WithConversion(new InvertBoolConverter());

            bindingset.Bind(PushWorkflowSettinLabel)
                .For(v => v.Hidden)
                .To(vm => vm.ShouldShowPushWorkflowSetting)
                .WithConversion(new InvertBoolConverter());

            // SaveButton gets two bindings: Enabled follows CanSaveCommand here, and its Activated
            // event runs SaveCommand further down.
            bindingset.Bind(SaveButton)
                .For(v => v.Enabled)
                .To(vm => vm.CanSaveCommand);

            // The event is named by the string "Activated", which must match the button's event
            // name for the command to run on click.
            bindingset.Bind(CancelButton)
                .For("Activated")
                .To(vm => vm.CancelCommand);

            bindingset.Bind(SaveButton)
                .For("Activated")
                .To(vm => vm.SaveCommand);

            // The workflow icon is split over four image views, one for each WorkflowIcon part
            // (Background, Frame, Body, Mark). Each view turns an icon name into an NSImage
            // through IconNameToNSImageConverter.
            bindingset.Bind(WorkFlowBaseImageView)
                .For(v => v.Image)
                .To(vm => vm.WorkflowIcon.Background)
                .WithConversion(new IconNameToNSImageConverter());

            bindingset.Bind(WorkFlowExecutionImageView)
                .For(v => v.Image)
                .To(vm => vm.WorkflowIcon.Frame)
                .WithConversion(new IconNameToNSImageConverter());

            bindingset.Bind(WorkFlowOutputTypeImageView)
                .For(v => v.Image)
                .To(vm => vm.WorkflowIcon.Body)
                .WithConversion(new IconNameToNSImageConverter());

            bindingset.Bind(PushWorkflowMarkImageView)
                .For(v => v.Image)
                .To(vm => vm.WorkflowIcon.Mark)
                .WithConversion(new IconNameToNSImageConverter());

            // Activates every binding declared above; without this call, none of them would be
            // applied.
            bindingset.Apply();
        }
        #endregion

        #region Outlets
        /// <summary>
        /// The nib loader fills these outlets. Every one of them is used in InitializeViews or
        /// SetBindings, so an outlet left unconnected fails there.
        /// </summary>
        [Outlet]
        NSBox BottomView { get; set; }

        [Outlet]
        NSButton CancelButton { get; set; }

        [Outlet]
        NSTextField CurrentDeviceLabel { get; set; }

        [Outlet]
        NSTextField OnetouchWorkFlowGuidanceLabel { get; set; }

        [Outlet]
        NSButton OnetouchWorkflowSettingBox { get; set; }

        /// <summary>
        /// Placeholder whose slot receives the navigation stack view in InitializeViews.
        /// </summary>
        [Outlet]
        NSView PHNavigationStackView { get; set; }

        [Outlet]
        NSImageView PushWorkflowMarkImageView { get; set; }

        [Outlet]
        NSButton PushWorkflowSettingCheckBox { get; set; }

        [Outlet]
        NSTextField PushWorkflowSettinLabel { get; set; }

        [Outlet]
        NSButton SaveButton { get; set; }

        [Outlet]
        NSImageView WorkFlowBaseImageView { get; set; }

        [Outlet]
        NSTextField WorkFlowCreationGuidanceLabel { get; set; }

        [Outlet]
        NSImageView WorkFlowExecutionImageView { get; set; }

        [Outlet]
        NSTextField WorkflowNameErrorMessageLabel { get; set; }

        [Outlet]
        NSTextField WorkFlowNameLabel { get; set; }

        [Outlet]
        NSTextField WorkFlowNameTextField { get; set; }

        [Outlet]
        NSImageView WorkFlowOutputTypeImageView { get; set; }

        [Outlet]
        NSTextField WorkFlowSaveGuidanceLabel { get; set; }

        /// <summary>
        /// Disposes the managed wrapper of each connected outlet and sets the property to null. The
        /// null checks skip unconnected outlets and make a repeated call do nothing.
        /// </summary>
        void ReleaseDesignerOutlets ()
        {
            if (BottomView != null) {
                BottomView.Dispose ();
                BottomView = null;
            }

            if (CancelButton != null) {
                CancelButton.Dispose ();
                CancelButton = null;
            }

            if (CurrentDeviceLabel != null) {
                CurrentDeviceLabel.Dispose ();
                CurrentDeviceLabel = null;
            }

            if (OnetouchWorkFlowGuidanceLabel != null) {
                OnetouchWorkFlowGuidanceLabel.Dispose ();
                OnetouchWorkFlowGuidanceLabel = null;
            }

            if (OnetouchWorkflowSettingBox != null) {
                OnetouchWorkflowSettingBox.Dispose ();
                OnetouchWorkflowSettingBox = null;
            }

            if (PHNavigationStackView != null) {
                PHNavigationStackView.Dispose ();
                PHNavigationStackView = null;
            }

            if (PushWorkflowSettingCheckBox != null) {
                PushWorkflowSettingCheckBox.Dispose ();
                PushWorkflowSettingCheckBox = null;
            }

            if (PushWorkflowSettinLabel != null) {
                PushWorkflowSettinLabel.Dispose ();
                PushWorkflowSettinLabel = null;
            }

            if (SaveButton != null) {
                SaveButton.Dispose ();
                SaveButton = null;
            }

            if (WorkFlowBaseImageView != null) {
                WorkFlowBaseImageView.Dispose ();
                WorkFlowBaseImageView = null;
            }

            if (WorkFlowCreationGuidanceLabel != null) {
                WorkFlowCreationGuidanceLabel.Dispose ();
                WorkFlowCreationGuidanceLabel = null;
            }

            if (WorkFlowExecutionImageView != null) {
                WorkFlowExecutionImageView.Dispose ();
                WorkFlowExecutionImageView = null;
            }

            if (WorkflowNameErrorMessageLabel != null) {
                WorkflowNameErrorMessageLabel.Dispose ();
                WorkflowNameErrorMessageLabel = null;
            }

            if (WorkFlowNameLabel != null) {
                WorkFlowNameLabel.Dispose ();
                WorkFlowNameLabel = null;
            }

            if (WorkFlowNameTextField != null) {
                WorkFlowNameTextField.Dispose ();
                WorkFlowNameTextField = null;
            }

            if (WorkFlowOutputTypeImageView != null) {
                WorkFlowOutputTypeImageView.Dispose ();
                WorkFlowOutputTypeImageView = null;
            }

            if (WorkFlowSaveGuidanceLabel != null) {
                WorkFlowSaveGuidanceLabel.Dispose ();
                WorkFlowSaveGuidanceLabel = null;
            }

            if (PushWorkflowMarkImageView != null) {
                PushWorkflowMarkImageView.Dispose ();
                PushWorkflowMarkImageView = null;
            }
        }
        #endregion
    }
}
