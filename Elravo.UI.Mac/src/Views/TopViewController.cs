/*
 * Runs the main window's content. It styles the designer outlets, places a child status controller
 * in a placeholder, binds the buttons to view-model commands, and exposes the view model's home
 * buttons to Objective-C key-value coding as ItemArray, a mutable array of NSObject wrappers.
 * InitializeViews builds that array once and prepares a handler that rebuilds it whenever the view
 * model raises PropertyChanged for HomeButtonCollection. The handler is attached only on first
 * appearance and detached when the window closes. Each wrapper keeps its display object, so a
 * click exported as ItemButtonClicked: can hand the display object back to ItemSelectedCommand.
 */
using System.Collections.ObjectModel;
using Foundation;
using AppKit;
using ObjCRuntime;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Mac.Views.Parts;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
using System.ComponentModel;
using MvvmCross.Platforms.Mac.Presenters.Attributes;
using CoreGraphics;

namespace Elravo.UI.Mac.Views
{
    [MvxWindowPresentation]
    [Register("TopViewController")]
    public class TopViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// Child controller created in InitializeViews from ViewModel.TopStatusViewModel; its view
        /// takes the place of the PHTopStatusView placeholder.
        /// </summary>
        TopStatusViewController topStatusViewController;
        /// <summary>
        /// Kept in a field so that OnWindowClose can remove the same delegate instance that
        /// OnViewAppearAtFirstTime added; a new lambda would not match and would stay subscribed.
        /// </summary>
        private PropertyChangedEventHandler propertyChangedEvent;

        public TopViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public TopViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        public TopViewController() : base("TopView", NSBundle.MainBundle)
        {
            Initialize();
        }

        private void Initialize()
        {
            // Every constructor runs this, so ItemArray is an empty array, not null, until
            // InitializeViews replaces it.
            itemArray = new NSMutableArray<NSObjFileDisplayInfo>();
        }

        /// <summary>
        /// A hard cast, so it throws InvalidCastException if the loaded root view is not a TopView.
        /// </summary>
        public new TopView View
        {
            get { return (TopView)base.View; }
        }

