/*
 * Shows scanned images in a collection view whose item size follows the view model's Column value,
 * with zoom-in, zoom-out and add-scan buttons. InitializeViews styles the views, runs
 * ViewLoadedCommand and fills MacScanedImageArray with one entry per selection. It also starts
 * watching window resizes. SetBindings binds the column count, item sizes and buttons, picks the
 * starting column count and prepares a handler that rebuilds the array. The handler is attached on
 * first appearance and detached, along with the resize observer, when the window closes.
 */
using System;
using System.Drawing;
using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Cells;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.Controls;
using System.Collections.Specialized;
using Elravo.UI.Resources.PCL.Strings;
using Elravo.Functions;

namespace Elravo.UI.Mac.Views.Parts
{
	public partial class ScanResultViewController : ElravoViewControllerBase
	{
		#region Constructor

		#region default constructor

		public ScanResultViewController(IntPtr handle)
			: base(handle)
		{
            Initialize();
		}

		[Export("initWithCoder:")]
		public ScanResultViewController(NSCoder coder)
			: base(coder)
		{
            Initialize();
		}

		/// <summary>
		/// Initializes a new instance of <see cref="Elravo.UI.Mac.Views.Parts.ScanResultViewController"/> class.
		/// </summary>
		public ScanResultViewController()
			: base("ScanResultView", NSBundle.MainBundle)
		{
            Initialize();
		}

		#endregion

		#region original constructor

        /// <summary>
        /// The cast throws InvalidCastException if the loaded root view is not a ScanResultView.
        /// </summary>
        public new ScanResultView View => (ScanResultView)base.View;
        public new ScanResultViewModel ViewModel
        {
            get
            { return (ScanResultViewModel)base.ViewModel; }
            set
            { base.ViewModel = value; }
        }

		#endregion

        void Initialize()
        {
        }

		#endregion
        protected override Boolean IsDialogViewController => false;

        protected override void InitializeViews()
        {
            View.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.PreviewBackground);
            CollectionView.BackgroundColors = new NSColor[] { ColorUtil.ConvertNSColorFromString(Colors.PreviewBackground) };
            ScrollView.BackgroundColor = NSColor.Clear;
            BorderLineView.WantsLayer = true;
            BorderLineView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;
            BarView.WantsLayer = true;
            BarView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.MainBackground).CGColor;
            // The array is built right after this command runs, so it reads ScanResults.Selections
            // as the command leaves them.
            if (ViewModel.ViewLoadedCommand.CanExecute()) ViewModel.ViewLoadedCommand.Execute();
            SetMacScanedImageArray();
            // The returned token is kept so OnWindowClose can remove the observer. No object
            // filter is given, so a resize of any window triggers ResizeObserver.
            NSWindowDidResizeNotificationObject = NSNotificationCenter.DefaultCenter.AddObserver(NSWindow.DidResizeNotification, ResizeObserver);
            PButton.Image = NSImage.ImageNamed("preview_zoom_up");
            MButton.Image = NSImage.ImageNamed("preview_zoom_out");
            AddScanButton.Title = Resources.SCN_ADD_SCAN_FUNCTION;
            BorderLineView.Layer.ShadowOpacity = 0.3f;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<ScanResultViewController, ScanResultViewModel>();
            // The converter turns the int Column into the nint that MaxNumberOfColumns expects.
            set.Bind(CollectionView).For(v => v.MaxNumberOfColumns).To(vm => vm.Column).WithConversion(new IntToNintConverter(), null);
            // Min and max item size use the same converter, with ScrollView as the parameter, so
            // items get one fixed size for each column count. These bindings update only when
            // Column changes, and ResizeObserver repeats the calculation when the window size
            // changes.
            set.Bind(CollectionView).For(v => v.MinItemSize).To(vm => vm.Column).WithConversion(new ColumnToItemSizeConverter(ViewModel), ScrollView);
            set.Bind(CollectionView).For(v => v.MaxItemSize).To(vm => vm.Column).WithConversion(new ColumnToItemSizeConverter(ViewModel), ScrollView);

