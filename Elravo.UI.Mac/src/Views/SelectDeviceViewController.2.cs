/*
 * Hosts a device picker with a Network tab and a USB tab, each showing a child view created from
 * the matching child view model of SelectDeviceViewModel. InitializeViews attaches the child
 * views, sets button titles and subscribes a tab-change handler that writes
 * UnderSelectedConnectionType. SetBindings uses that same property to show only the OK/Cancel pair
 * of the chosen connection type, and each OK button's Enabled follows its child's OkCommand. The
 * button actions forward to child or parent commands after CanExecute, and OnWindowClose detaches
 * the stored tab handler.
 */
using System;
using AppKit;
using Foundation;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platform.Converters;
using System.Globalization;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Core.Messages;
using Elravo.UI.Mac.Views.Parts;
using Elravo.UI.Resources.PCL.Strings;
using System.Linq;
using MvvmCross.Binding.iOS.Views;

namespace Elravo.UI.Mac.Views
{
    [Register("SelectDeviceViewController")]
    public class SelectDeviceViewController : ElravoViewControllerBase
    {
        #region Field

        /// <summary>
        /// The handler is kept in a field so the exact same delegate instance can be removed in
        /// OnWindowClose; unsubscribing a newly written lambda would not match and would leave it
        /// attached.
        /// </summary>
        private event EventHandler<NSTabViewItemEventArgs> tabSelected;

        #endregion

        #region Constructor

        /// <summary>
        ///  Called when created from unmanaged code
        /// </summary>
        public SelectDeviceViewController(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        ///  Called when created directly from a XIB file
        /// </summary>
        [Export("initWithCoder:")]
        public SelectDeviceViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        ///  Call to load from the XIB/NIB file
        /// </summary>
        public SelectDeviceViewController() : base("SelectDeviceView", NSBundle.MainBundle)
        {
            Initialize();
        }

        #endregion

        #region Property

        /// <summary>
        /// The cast throws InvalidCastException if the loaded view is not a SelectDeviceView.
        /// </summary>
        public new SelectDeviceView View
        {
            get
            {
                return (SelectDeviceView)base.View;
            }
        }

        /// <summary>
        /// The getter casts the base view model, so it throws if a different view model type was
        /// assigned through the base property.
        /// </summary>
        public new SelectDeviceViewModel ViewModel
        {
            get { return (SelectDeviceViewModel) base.ViewModel; }
            set { base.ViewModel = value; }
        }

        /// <summary>
        /// Reports to the base class that this controller is shown as dialog content.
        /// </summary>
        protected override bool IsDialogViewController
        {
            get
            {
                return true;
            }

        }

        #endregion

        #region Outlet

        [Outlet]
        private NSButton NetworkCancelButton { get; set; }

        [Outlet]
        private NSButton NetworkOkButton { get; set; }

        [Outlet]
        private NSTabViewItem NetworkTab { get; set; }

        [Outlet]
        private NSButton SearchButton { get; set; }

        [Outlet]
        private NSTabView SelectDeviceTabView { get; set; }

        [Outlet]
        private NSButton UsbCancelButton { get; set; }

        [Outlet]
        private NSButton UsbOkButton { get; set; }

        [Outlet]
        private NSTabViewItem UsbTab { get; set; }

        #endregion

        #region Method

        #region private

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            //なにもしない
        }

        #endregion

        #region protected