        new public TopViewModel ViewModel
        {
            get { return (TopViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override bool IsDialogViewController => false;

        /// <summary>
        /// Exported under the key ItemArray so that key-value coding and Cocoa bindings can read it
        /// by name.
        /// </summary>
        [Export("ItemArray")]
        public NSMutableArray<NSObjFileDisplayInfo> ItemArray
        {
            get
            {
                return itemArray;
            }
            set
            {

                // The setter assigns the field directly, so these calls bracket the change to tell
                // key-value observers of ItemArray that the whole array was replaced.
                WillChangeValue(new NSString("ItemArray"));

                this.itemArray = value;

                DidChangeValue(new NSString("ItemArray"));
            }
        }
        NSMutableArray<NSObjFileDisplayInfo> itemArray;

        /// <summary>
        /// Key-value-coding wrapper around one home button: item views read ItemImage and ItemText
        /// by key, and HomeButtonDisplayObject carries the source object back when the item is
        /// clicked.
        /// </summary>
        [Register("NSObjFileDisplayInfo")]
        public class NSObjFileDisplayInfo : NSObject
        {
            [Export("ItemImage")]
            public NSImage ItemImage
            {
                get { return itemImage; }
                // The private setter fixes the image at construction; the constructor writes the
                // backing field directly.
                private set { itemImage = value; }
            }

            [Export("ItemText")]
            public NSString ItemText { get; set; }

            public IHomeButtonDisplayObject HomeButtonDisplayObject
            {
                get
                {
                    return this.displayObject;
                }
            }

            private IHomeButtonDisplayObject displayObject;
            private NSImage itemImage;

            /// <summary>
            /// Picks the image by type: a WorkflowDisplayObject gets a composite built from four
            /// icon layers, and any other object gets the single image named by NormalIcon.Body.
            /// </summary>
            public NSObjFileDisplayInfo(IHomeButtonDisplayObject displayObject)
            {
                this.displayObject = displayObject;
                if (displayObject is WorkflowDisplayObject)
                {
                    this.itemImage = CreateWorkFlowIconImage();
                }
                else
                {
                    this.itemImage = NSImage.ImageNamed(displayObject.NormalIcon.Body);
                }
                this.ItemText = new NSString(displayObject.DisplayName);
            }

            /// <summary>
            /// Each of the four NormalIcon names must resolve to an image, because each result is
            /// dereferenced for its size or for drawing. Frame and Mark are drawn from the origin
            /// at their own size, and Body is drawn centered. Later draws land on top, so the layer
            /// order is background, frame, mark, body.
            /// </summary>
            private NSImage CreateWorkFlowIconImage()
            {
                NSImage icon_Background = NSImage.ImageNamed(this.displayObject.NormalIcon.Background);
                NSImage icon_Frame = NSImage.ImageNamed(this.displayObject.NormalIcon.Frame);
                NSImage icon_Mark = NSImage.ImageNamed(this.displayObject.NormalIcon.Mark);
                NSImage icon_Body = NSImage.ImageNamed(this.displayObject.NormalIcon.Body);
                
                // Drawing goes into a new NSImage made from the background's CGImage at the same
                // size, so the named background image is not drawn on.
                NSImage mergeImage = new NSImage(icon_Background.CGImage, icon_Background.Size);

                // LockFocus makes mergeImage the drawing target for the Draw calls that follow,
                // and it must be matched by UnlockFocus before the image is used.
                mergeImage.LockFocus();
                icon_Frame.Draw(new CGPoint(0, 0), new CGRect(0, 0, icon_Frame.Size.Width, icon_Frame.Size.Height), NSCompositingOperation.SourceOver, 1.0f);
                icon_Mark.Draw(new CGPoint(0, 0), new CGRect(0, 0, icon_Mark.Size.Width, icon_Mark.Size.Height), NSCompositingOperation.SourceOver, 1.0f);
                // Centers the body on the background. For example, a 64x64 background with a 32x32
                // body gives (64-32)/2 = 16 on each axis, so the point is (16,16).
                CGPoint bodyPoint = new CGPoint((icon_Background.Size.Width - icon_Body.Size.Width) / 2, (icon_Background.Size.Height - icon_Body.Size.Height) / 2);
                icon_Body.Draw(bodyPoint, new CGRect(0, 0, icon_Body.Size.Width, icon_Body.Size.Height), NSCompositingOperation.SourceOver, 1.0f);
                mergeImage.UnlockFocus();

                return mergeImage;
            }

        }

        #region Designer
        /// <summary>
        /// The outlets that follow are connected when the nib loads, so they are null before then.
        /// </summary>
        [Outlet]
        AppKit.NSView BorderLine { get; set; }

        [Outlet]
        AppKit.NSView BorderLineVertical { get; set; }

        [Outlet]
        ButtonBackgroundView ButtonBackgroundView { get; set; }

        [Outlet]
        Elravo.UI.Mac.Views.Custom.BasicImageButton InformationButton { get; set; }

        [Outlet]
        AppKit.NSView PHTopStatusView { get; set; }

        [Outlet]
        AppKit.NSButton ScanKeySettingButton { get; set; }

        [Outlet]
        AppKit.NSButton SelectDeviceButton { get; set; }

        [Outlet]
        Elravo.UI.Mac.Views.Custom.BasicBorderButton StatusInformationButton { get; set; }

        [Outlet]
        AppKit.NSCollectionView TopCollectionView { get; set; }

        [Outlet]
        Elravo.UI.Mac.Views.Custom.CustomScrollView TopScrollView { get; set; }

        [Outlet]
        AppKit.NSButton WorkFlowButton { get; set; }

        [Outlet]
        AppKit.NSImageView WorkFlowIcon { get; set; }

        /// <summary>
        /// Disposes each connected outlet wrapper and sets the property to null; the null checks
        /// let a second call pass without error.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (BorderLine != null)
            {
                BorderLine.Dispose();
                BorderLine = null;
            }

            if (BorderLineVertical != null)
            {
                BorderLineVertical.Dispose();
                BorderLineVertical = null;
            }

            if (ButtonBackgroundView != null)
            {
                ButtonBackgroundView.Dispose();
                ButtonBackgroundView = null;
            }

            if (InformationButton != null)
            {
                InformationButton.Dispose();
                InformationButton = null;
            }

            if (PHTopStatusView != null)
            {
                PHTopStatusView.Dispose();
                PHTopStatusView = null;
            }

            if (ScanKeySettingButton != null)
            {
                ScanKeySettingButton.Dispose();
                ScanKeySettingButton = null;
            }

            if (SelectDeviceButton != null)
            {
                SelectDeviceButton.Dispose();
                SelectDeviceButton = null;
            }

            if (StatusInformationButton != null)
            {
                StatusInformationButton.Dispose();
                StatusInformationButton = null;
            }

            if (TopCollectionView != null)
            {
                TopCollectionView.Dispose();
                TopCollectionView = null;
            }

            if (TopScrollView != null)
            {
                TopScrollView.Dispose();
                TopScrollView = null;
            }

            if (WorkFlowButton != null)
            {
                WorkFlowButton.Dispose();
                WorkFlowButton = null;
            }

            if (WorkFlowIcon != null)
            {
                WorkFlowIcon.Dispose();
                WorkFlowIcon = null;
            }
        }
        #endregion

        /// <summary>
        /// Reads outlets and ViewModel, so it needs the nib loaded and the view model set.
        /// TopStatusViewModel and HomeButtonCollection must be present.
        /// </summary>
        protected override void InitializeViews()
        {
            View.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.MainBackground);
            TopCollectionView.BackgroundColors = new[] { ColorUtil.ConvertNSColorFromString(Colors.Gray) };
            ButtonBackgroundView.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.MainBackground);

            topStatusViewController = ViewUtil.CreateViewController<TopStatusViewModel>(ViewModel.TopStatusViewModel) as TopStatusViewController;
            // Puts the child controller's view where the placeholder was.
            ViewUtil.ReplacePlaceHolderView(PHTopStatusView, topStatusViewController.View);

            // WantsLayer is set before the Layer color is assigned, because a plain NSView has no
            // backing layer until layer backing is on.
            BorderLine.WantsLayer = true;
            BorderLine.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;
            BorderLineVertical.WantsLayer = true;
            BorderLineVertical.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;

            InformationButton.Image = NSImage.ImageNamed("top_setting");
            InformationButton.Bordered = false;

            StatusInformationButton.Alignment = NSTextAlignment.Center;
            StatusInformationButton.ImageScaling = NSImageScale.ProportionallyDown;
            StatusInformationButton.ImagePosition = NSCellImagePosition.ImageLeft;
            StatusInformationButton.WantsLayer = true;
            StatusInformationButton.Layer.BorderColor = ColorUtil.ConvertNSColorFromString(Colors.Line02).CGColor;
            StatusInformationButton.Layer.BorderWidth = 1.0f;

            ScanKeySettingButton.Title = Strings.SCN_SET_KEY_SETTING_FUNCTION;
            ScanKeySettingButton.WantsLayer = true;
            ScanKeySettingButton.Layer.BorderColor = ColorUtil.ConvertNSColorFromString(Colors.Line02).CGColor;
            ScanKeySettingButton.Layer.BorderWidth = 1.0f;

            SelectDeviceButton.Title = Strings.DEV_SELECT_FUNCTION;
            SelectDeviceButton.WantsLayer = true;
            SelectDeviceButton.Layer.BorderColor = ColorUtil.ConvertNSColorFromString(Colors.Line02).CGColor;
            SelectDeviceButton.Layer.BorderWidth = 1.0f;

            WorkFlowButton.Title = Strings.WFL_CREATE_WORKFLOW_FUNCTION;
            // Takes a snapshot of the current items. Adds and removes inside the
            // ObservableCollection are not followed, because only a PropertyChanged for
            // HomeButtonCollection on the view model triggers a rebuild.
            ItemArray = ConvertToNSMutableArray(ViewModel.HomeButtonCollection);

            // Built here but not attached yet; OnViewAppearAtFirstTime subscribes it.
            this.propertyChangedEvent = (sender, e) =>
            {
                if (e.PropertyName == nameof(this.ViewModel.HomeButtonCollection))
                {
                    this.ItemArray = ConvertToNSMutableArray(this.ViewModel.HomeButtonCollection);
                }
            };
        }

