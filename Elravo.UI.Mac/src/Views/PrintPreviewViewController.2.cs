/*
 * Runs the macOS print preview screen. InitializeViews swaps placeholder views for navigation,
 * print settings and two progress indicators, and styles the bars. SetBindings copies the view
 * model's print images into a key-value observed array of MacPrintImage wrappers, then binds the
 * label, indicators, zoom buttons and item sizing. The copied array is rebuilt when the container
 * swaps its ImageCollection and grows as items are added. A window-resize observer is added on
 * first appearance and removed on window close, and it recomputes item size from the column count.
 */
using System;

using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using System.ComponentModel;
using CoreGraphics;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Converters;
using System.Collections.ObjectModel;
using Elravo.UI.Core.DisplayObjects;
using System.Collections.Specialized;
using System.Collections.Generic;
using MvvmCross.Platform.Converters;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Resources.PCL.Controls;
using System.Collections;
using Strings = Elravo.UI.Resources.PCL.Strings.Resources;

namespace Elravo.UI.Mac.Views
{
	[Register("PrintPreviewViewController")]
	public class PrintPreviewViewController : ElravoViewControllerBase
	{
		private CircleIndicatorDialogView circleIndicatorDialogView;
		private CircleIndicatorDialogView circleIndicatorDialogViewForCap;
		/// <summary>
		/// Collection currently subscribed to for CollectionChanged, kept so the handler can be
		/// detached from exactly this instance when the container replaces it.
		/// </summary>
		private ObservableCollection<PrintImage> eventRegisteredPrintImageCollection;
		/// <summary>
		/// Mirror of the view model's images exposed to Cocoa; it is changed in place, so change
		/// notifications are raised by hand around each batch.
		/// </summary>
		private NSMutableArray<MacPrintImage> macPrintImageArray = new NSMutableArray<MacPrintImage>();
		/// <summary>
		/// Token returned by AddObserver, which RemoveObserver needs in OnWindowClose to unregister
		/// the resize handler.
		/// </summary>
		private NSObject didResizeHandlerToken;
		#region Constructors
		public PrintPreviewViewController (IntPtr handle) : base(handle)
		{
			Initialize ();
		}

		[Export ("initWithCoder:")]
		public PrintPreviewViewController (NSCoder coder) : base(coder)
		{
			Initialize ();
		}

		public PrintPreviewViewController () : base("PrintPreviewView", NSBundle.MainBundle)
		{
			Initialize ();
		}


		void Initialize ()
		{
		}
		#endregion
		
		//strongly typed view accessor
		public new PrintPreviewView View {
			get {
				return (PrintPreviewView)base.View;
			}
		}

