/*
 * Shows the results of a device search, either as a table of found devices or as an error panel,
 * for a UsbDeviceSearchResultViewModel. InitializeViews connects the table to the view model's
 * FoundDeviceInfoCollection through the delegate and data source types nested in
 * NetworkDeviceSearchResultViewController. It writes the table selection back as
 * SelectedDeviceInfo and reloads the table whenever the collection changes. SetBindings drives the
 * error texts and the visibility of both panels from HasError. OnWindowClose removes the
 * collection handler that InitializeViews added.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using ObjCRuntime;
using System;
using System.Collections.Specialized;

namespace Elravo.UI.Mac.Views.Parts
{
	/// <summary>
	/// Register exposes the class to the Objective-C runtime under this name, so a nib can create
	/// it; each of the three constructors ends in the empty Initialize.
	/// </summary>
	[Register ("UsbDeviceSearchResultViewController")]
	public class UsbDeviceSearchResultViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// Holds the exact delegate added to FoundDeviceInfoCollection so that OnWindowClose can
        /// remove the same instance; it stays null until InitializeViews runs.
        /// </summary>
        private NotifyCollectionChangedEventHandler collectionChangedEvent;
		
		public UsbDeviceSearchResultViewController (NativeHandle handle) : base (handle)
        {
            Initialize ();
        }

        [Export ("initWithCoder:")]
        public UsbDeviceSearchResultViewController (NSCoder coder) : base (coder)
        {
            Initialize ();
        }

        public UsbDeviceSearchResultViewController () : base ("UsbDeviceSearchResultView", NSBundle.MainBundle)
        {
            Initialize ();
        }

        private void Initialize ()
        {
        }

        /// <summary>
        /// Hides the base View with a typed cast, which throws InvalidCastException if the loaded
        /// view is not a UsbDeviceSearchResultView.
        /// </summary>
        public new UsbDeviceSearchResultView View
        {
            get
            {
                return (UsbDeviceSearchResultView) base.View;
            }
        }

        public new UsbDeviceSearchResultViewModel ViewModel
        {
            get
            {
                return (UsbDeviceSearchResultViewModel) base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
            }
        }

        protected override bool IsDialogViewController
        {
            get
            {
                return false;
            }
        }

        protected override void InitializeViews ()
        {
            ErrorImage.Image = AppKit.NSImage.ImageNamed ("deviceselect_no_device_usb");
            this.DeviceListTable.RegisterNib (new NSNib ("DeviceListTableCellView", NSBundle.MainBundle), "Cell");
            // The delegate and the data source both receive the view model's collection instance.
            // The callback maps the table selection to SelectedDeviceInfo: row 2 selects the third
            // found device, and row -1 (nothing selected) sets null.
            this.DeviceListTable.Delegate = new NetworkDeviceSearchResultViewController.DeviceSearchResultViewTableViewDelegate (ViewModel.FoundDeviceInfoCollection, () =>
            {
                var selectedRow = DeviceListTable.SelectedRow;
                ViewModel.SelectedDeviceInfo = selectedRow >= 0 ? this.ViewModel.FoundDeviceInfoCollection [(int) selectedRow] : null;
            });
            this.DeviceListTable.DataSource = new NetworkDeviceSearchResultViewController.DeviceSearchResultViewTableViewDataSource (this.ViewModel.FoundDeviceInfoCollection);

            // After every change to the collection, the table reloads and the previously selected
            // row index is selected again. The restore works by index, so it picks whichever
            // device now sits at that position, and byExtendingSelection false replaces any other
            // selection.
            collectionChangedEvent = (sender, e) =>
            {
                var selectedRow = DeviceListTable.SelectedRow;
                DeviceListTable.ReloadData ();

                if (selectedRow >= 0)
                {
                    DeviceListTable.SelectRow (selectedRow, false);
                }
            };

            this.ViewModel.FoundDeviceInfoCollection.CollectionChanged += collectionChangedEvent;
        }

        protected override void SetBindings ()
        {
            var set = this.CreateBindingSet<UsbDeviceSearchResultViewController, UsbDeviceSearchResultViewModel> ();
            set.Bind (ErrorTitle).For (v => v.StringValue).To (vm => vm.ErrorTitle);
            set.Bind (ErrorMessage).For (v => v.StringValue).To (vm => vm.ErrorMessage);
            // HasError decides which group is visible: the device list scroll view hides when the
            // flag is true, and the four error views receive the same flag through
            // InvertBoolConverter.
            set.Bind (DeviceListScroll).For (v => v.Hidden).To (vm => vm.HasError);
			set.Bind (ErrorTitle).For (v => v.Hidden).To (vm => vm.HasError).WithConversion (new InvertBoolConverter ());
			set.Bind (ErrorMessage).For (v => v.Hidden).To (vm => vm.HasError).WithConversion (new InvertBoolConverter ());
			set.Bind (ErrorImage).For (v => v.Hidden).To (vm => vm.HasError).WithConversion (new InvertBoolConverter ());
			set.Bind (NoDeviceView).For (v => v.Hidden).To (vm => vm.HasError).WithConversion (new InvertBoolConverter ());
            set.Apply ();
        }

        /// <summary>
        /// The null check covers a close that happens before InitializeViews ran. Without the
        /// removal, the view model's collection would keep calling into this controller's table.
        /// </summary>
        protected override void OnWindowClose()
        {
            base.OnWindowClose();

            if (this.collectionChangedEvent != null)
            {
                this.ViewModel.FoundDeviceInfoCollection.CollectionChanged -= this.collectionChangedEvent;
            }
        }

        [Outlet]
        private NSScrollView DeviceListScroll { get; set; }

        [Outlet]
        private NSTableView DeviceListTable { get; set; }

        [Outlet]
        private NSImageView ErrorImage { get; set; }

        [Outlet]
        private NSTextField ErrorMessage { get; set; }

        [Outlet]
        private NSTextField ErrorTitle { get; set; }

        [Outlet]
        private NSView NoDeviceView { get; set; }

        /// <summary>
        /// Disposes each outlet and sets it to null; because of the null checks, a repeated call
        /// does nothing.
        /// </summary>
        private void ReleaseDesignerOutlets ()
        {
            if (DeviceListScroll != null)
            {
                DeviceListScroll.Dispose ();
                DeviceListScroll = null;
            }

            if (DeviceListTable != null)
            {
                DeviceListTable.Dispose ();
                DeviceListTable = null;
            }

            if (ErrorImage != null)
            {
                ErrorImage.Dispose ();
                ErrorImage = null;
            }

            if (ErrorMessage != null)
            {
                ErrorMessage.Dispose ();
                ErrorMessage = null;
            }

            if (ErrorTitle != null)
            {
                ErrorTitle.Dispose ();
                ErrorTitle = null;
            }

            if (NoDeviceView != null)
            {
                NoDeviceView.Dispose ();
                NoDeviceView = null;
            }
        }
    }
}
