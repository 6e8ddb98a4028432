/*
 * Shows the device currently chosen for a scan-key setting (image, name, connection description)
 * with edit and delete buttons, all driven by a ScanKeySettingCurrentDeviceViewModel through
 * MvvmCross bindings. The InitializeViews and SetBindings overrides both do nothing when the view
 * model has no DeviceContext. Otherwise they set the static labels from localized resources and
 * wire the outlets to the view model. The edit button's title is not bound; it is recomputed
 * whenever IsSetPushScan changes, through a PropertyChanged handler attached on first appearance
 * and detached when the window closes. Nested converters supply a fallback image and join strings
 * for display.
 */
using AppKit;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.Strings;

namespace Elravo.UI.Mac.Views.Parts
{
    public partial class ScanKeySettingCurrentDeviceViewController : ElravoViewControllerBase
    {
        // Visual Studio向けにデフォルトコンストラクタを記述
        #region Constructors

        /// <summary>
        /// ViewControllerを初期化します。
        /// </summary>
        /// <param name="handle">ハンドル</param>
        public ScanKeySettingCurrentDeviceViewController(System.nint handle) : base(handle)
        {
            // Every constructor ends in Initialize, so setup placed there runs whether the
            // controller comes from a native handle, from a coder, or from the named nib in the
            // main bundle.
            Initialize();
        }