            // Each button is enabled according to its command's Executable, and the following
            // binding runs that command on click.
            set.Bind(PButton).For(v=>v.Enabled).To(vm=>vm.ZoomInCommand.Executable);
            set.Bind(PButton).To(vm => vm.ZoomInCommand);
            set.Bind(MButton).For(v=>v.Enabled).To(vm=>vm.ZoomOutCommand.Executable);
            set.Bind(MButton).To(vm => vm.ZoomOutCommand);

            set.Bind(AddScanButton).To(vm => vm.AddScanCommand);

            set.Apply();

            // This runs after Apply so the bound properties pick up the value. More than one
            // selection starts at 3 columns; zero or one starts at 1. For example, 2 selections
            // give 3 columns.
            if (ViewModel.ScanResults.Selections.Count > 1)
                ViewModel.Column = 3;
            else
                ViewModel.Column = 1;

            // The handler is only stored here; OnViewAppearAtFirstTime subscribes it to
            // ScanResults.
            collectionChangedEvent = (sender, e) =>
            {
                SetMacScanedImageArray();
            };
        }

        /// <summary>
        /// Rebuilds the whole array. WillChangeValue and DidChangeValue wrap the change so
        /// key-value observers of MacScanedImageArray reload. For example, 3 selections give the
        /// labels "1/3", "2/3" and "3/3", and 0 selections leave the array empty.
        /// </summary>
        void SetMacScanedImageArray()
        {
            this.WillChangeValue("MacScanedImageArray");
            macScanedImageArray.RemoveAllObjects();
            var count = ViewModel.ScanResults.Selections.Count;
            for (int i = 0; i < count; i++)
            {
                var num = $"{i + 1}/{count}";
                macScanedImageArray.Add(new MacScanedImage(num, ViewModel.ScanResults.Selections[i].FilePath));
            }
            this.DidChangeValue("MacScanedImageArray");
        }

        [Export("MacScanedImageArray")]
        public NSArray MacScanedImageArray { get { return macScanedImageArray; } }
        /// <summary>
        /// Created when the field is initialized and reused for every rebuild, so the exported
        /// property always returns the same instance.
        /// </summary>
        NSMutableArray macScanedImageArray = new NSMutableArray();

        private NotifyCollectionChangedEventHandler collectionChangedEvent;
        private NSObject NSWindowDidResizeNotificationObject;
        /// <summary>
        /// Makes sure the first layout pass sets the item size once.
        /// </summary>
        private bool resizeOnce = true;

        /// <summary>
        /// Computes the size with the same converter the bindings use and writes each property only
        /// when it differs. ViewDidLayout also calls this with null, and the notification argument
        /// is not read.
        /// </summary>
        public void ResizeObserver(NSNotification notify)
        {
            var converter = new ColumnToItemSizeConverter(ViewModel);
            var size = converter.Convert(ViewModel.Column, ScrollView);
            if (!CollectionView.MinItemSize.Equals(size))
                CollectionView.MinItemSize = size;
            if (!CollectionView.MaxItemSize.Equals(size))
                CollectionView.MaxItemSize = size;
        }

        public override void ViewDidLayout()
        {
            base.ViewDidLayout();
            // Later layout passes skip this and rely on the resize notification instead.
            if (resizeOnce)
            {
                ResizeObserver(null);
                resizeOnce = false;
            }
        }


        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();
            ViewModel.ScanResults.CollectionChanged += collectionChangedEvent;
        }

        protected override void OnWindowClose()
        {
            base.OnWindowClose();
            NSNotificationCenter.DefaultCenter.RemoveObserver(NSWindowDidResizeNotificationObject);
            // The null check matters because collectionChangedEvent is assigned only in
            // SetBindings.
            if (collectionChangedEvent != null)
                ViewModel.ScanResults.CollectionChanged -= collectionChangedEvent;
        }
    }


    /// <summary>
    /// One collection item. Count holds a position label such as "2/5" and Path holds the file
    /// path; both are exported so the item view can read them by key.
    /// </summary>
    [Register("MacScanedImage")]
    public class MacScanedImage : NSObject
    {
        [Export("Count")]
        public String Count { get; private set; }

        [Export("Path")]
        public String Path { get; private set; }

        public MacScanedImage(String count, String path)
        {
            Count = count;
            Path = path;
        }
    }
}