        /// <summary>
        /// Clicks are bound through the "Activated" event to view-model commands. Visibility is
        /// bound to Hidden through InvertBoolConverter, so an availability of true shows the
        /// control and false hides it.
        /// </summary>
        protected override void SetBindings()
        {
            var bindingSet = this.CreateBindingSet<TopViewController, TopViewModel>();
            bindingSet.Bind(InformationButton)
                .For("Activated")
                .To(vm => vm.InformationButtonCommand);

            // The click target is the view-model member ScanKeySettingDialogView, used here as the
            // command source.
            bindingSet.Bind(ScanKeySettingButton)
                .For("Activated")
                .To(vm => vm.ScanKeySettingDialogView);

            bindingSet.Bind(ScanKeySettingButton)
                .For(v => v.Hidden)
                .To(vm => vm.IsScanKeySettingButtonVisible)
                .WithConversion(new InvertBoolConverter(), null);

            bindingSet.Bind(SelectDeviceButton)
                .For("Activated")
                .To(vm => vm.SearchDeviceCommand);

            bindingSet.Bind(WorkFlowButton)
                .For("Activated")
                .To(vm => vm.CreateWorkflowCommand);

            // Enabled follows the nested path DeviceStatusDisplayObject.CurrentDevice.HasDevice,
            // so the workflow button is clickable only while that value is true.
            bindingSet.Bind(WorkFlowButton)
                .For(v => v.Enabled)
                .To(vm => vm.DeviceStatusDisplayObject.CurrentDevice.HasDevice);

            bindingSet.Bind(WorkFlowButton)
                .For(v => v.Hidden)
                .To(vm => vm.WorkflowCreationAvailability)
                .WithConversion(new InvertBoolConverter(), null);

            // Shares the button's source and converter, so the workflow icon and button appear and
            // disappear together.
            bindingSet.Bind(WorkFlowIcon)
                .For(v => v.Hidden)
                .To(vm => vm.WorkflowCreationAvailability)
                .WithConversion(new InvertBoolConverter(), null);

            bindingSet.Bind(StatusInformationButton)
                .For(v => v.Hidden)
                .To(vm => vm.SettingButtonAvailability)
                .WithConversion(new InvertBoolConverter(), null);

            bindingSet.Bind(StatusInformationButton)
                .For("Activated")
                .To(vm => vm.StatusInfoCommand);

            // The view model gives an icon name, and IconNameToNSImageConverter turns it into the
            // NSImage shown on the button.
            bindingSet.Bind(StatusInformationButton)
                .For(v => v.Image)
                .To(vm => vm.MachineSettingButtonIcon)
                .WithConversion(new IconNameToNSImageConverter(), null);

            bindingSet.Bind(StatusInformationButton)
                .For(v => v.Title)
                .To(vm => vm.MachineSettingButtonTitle);

            // No binding above takes effect until Apply runs.
            bindingSet.Apply();

            // Sets the same title color on the three bordered text buttons; InformationButton and
            // WorkFlowButton keep their own.
            ViewUtil.SetButtonTitleColor(StatusInformationButton, "#FF000000");
            ViewUtil.SetButtonTitleColor(ScanKeySettingButton, "#FF000000");
            ViewUtil.SetButtonTitleColor(SelectDeviceButton, "#FF000000");
        }

        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();
            // The subscription happens only on first appearance, so the handler is attached once
            // for the life of the window.
            this.ViewModel.PropertyChanged += propertyChangedEvent;

