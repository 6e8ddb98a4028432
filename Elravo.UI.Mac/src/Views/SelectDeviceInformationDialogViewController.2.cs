/*
 * Shows an information dialog about the current device. The dialog shows an icon and a localized
 * OK title, and it shows push-scan guidance only when the push-scan server check fails. Its text
 * fields and the OK button are bound to a SelectDeviceInformationDialogViewModel. A private
 * converter turns the view model's list of functions into one bulleted block of text.
 */
using System;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.Strings;
using AppKit;
using System.Text;
using MvvmCross.Platform.Converters;
using System.Collections.ObjectModel;
using System.Globalization;
using Elravo.UI.Mac.Services.PushScan;
using Elravo.UI.Mac.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Mac.Views
{
	public partial class SelectDeviceInformationDialogViewController : ElravoViewControllerBase
	{

        #region Constructor

		public SelectDeviceInformationDialogViewController (IntPtr handle) : base (handle)
		{
            Initialize();
		}

        [Foundation.Export("initWithCoder:")]
		public SelectDeviceInformationDialogViewController (Foundation.NSCoder coder) : base (coder)
		{
            Initialize();
		}

		/// <summary>
		/// Loads the nib named "SelectDeviceInformationDialogView" from the main bundle.
		/// </summary>
		public SelectDeviceInformationDialogViewController () : base ("SelectDeviceInformationDialogView",
		                                                              Foundation.NSBundle.MainBundle)
		{
            Initialize();
		}

        void Initialize()
        {
        }
        #endregion

        #region Property

        new public SelectDeviceInformationDialogView View
        {
	        get { return (SelectDeviceInformationDialogView) base.View; }
	    }

        new public SelectDeviceInformationDialogViewModel ViewModel
        {
            get { return (SelectDeviceInformationDialogViewModel) base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override bool IsDialogViewController
        {
            get { return true; }
        }

        #endregion

        #region View Controll

        #region iniitalize view
        protected override void InitializeViews()
        {
            this.DialogImage.Image = NSImage.ImageNamed("dialog_infomation");

            // text
            this.OkButton.Title = Resources.APP_OK_FUNCTION;

            // check push scan setting
            CheckPushScanServerService.ServerType? serverType = null;
            // The same null server type goes to all three checks. The install and support checks
            // run first, so the "not running" message appears only when both of them pass. Because
            // || short-circuits, IsSupported is not called when IsInstalled already fails.
            if (!CheckPushScanServerService.IsInstalled(serverType) ||
                !CheckPushScanServerService.IsSupported(serverType))
            {
                // not installed or not supported
                var service = new ErrorMessageService();
                // Both a missing server and an unsupported server show the
                // PushScanServerNotInstalled message.
                var errorInfo = service.GetPushScanServerError(PushScanError.PushScanServerNotInstalled);
                PushScanGuidanceTextField.StringValue = errorInfo.Message;
            }
            else if (!CheckPushScanServerService.IsRunning(serverType))
            {
                // not running
                var service = new ErrorMessageService();
                var errorInfo = service.GetPushScanServerError(PushScanError.PushScanServerNotRunning);
                PushScanGuidanceTextField.StringValue = errorInfo.Message;
            }
            else
            {
                // hide guidance text field
                PushScanGuidanceTextField.RemoveFromSuperview();
            }
        }
        #endregion

        #region Binding
        /// <summary>
        /// Sets the binding.
        /// </summary>
        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<SelectDeviceInformationDialogViewController, SelectDeviceInformationDialogViewModel>();

            set.Bind(this.SelectMessage).For(v => v.StringValue).To(vm => vm.SelectMessage);
            // This binds through the nested path CurrentDevice, so the label follows both a change
            // of device and a change of its name.
            set.Bind(this.ShortDeviceName).For(v => v.StringValue).To(vm => vm.CurrentDevice.ShortDeviceName);
            set.Bind(this.ConnectionDescription).For(v => v.StringValue).To(vm => vm.CurrentDevice.ConnectionDescription);
            set.Bind(this.CapabillityMessage).For(v => v.StringValue).To(vm => vm.CapabillityMessage);
            // The label receives one string that the converter builds from the collection.
            set.Bind(this.FunctionCollection).For(v => v.StringValue).To(vm => vm.FunctionCollection)
                                                                       .WithConversion(new FunctionCollectionConverter(), null);
            // Each click of OK runs CloseCommand.
            set.Bind(OkButton).For("Activated").To(vm => vm.CloseCommand);
            set.Apply();
         }

        #endregion

        #endregion

        #region Converter

        /// <summary>
        /// Formats each entry as "- " plus its text, one entry per line.
        /// </summary>
        private class FunctionCollectionConverter : MvxValueConverter<ObservableCollection<string>, string>
        {
            protected override string Convert(ObservableCollection<string> value, Type targetType, object parameter, CultureInfo culture)
            {
                var builder = new StringBuilder();
                // Every entry except the last is followed by a line break, so there is no trailing
                // newline. For example, ["Print", "Scan"] becomes "- Print", a newline, then "-
                // Scan". An empty collection gives an empty string.
                for (var i = 0; i < value.Count; i++)
                {
                    var defterminer = "- " + value[i];
                    if (i == value.Count - 1)
                    {
                        // for last value
                        builder.Append(defterminer);
                    }
                    else
                    {
                        builder.AppendLine(defterminer);
                    }
                }
                return builder.ToString();
            }
        }
        #endregion
    }
}
