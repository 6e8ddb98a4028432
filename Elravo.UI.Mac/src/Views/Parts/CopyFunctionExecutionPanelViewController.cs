/*
 * Drives the copy function's execution panel on macOS. It loads its nib, sets up colors and the
 * embedded supply bar once the view exists, and binds its outlets to a
 * CopyFunctionExecutionPanelViewModel through an MvvmCross binding set. InitializeViews reads the
 * view model's DeviceStatusDisplayObject once to decide whether the supply bar is visible and
 * which trailing constraint wins. SetBindings then keeps the labels, icons, status message button
 * and start button in step with the view model. CreateStatusTooltipMessage is the formatter that
 * the tooltip bindings call.
 */
namespace Elravo.UI.Mac.Views.Parts
{
    using AppKit;
    using Foundation;
    using MvvmCross.Binding.BindingContext;
    using ObjCRuntime;
    using Elravo.UI.Core.ViewModels;
    using Elravo.UI.Mac.Utils;
    using Elravo.UI.Mac.Views.Base;
    using Elravo.UI.Mac.Views.Converters;
    using Elravo.UI.Wpf.Views.Converters;
    using CustomButton = Elravo.UI.Mac.Views.Custom.LinkButton;
    using CustomButtonCell = Elravo.UI.Mac.Views.Custom.LinkButtonCell;
    using CustomStartButton = Elravo.UI.Mac.Views.Custom.StartButton;
    using Resource = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    using Res = Elravo.UI.Resources.PCL.OEM.Controls.Colors;

    /// <summary>
    /// Register exposes the class to the Objective-C runtime under this name, which lets the nib
    /// instantiate it.
    /// </summary>
    [Register("CopyFunctionExecutionPanelViewController")]
    public class CopyFunctionExecutionPanelViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// Supply empty Constructor.
        /// </summary>
        public CopyFunctionExecutionPanelViewController(NativeHandle handle) : base(handle) => this.Initialize();
        /// <summary>
        /// AppKit calls this constructor when the controller is unarchived from a nib or
        /// storyboard.
        /// </summary>
        [Export("initWithCoder:")]
        public CopyFunctionExecutionPanelViewController(NSCoder coder) : base(coder) => this.Initialize();
        /// <summary>
        /// Loads the CopyFunctionExecutionPanelView nib from the main bundle; like the other
        /// constructors, it ends in the same Initialize call.
        /// </summary>
        public CopyFunctionExecutionPanelViewController() : base("CopyFunctionExecutionPanelView", NSBundle.MainBundle) => this.Initialize();

        /// <summary>
        /// Child controller for the supply bar, created in InitializeViews from the view model's
        /// supplyBarViewModel; it stays null until then.
        /// </summary>
        private FunctionExecutionPanelSupplyBarViewController supplyBarViewController;

        void Initialize()
        {
        }

        /// <summary>
        /// View実体のプロパティ
        /// </summary>
        public new CopyFunctionExecutionPanelView View => (CopyFunctionExecutionPanelView)base.View;

