/*
 * Shows details of the currently selected device in a dialog, plus a guidance message when push
 * scan is supported but its server is missing or stopped. InitializeViews sets the icon and the OK
 * title and decides whether the guidance field stays. SetBindings wires the other labels to
 * SelectDeviceInformationDialogViewModel, and the nested FunctionCollectionConverter turns the
 * function list into bullet lines. The OK button and the view disappearing both run the view
 * model's CloseCommand.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text;
using AppKit;
using Foundation;
using ObjCRuntime;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Converters;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Services.PushScan;
using Elravo.UI.Mac.Views.Base;
using static Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types;
namespace Elravo.UI.Mac.Views
{
	[Register("SelectDeviceInformationDialogViewController")]
	public class SelectDeviceInformationDialogViewController : ElravoViewControllerBase
	{
		#region Constructors
		public SelectDeviceInformationDialogViewController(NativeHandle handle) : base(handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public SelectDeviceInformationDialogViewController(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		/// <summary>
		/// Loads the view from the SelectDeviceInformationDialogView nib in the main bundle.
		/// </summary>
		public SelectDeviceInformationDialogViewController() : base("SelectDeviceInformationDialogView", NSBundle.MainBundle)
		{
			Initialize();
		}

		void Initialize()
		{
		}
		#endregion

		//strongly typed view accessor
		public new SelectDeviceInformationDialogView View
		{
			get
			{
				return (SelectDeviceInformationDialogView)base.View;
			}
		}
		// strongly typed ViewModel
		public new SelectDeviceInformationDialogViewModel ViewModel
		{
			get
			{
				return (SelectDeviceInformationDialogViewModel)base.ViewModel;
			}
			set
			{
				base.ViewModel = value;
			}
		}

		protected override bool IsDialogViewController { get => true; }

		protected override void InitializeViews()
		{
			// The icon is loaded by name from the app's images and is not bound to the view model.
			DialogImage.Image = NSImage.ImageNamed("dialog_infomation");
			OkButton.Title = Resources.PCL.OEM.Strings.Resources.APP_OK_FUNCTION;
			// Device state is read from the shared ApplicationService instance, not from the view
			// model, so it reflects whichever device is current when the views are initialized.
			if (ApplicationService.Instance.DeviceManager.CurrentDevice.PushScanSupported)
			{
				// Only NotInstalled and NotRunning produce a message; None means the server check
				// passed.
				PushScanError errorStatus = PushScanError.None;
				// Devices that list Scanpush or Scanpushfile are checked against the workflow
				// server; every other push-scan device is checked against the push scan server.
				if (ApplicationService.Instance.DeviceManager.CurrentDevice.DeviceInfoCapability.SupportedFunctionsList.Contains(SupportFunction.Scanpush) ||
					ApplicationService.Instance.DeviceManager.CurrentDevice.DeviceInfoCapability.SupportedFunctionsList.Contains(SupportFunction.Scanpushfile))
				{
					// A server that is missing or unsupported reports NotInstalled. The running
					// check is made only when the server is installed and supported, so NotRunning
					// never hides NotInstalled.
					if (!CheckPushFunctionServerService.IsPushWorkflowServerInstalled() ||
						!CheckPushFunctionServerService.IsPushWorkflowServerSupported())
					{
						errorStatus = PushScanError.NotInstalled;
					}
					else if (!CheckPushFunctionServerService.IsPushWorkflowServerRunning())
					{
						errorStatus = PushScanError.NotRunning;
					}
				}
				else if (!CheckPushFunctionServerService.IsPushScanServerInstalled() ||
					!CheckPushFunctionServerService.IsPushScanServerSupported())
				{
					errorStatus = PushScanError.NotInstalled;
				}
				else if (!CheckPushFunctionServerService.IsPushScanServerRunning())
				{
					errorStatus = PushScanError.NotRunning;
				}
				// Example: a Scanpush device whose workflow server is installed and supported but
				// not running yields NotRunning, so its message is shown and the field is kept.
				if (errorStatus == PushScanError.NotInstalled || errorStatus == PushScanError.NotRunning)
				{
					// Only the Message of the returned error is used.
					var error = new ErrorMessageService().GetPushScanServerError(errorStatus);
					PushScanGuidanceTextField.StringValue = error.Message;
					// Returning here skips the removal below and leaves the guidance field in the
					// view.
					return;
				}
			}
			// Reached when push scan is unsupported or its server check passed; the field is taken
			// out of the view rather than left empty.
			PushScanGuidanceTextField.RemoveFromSuperview();
		}

		protected override void SetBindings()
		{
			var set = this.CreateBindingSet<SelectDeviceInformationDialogViewController, SelectDeviceInformationDialogViewModel>();

			set.Bind(SelectMessage).For(v => v.StringValue).To(vm => vm.SelectMessage);
			// These paths go through CurrentDevice on the view model, not through the
			// ApplicationService device read in InitializeViews.
			set.Bind(ShortDeviceName).For(v => v.StringValue).To(vm => vm.CurrentDevice.ShortDeviceName);
			set.Bind(ConnectionDescription).For(v => v.StringValue).To(vm => vm.CurrentDevice.ConnectionDescription);
			set.Bind(CapabillityMessage).For(v => v.StringValue).To(vm => vm.CapabillityMessage);
			// The collection becomes a single bulleted string through the converter defined at the
			// end of this class.
			set.Bind(FunctionCollection).For(v => v.StringValue).To(vm => vm.FunctionCollection).WithConversion(new FunctionCollectionConverter(), null);
			// The OK button's Activated event triggers CloseCommand.
			set.Bind(OkButton).For("Activated").To(vm => vm.CloseCommand);
			set.Bind(LocationLabel).For(v => v.StringValue).To(vm => vm.CurrentDevice.Location);

			// The bindings take effect only once Apply runs.
			set.Apply();
		}

		public override void ViewDidDisappear()
		{
			base.ViewDidDisappear();

			// Runs CloseCommand whenever the view leaves the screen, so closing the dialog by any
			// route, not only the OK button, reaches the view model.
			ViewModel.CloseCommand.Execute();
		}

		#region Outlets
		[Outlet]
		NSTextField CapabillityMessage { get; set; }

		[Outlet]
		NSTextField ConnectionDescription { get; set; }

		[Outlet]
		NSImageView DialogImage { get; set; }

		[Outlet]
		NSTextField FunctionCollection { get; set; }

		[Outlet]
		NSTextField LocationLabel { get; set; }

		[Outlet]
		NSButton OkButton { get; set; }

		[Outlet]
		NSTextField PushScanGuidanceTextField { get; set; }

		[Outlet]
		NSTextField SelectMessage { get; set; }

		[Outlet]
		NSTextField ShortDeviceName { get; set; }

		/// <summary>
		/// Disposes each outlet that is still set and clears it, so a second call finds only nulls
		/// and does nothing.
		/// </summary>
		void ReleaseDesignerOutlets()
		{
			if (CapabillityMessage != null)
			{
				CapabillityMessage.Dispose();
				CapabillityMessage = null;
			}

			if (ConnectionDescription != null)
			{
				ConnectionDescription.Dispose();
				ConnectionDescription = null;
			}

			if (DialogImage != null)
			{
				DialogImage.Dispose();
				DialogImage = null;
			}

			if (FunctionCollection != null)
			{
				FunctionCollection.Dispose();
				FunctionCollection = null;
			}

			if (OkButton != null)
			{
				OkButton.Dispose();
				OkButton = null;
			}

			if (SelectMessage != null)
			{
				SelectMessage.Dispose();
				SelectMessage = null;
			}

			if (ShortDeviceName != null)
			{
				ShortDeviceName.Dispose();
				ShortDeviceName = null;
			}

			if (PushScanGuidanceTextField != null)
			{
				PushScanGuidanceTextField.Dispose();
				PushScanGuidanceTextField = null;
			}

			if (LocationLabel != null)
			{
				LocationLabel.Dispose();
				LocationLabel = null;
			}
		}
		#endregion

		/// <summary>
		/// Joins the function names into one string for a text field, with one bulleted line per
		/// name.
		/// </summary>
		public class FunctionCollectionConverter : MvxValueConverter<ObservableCollection<string>, String>
		{
			protected override string Convert(ObservableCollection<string> value, Type targetType, object parameter, CultureInfo culture)
			{
				StringBuilder builder = new StringBuilder();

				for (int i = 0; i < value.Count; i++)
				{
					// Each name gets a dash-and-space prefix.
					string str = "- " + value[i];
					// The last line is appended without a line break, so there is no trailing
					// newline. For example, Scan and Print give "- Scan", a newline, then "-
					// Print"; an empty collection gives an empty string.
					if (i == value.Count - 1)
					{
						builder.Append(str);
					}
					else
					{
						builder.AppendLine(str);
					}
				}

				return builder.ToString();
			}
		}
	}
}