        /// <summary>
        /// ViewControllerを初期化します。
        /// </summary>
        /// <param name="coder">coder</param>
        [Foundation.Export("initWithCoder:")]
        public ScanKeySettingCurrentDeviceViewController(Foundation.NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// ViewControllerを初期化します。
        /// </summary>
        public ScanKeySettingCurrentDeviceViewController() : base("ScanKeySettingCurrentDeviceView", Foundation.NSBundle.MainBundle)
        {
            Initialize();
        }

        /// <summary>
        /// ViewControllerの初期化を行います。
        /// </summary>
        void Initialize()
        {
        }

        #endregion

        /// <summary>
        /// Viewを取得します。
        /// </summary>
        /// <value>The view.</value>
        public new ScanKeySettingCurrentDeviceView View
        {
            get
            {
                // The `new` property hides the base View so callers get the typed view; the
                // explicit cast throws InvalidCastException if the loaded view is of another type.
                return (ScanKeySettingCurrentDeviceView)base.View;
            }
        }

        /// <summary>
        /// ViewModelを取得、設定します。
        /// </summary>
        /// <value>The view model.</value>
        public new ScanKeySettingCurrentDeviceViewModel ViewModel
        {
            // Same typed wrapper for the view model; the setter stores the value in the base
            // property unchanged, so both properties always refer to one object.
            get { return (ScanKeySettingCurrentDeviceViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        /// <summary>
        /// IsDialogViewControllerを取得します。
        /// </summary>
        /// <value>真偽</value>
        protected override bool IsDialogViewController
        {
            get { return false; }
        }

        /// <summary>
        /// View初期化時の処理
        /// </summary>
        protected override void InitializeViews()
        {
            // With no DeviceContext there is no device to describe, so the method returns before
            // touching any outlet and the buttons and label stay as loaded.
            if (this.ViewModel.DeviceContext == null)
            {
                return;
            }

            // Chooses the edit title from the current IsSetPushScan value; later changes reach the
            // button only through ViewModel_PropertyChanged.
            SetEditButtonTitle();
            DeleteButton.Title = Strings.Resources.APP_RELEASE_FUNCTION;
            // The label reads DEV_SELECTED_DEVICE followed by StringUtil.ColonAndSpace, set once
            // here rather than bound.
            SelectedDeviceLabel.StringValue = Strings.Resources.DEV_SELECTED_DEVICE + StringUtil.ColonAndSpace;
        }       

        /// <summary>
        /// Bindingの設定
        /// </summary>
        protected override void SetBindings()
        {
            // Same guard as InitializeViews, so a view model without a DeviceContext gets no
            // bindings at all.
            if (this.ViewModel.DeviceContext == null)
            {
                return;
            }
            // Bindings collected on this set take no effect until Apply is called at the end.
            var bindingSet = this.CreateBindingSet<ScanKeySettingCurrentDeviceViewController, ScanKeySettingCurrentDeviceViewModel>();
            // A null DeviceImage from the view model is replaced by the generic printer image in
            // DeviceImageConverter.
            bindingSet.Bind(DeviceImage).For(v => v.Image)
                .To(vm => vm.ScanKeySettingDeviceDisplayObject.DeviceImage).WithConversion(new DeviceImageConverter());            
            bindingSet.Bind(DeviceNameLabel).For(v => v.StringValue).To
                (vm => vm.ScanKeySettingDeviceDisplayObject.DeviceInfoDisplayObject.ShortDeviceName);
            // Location is read once, here, and handed to the converter as its parameter; later
            // changes to Location do not update the label, while changes to ConnectionDescription
            // re-run the converter with that first Location.
            bindingSet.Bind(DeviceDescriptionLabel).For(v => v.StringValue).To
                (vm => vm.ScanKeySettingDeviceDisplayObject.DeviceInfoDisplayObject.ConnectionDescription)
                .WithConversion(new DeviceDescriptionConverter(), this.ViewModel.ScanKeySettingDeviceDisplayObject.DeviceInfoDisplayObject.Location);
            // Binding the "Activated" event by name makes a click execute ScanKeySettingCommand,
            // and the next binding keeps the button enabled only while that command reports
            // Executable.
            bindingSet.Bind(EditButton).For("Activated")
                .To(vm => vm.ScanKeySettingCommand);
            bindingSet.Bind(EditButton).For(v => v.Enabled)
                .To(vm => vm.ScanKeySettingCommand.Executable);
            bindingSet.Bind(DeleteButton).For("Activated")
                .To(vm => vm.DeleteSettingCommand);
            // Delete is shown only when a push scan is set: IsSetPushScan true becomes Hidden
            // false through InvertBoolConverter, and false hides the button.
            bindingSet.Bind(DeleteButton).For(v => v.Hidden)
                .To(vm => vm.IsSetPushScan).WithConversion(new InvertBoolConverter());
            bindingSet.Apply();
        }

        /// <summary>
        /// AppearAtFirstTime時の処理
        /// </summary>
        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();
            // Attached once on first appearance and detached in OnWindowClose, keeping the handler
            // count at one while the window is open.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        /// <summary>
        /// ウィンドウを閉じる際の処理
        /// </summary>
        protected override void OnWindowClose()
        {
            base.OnWindowClose();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        /// <summary>
        /// ViewModelのプロパティ変更時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">プロパティ変更通知イベントハンドラ</param>
        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only IsSetPushScan affects this view; nameof keeps the compared name in step with
            // the property if it is renamed.
            if (e.PropertyName == nameof(ViewModel.IsSetPushScan))
            {
                SetEditButtonTitle();
            }
        }

        /// <summary>
        /// ボタンのタイトルを設定する
        /// </summary>
        private void SetEditButtonTitle()
        {
            // True selects APP_EDIT_FUNCTION and false selects INF_SCANKEY_SET_BUTTON.
            EditButton.Title = ViewModel.IsSetPushScan ?
                Strings.Resources.APP_EDIT_FUNCTION : Strings.Resources.INF_SCANKEY_SET_BUTTON;
        }

        /// <summary>
        /// DeviceImageConverter
        /// </summary>
        private class DeviceImageConverter: MvvmCross.Platform.Converters.MvxValueConverter<NSImage, NSImage>
        {
            /// <summary>
            /// Convert
            /// </summary>
            /// <returns>The convert.</returns>
            /// <param name="value">Value.</param>
            /// <param name="targetType">Target type.</param>
            /// <param name="parameter">Parameter.</param>
            /// <param name="culture">Culture.</param>
            protected override NSImage Convert(NSImage value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // Any non-null image passes through unchanged; only null falls back to the named
                // resource image.
                return value ?? NSImage.ImageNamed("deviceselect_status_general_printer");
            }
        }

        /// <summary>
        /// DeviceNameConverter
        /// </summary>
        private class DeviceNameConverter : MvvmCross.Platform.Converters.MvxValueConverter<string, string>
        {
            /// <summary>
            /// Convert
            /// </summary>
            /// <returns>The convert.</returns>
            /// <param name="value">Value.</param>
            /// <param name="targetType">Target type.</param>
            /// <param name="parameter">Parameter.</param>
            /// <param name="culture">Culture.</param>
            protected override string Convert(string value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {                
                // Prefixes the value with DEV_SELECTED_DEVICE and " : ", so a value of "X" becomes
                // that resource text, then " : X".
                return Strings.Resources.DEV_SELECTED_DEVICE + " : " + value;
            }
        }

        /// <summary>
        /// DeviceDescriptionConverter
        /// </summary>
        private class DeviceDescriptionConverter : MvvmCross.Platform.Converters.MvxValueConverter<string, string>
        {
            /// <summary>
            /// Convert
            /// </summary>
            /// <returns>The convert.</returns>
            /// <param name="value">Value.</param>
            /// <param name="targetType">Target type.</param>
            /// <param name="parameter">Parameter.</param>
            /// <param name="culture">Culture.</param>
            protected override string Convert(string value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // The parameter is the Location captured in SetBindings; the result joins value
                // and address with one space, so "USB" and "Office" give "USB Office".
                var address = parameter.ToString();
                return value + " " + address;
            }
        }
    }
}
