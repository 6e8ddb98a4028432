/*
 * Drives a panel that shows the current device's short name, connection description, location and
 * icon next to an execution button, all fed from a FunctionExecutionPanelViewModel through
 * MvvmCross bindings. It can be created from a native handle, decoded from a nib, or built in code
 * from the FunctionExecutionPanelView nib, and every path ends in the same Initialize.
 * InitializeViews colours the view, runs the view model's load command when it is allowed and
 * colours the labels. SetBindings connects the outlets to view model properties.
 * ReleaseDesignerOutlets disposes the outlets wired from the nib.
 */
using System;
using Foundation;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Resources.PCL.Controls;
using Elravo.UI.Wpf.Views.Converters;
using AppKit;
using MvvmCross.Binding.BindingContext;

namespace Elravo.UI.Mac.Views.Parts
{
    /// <summary>
    /// The registered name lets the Objective-C runtime and the nib create this class by name.
    /// </summary>
    [Register("FunctionExecutionPanelViewController")]
    public class FunctionExecutionPanelViewController : ElravoViewControllerBase
    {
        #region 初期化
        public FunctionExecutionPanelViewController(IntPtr handle)
            : base(handle)
        {
            this.Initialize();
        }

        [Export("initWithCoder:")]
        public FunctionExecutionPanelViewController(NSCoder coder)
            : base(coder)
        {
            this.Initialize();
        }

        /// <summary>
        /// Loads the FunctionExecutionPanelView nib from the main bundle, so outlets are connected
        /// from that file.
        /// </summary>
        public FunctionExecutionPanelViewController()
            : base("FunctionExecutionPanelView", NSBundle.MainBundle)
        {
            this.Initialize();
        }

        void Initialize()
        {
        }
        #endregion

        /// <summary>
        /// Viewプロパティ
        /// </summary>
        public new FunctionExecutionPanelView View
        {
            get
            {
                // The cast throws InvalidCastException if the underlying view is of any other
                // type.
                return (FunctionExecutionPanelView)base.View;
            }
        }

        /// <summary>
        /// ViewModelプロパティ
        /// </summary>
        public new FunctionExecutionPanelViewModel ViewModel
        {
            set { base.ViewModel = value; }
            // A null view model passes through the cast as null, while any other type throws.
            get { return (FunctionExecutionPanelViewModel)base.ViewModel; }
        }

        #region UIコントロール初期化
        /// <summary>
        /// ダイアログフラグ
        /// </summary>
        protected override bool IsDialogViewController
        {
            // Tells the base class this controller is not a dialog, and the base class decides
            // what that changes.
            get { return false; }
        }

        /// <summary>
        /// UIコントロール初期化
        /// </summary>
        protected override void InitializeViews()
        {
            this.View.BackgroundColor =
                ColorUtil.ConvertNSColorFromString(Colors.Sub);

            // When CanExecute is false the load command is skipped without any notice.
            if (ViewModel.ViewLoadedCommand.CanExecute())
            {
                ViewModel.ViewLoadedCommand.Execute();
            }

            // The three device labels share the main colour, while the panel background uses the
            // sub colour.
            string color = Colors.Main;
            ViewUtil.SetTextFieldStringColor(this.ShortDeviceNameLabel, color);
            ViewUtil.SetTextFieldStringColor(this.ConnecionDescriptionLabel, color);
            ViewUtil.SetTextFieldStringColor(this.LocationLabel, color);
        }
        #endregion

        #region DataBinding
        /// <summary>
        /// バインディングSetter
        /// </summary>
        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<FunctionExecutionPanelViewController, FunctionExecutionPanelViewModel>();
            // "Activated" names the button's click event, so each click runs ExecutionCommand.
            set.Bind(this.ExecutionButton).For("Activated").To(vm => vm.ExecutionCommand);
            set.Bind(this.ExecutionButton).For(v => v.Enabled).To(vm => vm.ExecutionIsEnabled);
            set.Bind(this.ExecutionButton).For(v => v.Title).To(vm => vm.ExecutionTitle);
            // The label value comes from a chained path through DeviceStatusDisplayObject and
            // CurrentDevice.
            set.Bind(this.ShortDeviceNameLabel).For(v => v.StringValue).To(vm => vm.DeviceStatusDisplayObject.CurrentDevice.ShortDeviceName);
            set.Bind(this.ConnecionDescriptionLabel).For(v => v.StringValue).To(vm => vm.DeviceStatusDisplayObject.CurrentDevice.ConnectionDescription);
            set.Bind(this.LocationLabel).For(v => v.StringValue).To(vm => vm.DeviceStatusDisplayObject.CurrentDevice.Location);
            // The converter turns the icon path into the image shown, and receives the given
            // string as its parameter.
            set.Bind(this.DeviceIconImage).For(v => v.Image).To(vm => vm.DeviceStatusDisplayObject.DeviceIconPath)
                                         .WithConversion(new DeviceIconConverter(), "fuctionExecutionPanel");
            // None of the bindings above does anything until Apply runs.
            set.Apply();

            // Runs after Apply, so the binding has already written the initial title into the
            // button.
            ViewUtil.SetButtonTitleColor(this.ExecutionButton, Colors.Main);
        }
        #endregion

        #region コントロール定義
        [Outlet]
        AppKit.NSTextField ConnecionDescriptionLabel { get; set; }

        [Outlet]
        AppKit.NSImageView DeviceIconImage { get; set; }

        [Outlet]
        Elravo.UI.Mac.Views.Custom.StartButton ExecutionButton { get; set; }

        [Outlet]
        AppKit.NSTextField LocationLabel { get; set; }

        [Outlet]
        AppKit.NSTextField SelectedDeviceLabel { get; set; }

        [Outlet]
        AppKit.NSTextField ShortDeviceNameLabel { get; set; }

        /// <summary>
        /// Each outlet is disposed and set to null, and the null checks make a second call do
        /// nothing.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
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

            if (SelectedDeviceLabel != null)
            {
                SelectedDeviceLabel.Dispose();
                SelectedDeviceLabel = null;
            }

            if (ShortDeviceNameLabel != null)
            {
                ShortDeviceNameLabel.Dispose();
                ShortDeviceNameLabel = null;
            }
        }
        #endregion
    }
}