        protected override void InitializeViews()
        {
            // ネットワークタブ
            var networkViewController = ViewUtil.CreateViewController<NetworkDeviceSearchResultViewModel, NetworkDeviceSearchResultViewController>();
            // The child gets the parent's own child view model instance, so the
            // OkCommand.Executable bindings in SetBindings and the actions below see the same
            // state the tab shows.
            networkViewController.ViewModel = this.ViewModel.NetworkDeviceSearchResultViewModel;
            this.NetworkTab.View = networkViewController.View;

            //USBタブ
            var usbViewController = ViewUtil.CreateViewController<UsbDeviceSearchResultViewModel, UsbDeviceSearchResultViewController>();
            usbViewController.ViewModel = this.ViewModel.UsbDeviceSearchResultViewModel;
            this.UsbTab.View = usbViewController.View;

            //ネットワークのOK・Cancelボタン
            this.NetworkOkButton.Title = Resources.APP_OK_FUNCTION;
            this.NetworkCancelButton.Title = Resources.APP_CANCEL_FUNCTION;
            // Setting Return as key equivalent lets Enter press OK; both OK buttons get it, but
            // the Hidden bindings keep only one pair visible at a time.
            NetworkOkButton.KeyEquivalent = "\r";

            //USBのOK・Cancelボタン
            this.UsbOkButton.Title = Resources.APP_OK_FUNCTION;
            this.UsbCancelButton.Title = Resources.APP_CANCEL_FUNCTION;
            UsbOkButton.KeyEquivalent = "\r";

            //tab切り替えイベント追加
            tabSelected = (sendr, args) =>
            {
                //ネットワークの場合
                if (args.Item == NetworkTab)
                {
                    // Any tab other than NetworkTab is treated as USB, so adding a third tab would
                    // also set Usb.
                    ViewModel.UnderSelectedConnectionType = ConnectionType.Network;
                }
                //USBの場合
                else
                {
                    ViewModel.UnderSelectedConnectionType = ConnectionType.Usb;
                }
            };
            // This subscription is undone in OnWindowClose.
            this.SelectDeviceTabView.DidSelect += tabSelected;
            //検索ボタンのラベル設定
            this.SearchButton.Title = Resources.DEV_UPDATE_DEVICE_INFO_TOOLTIP;

            //デバイスが見つかっていたらUSBを選択
            if (usbViewController.ViewModel.DeviceList.Count() > 0)
            {
                // Only when the USB child already lists at least one device; with an empty list
                // the tab view keeps whatever tab it started on.
                this.SelectDeviceTabView.Select(this.UsbTab);
            }
        }

        protected override void SetBindings()
        {
            // Set up styled bindings
            //タブ生成用モデルとのバインディング
            var set = this.CreateBindingSet<SelectDeviceViewController, SelectDeviceViewModel>();
            // Tab labels come from the view model's connection-type texts rather than from the
            // XIB.
            set.Bind(NetworkTab).For(v => v.Label).To(vm => vm.NetworkConnectionType.Text);
            set.Bind(UsbTab).For(v => v.Label).To(vm => vm.UsbConnectionType.Text);

            //ボタン活性用モデルとのバインディング
            set.Bind(NetworkOkButton).For(v => v.Hidden).To(vm => vm.UnderSelectedConnectionType).WithConversion(new OkButtonHiddenConverter(), true);
            // The converter parameter true marks a button as belonging to the Network pair; the
            // USB lines below pass false.
            set.Bind(NetworkCancelButton).For(v=>v.Hidden).To(vm=>vm.UnderSelectedConnectionType).WithConversion(new OkButtonHiddenConverter(), true);
            // Enabled tracks the command's Executable, yet PushNetworkOkButton still checks
            // CanExecute before running it.
            set.Bind(NetworkOkButton).For(v=>v.Enabled).To(vm=>vm.NetworkDeviceSearchResultViewModel.OkCommand.Executable);
            // Example: with UnderSelectedConnectionType set to Usb, this pair converts to Hidden
            // false while the Network pair converts to Hidden true.
            set.Bind(UsbOkButton).For(v => v.Hidden).To(vm => vm.UnderSelectedConnectionType).WithConversion(new OkButtonHiddenConverter(), false);
            set.Bind(UsbCancelButton).For(v => v.Hidden).To(vm => vm.UnderSelectedConnectionType).WithConversion(new OkButtonHiddenConverter(), false);
            set.Bind(UsbOkButton).For(v=>v.Enabled).To(vm=>vm.UsbDeviceSearchResultViewModel.OkCommand.Executable);
            // None of the bindings declared above take effect until Apply runs.
            set.Apply();
        }

        protected override void OnWindowClose()
        {
            // The base teardown runs first, then the tab handler is detached.
            base.OnWindowClose();

            //tab切り替えイベント削除
            if(tabSelected != null){
                // tabSelected stays null if InitializeViews never ran, in which case there is
                // nothing to remove.
                this.SelectDeviceTabView.DidSelect -= tabSelected;
            }
        }

        #endregion

        #region private

