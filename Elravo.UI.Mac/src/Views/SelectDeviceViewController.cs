/*
 * Runs the device selection dialog, which shows network and USB search results on two tabs and
 * keeps the selected tab matched to the view model's UnderSelectedConnectionType in both
 * directions. InitializeViews puts the result views of the view model's two child view models into
 * the tabs, titles the buttons and wires the tab handler and property listener. SetBindings shows
 * each tab's buttons only for the matching connection type and enables each OK button from its
 * command's Executable value. The button actions run the child view models' commands only when
 * CanExecute allows it. Closing the window detaches the tab handler and stops the search.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq.Expressions;
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Converters;
using MvvmCross.ViewModels;
using ObjCRuntime;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Mac.Views.Parts;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    /// <summary>
    /// UIデバイス選択ダイアログクラス
    /// </summary>
    [Register("SelectDeviceViewController")]
    public class SelectDeviceViewController : ElravoViewControllerBase
    {
        public new SelectDeviceView View
        {
            // The cast throws InvalidCastException if the loaded view is not a SelectDeviceView.
            get { return (SelectDeviceView)base.View; }
        }

        public new SelectDeviceViewModel ViewModel
        {
            // The getter and setter both go through the base property, so typed and untyped access
            // share one view model instance.
            get { return (SelectDeviceViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override bool IsDialogViewController
        {
            get { return true; }
        }

        /// <summary>
        /// Kept in a field so that OnWindowClose can remove the same delegate instance it added to
        /// DidSelect.
        /// </summary>
        private event EventHandler<NSTabViewItemEventArgs> tabSelected;

        #region outlets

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
        private BasicImageButton UnicastButton { get; set; }

        [Outlet]
        private NSButton UsbCancelButton { get; set; }

        [Outlet]
        private NSButton UsbOkButton { get; set; }

        [Outlet]
        private NSTabViewItem UsbTab { get; set; }

        #endregion

        #region constructors and initialize

        public SelectDeviceViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public SelectDeviceViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }
        /// <summary>
        /// Loads the interface from the nib named SelectDeviceView in the main bundle; all three
        /// constructors then call the empty Initialize.
        /// </summary>
        public SelectDeviceViewController() : base("SelectDeviceView", NSBundle.MainBundle)
        {
            Initialize();
        }

        private void Initialize()
        {
        }

        #endregion

        protected override void InitializeViews()
        {
            // Each child controller's own view model is replaced by the one owned by this dialog's
            // view model, so the tab content and the OK and Cancel actions below work on the same
            // object.
            var networkDeviceSearchResultViewController = ViewUtil.CreateViewController
                <NetworkDeviceSearchResultViewModel, NetworkDeviceSearchResultViewController>();
            networkDeviceSearchResultViewController.ViewModel = ViewModel.NetworkDeviceSearchResultViewModel;
            this.NetworkTab.View = networkDeviceSearchResultViewController.View;

            var usbDeviceSearchResultViewController = ViewUtil.CreateViewController
                <UsbDeviceSearchResultViewModel, UsbDeviceSearchResultViewController>();
            usbDeviceSearchResultViewController.ViewModel = ViewModel.UsbDeviceSearchResultViewModel;
            this.UsbTab.View = usbDeviceSearchResultViewController.View;

            this.NetworkOkButton.Title = Resources.APP_OK_FUNCTION;
            this.NetworkCancelButton.Title = Resources.APP_CANCEL_FUNCTION;
            // Setting the key equivalent to a carriage return makes the Return key press this OK
            // button; the USB OK button gets the same setting.
            this.NetworkOkButton.KeyEquivalent = "\r";

            this.UsbOkButton.Title = Resources.APP_OK_FUNCTION;
            this.UsbCancelButton.Title = Resources.APP_CANCEL_FUNCTION;
            this.UsbOkButton.KeyEquivalent = "\r";

            #region 検出ボタンイメージ設定
            // ボタン画像
            this.UnicastButton.Image = NSImage.ImageNamed("deviceselect_unicast_search");
            #endregion

            // ネットワークとUSBタブ切り替え時にViewModelと連動させるためのイベント
            this.tabSelected = (sender, e) =>
            {
                // Any tab other than NetworkTab counts as USB, which holds while the tab view has
                // only these two items.
                if (e.Item == this.NetworkTab)
                {
                    ViewModel.UnderSelectedConnectionType = ConnectionType.Network;
                }
                else
                {
                    ViewModel.UnderSelectedConnectionType = ConnectionType.Usb;
                }
            };
            // Tab clicks set the view model's connection type here, and ViewModel_PropertyChanged
            // handles the other direction.
            this.SelectDeviceTabView.DidSelect += this.tabSelected;

            this.SearchButton.Title = Resources.DEV_UPDATE_DEVICE_INFO_TOOLTIP;

            this.ViewModel.PropertyChanged += this.ViewModel_PropertyChanged;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only UnderSelectedConnectionType is handled. Selecting a tab here also fires
            // DidSelect, which assigns the same type back to the view model.
            if (e.PropertyName.Equals(@"UnderSelectedConnectionType"))
            {
                // Connection types other than Network and Usb leave the selected tab unchanged.
                switch (this.ViewModel.UnderSelectedConnectionType)
                {
                    case ConnectionType.Network:
                        this.SelectDeviceTabView.Select(this.NetworkTab);
                        break;
                    case ConnectionType.Usb:
                        this.SelectDeviceTabView.Select(this.UsbTab);
                        break;
                }
            }
        }

        protected override void SetBindings()
        {
            // None of the bindings declared on this set take effect until Apply is called at the
            // end.
            var set = this.CreateBindingSet<SelectDeviceViewController, SelectDeviceViewModel>();
            set.Bind(this.NetworkTab).For(v => v.Label).To(vm => vm.NetworkConnectionType.Text);
            set.Bind(this.UsbTab).For(v => v.Label).To(vm => vm.UsbConnectionType.Text);

            // A parameter of true marks network-side controls: they are visible only while the
            // type is Network. The unicast search button below follows the same rule.
            set.Bind(this.NetworkOkButton).For(v => v.Hidden).To(vm => vm.UnderSelectedConnectionType)
                .WithConversion(new OkButtonHiddenConverter(), true);
            set.Bind(this.NetworkCancelButton).For(v => v.Hidden).To(vm => vm.UnderSelectedConnectionType)
                .WithConversion(new OkButtonHiddenConverter(), true);
            set.Bind(this.UnicastButton).For(v => v.Hidden).To(vm => vm.UnderSelectedConnectionType)
                .WithConversion(new OkButtonHiddenConverter(), true);
            // Activating the unicast button runs the network child's OpenOptionSettingCommand.
            set.Bind(this.UnicastButton).For(nameof(BasicImageButton.Activated)).To(
                vm => vm.NetworkDeviceSearchResultViewModel.OpenOptionSettingCommand);
            // OK stays disabled until the network child's OkCommand reports that it can run.
            set.Bind(this.NetworkOkButton)
                .For(v => v.Enabled)
                .To(vm => vm.NetworkDeviceSearchResultViewModel.OkCommand.Executable);

            // A parameter of false marks USB-side controls, which are visible only while the type
            // is Usb.
            set.Bind(this.UsbOkButton).For(v => v.Hidden).To(vm => vm.UnderSelectedConnectionType)
                .WithConversion(new OkButtonHiddenConverter(), false);
            set.Bind(this.UsbCancelButton).For(v => v.Hidden).To(vm => vm.UnderSelectedConnectionType)
                .WithConversion(new OkButtonHiddenConverter(), false);
            set.Bind(this.UsbOkButton)
                .For(v => v.Enabled)
                .To(vm => vm.UsbDeviceSearchResultViewModel.OkCommand.Executable);
            set.Apply();
        }

        #region ダイアログのボタン各関数

        /// <summary>
        /// OKボタンプッシュ
        /// </summary>
        /// <param name="sender"></param>
        [Action("PushNetworkOkButton:")]
        private void PushNetworkOkButton(NSObject sender)
        {
            // CanExecute is checked again even though Enabled is bound, so the command is skipped
            // if its state changed after the binding last updated.
            var okCommand = ViewModel.NetworkDeviceSearchResultViewModel.OkCommand;
            if (okCommand.CanExecute())
            {
                okCommand.Execute();
            }
        }

        /// <summary>
        /// キャンセルボタンプッシュ
        /// </summary>
        /// <param name="sender"></param>
        [Action("PushNetworkCancelButton:")]
        private void PushNetworkCancelButton(NSObject sender)
        {
            var cancelCommand = ViewModel.NetworkDeviceSearchResultViewModel.CancelCommand;
            if (cancelCommand.CanExecute())
            {
                cancelCommand.Execute();
            }
        }

        /// <summary>
        /// 検索ボタンプッシュ
        /// </summary>
        /// <param name="sender"></param>
        [Action("PushSearchButton:")]
        private void PushSearchButton(NSObject sender)
        {
            // After a search starts, both children's selections are cleared so that no device from
            // an earlier result stays selected.
            if (ViewModel.SearchCommand.CanExecute())
            {
                ViewModel.SearchCommand.Execute();
                ViewModel.UsbDeviceSearchResultViewModel.SelectedDeviceInfo = null;
                ViewModel.NetworkDeviceSearchResultViewModel.SelectedDeviceInfo = null;
            }
        }

        /// <summary>
        /// OKボタンプッシュ
        /// </summary>
        /// <param name="sender"></param>
        [Action("PushUsbOkButton:")]
        private void PushUsbOkButton(NSObject sender)
        {
            var okCommand = ViewModel.UsbDeviceSearchResultViewModel.OkCommand;
            if (okCommand.CanExecute())
            {
                okCommand.Execute();
            }
        }

        /// <summary>
        /// キャンセルボタンプッシュ
        /// </summary>
        /// <param name="sender"></param>
        [Action("PushUsbCancelButton:")]
        private void PushUsbCancelButton(NSObject sender)
        {
            var cancelCommand = ViewModel.UsbDeviceSearchResultViewModel.CancelCommand;
            if (cancelCommand.CanExecute())
            {
                cancelCommand.Execute();
            }
        }

        #endregion

        /// <summary>
        /// Disposes each outlet and sets it to null. The null checks make a second call do nothing.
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

            if (UnicastButton != null)
            {
                UnicastButton.Dispose();
                UnicastButton = null;
            }
        }

        /// <summary>
        /// OKボタンの表示・非表示を切り替えるコンバータクラス
        /// </summary>
        private class OkButtonHiddenConverter : MvxValueConverter<ConnectionType, bool>
        {
            /// <summary>
            /// Returns the value for Hidden, so false means shown. Example: Network with parameter
            /// true gives false and the button is shown; Usb with parameter true matches neither
            /// clause and gives true, so the button is hidden.
            /// </summary>
            protected override bool Convert(ConnectionType value, Type targetType, object parameter,
                CultureInfo culture)
            {
                // The parameter must be a boxed bool; any other type throws InvalidCastException.
                var isNetwork = (bool)parameter;

                if ((value == ConnectionType.Network && isNetwork)
                    || (value == ConnectionType.Usb && !isNetwork))
                {
                    return false;
                }

                return true;
            }
        }
        /// <summary>
        /// 閉じられたときの処理
        /// </summary>
        protected override void OnWindowClose()
        {
            // The handler field is null if InitializeViews never ran, so removal is skipped then.
            // StopSearch runs on every close.
            base.OnWindowClose();
            if (!(this.tabSelected is null))
            {
                this.SelectDeviceTabView.DidSelect -= this.tabSelected;
            }
            ViewModel.StopSearch();
        }
    }
}
