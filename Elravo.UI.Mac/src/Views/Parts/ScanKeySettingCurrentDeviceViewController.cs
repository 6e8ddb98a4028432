/*
 * Shows the device assigned to the scan key: its image, short name and connection description,
 * plus a set or edit button and a release button. InitializeViews sets static titles, and
 * SetBindings wires the view model; both do this only when ViewModel.DeviceContext is present,
 * though the background color is set either way. After the view first appears, the controller
 * listens for IsSetPushScan changes to retitle the edit button. It stops listening when the window
 * closes.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Converters;
using MvvmCross.ViewModels;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
using System;
using System.ComponentModel;

namespace Elravo.UI.Mac.Views.Parts
{
    [Register( "ScanKeySettingCurrentDeviceViewController" )]
    public partial class ScanKeySettingCurrentDeviceViewController : ElravoViewControllerBase
    {
        public ScanKeySettingCurrentDeviceViewController( NativeHandle handle ) : base( handle )
        {
            Initialize();
        }

        [Export( "initWithCoder:" )]
        public ScanKeySettingCurrentDeviceViewController( NSCoder coder ) : base( coder )
        {
            Initialize();
        }

        /// <summary>
        /// Creates the controller from the layout named ScanKeySettingCurrentDeviceView in the main
        /// bundle, instead of wrapping a native handle or decoding from a coder.
        /// </summary>
        public ScanKeySettingCurrentDeviceViewController()
            : base( "ScanKeySettingCurrentDeviceView", NSBundle.MainBundle )
        {
            Initialize();
        }


        void Initialize()
        {
        }

        /// <summary>
        /// Exposes the base view as its concrete class; the cast throws if the loaded root view is
        /// of another class.
        /// </summary>
        public new ScanKeySettingCurrentDeviceView View => (ScanKeySettingCurrentDeviceView)base.View;

        public new ScanKeySettingCurrentDeviceViewModel ViewModel
        {
            get => (ScanKeySettingCurrentDeviceViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }

        protected override bool IsDialogViewController => false;

        protected override void InitializeViews()
        {
            // Without a DeviceContext, the buttons and the selected-device label keep the titles
            // the layout gives them. SetBindings skips the same case.
            if(ViewModel.DeviceContext is not null)
            {
                // Sets the first edit-button title from IsSetPushScan. Later changes arrive
                // through ViewModel_PropertyChanged once the view has appeared.
                SetEditButtonTitle();
                DeleteButton.Title = Strings.APP_RELEASE_FUNCTION;

                //デバイス名
                SelectedDeviceLabel.StringValue = Strings.DEV_SELECTED_DEVICE + StringUtil.ColonAndSpace;
            }

            //背景色設定
            View.BackgroundColor = ColorUtil.ConvertNSColorFromString( Colors.MainBackground );
        }

        protected override void SetBindings()
        {
            #region フォワードデバイス設定時のバインディング処理
            if(ViewModel.DeviceContext is not null)
            {
                var set = this.CreateBindingSet<ScanKeySettingCurrentDeviceViewController, ScanKeySettingCurrentDeviceViewModel>();
                set.Bind( DeviceImage )
                    .For( v => v.Image )
                    .To( vm => vm.ScanKeySettingDeviceDisplayObject.DeviceImage )
                    .WithConversion( new DeviceImageConverter(), null );
                set.Bind( DeviceNameLabel )
                    .For( v => v.StringValue )
                    .To( vm => vm.ScanKeySettingDeviceDisplayObject.DeviceInfoDisplayObject.ShortDeviceName );
                set.Bind( DeviceDescriptionLabel )
                    .For( v => v.StringValue ).To( vm => vm.ScanKeySettingDeviceDisplayObject.DeviceInfoDisplayObject.ConnectionDescription )
                    .WithConversion( new DeviceDescriptionConverter(), ViewModel.ScanKeySettingDeviceDisplayObject.DeviceInfoDisplayObject.Location );
                set.Bind( EditButton )
                    .For( "Activated" )
                    .To( vm => vm.ScanKeySettingCommand );
                // The button is enabled only while the command reports itself as executable.
                set.Bind( EditButton )
                    .For( v => v.Enabled )
                    .To( vm => vm.ScanKeySettingCommand.Executable );
                set.Bind( DeleteButton )
                    .For( "Activated" )
                    .To( vm => vm.DeleteSettingCommand );
                // Inverted so the release button shows only while IsSetPushScan is true. True
                // gives Hidden false, and false gives Hidden true.
                set.Bind( DeleteButton )
                    .For( v => v.Hidden )
                    .To( vm => vm.IsSetPushScan )
                    .WithConversion( new InvertBoolConverter(), null );
                // Nothing declared on the set is bound until Apply runs.
                set.Apply();
            }
            #endregion //フォワードデバイス設定時のバインディング処理
        }

        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();

            // The handler is subscribed here so it is attached once, on first appearance;
            // OnWindowClose detaches it.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        protected override void OnWindowClose()
        {
            base.OnWindowClose();

            // Removing the handler stops the view model's event from keeping a reference to this
            // controller after the window closes.
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        void ViewModel_PropertyChanged( object sender, PropertyChangedEventArgs e )
        {
            // Only IsSetPushScan affects the edit-button title; the bindings cover every other
            // property.
            if( e.PropertyName == nameof( ViewModel.IsSetPushScan ) )
            {
                SetEditButtonTitle();
            }
        }

        void SetEditButtonTitle()
        {
            // Reads IsSetPushScan at call time: true shows the edit-function title, and false
            // shows the scan-key set title.
            EditButton.Title = ViewModel.IsSetPushScan ? 
                Strings.APP_EDIT_FUNCTION : 
                Strings.INF_SCANKEY_SET_BUTTON;
        }
        

        #region -- Converter --
        class DeviceImageConverter : MvxValueConverter<NSImage, NSImage>
        {
            protected override NSImage Convert( NSImage value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
            {
                // A null device image falls back to a named bundled asset, so this binding never
                // leaves the image view empty.
                return value ?? NSImage.ImageNamed( "deviceselect_status_general_printer" );
            }
        }

        class DeviceNameConverter : MvxValueConverter<string, string>
        {
            protected override string Convert( string value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
            {
                return $"{Strings.DEV_SELECTED_DEVICE} : {value}";
            }
        }

        class DeviceDescriptionConverter : MvxValueConverter<string, string>
        {
            protected override string Convert( string value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
            {
                // The parameter is the location captured in SetBindings, and its string form
                // follows the value after one space. For example, value "Wi-Fi" with parameter
                // "2F" gives "Wi-Fi 2F".
                var descriptionType = parameter.ToString();
                return $"{value} {descriptionType}";
            }
        }
        #endregion //Converter
    }
}