        public new PrintPreviewViewModel ViewModel
        {
            get { return (PrintPreviewViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override bool IsDialogViewController
        {
            get
            {
                return false;
            }
        }

        protected override void InitializeViews()
        {

            BorderView.WantsLayer = true;
			BorderView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;
			
			// Drops the second-to-last navigation entry before the view model is handed to the
			// navigation view; with three entries index 1 goes, and with fewer than two RemoveAt
			// gets a negative index and throws.
			ViewModel.NavigationStackViewModel.NavigationInfoCollection.RemoveAt(ViewModel.NavigationStackViewModel.NavigationInfoCollection.Count - 2);
            ReplacePlaceHolderView<NavigationStackViewModel>(PHNavigationStackView, ViewModel.NavigationStackViewModel);
            ReplacePlaceHolderView<PrintSettingsViewModel>(PHPrintSettingsView, ViewModel.PrintSettingsViewModel);

            CircleIndicatorDialogViewModel circleIndicatorDialogViewModel = new CircleIndicatorDialogViewModel(Strings.PRT_CREATE_PRINT_PREVIEW_MESSAGE);
            // The as cast gives null if the placeholder replacement returns a view of another
            // type.
            circleIndicatorDialogView = ReplacePlaceHolderView<CircleIndicatorDialogViewModel>(PHCircleIndicatorView, circleIndicatorDialogViewModel) as CircleIndicatorDialogView;
            // A second indicator with its own view model instance, bound in SetBindings to the
            // capability-fetch flag rather than to preview creation.
            circleIndicatorDialogViewForCap = ReplacePlaceHolderView<CircleIndicatorDialogViewModel>(PHCircleIndicatorViewForCapability, new CircleIndicatorDialogViewModel(Strings.PRT_CREATE_PRINT_PREVIEW_MESSAGE)) as CircleIndicatorDialogView;

            ZoomOutButton.Image = NSImage.ImageNamed("preview_zoom_out");
            ZoomUpButton.Image = NSImage.ImageNamed("preview_zoom_up");
			
			PreviewBarView.WantsLayer = true;
			PreviewBarView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString (Colors.MainBackground).CGColor;
			PreviewBarBorderView.WantsLayer = true;
			PreviewBarBorderView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;
			
			PreviewCollectionView.BackgroundColors = new NSColor[]{ColorUtil.ConvertNSColorFromString(Colors.PreviewBackground)};
			View.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.PreviewBackground);

            // One NSShadow instance is shared by both indicator views.
            NSShadow circleIndicatorDialogViewShadow = new NSShadow();
            circleIndicatorDialogViewShadow.ShadowColor = NSColor.Shadow;
			circleIndicatorDialogViewShadow.ShadowBlurRadius = 10;
            circleIndicatorDialogView.Shadow = circleIndicatorDialogViewShadow;
            circleIndicatorDialogViewForCap.Shadow = circleIndicatorDialogViewShadow;
        }

        protected override void SetBindings()
        {
			// Fills the mirrored array and subscribes before bindings are applied, and the
			// container's PropertyChanged hook re-mirrors when the whole collection is replaced.
			UpdateImageCollection();
			ViewModel.PrintPreviewImageContainer.PropertyChanged += PrintPreviewImageContainer_PropertyChanged;
			
			var bindingSet = this.CreateBindingSet<PrintPreviewViewController, PrintPreviewViewModel>();
			bindingSet.Bind(SelectedPhotoLabel).For(v => v.StringValue).To(vm => vm.SelectedPhotoCount)
			.WithConversion(new SelectedPhotoLabelConverter(), null);
			// True while the preview is being created, so after inversion Hidden is false and the
			// indicator shows.
			bindingSet.Bind(circleIndicatorDialogView).For(v => v.Hidden).To(vm => vm.PrintPreviewImageContainer.PrintPreviewIsUnderCreating)
			.WithConversion(new InvertBoolConverter ());
			bindingSet.Bind(circleIndicatorDialogViewForCap).For(v => v.Hidden).To(vm => vm.PrintSettingsViewModel.ShowIndicatorForGetCapability)
			.WithConversion(new InvertBoolConverter ());
			bindingSet.Bind(PreviewCollectionView).For(v => v.MaxNumberOfColumns).To(vm => vm.Column).WithConversion(new IntToNintConverter());
			// Min and max item size get the same value from the column count, with the scroll view
			// as converter parameter, which fixes each cell to one size.
			bindingSet.Bind(PreviewCollectionView).For(v => v.MinItemSize).To(vm => vm.Column).WithConversion(new ColumnToItemSizeConverter(ViewModel), PreviewScrollView);
			bindingSet.Bind(PreviewCollectionView).For(v => v.MaxItemSize).To(vm => vm.Column).WithConversion(new ColumnToItemSizeConverter(ViewModel), PreviewScrollView);
			// Each zoom button's Enabled follows its command's Executable, and MyCommand wires the
			// click to the command.
			bindingSet.Bind(ZoomUpButton).For(v => v.Enabled).To(vm => vm.ZoomInCommand.Executable);
			bindingSet.Bind(ZoomUpButton).For(v => v.MyCommand).To(vm => vm.ZoomInCommand);
			bindingSet.Bind(ZoomOutButton).For(v => v.Enabled).To(vm => vm.ZoomOutCommand.Executable);
			bindingSet.Bind(ZoomOutButton).For(v => v.MyCommand).To(vm => vm.ZoomOutCommand);
			
			bindingSet.Apply();
		}
		
		protected override void OnViewAppearAtFirstTime()
		{
			base.OnViewAppearAtFirstTime();
			// Passing View.Window as the object filter limits the handler to resizes of this
			// window.
			didResizeHandlerToken = NSNotificationCenter.DefaultCenter.AddObserver(NSWindow.DidResizeNotification, DidResizeHandleAction, View.Window);
		}
        
        protected override void OnWindowClose()
        {
            base.OnWindowClose();
            NSNotificationCenter.DefaultCenter.RemoveObserver(didResizeHandlerToken);
		}
        
        
		/// <summary>
		/// Recomputes the size the bindings set, since a resize changes the scroll view's geometry
		/// without changing Column. Each size is assigned only when it differs from the current
		/// one.
		/// </summary>
		private void DidResizeHandleAction(NSNotification obj)
		{
            ColumnToItemSizeConverter converter = new ColumnToItemSizeConverter(ViewModel);
			CGSize value = converter.Convert(ViewModel.Column, PreviewScrollView);
			if (!PreviewCollectionView.MinItemSize.Equals(value))
				PreviewCollectionView.MinItemSize = value;
			if (!PreviewCollectionView.MaxItemSize.Equals(value))
				PreviewCollectionView.MaxItemSize = value;
		}

		#region Binding helper
		/// <summary>
		/// Order matters: the old handler is detached before clearing, so the old collection can no
		/// longer append to the array. The new collection is then copied in full before its handler
		/// is attached.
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
			// Only added items are mirrored. Removals, moves and a Reset, whose NewItems is null,
			// leave the array unchanged until the container swaps in another collection.
			if (e == null || e.NewItems == null)
				return;
			List<PrintImage> newPrintImageList = new List<PrintImage>();
			foreach (object newImage in e.NewItems)
				newPrintImageList.Add(newImage as PrintImage);
			AddPrintImages(newPrintImageList);
		}
		private void PrintPreviewImageContainer_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Other property changes on the container are ignored, and only swapping the
			// collection triggers a rebuild.
			if (e.PropertyName != nameof(PrintPreviewImageContainer.ImageCollection))
				return;
			UpdateImageCollection();
		}

