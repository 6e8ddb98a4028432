/*
 * Shows one device in the function execution panel: its name, connection, location, device icon,
 * status icon and message, an execution button and an embedded supply bar. InitializeViews paints
 * the colours and runs the view model's ViewLoadedCommand. It then builds the supply bar
 * controller from ViewModel.supplyBarViewModel, puts its view in place of the SupplyBarView
 * placeholder and picks the trailing layout from ShowSupplyInfo. SetBindings uses MvvmCross to tie
 * the outlets to the view model and its DeviceStatusDisplayObject, and CreateStatusTooltipMessage
 * builds the status button tooltip. ReleaseDesignerOutlets disposes and clears the outlets.
 */
using System.Linq.Expressions;
using System.Diagnostics.Contracts;
using Foundation;
using AppKit;
using ObjCRuntime;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Mac.Views.Custom;
using MvvmCross.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.OEM.Controls;
using MvvmCross.Commands;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.Parts
{
    [Register("FunctionExecutionPanelViewController")]
    public class FunctionExecutionPanelViewController : Base.ElravoViewControllerBase
    {
        #region Constructors

        // Called when created from unmanaged code
        public FunctionExecutionPanelViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        // Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public FunctionExecutionPanelViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        // Call to load from the XIB/NIB file
        public FunctionExecutionPanelViewController() : base("FunctionExecutionPanelView", NSBundle.MainBundle)
        {
            Initialize();
        }

        // Shared initialization code
        void Initialize()
        {
        }

        #endregion

        //strongly typed view accessor
        public new FunctionExecutionPanelView View
        {
            get
            {
                // Explicit cast; a root view of another type throws rather than yielding null.
                return (FunctionExecutionPanelView)base.View;
            }
        }

        public new FunctionExecutionPanelViewModel ViewModel
        {
            get
            {
                // Reads cast the base view model back; writes go straight to the base property.
                return (FunctionExecutionPanelViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
            }
        }

        protected override bool IsDialogViewController => false;

        #region Binding views

        /// <summary>
        /// Kept in a field so this controller holds the embedded supply bar controller whose view
        /// it inserted.
        /// </summary>
        FunctionExecutionPanelSupplyBarViewController supplyBarViewController;

        protected override void InitializeViews()
        {
            View.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.MainBackground);

            // The command runs only when CanExecute allows it, and before the label colours and
            // the supply bar are set up.
            if (ViewModel.ViewLoadedCommand.CanExecute())
            {
                ViewModel.ViewLoadedCommand.Execute();
            }

            ViewUtil.SetTextFieldStringColor(ShortDeviceNameLabel, Colors.Text);
            ViewUtil.SetTextFieldStringColor(ConnecionDescriptionLabel, Colors.Text);
            ViewUtil.SetTextFieldStringColor(LocationLabel, Colors.Text);
            ViewUtil.SetButtonTitleColor(StatusMessageButton, Colors.Text);

            // CreateViewController turns the child view model into a controller, and the `as` cast
            // gives the supply bar controller whose View then goes in place of the placeholder
            // outlet.
            supplyBarViewController = ViewUtil.CreateViewController(ViewModel.supplyBarViewModel) as FunctionExecutionPanelSupplyBarViewController;
            ViewUtil.ReplacePlaceHolderView(SupplyBarView, supplyBarViewController.View);

            // Show supply info 
            SupplyBarView.Hidden = (ViewModel.DeviceStatusDisplayObject?.ShowSupplyInfo != true);

            // One trailing constraint gets priority 1000 and the other 1, so only one wins.
            // ShowSupplyInfo true gives ShowSupply 1000 and NoSupply 1; false gives the reverse. A
            // null status object counts as true here, while the Hidden line above hides the bar
            // for null.
            ConstraintTrailingNoSupply.Priority = (ViewModel.DeviceStatusDisplayObject?.ShowSupplyInfo ?? true) ? 1 : 1000;
            ConstraintTrailingShowSupply.Priority = (ViewModel.DeviceStatusDisplayObject?.ShowSupplyInfo ?? true) ? 1000 : 1;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<FunctionExecutionPanelViewController, FunctionExecutionPanelViewModel>();

            // Activated is bound by name, so a click runs ExecutionCommand; Enabled and Title
            // follow ExecutionIsEnabled and ExecutionTitle.
            set.Bind(ExecutionButton).For("Activated").To(vm => vm.ExecutionCommand);
            set.Bind(ExecutionButton).For(v => v.Enabled).To(vm => vm.ExecutionIsEnabled);
            set.Bind(ExecutionButton).For(v => v.Title).To(vm => vm.ExecutionTitle);

            // All three label paths go through DeviceStatusDisplayObject.CurrentDevice.
            set.Bind(ShortDeviceNameLabel).For(v => v.StringValue).To(vm => vm.DeviceStatusDisplayObject.CurrentDevice.ShortDeviceName);
            set.Bind(ConnecionDescriptionLabel).For(v => v.StringValue).To(vm => vm.DeviceStatusDisplayObject.CurrentDevice.ConnectionDescription);
            set.Bind(LocationLabel).For(v => v.StringValue).To(vm => vm.DeviceStatusDisplayObject.CurrentDevice.Location);
            // Through InvertBoolConverter, the location label hides whenever CanLocation is false.
            set.Bind(LocationLabel).For(v => v.Hidden).To(vm => vm.DeviceStatusDisplayObject.CurrentDevice.CanLocation).WithConversion(new InvertBoolConverter());

            // The converter gets the string "fuctionExecutionPanel" as its parameter, spelled as
            // it stands.
            set.Bind(DeviceIconImage).For(v => v.Image).To(vm => vm.DeviceStatusDisplayObject.DeviceIconPath).WithConversion(new Wpf.Views.Converters.DeviceIconConverter(), "fuctionExecutionPanel");

            set.Bind(StatusIconImage).For(v => v.Image).To(vm => vm.DeviceStatusDisplayObject.StatusIcon).WithConversion(new IconNameToNSImageConverter());
            // The status icon and the message button both hide when ShowStatusMessageAndIcon is
            // false.
            set.Bind(StatusIconImage).For(v => v.Hidden).To(vm => vm.DeviceStatusDisplayObject.ShowStatusMessageAndIcon).WithConversion(new InvertBoolConverter());


            set.Bind(StatusMessageButton).For(v => v.Title).To(vm => vm.DeviceStatusDisplayObject.StatusMessage);
            // The tooltip is the status message run through CreateStatusTooltipMessage, so a help
            // line is added when a solution URL exists.
            set.Bind(StatusMessageButton).For(v => v.ToolTip).To(vm => vm.DeviceStatusDisplayObject.StatusMessage).WithConversion(new StringFunctionConverter(CreateStatusTooltipMessage));
            set.Bind(StatusMessageButton).For(v => v.ToolTip).To(vm => vm.DeviceStatusDisplayObject.ExistsSolutionUrl).WithConversion(new StringFunctionConverter(CreateStatusTooltipMessage));
            // A click on the message button runs the status object's BrowseSolutionUrlCommand.
            set.Bind(StatusMessageButton).For("Activated").To(vm => vm.DeviceStatusDisplayObject.BrowseSolutionUrlCommand);
            set.Bind(StatusMessageButton).For(v => v.Hidden).To(vm => vm.DeviceStatusDisplayObject.ShowStatusMessageAndIcon).WithConversion(new InvertBoolConverter());

            set.Bind(StatusIconImage).For(v => v.Image).To(vm => vm.DeviceStatusDisplayObject.StatusIcon).WithConversion(new IconNameToNSImageConverter());

            // UnderLine and the hand cursor follow ExistsSolutionUrl, so the message looks and
            // acts like a link only when a solution URL exists.
            set.Bind(StatusMessageButtonCell).For(v => v.UnderLine).To(vm => vm.DeviceStatusDisplayObject.ExistsSolutionUrl);
            set.Bind(StatusMessageButtonCell).For(v => v.PointingHandCursorOnHover).To(vm => vm.DeviceStatusDisplayObject.ExistsSolutionUrl);

            set.Apply();

            ViewUtil.SetButtonTitleColor(ExecutionButton, Colors.Main);
        }

        private string CreateStatusTooltipMessage(string s)
        {
            // With ExistsSolutionUrl true the format becomes "{0}\n" plus
            // DEV_ACCESS_ONLINE_HELP_TOOLTIP, so a message "Paper jam" gets the help text on a
            // second line; when it is false the tooltip is just the message.
            return string.Format(ViewModel.DeviceStatusDisplayObject.ExistsSolutionUrl ? "{0}\n" + Elravo.UI.Resources.PCL.OEM.Strings.Resources.DEV_ACCESS_ONLINE_HELP_TOOLTIP : "{0}", s);
        }

        #endregion

        #region Outlets

        [Outlet]
        NSTextField ConnecionDescriptionLabel { get; set; }

        [Outlet]
        NSLayoutConstraint ConstraintTrailingNoSupply { get; set; }

        [Outlet]
        NSLayoutConstraint ConstraintTrailingShowSupply { get; set; }

        [Outlet]
        NSImageView DeviceIconImage { get; set; }

        [Outlet]
        StartButton ExecutionButton { get; set; }

        [Outlet]
        NSTextField LocationLabel { get; set; }

        [Outlet]
        NSTextField ShortDeviceNameLabel { get; set; }

        [Outlet]
        NSImageView StatusIconImage { get; set; }

        [Outlet]
        LinkButton StatusMessageButton { get; set; }

        [Outlet]
        LinkButtonCell StatusMessageButtonCell { get; set; }

        [Outlet]
        NSView SupplyBarView { get; set; }

        void ReleaseDesignerOutlets()
        {
            // Each outlet is disposed and nulled only when set, so the method also works for
            // outlets never connected or already released.
            if (ConnecionDescriptionLabel != null)
            {
                ConnecionDescriptionLabel.Dispose();
                ConnecionDescriptionLabel = null;
            }

            if (DeviceIconImage != null)
            {
                DeviceIconImage.Dispose();
                DeviceIconImage = null;
            }

            if (ExecutionButton != null)
            {
                ExecutionButton.Dispose();
                ExecutionButton = null;
            }

            if (LocationLabel != null)
            {
                LocationLabel.Dispose();
                LocationLabel = null;
            }

            if (ShortDeviceNameLabel != null)
            {
                ShortDeviceNameLabel.Dispose();
                ShortDeviceNameLabel = null;
            }

            if (StatusIconImage != null)
            {
                StatusIconImage.Dispose();
                StatusIconImage = null;
            }

            if (StatusMessageButton != null)
            {
                StatusMessageButton.Dispose();
                StatusMessageButton = null;
            }

            if (StatusMessageButtonCell != null)
            {
                StatusMessageButtonCell.Dispose();
                StatusMessageButtonCell = null;
            }

            if (SupplyBarView != null)
            {
                SupplyBarView.Dispose();
                SupplyBarView = null;
            }

            if (ConstraintTrailingShowSupply != null)
            {
                ConstraintTrailingShowSupply.Dispose();
                ConstraintTrailingShowSupply = null;
            }

            if (ConstraintTrailingNoSupply != null)
            {
                ConstraintTrailingNoSupply.Dispose();
                ConstraintTrailingNoSupply = null;
            }
        }

        #endregion
    }
}
