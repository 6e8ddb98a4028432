/*
 * Drives the print preview screen. It fills placeholder views with the navigation stack, the print
 * settings and two busy indicators, then binds the label, the indicators, the zoom buttons and the
 * grid sizing to PrintPreviewViewModel. Preview images flow from the view model's ImageCollection
 * into MacPrintImageArray, an exported NSMutableArray of MacPrintImage wrappers. Collection events
 * append to that array, and a replaced collection rebuilds it. SetBindings binds the indicator
 * views that InitializeViews creates, so InitializeViews must run first. A window resize observer,
 * added on first appearance and removed on window close, keeps the item size in step with the
 * window.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.Converters;

using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Resources.PCL.OEM.Strings;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    [MvvmCross.Platforms.Mac.Presenters.Attributes.MvxContentPresentation]
    [Register("PrintPreviewViewController")]
    public class PrintPreviewViewController : ElravoViewControllerBase
    {
        #region Private field        
        /// <summary>
        /// Indicator shown while preview images are being created; created in InitializeViews and
        /// bound in SetBindings.
        /// </summary>
        private CircleIndicatorDialogView circleIndicatorDialogView;
        /// <summary>
        /// Second indicator, shown while the print settings view model reports
        /// ShowIndicatorForGetCapability.
        /// </summary>
        private CircleIndicatorDialogView circleIndicatorDialogViewForCap;
        /// <summary>
        /// The collection whose CollectionChanged event is currently handled, kept so the handler
        /// can be detached once the view model replaces it.
        /// </summary>
        private ObservableCollection<PrintImage> eventRegisteredPrintImageCollection;
        /// <summary>
        /// Token of the window resize observer, needed to remove it in OnWindowClose.
        /// </summary>
        private NSObject didResizeHandlerToken;
        #endregion

        #region Constructor
        public PrintPreviewViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public PrintPreviewViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        public PrintPreviewViewController() : base("PrintPreviewView", NSBundle.MainBundle)
        {
            Initialize();
        }

        private void Initialize()
        {
        }
        #endregion

        #region Property
        /// <summary>
        /// Throws InvalidCastException if the loaded view is not a PrintPreviewView.
        /// </summary>
        public new PrintPreviewView View => (PrintPreviewView)base.View;

        public new PrintPreviewViewModel ViewModel
        {
            get => (PrintPreviewViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }

        protected override bool IsDialogViewController => false;
        #endregion

        #region Outlets
        [Outlet]
        private NSView BorderView { get; set; }

        [Outlet]
        private NSView PHCircleIndicatorView { get; set; }

        [Outlet]
        private NSView PHCircleIndicatorViewForCapability { get; set; }

        [Outlet]
        private NSView PHNavigationStackView { get; set; }

        [Outlet]
        private NSView PHPrintSettingsView { get; set; }

        [Outlet]
        private NSView PreviewBarBorderView { get; set; }

        [Outlet]
        private NSView PreviewBarView { get; set; }

        [Outlet]
        private NSCollectionView PreviewCollectionView { get; set; }

        [Outlet]
        private NSScrollView PreviewScrollView { get; set; }

        [Outlet]
        private NSTextField SelectedPhotoLabel { get; set; }

        [Outlet]
        private BasicImageButton ZoomOutButton { get; set; }

        [Outlet]
        private BasicImageButton ZoomUpButton { get; set; }

        /// <summary>
        /// Disposes each outlet that is set and clears its property, so a repeated call skips what
        /// was already released.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (BorderView != null)
            {
                BorderView.Dispose();
                BorderView = null;
            }
            if (PHCircleIndicatorView != null)
            {
                PHCircleIndicatorView.Dispose();
                PHCircleIndicatorView = null;
            }
            if (PHNavigationStackView != null)
            {
                PHNavigationStackView.Dispose();
                PHNavigationStackView = null;
            }
            if (PHPrintSettingsView != null)
            {
                PHPrintSettingsView.Dispose();
                PHPrintSettingsView = null;
            }
            if (PreviewBarBorderView != null)
            {
                PreviewBarBorderView.Dispose();
                PreviewBarBorderView = null;
            }
            if (PreviewBarView != null)
            {
                PreviewBarView.Dispose();
                PreviewBarView = null;
            }
            if (PreviewCollectionView != null)
            {
                PreviewCollectionView.Dispose();
                PreviewCollectionView = null;
            }
            if (PreviewScrollView != null)
            {
                PreviewScrollView.Dispose();
                PreviewScrollView = null;
            }
            if (SelectedPhotoLabel != null)
            {
                SelectedPhotoLabel.Dispose();
                SelectedPhotoLabel = null;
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
            if (PHCircleIndicatorViewForCapability != null)
            {
                PHCircleIndicatorViewForCapability.Dispose();
                PHCircleIndicatorViewForCapability = null;
            }
        }
        #endregion

        #region Protected Method
        protected override void InitializeViews()
        {
            // Layer backing is switched on before Layer is used, since a view without it may have
            // no layer to colour.
            BorderView.WantsLayer = true;
            BorderView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;


            // RemoveAt(Count - 2) drops the second-to-last navigation entry; with four entries it
            // removes index 2. The list must hold at least two entries, or RemoveAt throws
            // ArgumentOutOfRangeException. The removal comes before the navigation stack
            // placeholder is replaced, so that view starts from the shortened list.
            if (NavigationDataStore.GetInstance().PrintMode != PrintMode.Document)
            {
                //コピー以外の場合は設定画面タブを削除する
                ViewModel.NavigationStackViewModel.NavigationInfoCollection.RemoveAt(ViewModel.NavigationStackViewModel.NavigationInfoCollection.Count - 2);
            }

            ReplacePlaceHolderView(PHNavigationStackView, ViewModel.NavigationStackViewModel);
            ReplacePlaceHolderView(PHPrintSettingsView, ViewModel.PrintSettingsViewModel);
            // Both indicators show the same message. The as casts give null unless the
            // placeholders become CircleIndicatorDialogView instances, which the shadow lines
            // below and SetBindings rely on.
            var circleIndigatorViewModel = new CircleIndicatorDialogViewModel(Resources.PRT_CREATE_PRINT_PREVIEW_MESSAGE);
            circleIndicatorDialogView = ReplacePlaceHolderView(PHCircleIndicatorView, circleIndigatorViewModel) as CircleIndicatorDialogView;

            var circleIndigatorViewForCapModel = new CircleIndicatorDialogViewModel(Resources.PRT_CREATE_PRINT_PREVIEW_MESSAGE);
            circleIndicatorDialogViewForCap = ReplacePlaceHolderView(PHCircleIndicatorViewForCapability, circleIndigatorViewForCapModel) as CircleIndicatorDialogView;

            ZoomOutButton.Image = NSImage.ImageNamed("preview_zoom_out");
            ZoomUpButton.Image = NSImage.ImageNamed("preview_zoom_up");

            PreviewBarView.WantsLayer = true;
            PreviewBarView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.MainBackground).CGColor;
            PreviewBarBorderView.WantsLayer = true;
            PreviewBarBorderView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;
            PreviewCollectionView.BackgroundColors = new NSColor[] { ColorUtil.ConvertNSColorFromString(Colors.Gray) };
            View.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.Gray);
            // A single NSShadow instance is assigned to both indicator dialogs.
            NSShadow shadow = new NSShadow();
            shadow.ShadowColor = NSColor.Shadow;
            shadow.ShadowBlurRadius = 10.0f;
            circleIndicatorDialogView.Shadow = shadow;
            circleIndicatorDialogViewForCap.Shadow = shadow;
        }

        protected override void SetBindings()
        {
            // Fills MacPrintImageArray from the current ImageCollection before any binding
            // applies; the PropertyChanged handler then rebuilds it whenever the container swaps
            // in a new collection.
            UpdateImageCollection();
            ViewModel.PrintPreviewImageContainer.PropertyChanged += PrintPreviewImageContainer_PropertyChanged;
            var store = NavigationDataStore.GetInstance();

            var bindingSet = CreateBindingSet<PrintPreviewViewController, PrintPreviewViewModel>();
            // Document mode shows the selected file name, shortened by SelectedDocumentConverter;
            // any other mode shows the number of selected photos.
            if (store.PrintMode == PrintMode.Document)
            {
                bindingSet.Bind(SelectedPhotoLabel).For(v => v.StringValue).To(vm => vm.SelectedDocumentFileName).WithConversion(new SelectedDocumentConverter());
            }
            else
            {
                bindingSet.Bind(SelectedPhotoLabel).For(v => v.StringValue).To(vm => vm.SelectedPhotoCount).WithConversion(new SelectedPhotoLabelConverter());
            }
            // InvertBoolConverter maps each flag onto Hidden, so an indicator is visible only
            // while its flag is true.
            bindingSet.Bind(circleIndicatorDialogView).For(v => v.Hidden).To(vm => vm.PrintPreviewImageContainer.PrintPreviewIsUnderCreating).WithConversion(new InvertBoolConverter());
            bindingSet.Bind(circleIndicatorDialogViewForCap).For(v => v.Hidden).To(vm => vm.PrintSettingsViewModel.ShowIndicatorForGetCapability).WithConversion(new InvertBoolConverter());
            // Column sets the maximum column count and also the item size. MinItemSize and
            // MaxItemSize get the same ColumnToItemSizeConverter result, with PreviewScrollView as
            // the parameter, which pins every item to one size.
            bindingSet.Bind(PreviewCollectionView).For(v => v.MaxNumberOfColumns).To(vm => vm.Column).WithConversion(new IntToNintConverter());
            bindingSet.Bind(PreviewCollectionView).For(v => v.MinItemSize).To(vm => vm.Column).WithConversion(new ColumnToItemSizeConverter(ViewModel), PreviewScrollView);
            bindingSet.Bind(PreviewCollectionView).For(v => v.MaxItemSize).To(vm => vm.Column).WithConversion(new ColumnToItemSizeConverter(ViewModel), PreviewScrollView);
            // Each zoom button is enabled from its command's Executable and also runs that command
            // when clicked.
            bindingSet.Bind(ZoomUpButton).For(v => v.Enabled).To(vm => vm.ZoomInCommand.Executable);
            bindingSet.Bind(ZoomUpButton).To(vm => vm.ZoomInCommand);
            bindingSet.Bind(ZoomOutButton).For(v => v.Enabled).To(vm => vm.ZoomOutCommand.Executable);
            bindingSet.Bind(ZoomOutButton).To(vm => vm.ZoomOutCommand);
            bindingSet.Apply();
        }

        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();
            // Only resize notifications from this view's window are observed. View.Window must be
            // set by now, because a null object would subscribe to resizes from every window.
            didResizeHandlerToken = NSNotificationCenter.DefaultCenter.AddObserver(NSWindow.DidResizeNotification, DidResizeHandleAction, View.Window);
        }

        protected override void OnWindowClose()
        {
            base.OnWindowClose();
            // Removes the observer added on first appearance, so the handler stops firing after
            // the window closes.
            NSNotificationCenter.DefaultCenter.RemoveObserver(didResizeHandlerToken);
        }

        /// <summary>
        /// Repeats the item size conversion used by the MinItemSize and MaxItemSize bindings for
        /// the current Column and scroll view. Those bindings react only to Column, not to a window
        /// resize, so this handler covers resizes. Each size is assigned only when it differs from
        /// the computed one.
        /// </summary>
        private void DidResizeHandleAction(NSNotification obj)
        {
            var convertor = new ColumnToItemSizeConverter(ViewModel);
            CGSize itemsize = convertor.Convert(ViewModel.Column, PreviewScrollView);
            if (!PreviewCollectionView.MinItemSize.Equals(itemsize))
            {
                PreviewCollectionView.MinItemSize = itemsize;
            }
            if (!PreviewCollectionView.MaxItemSize.Equals(itemsize))
            {
                PreviewCollectionView.MaxItemSize = itemsize;
            }
        }
        #endregion

        #region ITEM ARRAY
        /// <summary>
        /// Detaches the handler from the tracked collection and empties MacPrintImageArray. It then
        /// copies every item of the new collection and subscribes to it. On the first call nothing
        /// is tracked yet, so only the copy and the subscription happen.
        /// </summary>
        private void UpdateImageCollection()
        {
            if (eventRegisteredPrintImageCollection != null)
            {
                eventRegisteredPrintImageCollection.CollectionChanged -= ImageCollection_CollectionChanged;
                ClearPrintImages();
            }
            eventRegisteredPrintImageCollection = ViewModel.PrintPreviewImageContainer.ImageCollection;
            AddPrintImages(eventRegisteredPrintImageCollection);
            eventRegisteredPrintImageCollection.CollectionChanged += ImageCollection_CollectionChanged;
        }

        private void ImageCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only added items are mirrored, appended at the end whatever their index in the
            // source. Events without NewItems, such as a removal or a reset, leave
            // MacPrintImageArray as it is.
            if (e == null || e.NewItems == null)
            {
                return;
            }
            var collection = new List<PrintImage>();
            foreach (var item in e.NewItems)
            {
                collection.Add(item as PrintImage);
            }
            AddPrintImages(collection);
        }

        private void PrintPreviewImageContainer_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // nameof gives "ImageCollection", so only a replaced ImageCollection triggers a
            // rebuild; other container properties are ignored here.
            if (e.PropertyName != nameof(ViewModel.PrintPreviewImageContainer.ImageCollection))
            {
                return;
            }
            UpdateImageCollection();
        }

        /// <summary>
        /// Backing store for the exported MacPrintImageArray; it starts empty and is changed in
        /// place by AddPrintImages and ClearPrintImages.
        /// </summary>
        private NSMutableArray<MacPrintImage> macPrintImageArray = new NSMutableArray<MacPrintImage>();

        [Export(nameof(MacPrintImageArray))]
        private NSMutableArray<MacPrintImage> MacPrintImageArray
        {
            get { return macPrintImageArray; }
            set
            {
                WillChangeValue(nameof(MacPrintImageArray));
                macPrintImageArray = value;
                DidChangeValue(nameof(MacPrintImageArray));
            }
        }

        private void AddPrintImages(IEnumerable<PrintImage> newPrintImageList)
        {
            // A single WillChangeValue/DidChangeValue pair surrounds the whole batch, so observers
            // get one change notification however many images are added. Calling Add on the array
            // does not notify observers of the property by itself.
            WillChangeValue(nameof(MacPrintImageArray));
            foreach (var info in newPrintImageList)
            {
                MacPrintImageArray.Add(new MacPrintImage(info));
            }
            DidChangeValue(nameof(MacPrintImageArray));
        }

        private void ClearPrintImages()
        {
            WillChangeValue(nameof(MacPrintImageArray));
            MacPrintImageArray.RemoveAllObjects();
            DidChangeValue(nameof(MacPrintImageArray));
        }
        #endregion

        #region Sub class
        /// <summary>
        /// NSObject wrapper that exposes a PrintImage's picture to Objective-C under the key Image.
        /// </summary>
        [Register("MacPrintImage")]
        private class MacPrintImage : NSObject
        {
            public PrintImage OriginObj { get; set; }

            [Export("Image")]
            public NSImage Image
            {
                get
                {
                    // The first read calls LoadImage(700) while the image is still null; later
                    // reads reuse the loaded object. The as cast yields null if the stored image
                    // is not an NSImage.
                    if (OriginObj.Image == null)
                    {
                        OriginObj.LoadImage(700);
                    }
                    return OriginObj.Image as NSImage;
                }
            }

            public MacPrintImage(PrintImage printImage)
            {
                OriginObj = printImage;
            }
        }

        private class SelectedPhotoLabelConverter : MvxValueConverter<int, string>
        {
            protected override string Convert(int value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // Joins the resource text, the colon-and-space separator and the count; for a
                // count of 3 the label ends in the separator followed by "3".
                return Resources.PRT_SELECTED_PHOTO + StringUtil.ColonAndSpace + value;
            }
        }

        private class SelectedDocumentConverter : MvxValueConverter<string, string>
        {
            protected override string Convert(string value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // A name longer than 40 characters keeps its first 21 and last 8 characters around
                // four dots, giving 33 characters. For a 50-character name it keeps indexes 0–20
                // and 42–49. A null value throws NullReferenceException at Length.
                if (value.Length > 40)
                {
                    return value.Substring(0, 21) + "...." + value.Substring(value.Length - 8);
                }
                else
                {
                    return value;
                }
            }
        }

        #endregion
    }
}
