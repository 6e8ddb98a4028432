/*
 * Controller for the USB device search result panel. InitializeViews runs the view model's load
 * command and sets up the device table. The table's delegate and data source reuse nested types of
 * NetworkDeviceSearchResultViewController, and both read the same FoundDeviceInfoCollection. A
 * stored handler reloads the table whenever that collection changes, and OnWindowClose detaches it
 * again. SetBindings makes every visibility switch between the list and the error views follow the
 * view model's DeviceList property.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using System;
using System.Collections.Specialized;

namespace Elravo.UI.Mac.Views.Parts
{
    // USBデバイス選択
    [Register("UsbDeviceSearchResultViewController")]
    public partial class UsbDeviceSearchResultViewController : ElravoViewControllerBase
    {
        // USBデバイス一覧変更時のイベントハンドラ
        NotifyCollectionChangedEventHandler collectionChangedEvent;

        public UsbDeviceSearchResultViewController(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public UsbDeviceSearchResultViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        public UsbDeviceSearchResultViewController() : base("UsbDeviceSearchResultView", NSBundle.MainBundle)
        {
            Initialize();
        }

        private void Initialize()
        {
        }

        /// <summary>
        /// The cast throws InvalidCastException if the loaded root view is not a
        /// UsbDeviceSearchResultView.
        /// </summary>
        public new UsbDeviceSearchResultView View
        {
            get { return (UsbDeviceSearchResultView)base.View; }
        }

        public new UsbDeviceSearchResultViewModel ViewModel
        {
            // The setter writes into the base property, so the base class and the bindings see the
            // same instance this getter casts.
            get { return (UsbDeviceSearchResultViewModel)(base.ViewModel); }
            set { base.ViewModel = value; }
        }

        protected override bool IsDialogViewController
        {
            get
            {
                return false;
            }
        }

        // Viewの初期化
        protected override void InitializeViews()
        {
            // A command that reports it cannot execute is skipped rather than forced.
            if (ViewModel.ViewLoadedCommand.CanExecute())
            {
                ViewModel.ViewLoadedCommand.Execute();
            }

            ErrorImage.Image = NSImage.ImageNamed("deviceselect_no_device_usb");

            // Table cells are created from the DeviceListTableCellView nib, registered under the
            // identifier Cell.
            DeviceListTable.RegisterNib(new NSNib("DeviceListTableCellView", NSBundle.MainBundle), ("Cell"));

            // The callback maps the selected row to the item at the same position. Row 2 yields
            // FoundDeviceInfoCollection[2]. With no selection SelectedRow is -1, so
            // SelectedDeviceInfo becomes null.
            DeviceListTable.Delegate = new NetworkDeviceSearchResultViewController.DeviceSearchResultViewTableViewDelegate(ViewModel.FoundDeviceInfoCollection,
                () =>
                {
                    var index = DeviceListTable.SelectedRow;
                    ViewModel.SelectedDeviceInfo = index >= 0 ? ViewModel.FoundDeviceInfoCollection[(int)index] : null;
                });

            DeviceListTable.DataSource = new NetworkDeviceSearchResultViewController.DeviceSearchResultViewTableViewDataSource(ViewModel.FoundDeviceInfoCollection);

            // The handler is kept in a field so that OnWindowClose can remove this exact delegate
            // instance. A new lambda there would not match it.
            collectionChangedEvent = (sender, e) =>
            {
                // The selected row is read before the reload and reselected afterwards by number,
                // not by item. Passing false replaces the selection instead of extending it.
                var index = DeviceListTable.SelectedRow;
                DeviceListTable.ReloadData();
                if (index >= 0)
                {
                    DeviceListTable.SelectRow(index, false);
                }
            };
            ViewModel.FoundDeviceInfoCollection.CollectionChanged += collectionChangedEvent;
        }

        // データバインディングの設定
        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<UsbDeviceSearchResultViewController, UsbDeviceSearchResultViewModel>();

            // DeviceList is the source for every visibility binding here. The scroll view uses one
            // converter and the four error views use another.
            set.Bind(DeviceListScroll).For(v => v.Hidden).
                To(vm => vm.DeviceList).
                    WithConversion(new DeviceListVisibleConverter(), null);

            set.Bind(ErrorTitle).For(v => v.StringValue).To(vm => vm.ErrorTitle);

            set.Bind(ErrorMessage).For(v => v.StringValue).To(vm => vm.ErrorMessage);

            set.Bind(ErrorTitle).For(v => v.Hidden).
                To(vm => vm.DeviceList).
                WithConversion(new DeviceListHiddenConverter(), null);

            set.Bind(ErrorMessage).For(v => v.Hidden).
                To(vm => vm.DeviceList).
                WithConversion(new DeviceListHiddenConverter(), null);

            set.Bind(ErrorImage).For(v => v.Hidden).
                To(vm => vm.DeviceList).
                WithConversion(new DeviceListHiddenConverter(), null);

            set.Bind(NoDeviceView).For(v => v.Hidden).
                To(vm => vm.DeviceList).
                WithConversion(new DeviceListHiddenConverter(), null);

            // None of the bindings above take effect until Apply runs.
            set.Apply();
        }

        protected override void OnWindowClose()
        {
            base.OnWindowClose();

            // The handler is null if InitializeViews never ran, so there is nothing to detach.
            if (collectionChangedEvent != null)
            {
                // Detaching stops the collection from calling ReloadData on this table after the
                // window has closed.
                ViewModel.FoundDeviceInfoCollection.CollectionChanged -= collectionChangedEvent;
            }
        }
    }
}