        /// <summary>
        /// ViewModel実体のプロパティ
        /// </summary>
        public new CopyFunctionExecutionPanelViewModel ViewModel
        {
            // This is a hard cast, so if the base class holds a view model of another type, this
            // getter throws InvalidCastException.
            get => (CopyFunctionExecutionPanelViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }

        /// <summary>
        /// Sidebar等の要素をViewに追加しない場合、falseを返す。
        /// </summary>
        protected override bool IsDialogViewController => false;

        /// <summary>
        /// Outlets are filled from the nib by name when the view loads, so they are null before
        /// then.
        /// </summary>
        [Outlet]
        private NSTextField ConnecionDescriptionLabel { get; set; }

        [Outlet]
        private NSLayoutConstraint ConstraintTrailingNoSupply { get; set; }

        [Outlet]
        private NSLayoutConstraint ConstraintTrailingShowSupply { get; set; }

        [Outlet]
        private NSImageView DeviceIconImage { get; set; }

        [Outlet]
        private CustomStartButton ExecutionButton { get; set; }

        [Outlet]
        private NSTextField LocationLabel { get; set; }

        [Outlet]
        private NSTextField ShortDeviceNameLabel { get; set; }

        [Outlet]
        private NSImageView StatusIconImage { get; set; }

        [Outlet]
        private CustomButton StatusMessageButton { get; set; }

        [Outlet]
        private CustomButtonCell StatusMessageButtonCell { get; set; }

        [Outlet]
        private NSView SupplyBarView { get; set; }

        /// <summary>
        /// Viewの初期化を行います
        /// </summary>
        protected override void InitializeViews()
        {
            // Colors arrive as strings from the shared Colors resources, and ColorUtil turns them
            // into NSColor.
            this.View.BackgroundColor = ColorUtil.ConvertNSColorFromString(Res.White);

            // デバイスステータスポーリング結果の表示更新の為のメソッド呼び出し
            if (this.ViewModel.ViewLoadedCommand.CanExecute())
            {
                // When CanExecute returns false, this refresh is skipped without error and the
                // rest of the setup still runs.
                this.ViewModel.ViewLoadedCommand.Execute();
            }

            // The text color is read once and shared by all three device labels.
            string textColor = Res.Text;

            ViewUtil.SetTextFieldStringColor(this.ShortDeviceNameLabel, textColor);
            ViewUtil.SetTextFieldStringColor(this.ConnecionDescriptionLabel, textColor);
            ViewUtil.SetTextFieldStringColor(this.LocationLabel, textColor);

            // The as cast yields null if CreateViewController returns another controller type, and
            // the next line then throws. The supply bar view model must therefore map to
            // FunctionExecutionPanelSupplyBarViewController.
            supplyBarViewController = ViewUtil.CreateViewController(this.ViewModel.supplyBarViewModel) as FunctionExecutionPanelSupplyBarViewController;
            // The child's view takes the place of the SupplyBarView placeholder from the nib.
            ViewUtil.ReplacePlaceHolderView(this.SupplyBarView, supplyBarViewController.View);
            // The bar is hidden unless ShowSupplyInfo is exactly true, so a null
            // DeviceStatusDisplayObject also hides it.
            SupplyBarView.Hidden = this.ViewModel.DeviceStatusDisplayObject?.ShowSupplyInfo != true;
            // ?? binds tighter than ?:, so this reads (ShowSupplyInfo ?? true) ? 1 : 1000, and a
            // null DeviceStatusDisplayObject counts as true. With true, the no-supply trailing
            // constraint drops to 1 and the show-supply one rises to 1000 (required); with false
            // the two swap. Where they conflict, the required one wins.
            ConstraintTrailingNoSupply.Priority = this.ViewModel.DeviceStatusDisplayObject?.ShowSupplyInfo ?? true ? 1 : 1000;
            // This mirrors the line above, so the two priorities always add up to 1001, with one
            // at 1000 and the other at 1.
            ConstraintTrailingShowSupply.Priority = this.ViewModel.DeviceStatusDisplayObject?.ShowSupplyInfo ?? true ? 1000 : 1;
        }

        /// <summary>
        /// ビューモデルへのデータバインド
        /// </summary>
        protected override void SetBindings()
        {
            // Bindings are collected in this set and take effect only when Apply is called at the
            // end.
            MvxFluentBindingDescriptionSet<CopyFunctionExecutionPanelViewController, CopyFunctionExecutionPanelViewModel> set =
                this.CreateBindingSet<CopyFunctionExecutionPanelViewController, CopyFunctionExecutionPanelViewModel>();

            // 実行ボタンをデータバインド
            set.Bind(this.ExecutionButton).For("Activated").To(viewModel => viewModel.ExecutionCommand);
            set.Bind(this.ExecutionButton).For(view => view.Enabled).To(viewModel => viewModel.ExecutionIsEnabled);
            set.Bind(this.ExecutionButton).For(view => view.Title).To(viewModel => viewModel.ExecutionTitle);

            // デバイス名をデータバインド
            set.Bind(this.ShortDeviceNameLabel).For(view => view.StringValue).To(viewModel => viewModel.DeviceStatusDisplayObject.CurrentDevice.ShortDeviceName);

            // 接続先をデータバインド
            set.Bind(this.ConnecionDescriptionLabel).For(view => view.StringValue).To(viewModel => viewModel.DeviceStatusDisplayObject.CurrentDevice.ConnectionDescription);
            set.Bind(this.LocationLabel).For(view => view.StringValue).To(viewModel => viewModel.DeviceStatusDisplayObject.CurrentDevice.Location);
            // The label's visibility follows CanLocation through InvertBoolConverter, separately
            // from the text bound just above.
            set.Bind(this.LocationLabel).For(view => view.Hidden).To(viewModel => viewModel.DeviceStatusDisplayObject.CurrentDevice.CanLocation).WithConversion(new InvertBoolConverter());

            // デバイスアイコンをデータバインド
            set.Bind(this.DeviceIconImage).For(view => view.Image).To(viewModel => viewModel.DeviceStatusDisplayObject.DeviceIconPath).WithConversion(new DeviceIconConverter(), "fuctionExecutionPanel");

            // ステータスアイコン・メッセージをデータバインド
            set.Bind(this.StatusIconImage).For(view => view.Image).To(viewModel => viewModel.DeviceStatusDisplayObject.StatusIcon).WithConversion(new IconNameToNSImageConverter());
            set.Bind(this.StatusIconImage).For(view => view.Hidden).To(viewModel => viewModel.DeviceStatusDisplayObject.ShowStatusMessageAndIcon).WithConversion(new InvertBoolConverter());

            // The button's title shows the status message, and the same message also feeds the
            // tooltip through CreateStatusTooltipMessage.
            set.Bind(this.StatusMessageButton).For(view => view.Title).To(viewModel => viewModel.DeviceStatusDisplayObject.StatusMessage);
            set.Bind(this.StatusMessageButton).For(view => view.ToolTip).To(viewModel => viewModel.DeviceStatusDisplayObject.StatusMessage).WithConversion(new StringFunctionConverter(this.CreateStatusTooltipMessage));
            set.Bind(this.StatusMessageButton).For(view => view.ToolTip).To(viewModel => viewModel.DeviceStatusDisplayObject.ExistsSolutionUrl).WithConversion(new StringFunctionConverter(this.CreateStatusTooltipMessage));
            // Clicking the status message runs the display object's BrowseSolutionUrlCommand.
            set.Bind(this.StatusMessageButton).For("Activated").To(viewModel => viewModel.DeviceStatusDisplayObject.BrowseSolutionUrlCommand);
            set.Bind(this.StatusMessageButton).For(view => view.Hidden).To(viewModel => viewModel.DeviceStatusDisplayObject.ShowStatusMessageAndIcon).WithConversion(new InvertBoolConverter());
            set.Bind(this.StatusIconImage).For(view => view.Image).To(viewModel => viewModel.DeviceStatusDisplayObject.StatusIcon).WithConversion(new IconNameToNSImageConverter());
            // The underline and the pointing-hand cursor both follow ExistsSolutionUrl, the same
            // flag that adds the help line to the tooltip.
            set.Bind(this.StatusMessageButtonCell).For(view => view.UnderLine).To(viewModel => viewModel.DeviceStatusDisplayObject.ExistsSolutionUrl);
            set.Bind(this.StatusMessageButtonCell).For(view => view.PointingHandCursorOnHover).To(viewModel => viewModel.DeviceStatusDisplayObject.ExistsSolutionUrl);

            set.Apply();

            // The title color is set after Apply, following the bindings that supply the title.
            ViewUtil.SetButtonTitleColor(this.ExecutionButton, Res.Main);
        }

        /// <summary>
        /// ExistsSolutionUrl is read at call time, not taken from the argument. For a status
        /// message "Offline", a solution URL gives "Offline", a newline, then the online-help
        /// tooltip resource text; without one the result is just "Offline". The resource text is
        /// part of the format string, not an argument.
        /// </summary>
        public string CreateStatusTooltipMessage(string s) => string.Format(this.ViewModel.DeviceStatusDisplayObject.ExistsSolutionUrl ? "{0}\n" + Resource.DEV_ACCESS_ONLINE_HELP_TOOLTIP : "{0}", s);

        /// <summary>
        /// Disposes each outlet that is set and then nulls it, so a repeated call finds nothing
        /// left to dispose.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (ConnecionDescriptionLabel != null)
            {
                ConnecionDescriptionLabel.Dispose();
                ConnecionDescriptionLabel = null;
            }

            if (ConstraintTrailingNoSupply != null)
            {
                ConstraintTrailingNoSupply.Dispose();
                ConstraintTrailingNoSupply = null;
            }

            if (ConstraintTrailingShowSupply != null)
            {
                ConstraintTrailingShowSupply.Dispose();
                ConstraintTrailingShowSupply = null;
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
        }
    }
}
