/*
 * Drives the workflow-editing screen: a navigation stack, an input action and an output action
 * shown in placeholder views, and Next and Cancel buttons on a white bottom bar over a gray
 * background. InitializeViews builds the screen from the EditWorkflow2ViewModel, and SetBindings
 * links the device label and both buttons to it. Each action part view model is handed, together
 * with its placeholder outlet, to ReplacePlaceHolderView. An action kind that the switches do not
 * name is passed to nothing.
 */
using Foundation;
using ObjCRuntime;
using System.CodeDom.Compiler;
using CoreGraphics;
using AppKit;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Mac.Presenters.Attributes;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ViewModels.WorkflowHandling;
using Elravo.UI.Resources.PCL.OEM.Strings;
using Elravo.UI.Resources.PCL.OEM.Controls;

namespace Elravo.UI.Mac.Views.WorkflowHandling {
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    /// <summary>
    /// Register exposes the class to the Objective-C runtime under this name so the nib can
    /// instantiate it.
    /// </summary>
    [MvxContentPresentation]
    [Register ("Edit2WorkflowViewController")]
    public class Edit2WorkflowViewController : ElravoViewControllerBase {

        [Outlet]
        NSImageView ArrowImageView { get; set; }

        [Outlet]
        NSBox BottomView { get; set; }

        [Outlet]
        NSButton CancelButton { get; set; }

        [Outlet]
        NSTextField CurrentDeviceLabel { get; set; }

        [Outlet]
        NSView CustomView { get; set; }

        [Outlet]
        NSTextField DetailLabel { get; set; }

        [Outlet]
        NSButton NextButton { get; set; }

        /// <summary>
        /// The nib supplies these placeholders empty; the navigation stack view and the action part
        /// views are put into them at runtime.
        /// </summary>
        [Outlet]
        NSView PHInputActionView { get; set; }

        [Outlet]
        NSView PHNavigationStackView { get; set; }

        [Outlet]
        NSView PHOutputActionView { get; set; }

        [Export ("initWithCoder:")]
        public Edit2WorkflowViewController(NSCoder coder) : base(coder) {
            Initialize();
        }

        public Edit2WorkflowViewController(NativeHandle handle) : base(handle) {
            Initialize();
        }

        /// <summary>
        /// Loads the Edit2WorkflowView nib from the main bundle.
        /// </summary>
        public Edit2WorkflowViewController() : base("Edit2WorkflowView", NSBundle.MainBundle) {
            Initialize();
        }

        void Initialize() {
        }

        /// <summary>
        /// The cast throws if the nib's root view is not an Edit2WorkflowView.
        /// </summary>
        new public Edit2WorkflowView View => (Edit2WorkflowView)base.View;

        /// <summary>
        /// Hides the base property with a typed one; the getter's cast throws if a view model of
        /// any other type was assigned.
        /// </summary>
        new public EditWorkflow2ViewModel ViewModel {
            get => (EditWorkflow2ViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }

        protected override bool IsDialogViewController => false;

        /// <summary>
        /// ViewLoadedCommand runs only when CanExecute allows it, and the remaining setup steps run
        /// either way.
        /// </summary>
        protected override void InitializeViews() {
            if (ViewModel.ViewLoadedCommand.CanExecute()){
                ViewModel.ViewLoadedCommand.Execute();
            }
            SetNavigationView();
            View.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.Gray);
            ArrowImageView.Image = NSImage.ImageNamed("workflow_arrow");
            NextButton.Title = Resources.APP_NEXT_FUNCTION;
            NextButton.KeyEquivalent = "\r";  // Press Return
            CancelButton.Title = Resources.APP_CANCEL_FUNCTION;
            BottomView.FillColor = ColorUtil.ConvertNSColorFromString(Colors.White);
            BottomView.BorderColor = NSColor.Clear;
            DetailLabel.StringValue = Resources.WFL_GUIDE_EDIT_WORKFLOW_MESSAGE;
            SetInputActionView();
            SetOutputActionView();
        }

        /// <summary>
        /// The device label shows ShortDeviceName through a ConcatStringConverter built from the
        /// selected-device text plus ColonAndSpace. Next runs DoCommand, and its Enabled follows
        /// DoCommand.Executable, so the button is disabled while the command cannot run. Apply
        /// activates the bindings declared above it.
        /// </summary>
        protected override void SetBindings() {
            var bind = this.CreateBindingSet<Edit2WorkflowViewController, EditWorkflow2ViewModel>();
            bind.Bind(CurrentDeviceLabel).For(v => v.StringValue).To(vm => vm.DeviceInfo.ShortDeviceName).WithConversion(new ConcatStringConverter(Resources.DEV_SELECTED_DEVICE + StringUtil.ColonAndSpace));
            bind.Bind(NextButton).To(vm => vm.DoCommand);
            bind.Bind(NextButton).For(v => v.Enabled).To(vm => vm.DoCommand.Executable);
            bind.Bind(CancelButton).To(vm => vm.CancelCommand);
            bind.Apply();
        }