            // ViewLoadedCommand runs only when CanExecute allows it; otherwise nothing is done.
            if (ViewModel.ViewLoadedCommand.CanExecute())
            {
                ViewModel.ViewLoadedCommand.Execute();
            }
        }

        protected override void OnWindowClose()
        {
            base.OnWindowClose();

            // The null check covers the case where InitializeViews never created the handler.
            if (propertyChangedEvent != null)
            {
                this.ViewModel.PropertyChanged -= propertyChangedEvent;
            }
        }

        /// <summary>
        /// Returns a new array with one wrapper per item, in collection order. An empty collection
        /// gives an empty array, and a null collection makes the foreach throw
        /// NullReferenceException.
        /// </summary>
        private NSMutableArray<NSObjFileDisplayInfo> ConvertToNSMutableArray(ObservableCollection<IHomeButtonDisplayObject> displayObject)
        {
            NSMutableArray<NSObjFileDisplayInfo> ret = new NSMutableArray<NSObjFileDisplayInfo>();

            foreach (IHomeButtonDisplayObject item in displayObject)
            {
                NSObjFileDisplayInfo nSObjFileDisplayInfo = new NSObjFileDisplayInfo(item);
                ret.Add(nSObjFileDisplayInfo);
            }

            return ret;
        }

        /// <summary>
        /// Exported as the one-argument selector ItemButtonClicked:, which receives the clicked
        /// wrapper. The wrapper's display object goes to ItemSelectedCommand only when CanExecute
        /// accepts it.
        /// </summary>
        [Export("ItemButtonClicked:")]
        private void ItemButtonClicked(NSObjFileDisplayInfo displayObj)
        {
            if (ViewModel.ItemSelectedCommand.CanExecute(displayObj.HomeButtonDisplayObject))
            {
                ViewModel.ItemSelectedCommand.Execute(displayObj.HomeButtonDisplayObject);
            }
        }
    }
}
