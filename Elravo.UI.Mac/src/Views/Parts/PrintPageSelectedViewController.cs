/*
 * Drives the Mac screen where the user picks which print preview pages to print. It copies the
 * view model's selected document image collection into an NSMutableArray of SelectedPrintImage
 * wrappers, which is exported to Objective-C under the key SelectedPrintImageArray. It keeps that
 * array in step with the collection's additions and with replacement of the collection itself.
 * InitializeViews styles the views and registers resize observers. SetBindings fills the array and
 * binds buttons, labels and column-driven item sizes. OnViewAppearAtFirstTime starts listening for
 * selection count changes, which refresh check icons; the nested item view places each check icon
 * on the corner of its thumbnail.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Mac.Presenters.Attributes;
using ObjCRuntime;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.Parts
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    /// <summary>
    /// Content presentation with a registered native name so a XIB or Objective-C can create it
    /// through the NativeHandle or initWithCoder: constructors.
    /// </summary>
    [MvxContentPresentation]
    [Register (nameof(PrintPageSelectedViewController))]
    public class PrintPageSelectedViewController : ElravoViewControllerBase
    {
        #region Field

        /// <summary>
        /// Kept so ImageCollection_CollectionChanged can be unsubscribed from the old collection
        /// when UpdateImageCollection swaps in a new one. It is null until SetBindings first calls
        /// UpdateImageCollection.
        /// </summary>
        private ObservableCollection<PrintImage> eventRegisteredPrintImageCollection;

        /// <summary>
        /// Tokens returned by NSNotificationCenter.AddObserver in InitializeViews and passed to
        /// RemoveObserver in ViewDidDisappear.
        /// </summary>
        private NSObject NSWindowDidResizeNotificationObject;
        private NSObject NSScrollViewFrameChangeObject;
        private NSObject NSCollectionViewItemFrameChangeObject;

        /// <summary>
        /// Progress indicator placed into PHCircleIndicatorView; SetBindings shows it only while
        /// the preview is being created.
        /// </summary>
        private CircleIndicatorDialogView circleIndicatorDialogView;

        /// <summary>
        /// Backing store for the exported SelectedPrintImageArray property; each element wraps one
        /// PrintImage from eventRegisteredPrintImageCollection, in the same order.
        /// </summary>
        private NSMutableArray<SelectedPrintImage> selectedPrintImageArray = new NSMutableArray<SelectedPrintImage>();

        #endregion

        #region Constructors

        // Called when created from unmanaged code
        public PrintPageSelectedViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        // Called when created directly from a XIB file
        [Export ("initWithCoder:")]
        public PrintPageSelectedViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        // Call to load from the XIB/NIB file
        public PrintPageSelectedViewController() : base("PrintPageSelectedView", NSBundle.MainBundle)
        {
            Initialize();
        }

        void Initialize()
        {
        }

        #endregion

        #region Overrides

        //strongly typed view accessor
        public new PrintPageSelectedView View
        {
            get { return (PrintPageSelectedView)base.View; }
        }

        //strongly typed ViewModel accessor
        public new PrintPageSelectedViewModel ViewModel
        {
            get { return (PrintPageSelectedViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override bool IsDialogViewController
        {
            get { return false; }
        }

        /// <summary>
        /// Styles the views and creates the indicator. It also registers ResizeObserver for window
        /// resizes and for scroll view frame changes, so item sizes follow the available width.
        /// </summary>
        protected override void InitializeViews()
        {
            ReplacePlaceHolderView(PHNavigationStackView, ViewModel.NavigationStackViewModel);

            View.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.Gray);

            CollectionView.BackgroundColors = new NSColor[] { ColorUtil.ConvertNSColorFromString(Colors.Gray) };

            ScrollView.BackgroundColor = NSColor.Clear;

            HorizonBorderLineView.WantsLayer = true;
            HorizonBorderLineView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.Line01).CGColor;

            VerticalBarBorderLineView.WantsLayer = true;
            VerticalBarBorderLineView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.Line02).CGColor;

            FunctionBorderLineView.WantsLayer = true;
            FunctionBorderLineView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.Line01).CGColor;

            BarView.WantsLayer = true;
            BarView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.MainBackground).CGColor;

            // No sender object is given, so a resize of any window calls ResizeObserver, not only
            // this controller's window.
            NSWindowDidResizeNotificationObject = NSNotificationCenter.DefaultCenter.AddObserver(NSWindow.DidResizeNotification, ResizeObserver);
            // Here ScrollView is the sender filter, so only this scroll view's frame changes
            // trigger a recompute.
            NSScrollViewFrameChangeObject = NSNotificationCenter.DefaultCenter.AddObserver(NSView.FrameChangedNotification, ResizeObserver, ScrollView);

            var viewModel = new CircleIndicatorDialogViewModel(Resources.PRT_CREATE_PRINT_PREVIEW_MESSAGE);
            circleIndicatorDialogView = ReplacePlaceHolderView(PHCircleIndicatorView, viewModel) as CircleIndicatorDialogView;

            ZoomUpButton.Image = NSImage.ImageNamed("preview_zoom_up");
            ZoomOutButton.Image = NSImage.ImageNamed("preview_zoom_out");
            SelectAllButton.Image = NSImage.ImageNamed("preview_all_check_on");
            UnSelectAllButton.Image = NSImage.ImageNamed("preview_all_check_off");

            ExecutionPanelView.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.White);

            ExecutionButton.Title = Resources.PRT_PRINT_PREVIEW_FUNCTION;
            ExecutionButton.WantsLayer = true;
            ExecutionButton.Layer.BorderColor = ColorUtil.ConvertNSColorFromString(Colors.Line02).CGColor;
            ExecutionButton.Layer.BorderWidth = 1;
            // Shadows need the layer that WantsLayer created above, so these lines must stay after
            // the layer-backing setup.
            HorizonBorderLineView.Layer.ShadowOpacity = 0.3f;
            VerticalBarBorderLineView.Layer.ShadowOpacity = 0.3f;
        }

        /// <summary>
        /// UpdateImageCollection must run first: it sets eventRegisteredPrintImageCollection, which
        /// the count check at the end dereferences.
        /// </summary>
        protected override void SetBindings()
        {
            UpdateImageCollection();
            ViewModel.PrintPreviewImageContainer.PropertyChanged += PrintPreviewImageContainer_PropertyChanged;

            var set = this.CreateBindingSet<PrintPageSelectedViewController, PrintPageSelectedViewModel>();

            // Shows the selected count through SelectedCountConverter. For example, a count of 3
            // becomes PRT_SELECTED_PAGE followed by ColonAndSpace and "3".
            set.Bind(SelectedPageCountLabel).For(v => v.StringValue).To(vm => vm.SelectedPreviewImageCount).WithConversion(new SelectedCountConverter(), null);
            // Hidden is the inverse of PrintPreviewIsUnderCreating, so the indicator is visible
            // only while creation is in progress.
            set.Bind(circleIndicatorDialogView).For(v => v.Hidden).To(vm => vm.PrintPreviewImageContainer.PrintPreviewIsUnderCreating).WithConversion(new InvertBoolConverter(), null);

            // Column drives both the column limit and the item size. Min and max size get the same
            // value, which fixes every item to one size computed from the scroll view passed as
            // parameter.
            set.Bind(CollectionView).For(v => v.MaxNumberOfColumns).To(vm => vm.Column).WithConversion(new IntToNintConverter(), null);
            set.Bind(CollectionView).For(v => v.MinItemSize).To(vm => vm.Column).WithConversion(new ColumnToItemSizeConverter(ViewModel), ScrollView);
            set.Bind(CollectionView).For(v => v.MaxItemSize).To(vm => vm.Column).WithConversion(new ColumnToItemSizeConverter(ViewModel), ScrollView);

            set.Bind(ZoomUpButton).For(v => v.Enabled).To(vm => vm.ZoomInCommand.Executable);
            set.Bind(ZoomUpButton).To(vm => vm.ZoomInCommand);

            set.Bind(ZoomOutButton).For(v => v.Enabled).To(vm => vm.ZoomOutCommand.Executable);
            set.Bind(ZoomOutButton).To(vm => vm.ZoomOutCommand);

            set.Bind(SelectAllButton).For(v => v.Enabled).To(vm => vm.SelectAllCommand.Executable);
            set.Bind(SelectAllButton).To(vm => vm.SelectAllCommand);

            set.Bind(UnSelectAllButton).For(v => v.Enabled).To(vm => vm.UnselectAllCommand.Executable);
            set.Bind(UnSelectAllButton).To(vm => vm.UnselectAllCommand);

            set.Bind(ExecutionButton).For(v => v.Enabled).To(vm => vm.CanPreviewNavigation);
            // The button's Activated event, not its default click binding, runs NavigationCommand.
            set.Bind(ExecutionButton).For("Activated").To(vm => vm.NavigationCommand);

            set.Apply();

            // Applied after set.Apply so the title color is set on the bound button.
            ViewUtil.SetButtonTitleColor(ExecutionButton, "#FF000000");

            // A default column count is chosen from the number of images only when there is at
            // least one.
            if (eventRegisteredPrintImageCollection.Count() > 0)
            {
                ViewModel.setDefaultColumn(eventRegisteredPrintImageCollection.Count());
            }
        }

        /// <summary>
        /// ViewLoadedCommand runs only if it can execute. PropertyChanged is subscribed afterward,
        /// so property changes raised while the command runs here are not seen by
        /// ViewModel_PropertyChanged.
        /// </summary>
        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();

            if (ViewModel.ViewLoadedCommand.CanExecute())
            {
                ViewModel.ViewLoadedCommand.Execute();
            }

            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        /// <summary>
        /// Removes both observers added in InitializeViews, so ResizeObserver is no longer called
        /// after the view leaves the screen.
        /// </summary>
        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();
            NSNotificationCenter.DefaultCenter.RemoveObserver(NSWindowDidResizeNotificationObject);
            NSNotificationCenter.DefaultCenter.RemoveObserver(NSScrollViewFrameChangeObject);
        }

        /// <summary>
        /// Unsubscribes the handler added in OnViewAppearAtFirstTime.
        /// </summary>
        protected override void OnWindowClose()
        {
            base.OnWindowClose();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        #endregion

        #region Method

        /// <summary>
        /// Recomputes item size with the same converter and parameter that SetBindings uses for
        /// Column. Each property is written only when it differs, so a repeat notification with an
        /// unchanged size leaves the collection view untouched.
        /// </summary>
        public void ResizeObserver(NSNotification notify)
        {
            var converter = new ColumnToItemSizeConverter(ViewModel);
            var newSize = converter.Convert(ViewModel.Column, ScrollView);
            if (!CollectionView.MinItemSize.Equals(newSize))
            {
                CollectionView.MinItemSize = newSize;
            }
            if (!CollectionView.MaxItemSize.Equals(newSize))
            {
                CollectionView.MaxItemSize = newSize;
            }
        }

        /// <summary>
        /// The old collection is unsubscribed and the array cleared before the new collection is
        /// loaded. The current items are added before subscribing, so they enter the array exactly
        /// once; later additions arrive through ImageCollection_CollectionChanged.
        /// </summary>
        void UpdateImageCollection()
        {
            if (eventRegisteredPrintImageCollection != null)
            {
                eventRegisteredPrintImageCollection.CollectionChanged -= ImageCollection_CollectionChanged;
                ClearPrintImages();
            }
            eventRegisteredPrintImageCollection = ViewModel.store.SelectedDocumentImageBaseCollection;
            AddPrintImages(eventRegisteredPrintImageCollection);
            eventRegisteredPrintImageCollection.CollectionChanged += ImageCollection_CollectionChanged;
        }

        /// <summary>
        /// Only a change of SelectedPreviewImageCount matters. It resets every check icon from its
        /// PrintImage and repositions it, because the checked state of any page may have changed.
        /// </summary>
        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.SelectedPreviewImageCount))
            {
                foreach (var image in eventRegisteredPrintImageCollection)
                {
                    // The position in the collection is used as the subview index. This relies on
                    // CollectionView.Subviews being in the same order as the collection; IndexOf
                    // returns the first match for an image listed twice.
                    var index = eventRegisteredPrintImageCollection.IndexOf(image);
                    ChangeCheckIconState(image, index);
                }

                // Subviews that are not item views become null and are skipped by the
                // null-conditional call.
                var s = from item in CollectionView.Subviews
                        select item as PrintPageSelectedItemView;
                foreach (var itemview in s)
                {
                    itemview?.ResizeMethod();
                }
            }
        }

        /// <summary>
        /// Reacts only when the property named SelectedDocumentImageBaseCollection changes, and
        /// then rebuilds the array from the new collection.
        /// </summary>
        void PrintPreviewImageContainer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(NavigationDataStore.SelectedDocumentImageBaseCollection))
            {
                return;
            }
            UpdateImageCollection();
        }

        /// <summary>
        /// Only added items are mirrored. Events without NewItems, such as a reset, return early,
        /// and any item that is not a PrintImage is added as null.
        /// </summary>
        void ImageCollection_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e == null || e.NewItems == null)
            {
                return;
            }

            var list = new System.Collections.Generic.List<PrintImage>();

            foreach (var printImage in e.NewItems)
            {
                list.Add(printImage as PrintImage);
            }

            AddPrintImages(list);
        }

        /// <summary>
        /// Objective-C action exported under this selector; it passes the wrapper, and the wrapped
        /// PrintImage is what SelectItemCommand receives.
        /// </summary>
        [Export ("PrintPageItemSelected:")]
        void PrintPageItemSelected(SelectedPrintImage Image)
        {
            ViewModel.SelectItemCommand.Execute(Image.OriginObj);
        }

        /// <summary>
        /// Finds the item view at index, looks up its child with identifier CheckIconView, and sets
        /// the on or off image from Image.IsChecked. It does nothing when the collection view has
        /// no subviews or the icon is not found.
        /// </summary>
        void ChangeCheckIconState(PrintImage Image, int index)
        {
            if (CollectionView.Subviews.Count() > 0)
            {
                var selectedImageView = CollectionView.Subviews[index] as PrintPageSelectedItemView;

                var checkIconView = selectedImageView.Subviews.FirstOrDefault(view => view.Identifier == "CheckIconView") as NSImageView;
                if (checkIconView != null)
                {
                    checkIconView.Image = Image.IsChecked ? NSImage.ImageNamed("thumbnail_check_on_normal") : NSImage.ImageNamed("thumbnail_check_off_normal");
                }
            }
        }

        /// <summary>
        /// Exported for key-value coding. The setter wraps the replacement in WillChangeValue and
        /// DidChangeValue so observers of this key see the new array.
        /// </summary>
        [Export ("SelectedPrintImageArray")]
        NSMutableArray<SelectedPrintImage> SelectedPrintImageArray
        {
            get
            {
                return selectedPrintImageArray;
            }
            set
            {
                this.WillChangeValue("SelectedPrintImageArray");
                this.selectedPrintImageArray = value;
                this.DidChangeValue("SelectedPrintImageArray");
            }
        }

        /// <summary>
        /// One WillChangeValue/DidChangeValue pair surrounds the whole loop, so observers get a
        /// single change per batch rather than one per image.
        /// </summary>
        void AddPrintImages(System.Collections.Generic.IEnumerable<PrintImage> newPrintImageList)
        {
            this.WillChangeValue("SelectedPrintImageArray");
            foreach (var item in newPrintImageList)
            {
                SelectedPrintImageArray.Add(new SelectedPrintImage(item));
            }
            this.DidChangeValue("SelectedPrintImageArray");
        }

        /// <summary>
        /// Uses the same key notification as AddPrintImages, so observers see the empty array.
        /// </summary>
        void ClearPrintImages()
        {
            this.WillChangeValue("SelectedPrintImageArray");
            SelectedPrintImageArray.RemoveAllObjects();
            this.DidChangeValue("SelectedPrintImageArray");
        }

        #endregion

        #region Outlets

        [Outlet]
        NSView BarView { get; set; }

        [Outlet]
        NSCollectionView CollectionView { get; set; }

        [Outlet]
        NextToPrintPreviewExecuteButton ExecutionButton { get; set; }

        [Outlet]
        FunctionExecutionPanelView ExecutionPanelView { get; set; }

        [Outlet]
        NSView FunctionBorderLineView { get; set; }

        [Outlet]
        NSView HorizonBorderLineView { get; set; }

        [Outlet]
        NSView PHCircleIndicatorView { get; set; }

        [Outlet]
        NSView PHNavigationStackView { get; set; }

        [Outlet]
        NSScrollView ScrollView { get; set; }

        [Outlet]
        BasicImageButton SelectAllButton { get; set; }

        [Outlet]
        NSTextField SelectedPageCountLabel { get; set; }

        [Outlet]
        BasicImageButton UnSelectAllButton { get; set; }

        [Outlet]
        NSView VerticalBarBorderLineView { get; set; }

        [Outlet]
        BasicImageButton ZoomOutButton { get; set; }

        [Outlet]
        BasicImageButton ZoomUpButton { get; set; }

        /// <summary>
        /// Disposes each outlet that is set and clears the property, so a second call finds every
        /// outlet null and does nothing.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (PHCircleIndicatorView != null)
            {
                PHCircleIndicatorView.Dispose();
                PHCircleIndicatorView = null;
            }

            if (FunctionBorderLineView != null)
            {
                FunctionBorderLineView.Dispose();
                FunctionBorderLineView = null;
            }

            if (BarView != null)
            {
                BarView.Dispose();
                BarView = null;
            }

            if (CollectionView != null)
            {
                CollectionView.Dispose();
                CollectionView = null;
            }

            if (ExecutionButton != null)
            {
                ExecutionButton.Dispose();
                ExecutionButton = null;
            }

            if (ExecutionPanelView != null)
            {
                ExecutionPanelView.Dispose();
                ExecutionPanelView = null;
            }

            if (HorizonBorderLineView != null)
            {
                HorizonBorderLineView.Dispose();
                HorizonBorderLineView = null;
            }

            if (PHNavigationStackView != null)
            {
                PHNavigationStackView.Dispose();
                PHNavigationStackView = null;
            }

            if (ScrollView != null)
            {
                ScrollView.Dispose();
                ScrollView = null;
            }

            if (SelectAllButton != null)
            {
                SelectAllButton.Dispose();
                SelectAllButton = null;
            }

            if (SelectedPageCountLabel != null)
            {
                SelectedPageCountLabel.Dispose();
                SelectedPageCountLabel = null;
            }

            if (UnSelectAllButton != null)
            {
                UnSelectAllButton.Dispose();
                UnSelectAllButton = null;
            }

            if (VerticalBarBorderLineView != null)
            {
                VerticalBarBorderLineView.Dispose();
                VerticalBarBorderLineView = null;
            }

            if (ZoomOutButton != null)
            {
                ZoomOutButton.Dispose();
                ZoomOutButton = null;
            }

            if (ZoomUpButton != null)
            {
                ZoomUpButton.Dispose();
                ZoomUpButton = null;
            }
        }

        #endregion

        /// <summary>
        /// NSObject wrapper registered under this name so Objective-C can read Image, IsChecked and
        /// CheckIcon by key from each element of SelectedPrintImageArray.
        /// </summary>
        [Register ("SelectedPrintImage")]
        private class SelectedPrintImage : NSObject
        {
            public PrintImage OriginObj { get; set; }

            [Export ("Image")]
            public NSImage Image
            {
                get
                {
                    // The image loads lazily on first read, with LoadImage given 700; later reads
                    // reuse OriginObj.Image.
                    if (OriginObj.Image == null)
                    {
                        OriginObj.LoadImage(700);
                    }
                    return OriginObj.Image as NSImage;
                }
            }

            [Export ("IsChecked")]
            public bool IsChecked
            {
                get
                {
                    // Reports unchecked until the image has been loaded, whatever
                    // OriginObj.IsChecked holds.
                    return OriginObj.Image == null ? false : OriginObj.IsChecked;
                }
            }

            [Export ("CheckIcon")]
            public NSImage CheckIcon
            {
                get
                {
                    // Unlike IsChecked, this follows OriginObj.IsChecked even before the image has
                    // been loaded.
                    if (!OriginObj.IsChecked)
                    {
                        return NSImage.ImageNamed("thumbnail_check_off_normal");
                    }
                    return NSImage.ImageNamed("thumbnail_check_on_normal");
                }
            }

            public SelectedPrintImage(PrintImage printImage)
            {
                this.OriginObj = printImage;
            }
        }

        /// <summary>
        /// Turns the integer selected count into the label text shown by SelectedPageCountLabel.
        /// </summary>
        private class SelectedCountConverter : MvvmCross.Converters.MvxValueConverter<int, string>
        {
            protected override string Convert(int value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                return Resources.PRT_SELECTED_PAGE + StringUtil.ColonAndSpace + value.ToString();
            }
        }

        /// <summary>
        /// Item view that finds its SelectedImageButton and CheckIconView children by identifier
        /// and keeps the check icon on the image's corner whenever its frame or the button's image
        /// view changes.
        /// </summary>
        [Register (nameof(PrintPageSelectedItemView))]
        public class PrintPageSelectedItemView : NSView
        {
            NSButton SelectedImageButton;
            NSImageView CheckIconView;

            private NSObject NSImageViewDidResizeNotificationObject;

            public PrintPageSelectedItemView(NativeHandle handle) : base(handle)
            {
            }

            /// <summary>
            /// Notification callback; ResizeMethod is queued on the main thread because it moves
            /// views.
            /// </summary>
            public void ResizeProcess(NSNotification notify)
            {
                this.BeginInvokeOnMainThread(ResizeMethod);
            }

            /// <summary>
            /// Any origin change may come before the button's image view exists, so the observer is
            /// retried (it is added only once) and the icon repositioned.
            /// </summary>
            public override void SetFrameOrigin(CoreGraphics.CGPoint newOrigin)
            {
                base.SetFrameOrigin(newOrigin);
                AddSubImageViewObservers();
                ResizeMethod();
            }

            /// <summary>
            /// Same as SetFrameOrigin, for size changes.
            /// </summary>
            public override void SetFrameSize(CoreGraphics.CGSize newSize)
            {
                base.SetFrameSize(newSize);
                AddSubImageViewObservers();
                ResizeMethod();
            }

            /// <summary>
            /// Observes frame changes of the button's first subview. The ??= keeps a single
            /// registration however often this runs; the token is removed in Dispose.
            /// </summary>
            void AddSubImageViewObservers()
            {
                if (SelectedImageButton != null && SelectedImageButton.Subviews.Count() > 0 && SelectedImageButton.Subviews.FirstOrDefault() != null)
                {
                    var imageView = SelectedImageButton.Subviews[0];
                    NSImageViewDidResizeNotificationObject ??= NSNotificationCenter.DefaultCenter.AddObserver(NSView.FrameChangedNotification, ResizeProcess, imageView);
                }
            }

            /// <summary>
            /// The image fills the button along its longer side and is centered on the other, so
            /// the icon goes inside the image's visible edge, not the button's. Portrait example:
            /// image 600x800 gives ratio 0.75; a button at 0,0 sized 200x200 gives length 150. The
            /// image spans x 25 to 175, and with a 20x20 icon the inset is 8*(1-0.75)=2, so
            /// x=175-20-2=153 and y=200-20-2=178. A square image takes the else branch with ratio 1
            /// and zero inset.
            /// </summary>
            public void ResizeMethod()
            {
                if (ViewCheck())
                {
                    if (CheckIconView != null && SelectedImageButton.Image != null)
                    {
                        double x;
                        double y;

                        if (SelectedImageButton.Image.CGImage.Width < SelectedImageButton.Image.CGImage.Height)
                        {
                            var aspectRatio = (double)SelectedImageButton.Image.CGImage.Width / (double)SelectedImageButton.Image.CGImage.Height;
                            var length = aspectRatio * SelectedImageButton.Frame.Height;

                            x = SelectedImageButton.Frame.X + ((SelectedImageButton.Frame.Width + length) * 0.5) - CheckIconView.Frame.Width - (8 * (1 - aspectRatio));
                            y = SelectedImageButton.Frame.Y + SelectedImageButton.Frame.Height - CheckIconView.Frame.Height - (8 * (1 - aspectRatio));
                        }
                        else
                        {
                            var aspectRatio = (double)SelectedImageButton.Image.CGImage.Height / (double)SelectedImageButton.Image.CGImage.Width;
                            var length = aspectRatio * SelectedImageButton.Frame.Width;

                            y = SelectedImageButton.Frame.Y + ((SelectedImageButton.Frame.Height + length) * 0.5) - CheckIconView.Frame.Height - (8 * (1 - aspectRatio));
                            x = SelectedImageButton.Frame.X + SelectedImageButton.Frame.Width - CheckIconView.Frame.Width - (8 * (1 - aspectRatio));
                        }
                        CheckIconView.SetFrameOrigin(new CoreGraphics.CGPoint(x, y));
                    }
                }
            }

            /// <summary>
            /// Looks up both children on first use and stays true only while the button and its
            /// Cell exist. CheckIconView is looked up only when the button was missing, so
            /// ResizeMethod checks it separately.
            /// </summary>
            public bool ViewCheck()
            {
                if (SelectedImageButton == null)
                {
                    SelectedImageButton = Subviews.FirstOrDefault(view => view.Identifier == "SelectedImageButton") as NSButton;
                    CheckIconView = Subviews.FirstOrDefault(view => view.Identifier == "CheckIconView") as NSImageView;
                }
                return SelectedImageButton == null ? false : SelectedImageButton.Cell == null ? false : true;
            }

            /// <summary>
            /// Does nothing on removal from a superview, when Superview is null. On insertion it
            /// resolves any child reference still missing, independently of ViewCheck.
            /// </summary>
            public override void ViewDidMoveToSuperview()
            {
                base.ViewDidMoveToSuperview();

                if (Superview == null)
                {
                    return;
                }

                if (SelectedImageButton == null)
                {
                    SelectedImageButton = Subviews.FirstOrDefault(view => view.Identifier == "SelectedImageButton") as NSButton;
                }

                if (CheckIconView == null)
                {
                    CheckIconView = Subviews.FirstOrDefault(view => view.Identifier == "CheckIconView") as NSImageView;
                }
            }

            /// <summary>
            /// Removes the frame-change observer registered by AddSubImageViewObservers, so
            /// ResizeProcess is not called on a disposed view.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                base.Dispose(disposing);

                if (NSImageViewDidResizeNotificationObject != null)
                {
                    NSNotificationCenter.DefaultCenter.RemoveObserver(NSImageViewDidResizeNotificationObject);
                }
            }
        }
    }
}