        void SetNavigationView() {
            // CreateView builds the view for the navigation view model. Its autoresizing mask is
            // turned off so that the explicit constraints below are the only ones placing it.
            var navigationStackView = this.CreateView(ViewModel.NavigationStackViewModel);
            navigationStackView.TranslatesAutoresizingMaskIntoConstraints = false;
            // The view is added as a subview first, because the constraints need both views in one
            // hierarchy. The four Equal constraints on CenterX, Top, Width and Height, each with
            // multiplier 1 and constant 0, make it cover the placeholder exactly. They are added
            // to View, which is an ancestor of both.
            PHNavigationStackView.AddSubview(navigationStackView);
            // add auto layout constraint
            View.AddConstraint(NSLayoutConstraint.Create(navigationStackView, NSLayoutAttribute.CenterX,
                NSLayoutRelation.Equal, PHNavigationStackView, NSLayoutAttribute.CenterX, 1, 0));
            View.AddConstraint(NSLayoutConstraint.Create(navigationStackView, NSLayoutAttribute.Top,
                NSLayoutRelation.Equal, PHNavigationStackView, NSLayoutAttribute.Top, 1, 0));
            View.AddConstraint(NSLayoutConstraint.Create(navigationStackView, NSLayoutAttribute.Width,
                NSLayoutRelation.Equal, PHNavigationStackView, NSLayoutAttribute.Width, 1, 0));
            View.AddConstraint(NSLayoutConstraint.Create(navigationStackView, NSLayoutAttribute.Height,
                NSLayoutRelation.Equal, PHNavigationStackView, NSLayoutAttribute.Height, 1, 0));
        }

        void SetInputActionView() {
            // The collection must hold at least one item, and only the first is shown. A null item
            // leaves the placeholder unchanged.
            var inputActionViewModel = ViewModel.InputActionViewModelCollection[0];
            if (inputActionViewModel is null) {
                return;
            }
            // Only a scan part gets a view here; any other input type matches no case and leaves
            // the placeholder as laid out.
            switch (inputActionViewModel) {
                case ScanActionPartsViewModel scanActionPartsViewModel:
                    ReplacePlaceHolderView(PHInputActionView, scanActionPartsViewModel);
                    break;
            }
        }

        void SetOutputActionView() {
            // Same rule as the input side: only the first entry is used, and a null entry returns
            // with the placeholder untouched.
            var outputActionViewModel = ViewModel.OutputActionViewModelCollection[0];
            if (outputActionViewModel is null) {
                return;
            }
            // Four output kinds are mapped, all to the same output placeholder. The cases differ
            // only in the static type passed to ReplacePlaceHolderView, and an unlisted type
            // matches none of them.
            switch (outputActionViewModel) {
                case SaveLocalActionPartsViewModel saveLocalActionPartsViewModel:
                    ReplacePlaceHolderView(PHOutputActionView, saveLocalActionPartsViewModel);
                    break;
                case OpenApplicationActionPartsViewModel openApplicationActionPartsViewModel:
                    ReplacePlaceHolderView(PHOutputActionView, openApplicationActionPartsViewModel);
                    break;
                case SendEmailActionPartsViewModel sendEmailActionPartsViewModel:
                    ReplacePlaceHolderView(PHOutputActionView, sendEmailActionPartsViewModel);
                    break;
                case SaveCloudActionPartsViewModel saveCloudActionPartsViewModel:
                    ReplacePlaceHolderView(PHOutputActionView, saveCloudActionPartsViewModel);
                    break;
            }
        }

        /// <summary>
        /// Disposes each outlet that is still set and then nulls it, so a second call skips all of
        /// them.
        /// </summary>
        void ReleaseDesignerOutlets() {
            if (ArrowImageView != null) {
                ArrowImageView.Dispose();
                ArrowImageView = null;
            }
            if (BottomView != null) {
                BottomView.Dispose();
                BottomView = null;
            }
            if (CancelButton != null) {
                CancelButton.Dispose();
                CancelButton = null;
            }
            if (CurrentDeviceLabel != null) {
                CurrentDeviceLabel.Dispose();
                CurrentDeviceLabel = null;
            }
            if (CustomView != null) {
                CustomView.Dispose();
                CustomView = null;
            }
            if (DetailLabel != null) {
                DetailLabel.Dispose();
                DetailLabel = null;
            }
            if (NextButton != null) {
                NextButton.Dispose();
                NextButton = null;
            }
            if (PHNavigationStackView != null) {
                PHNavigationStackView.Dispose();
                PHNavigationStackView = null;
            }
            if (PHInputActionView != null) {
                PHInputActionView.Dispose();
                PHInputActionView = null;
            }
            if (PHOutputActionView != null) {
                PHOutputActionView.Dispose();
                PHOutputActionView = null;
            }
        }
    }
}