        /// <summary>
        ///  ネットワークでOKボタンの表示非表示設定用コンバータ
        /// </summary>
        private class OkButtonHiddenConverter : MvxValueConverter<ConnectionType, bool>
        {
            /// <summary>
            /// Returns false (visible) only when the connection type matches the button's pair;
            /// every other combination, including any ConnectionType other than Network or Usb,
            /// returns true (hidden).
            /// </summary>
            protected override bool Convert(ConnectionType value, Type targetType, object parameter, CultureInfo culture)
            {
                // The binding parameter must be a boxed bool; a missing or non-bool parameter
                // makes this cast throw.
                var isNetworkButton = (bool)parameter;

                // Example: value Network with parameter true gives false, so Network buttons show;
                // value Network with parameter false gives true, so USB buttons hide.
                if ((value == ConnectionType.Network && isNetworkButton) || (value == ConnectionType.Usb && !isNetworkButton))
                {
                    return false;
                }

                return true;
            }

        }

        /// <summary>
        /// Disposes each designer outlet and sets it to null; the null checks make a second call
        /// skip outlets already released.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (NetworkCancelButton != null)
            {
                NetworkCancelButton.Dispose();
                NetworkCancelButton = null;
            }

            if (NetworkOkButton != null)
            {
                NetworkOkButton.Dispose();
                NetworkOkButton = null;
            }

            if (NetworkTab != null)
            {
                NetworkTab.Dispose();
                NetworkTab = null;
            }

            if (SearchButton != null)
            {
                SearchButton.Dispose();
                SearchButton = null;
            }

            if (SelectDeviceTabView != null)
            {
                SelectDeviceTabView.Dispose();
                SelectDeviceTabView = null;
            }

            if (UsbCancelButton != null)
            {
                UsbCancelButton.Dispose();
                UsbCancelButton = null;
            }

            if (UsbOkButton != null)
            {
                UsbOkButton.Dispose();
                UsbOkButton = null;
            }

            if (UsbTab != null)
            {
                UsbTab.Dispose();
                UsbTab = null;
            }
        }

        #endregion

        #endregion

        #region Action

        [Action("PushNetworkCancelButton:")]
        private void PushNetworkCancelButton(NSObject sender)
        {
            // Cancel on the Network tab is handled by the Network child view model, not by
            // SelectDeviceViewModel.
            var model = ViewModel.NetworkDeviceSearchResultViewModel;

            if (model.CancelCommand.CanExecute())
            {
                model.CancelCommand.Execute();
            }
        }

        [Action("PushNetworkOkButton:")]
        private void PushNetworkOkButton(NSObject sender)
        {
            // OK runs the Network child's command, whose Executable also drives this button's
            // Enabled state.
            var model = ViewModel.NetworkDeviceSearchResultViewModel;

            if (model.OkCommand.CanExecute())
            {
                model.OkCommand.Execute();
            }
        }

        [Action("PushSearchButton:")]
        private void PushSearchButton(NSObject sender)
        {
            // The search command belongs to the parent view model and applies to both tabs.
            if (ViewModel.SearchCommand.CanExecute())
            {
                ViewModel.SearchCommand.Execute();
                // Both children's selections are cleared only after a search actually executes; if
                // CanExecute is false the current selections are kept.
                ViewModel.UsbDeviceSearchResultViewModel.SelectedDeviceInfo = null;
                ViewModel.NetworkDeviceSearchResultViewModel.SelectedDeviceInfo = null;
            }
        }

        [Action("PushUsbCancelButton:")]
        private void PushUsbCancelButton(NSObject sender)
        {
            // Cancel on the USB tab goes to the USB child view model.
            var model = ViewModel.UsbDeviceSearchResultViewModel;

            if (model.CancelCommand.CanExecute())
            {
                model.CancelCommand.Execute();
            }
        }

        [Action("PushUsbOkButton:")]
        private void PushUsbOkButton(NSObject sender)
        {
            // OK runs the USB child's command, mirroring PushNetworkOkButton.
            var model = ViewModel.UsbDeviceSearchResultViewModel;

            if (model.OkCommand.CanExecute())
            {
                model.OkCommand.Execute();
            }
        }

        #endregion
    }
}