		/// <summary>
		/// Fill subviews of NSArrayController.
		/// </summary>
		[Export("MacPrintImageArray")]
		private NSMutableArray<MacPrintImage> MacPrintImageArray
		{
			get { return macPrintImageArray; }
			// Assigning a new array is wrapped in will/did-change calls so observers of the
			// MacPrintImageArray key see the replacement.
			set { WillChangeValue("MacPrintImageArray"); macPrintImageArray = value; DidChangeValue("MacPrintImageArray"); }
		}
		private void AddPrintImages(IEnumerable<PrintImage> newPrintImageList)
		{
			// Raising one will/did pair around the loop notifies observers once per batch rather
			// than once per added item.
			WillChangeValue("MacPrintImageArray");
			foreach (var newPrintImage in newPrintImageList)
			{
				MacPrintImageArray.Add(new MacPrintImage(newPrintImage));
			}
			DidChangeValue("MacPrintImageArray");
		}
		private void ClearPrintImages()
		{
			WillChangeValue("MacPrintImageArray");
			// Removes all wrappers in place; the wrapped PrintImage objects themselves are not
			// touched.
			MacPrintImageArray.RemoveAllObjects();
			DidChangeValue("MacPrintImageArray");
		}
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
		/// Each outlet is disposed and set to null; the null checks make a second call do nothing.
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

		/// <summary>
		/// Wrapper of PrintImage exposing its image to Cocoa bindings.
		/// </summary>
		[Register("MacPrintImage")]
		class MacPrintImage : NSObject
		{
			/// <summary>
			/// The wrapped PrintImage whose image is handed out under the Image key.
			/// </summary>
			public PrintImage OriginObj { get; set; }
			
            [Export("Image")]
            public NSImage Image
			{
				// Lazy load: the first read calls LoadImage(700) when no image is held. If loading
				// still leaves Image null, every later read tries again, and a non-NSImage result
				// comes back as null.
				get {
					if (OriginObj.Image == null)
						OriginObj.LoadImage(700);
					return OriginObj.Image as NSImage;
				}
			}

			public MacPrintImage(PrintImage printImage)
			{
				OriginObj = printImage;
			}
		}

		/// <summary>
		/// SelectedPhotoLabel's value converter.
		/// </summary>
		class SelectedPhotoLabelConverter : MvxValueConverter<int, string>
		{
			protected override string Convert(int value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
			{
				// For a count of 3 this returns PRT_SELECTED_PHOTO, then ColonAndSpace, then "3".
				return Strings.PRT_SELECTED_PHOTO + StringUtil.ColonAndSpace + value.ToString();
			}
		}
	}
}
