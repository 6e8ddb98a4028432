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
    [MvxContentPresentation]
    [Register ("CreateWorkflowViewController")]
    public class CreateWorkflowViewController : ElravoViewControllerBase {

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

        [Outlet]
        NSView PHInputActionView { get; set; }

        [Outlet]
        NSView PHNavigationStackView { get; set; }

        [Outlet]
        NSView PHOutputActionView { get; set; }

        [Export ("initWithCoder:")]
        public CreateWorkflowViewController(NSCoder coder) : base(coder) {
            Initialize();
        }

        public CreateWorkflowViewController(NativeHandle handle) : base(handle) {
            Initialize();
        }

        public CreateWorkflowViewController() : base("CreateWorkflowView", NSBundle.MainBundle) {
            Initialize();
        }

        void Initialize() {
        }

        new public CreateWorkflowView View => (CreateWorkflowView)base.View;

        new public CreateWorkflowViewModel ViewModel {
            get => (CreateWorkflowViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }

        protected override bool IsDialogViewController => false;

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

        protected override void SetBindings() {
            var bind = this.CreateBindingSet<CreateWorkflowViewController, CreateWorkflowViewModel>();
            bind.Bind(CurrentDeviceLabel).For(v => v.StringValue).To(vm => vm.DeviceInfo.ShortDeviceName).WithConversion(new ConcatStringConverter(Resources.DEV_SELECTED_DEVICE + StringUtil.ColonAndSpace));
            bind.Bind(NextButton).To(vm => vm.DoCommand);
            bind.Bind(NextButton).For(v => v.Enabled).To(vm => vm.DoCommand.Executable);
            bind.Bind(CancelButton).To(vm => vm.CancelCommand);
            bind.Apply();
        }

        void SetNavigationView() {
            var navigationStackView = this.CreateView(ViewModel.NavigationStackViewModel);
            navigationStackView.TranslatesAutoresizingMaskIntoConstraints = false;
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
            var inputActionViewModel = ViewModel.InputActionViewModelCollection[0] as WorkflowActionPartsBaseViewModel;
            if (inputActionViewModel is null) {
                return;
            }
            switch (inputActionViewModel) {
                case ScanActionPartsViewModel scanActionPartsViewModel:
                    ReplacePlaceHolderView(PHInputActionView, scanActionPartsViewModel);
                    break;
            }
        }

        void SetOutputActionView() {
            var outputActionViewModel = ViewModel.OutputActionViewModelCollection[0] as WorkflowActionPartsBaseViewModel;
            if (outputActionViewModel is null) {
                return;
            }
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

        void ReleaseDesignerOutlets() {
            if (PHInputActionView != null) {
                PHInputActionView.Dispose();
                PHInputActionView = null;
            }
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
            if (PHOutputActionView != null) {
                PHOutputActionView.Dispose();
                PHOutputActionView = null;
            }
            if (PHNavigationStackView != null) {
                PHNavigationStackView.Dispose();
                PHNavigationStackView = null;
            }
        }
    }
}
